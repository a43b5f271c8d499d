using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PokladnaVzhled.tridy;

namespace PokladnaVzhled
{
    /// <summary>
    /// Heslo zadané na vlastní klávesnici. OK, když souhlasí s heslem uloženým v AppInfo. S Dvojite
    /// se heslo zadává dvakrát a obě zadání se musí shodovat; dokud heslo uložené není, dvakrát
    /// zadané heslo se uloží a platí.
    /// </summary>
    public partial class FormHeslo : Form
    {
        public bool Dvojite;

        const string klicHesla = "HesloTrzbaObdobi";

        /// <summary>
        /// První ze dvou zadání, null dokud nebylo zadáno.
        /// </summary>
        private string prvniZadani = null;

        // Volající nepředává hlavní okno, tlačítka mají pevnou velikost.
        public int sirkaTlacitka = 90;
        public int vyskaTlacitka = 70;
        public int mezeraTlacitka = 5;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        Color barvaBCisla = Color.DimGray;
        Color barvaICisla = Color.White;

        public FormHeslo()
        {
            InitializeComponent();
        }

        #region Nastavení tlačítek, tlačítek klávesnice

        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, string popis, string _tag, Color barvaB, Color barvaI)
        {
            int radka = cc.Count / maxVRade;
            int radek = (cc.Count % maxVRade) + 1;

            Button formbutton = new Button();
            formbutton.BackColor = barvaB;
            formbutton.ForeColor = barvaI;
            formbutton.Text = popis;
            formbutton.Name = _tag;
            formbutton.TextAlign = ContentAlignment.MiddleCenter;
            if (popis.Length < 3)
                formbutton.Font = new Font("Microsoft Sans Serif", 18, FontStyle.Bold);
            else
                formbutton.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            formbutton.Tag = _tag;

            cc.Add(formbutton);

            formbutton.Left = mezeraTlacitka + (radek - 1) * (sirkaTlacitka + mezeraTlacitka);
            formbutton.Top = mezeraTlacitka + radka * (vyskaTlacitka + mezeraTlacitka);
            formbutton.Width = sirkaTlacitka;
            formbutton.Height = vyskaTlacitka;
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);
        }

        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case "vstup":
                        hesloTextBox.Text += hodnota[1];
                        break;
                    case "smazat":
                        hesloTextBox.Text = "";
                        break;
                    case "ok":
                        potvrdHeslo();
                        break;
                }
            }
        }
        #endregion

        private void potvrdHeslo()
        {
            string zadani = hesloTextBox.Text;
            hesloTextBox.Text = "";
            if (zadani == "") return;

            if (Dvojite && prvniZadani == null)
            {
                prvniZadani = zadani;
                hlaseniLabel.Text = "Zadejte heslo znovu";
                return;
            }
            if (Dvojite && zadani != prvniZadani)
            {
                prvniZadani = null;
                hlaseniLabel.Text = "Hesla se neshodují";
                return;
            }
            prvniZadani = null;

            string heslo = SQLDotazy.vratAppInfo(klicHesla);
            // Heslo ještě není: dvakrát shodně zadané heslo se uloží.
            if (heslo == "" && Dvojite)
            {
                ulozHeslo(zadani);
                heslo = zadani;
            }

            if (zadani == heslo)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                hlaseniLabel.Text = "Špatné heslo";
        }

        private static void ulozHeslo(string heslo)
        {
            OleDbConnection connection = new OleDbConnection(Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {
                command.CommandText = "INSERT INTO AppInfo (Property, Vaalue) VALUES (@klic, @hodnota)";
                command.Parameters.AddWithValue("@klic", klicHesla);
                command.Parameters.AddWithValue("@hodnota", heslo);
                connection.Open();
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        #region Obsluha formulare

        private void FormHeslo_Load(object sender, EventArgs e)
        {
            splitContainer1.SplitterDistance = vyskaTlacitka + 2 * mezeraTlacitka;

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            cc.Clear();
            pridejTlacitko(cc, 3, "<", "zpet|", barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, 3, "OK", "ok|", barvaBFunkce, barvaIFunkce);

            cc = klavesnicePanel.Controls;
            cc.Clear();
            foreach (string cislo in new string[] { "7", "8", "9", "4", "5", "6", "1", "2", "3" })
                pridejTlacitko(cc, 3, cislo, "vstup|" + cislo, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, 3, "C", "smazat|", barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, 3, "0", "vstup|0", barvaBCisla, barvaICisla);
        }

        #endregion
    }
}
