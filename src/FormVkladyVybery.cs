/*
 * Shows the cash drawer's deposits and withdrawals for a period ending today, with their totals
 * and the current cash balance, in a window laid over the main one. The caller must set formHlavni
 * and tlacitkoHlavni before the form loads. Load copies the main form's position and size, sizes
 * the top panel from the main button's height, rebuilds one back button there, and then fills the
 * grid and both labels. The grid rows come from a direct OleDb query on VkladVyber, while the
 * period start, both totals and the balance come from SQLDotazy helpers. A display settings change
 * maximizes the form and sets a flag that the next Paint uses to reapply the panel size.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using PokladnaVzhled.tridy;

namespace PokladnaVzhled
{
    /// <summary>
    /// Vklady a výběry pokladny od dne posledního výběru do dneška, jejich součty a stav pokladny.
    /// </summary>
    public partial class FormVkladyVybery : Form
    {
        /// <summary>
        /// Both must be set by the caller before the form is shown, because Load,
        /// nastavVelikostSplit and pridejTlacitko dereference them without a null check.
        /// </summary>
        public Form formHlavni;
        public Button tlacitkoHlavni;

        public int sirkaTlacitka;
        public int vyskaTlacitka;
        /// <summary>
        /// Never assigned in this class, so it stays 0 unless the caller sets it; it serves both as
        /// the outer margin and as the gap between buttons.
        /// </summary>
        public int mezeraTlacitka;

        /// <summary>
        /// Set by displaySettingsChanged and cleared by nastavVelikostSplit, so each display change
        /// causes one resize on the next Paint.
        /// </summary>
        private Boolean otoceniDispleje = false;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormVkladyVybery()
        {
            InitializeComponent();
        }

        private void nastavVelikostSplit()
        {
            // Makes the top panel exactly as tall as one main-form button, so the navigation row
            // matches the main window.
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;

            otoceniDispleje = false;
        }

        #region Nastavení tlačítek, tlačítek klávesnice

        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite, int pridejPozici, Color barvaB, Color barvaI)
        {
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;

            // The row is zero-based and the column one-based: with maxVRade 5 and 7 existing
            // controls, radka is 1 and radek is 3, so the button goes into the second row, third
            // column.
            int radka = (cc.Count + pridejPozici) / maxVRade;
            int radek = ((cc.Count + pridejPozici) % maxVRade) + 1;

            Button formbutton = new Button();
            formbutton.BackColor = barvaB;
            formbutton.ForeColor = barvaI;
            formbutton.Text = popis;
            formbutton.Name = _tag;
            formbutton.TextAlign = ContentAlignment.MiddleCenter;
            // Short labels such as "<" get the larger font.
            if (popis.Length < 3)
                formbutton.Font = new Font("Microsoft Sans Serif", 18, FontStyle.Bold);
            else
                formbutton.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            formbutton.Tag = _tag;

            cc.Add(formbutton);

            formbutton.Left = mezeraTlacitka + (radek - 1) * (sirkaTlacitka + mezeraTlacitka);
            formbutton.Top = mezeraTlacitka + radka * (vyskaTlacitka + mezeraTlacitka);
            // A double-width button spans two columns plus the gap between them.
            if (dvojite)
                formbutton.Width = (sirkaTlacitka * 2) + mezeraTlacitka;
            else
                formbutton.Width = sirkaTlacitka;

            formbutton.Height = vyskaTlacitka;
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);
        }

        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // A tag without '|' splits into one part and is ignored. "zpet|" splits into "zpet"
            // and an empty part, so it passes the length check.
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Naplní seznam vkladů a výběrů za období a jejich součty. Období začíná dnem posledního
        /// výběru (bez výběru dneškem) a končí dneškem.
        /// </summary>
        private void nactiVkladyVybery()
        {
            DateTime datumOD = Convert.ToDateTime(SQLDotazy.vratDatumPoslednihoVyberuZPokladny()).Date;
            DateTime datumDO = DateTime.Today;

            DataTable dt = new DataTable();
            OleDbConnection connection = new OleDbConnection(Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            // Stejné meze jako ve vratVkladyVyberyDoPokladny: od začátku dne datumOD do konce dne datumDO.
            IDbDataParameter parameter = command.CreateParameter();
            // OleDb binds parameters by position, not by name, so they must be added in the same
            // order in which @OD and @DO appear in the query.
            parameter.ParameterName = "@OD";
            parameter.Value = datumOD;
            parameter.DbType = DbType.Date;
            command.Parameters.Add(parameter);
            IDbDataParameter parameter1 = command.CreateParameter();
            parameter1.ParameterName = "@DO";
            // Moving the upper bound to the next midnight and comparing with a strict < keeps
            // every entry from today, whatever its time of day.
            parameter1.Value = datumDO.AddDays(1);
            parameter1.DbType = DbType.Date;
            command.Parameters.Add(parameter1);
            try
            {
                command.CommandText = "SELECT Datum, Operace, Castka FROM VkladVyber " +
                                      "WHERE (Datum >= @OD) AND (Datum < @DO) ORDER BY Datum DESC";
                connection.Open();
                dt.Load(command.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                connection.Close();
            }
            // A computed column shows Operace '-' as Výběr and any other value as Vklad. The grid
            // binds to Druh and does not display Operace itself.
            dt.Columns.Add("Druh", typeof(string), "IIF(Operace='-','Výběr','Vklad')");
            vkladyDataGridView.DataSource = dt;

            // The totals come from separate queries over the same datumOD and datumDO, not from
            // the rows loaded above.
            decimal vklady = SQLDotazy.vratVkladyVyberyDoPokladny(datumOD, datumDO, "+");
            decimal vybery = SQLDotazy.vratVkladyVyberyDoPokladny(datumOD, datumDO, "-");
            string stav = SQLDotazy.vratStavPokladny();
            decimal stavKc;
            // If the balance text parses as a number, it is reformatted with group separators and
            // two decimals. Otherwise it is shown exactly as returned.
            if (decimal.TryParse(stav, out stavKc)) stav = String.Format("{0:n}", stavKc);

            obdobiLabel.Text = "Vklady a výběry od " + datumOD.ToShortDateString() + " do " + datumDO.ToShortDateString();
            souhrnLabel.Text = "Vklady: " + String.Format("{0:n}", vklady) + " Kč     Výběry: " + String.Format("{0:n}", vybery) +
                               " Kč     Stav pokladny: " + stav + " Kč";
        }

        #region Obsluha displeje
        private void displaySettingsChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;

            otoceniDispleje = true;
        }
        #endregion

        #region Obsluha formulare

        private void FormVkladyVybery_Load(object sender, EventArgs e)
        {
            // This is a static system-wide event, raised for any display change while the form is
            // subscribed.
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);

            this.Location = this.formHlavni.Location;
            this.Width = this.formHlavni.Width;
            this.Height = this.formHlavni.Height;

            nastavVelikostSplit();

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;

            // Clearing first matters because pridejTlacitko derives each button's position from
            // the current control count.
            cc.Clear();

            pridejTlacitko(cc, 5, 1, sp, "<", "zpet|", false, 0, barvaBNavigace, barvaINavigace);

            nactiVkladyVybery();
        }

        private void FormVkladyVybery_Paint(object sender, PaintEventArgs e)
        {
            // Reapplies the split only once per display change, since nastavVelikostSplit clears
            // the flag.
            if (otoceniDispleje)
                nastavVelikostSplit();
        }

        #endregion
    }
}
