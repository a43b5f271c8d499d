using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace PokladnaVzhled
{
    /// <summary>
    /// Stáhne instalaci nové verze ze složky download, kde je i verze.txt, ukazuje průběh a po
    /// stažení instalaci spustí.
    /// </summary>
    public partial class FormDownload : Form
    {
        const string Url = "https://torvoza.com/pokladna-pro-eet/download/setup.exe";
        readonly string soubor = Path.Combine(Path.GetTempPath(), "setup.exe");
        WebClient wc = new WebClient();

        public FormDownload()
        {
            InitializeComponent();
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
        }

        private void FormDownload_Shown(object sender, EventArgs e)
        {
            wc.DownloadFileAsync(new Uri(Url), soubor);
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled) return;
            if (e.Error != null)
                MessageBox.Show("Novou verzi se nepodařilo stáhnout.\r\n" + e.Error.Message, "Aktualizace programu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(soubor);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Instalaci nové verze se nepodařilo spustit.\r\n" + ex.Message, "Aktualizace programu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            Close();
        }

        private void FormDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (wc.IsBusy) wc.CancelAsync();
        }
    }
}
