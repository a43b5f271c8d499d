/*
 * Shows sales for a chosen date range from an OleDb database and hands the chosen report and
 * period back to the caller. On Load it takes the main form's bounds, sizes the top panel from the
 * main button, builds a row of buttons there, restores the last period and runs the queries once.
 * After that, each change of either picker reruns the grid queries through prekresli. Button taps
 * are dispatched on their "action|value" Tag: "sestava" saves the period to the settings and
 * closes with OK, and "zpet" closes with Cancel. A display change sets a flag that the next Paint
 * uses to resize the top panel.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PokladnaVzhled
{
    public partial class FormObdobi : Form
    {
        /// <summary>
        /// Both must be set before the form is shown, because Load reads the location and size of
        /// formHlavni and the size of tlacitkoHlavni.
        /// </summary>
        public Form formHlavni;
        public Button tlacitkoHlavni;

        /// <summary>
        /// Show the items sold in the period (ukazSoupisDlePolozek) and the totals per VAT rate
        /// (ukazSazbyDPH) under the period. Both only show; nothing is returned from them.
        /// </summary>
        public bool ukazSoupisDlePolozek;
        public bool ukazSazbyDPH;

        /// <summary>
        /// With the choice, one button per report: 1 summary, 2 by month, 3 by weekday, 4 by hour;
        /// the tapped one goes to sestavaCislo. Without it one "Tisk" button keeps sestavaCislo.
        /// </summary>
        public bool nabidkaVyberSestavy;
        /// <summary>
        /// Stays at the caller's value when the single "Tisk" button is used, because its tag
        /// carries no number.
        /// </summary>
        public int sestavaCislo = 1;

        /// <summary>
        /// Width and height are overwritten from tlacitkoHlavni on every pridejTlacitko call;
        /// mezeraTlacitka is the gap before and between buttons.
        /// </summary>
        public int sirkaTlacitka;
        public int vyskaTlacitka;
        public int mezeraTlacitka;

        private Boolean otoceniDispleje = false;
        /// <summary>
        /// Stays false while Load sets both pickers, so their ValueChanged events run no queries
        /// until the period is complete.
        /// </summary>
        private Boolean nacteno = false;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormObdobi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the top panel as tall as the main form's buttons and clears the display flag, so
        /// Paint does not repeat the work.
        /// </summary>
        private void nastavVelikostSplit()
        {
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;

            otoceniDispleje = false;
        }

        /// <summary>
        /// Runs prikaz with @OD = the start of the "od" day and @DO = the day after "do", the same
        /// bounds as the printed report.
        /// </summary>
        private DataTable nactiTabulku(string prikaz)
        {
            // Each call opens its own connection, and the finally block closes it even when Open
            // or the query throws.
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = conn.CreateCommand();
            IDataParameterCollection parameters = command.Parameters;

            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@OD";
            parameter.Value = odDateTimePicker.Value.Date;
            parameter.DbType = DbType.Date;
            parameters.Add(parameter);

            // OleDb binds parameters by position, not name, so @OD must be added before @DO, the
            // order they appear in both queries.
            IDbDataParameter parameter1 = command.CreateParameter();
            parameter1.ParameterName = "@DO";
            // The end bound is exclusive: for "do" 31.3., @DO is 1.4. 00:00, so Datum < @DO still
            // takes every time on 31.3.
            parameter1.Value = doDateTimePicker.Value.Date.AddDays(1);
            parameter1.DbType = DbType.Date;
            parameters.Add(parameter1);

            command.CommandText = prikaz;

            DataTable dt = new DataTable();
            try
            {
                conn.Open();
                dt.Load(command.ExecuteReader());
            }
            catch (Exception ex)
            {
                // After an error the message is shown and the table is returned as it stands, so
                // the grid shows whatever rows were loaded, or none.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        private void prekresli()
        {
            // A grid is queried only when it is shown, so a hidden grid costs no database round
            // trip.
            if (ukazSoupisDlePolozek)
                soupisDataGridView.DataSource = nactiTabulku(
                    "SELECT Radek.Popis, Sum(Radek.Mnozstvi) AS Mnozstvi, Sum(Radek.Celkem) AS Celkem " +
                    "FROM Radek INNER JOIN Doklad ON Radek.IDDoklad = Doklad.IDDoklad " +
                    "WHERE (Doklad.Datum >= @OD) AND (Doklad.Datum < @DO) GROUP BY Radek.Popis ORDER BY Radek.Popis");
            // Base per rate is the total minus the VAT, e.g. Celkem 121 and DPHC 21 give Zaklad
            // 100.
            if (ukazSazbyDPH)
                sazbyDataGridView.DataSource = nactiTabulku(
                    "SELECT Radek.DPH, Sum(Radek.Celkem) - Sum(Radek.DPHC) AS Zaklad, Sum(Radek.DPHC) AS DPHC, Sum(Radek.Celkem) AS Celkem " +
                    "FROM Radek INNER JOIN Doklad ON Radek.IDDoklad = Doklad.IDDoklad " +
                    "WHERE (Doklad.Datum >= @OD) AND (Doklad.Datum < @DO) GROUP BY Radek.DPH ORDER BY Radek.DPH");
        }

        #region Nastavení tlačítek, tlačítek klávesnice

        /// <summary>
        /// The slot index is cc.Count + pridejPozici, so buttons fill rows left to right in the
        /// order they are added.
        /// </summary>
        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite, int pridejPozici, Color barvaB, Color barvaI)
        {
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;

            // With maxVRade 5, index 6 gives row 6 / 5 = 1 and column 6 % 5 + 1 = 2, i.e. the
            // second slot of the second row.
            int radka = (cc.Count + pridejPozici) / maxVRade;
            int radek = ((cc.Count + pridejPozici) % maxVRade) + 1;

            Button formbutton = new Button();
            formbutton.BackColor = barvaB;
            formbutton.ForeColor = barvaI;
            formbutton.Text = popis;
            formbutton.Name = _tag;
            formbutton.TextAlign = ContentAlignment.MiddleCenter;
            // Labels shorter than three characters, such as "<", get a larger font.
            if (popis.Length < 3)
                formbutton.Font = new Font("Microsoft Sans Serif", 18, FontStyle.Bold);
            else
                formbutton.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            formbutton.Tag = _tag;

            // The count is read before Add, so the new button takes the next free slot.
            cc.Add(formbutton);

            formbutton.Left = mezeraTlacitka + (radek - 1) * (sirkaTlacitka + mezeraTlacitka);
            formbutton.Top = mezeraTlacitka + radka * (vyskaTlacitka + mezeraTlacitka);
            if (dvojite)
                formbutton.Width = (sirkaTlacitka * 2) + mezeraTlacitka;
            else
                formbutton.Width = sirkaTlacitka;

            formbutton.Height = vyskaTlacitka;
            // All buttons share one handler, which tells them apart only by Tag.
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);
        }

        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = new Button();
            btn = (Button)sender;

            // "sestava|3" splits into "sestava" and "3", and "zpet|" into "zpet" and an empty
            // value; a tag with no bar does nothing.
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case "sestava":
                        if (hodnota[1] != "")
                            sestavaCislo = Convert.ToInt32(hodnota[1]);
                        // The caller reads the period from the settings.
                        Properties.Settings.Default.ZobrazOd = odDateTimePicker.Value.Date;
                        Properties.Settings.Default.ZobrazDo = doDateTimePicker.Value.Date;
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                }
            }
        }
        #endregion

        #region Obsluha displeje
        private void displaySettingsChanged(object sender, EventArgs e)
        {
            // Only a form in the Normal state is maximized; the top panel is resized on the next
            // Paint.
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;

            otoceniDispleje = true;
        }
        #endregion

        #region Obsluha formulare

        private void FormObdobi_Load(object sender, EventArgs e)
        {
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);

            // The form takes the main form's position and size, so it lies over it.
            this.Location = this.formHlavni.Location;
            this.Width = this.formHlavni.Width;
            this.Height = this.formHlavni.Height;

            nastavVelikostSplit();

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;

            // Clearing first makes cc.Count start at zero, so the first button lands in the first
            // slot.
            cc.Clear();

            int maxVRade = 5;
            int pocetRad = 1;
            int pridejPozici = 0;

            pridejTlacitko(cc, maxVRade, pocetRad, sp, "<", "zpet|", false, pridejPozici, barvaBNavigace, barvaINavigace);
            // With the choice, "<" plus four report buttons fill exactly one row of five.
            if (nabidkaVyberSestavy)
            {
                pridejTlacitko(cc, maxVRade, pocetRad, sp, "Souhrn", "sestava|1", false, pridejPozici, barvaBFunkce, barvaIFunkce);
                pridejTlacitko(cc, maxVRade, pocetRad, sp, "Po měsících", "sestava|2", false, pridejPozici, barvaBFunkce, barvaIFunkce);
                pridejTlacitko(cc, maxVRade, pocetRad, sp, "Po dnech v týdnu", "sestava|3", false, pridejPozici, barvaBFunkce, barvaIFunkce);
                pridejTlacitko(cc, maxVRade, pocetRad, sp, "Po hodinách", "sestava|4", false, pridejPozici, barvaBFunkce, barvaIFunkce);
            }
            else
                pridejTlacitko(cc, maxVRade, pocetRad, sp, "Tisk", "sestava|", false, pridejPozici, barvaBFunkce, barvaIFunkce);

            soupisDataGridView.Visible = ukazSoupisDlePolozek;
            sazbyDataGridView.Visible = ukazSazbyDPH;

            // The last chosen period; before any, this month up to today.
            if (Properties.Settings.Default.ZobrazOd.Year > 2000)
            {
                odDateTimePicker.Value = Properties.Settings.Default.ZobrazOd;
                doDateTimePicker.Value = Properties.Settings.Default.ZobrazDo;
            }
            else
            {
                odDateTimePicker.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                doDateTimePicker.Value = DateTime.Today;
            }
            // Set only after both pickers hold their values; the one prekresli call then loads
            // both grids.
            nacteno = true;
            prekresli();
        }

        private void obdobi_ValueChanged(object sender, EventArgs e)
        {
            if (nacteno)
                prekresli();
        }

        private void FormObdobi_Paint(object sender, PaintEventArgs e)
        {
            if (otoceniDispleje)
                nastavVelikostSplit();
        }

        #endregion
    }
}
