using System;
using System.Windows.Forms;
using PokladnaVzhled.CommonCadWrapper;

namespace PokladnaVzhled
{
    public partial class FormTerminal : Form
    {
        /// <summary>
        /// 1 = payment, 10 = refund of amt (in hundredths).
        /// </summary>
        public int akce = 1;
        public int amt = 0;

        /// <summary>
        /// The terminal's response; null when no transaction ran.
        /// </summary>
        public EmptyTrx vysledky = null;

        /// <summary>
        /// The terminal's slip as it came through the print callback.
        /// </summary>
        public string obsahTerminal = "";

        /// <summary>
        /// Message of a terminal library failure; empty when there was none.
        /// </summary>
        public string chyba = "";

        public FormTerminal()
        {
            InitializeComponent();
        }

        private int tiskTerminalu(string text)
        {
            obsahTerminal += text;
            return 0;
        }

        private void FormTerminal_Shown(object sender, EventArgs e)
        {
            labelStav.Text = (akce == 10 ? "Vrácení " : "Platba ") + (amt / 100m).ToString("N2") + " Kč" + Environment.NewLine + "Probíhá transakce na terminálu...";
            labelStav.Refresh();

            CommonCADWrapper terminal = new CommonCADWrapper();
            try
            {
                terminal.loadIface();
                terminal.regPrinter(new GpePosLib.pFcPrnCb(tiskTerminalu));
                // The number the receipt will be recorded under.
                string doklad = Properties.Settings.Default.CisloDokladu.ToString();
                if (akce == 10)
                    vysledky = terminal.posRefund(amt, 203, doklad);
                else
                    vysledky = terminal.posPayment(amt, 203, doklad);
            }
            catch (CommonCADWrapperEx ex)
            {
                chyba = ex.Message;
            }
            terminal.closeIface();

            Close();
        }
    }
}
