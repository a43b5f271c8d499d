/*
 * Lists receipts from the Doklad table for a period chosen with two date pickers or day-step
 * buttons, and reports the operator's choice back through DialogResult and public fields. On load
 * the form takes the main window's position and size, builds one row of six buttons in the top
 * panel, sets both pickers to today and reads the list once. After that, any picker change reloads
 * the grid unless posunDne is set. Print, export and VAT check store the period in settings before
 * closing, and print also stores the receipt number. A display change maximizes the form and
 * defers resizing the splitter to the next paint.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PokladnaVzhled
{
    public partial class FormUctenky : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load copies its location and size.
        /// </summary>
        public Form formHlavni;
        /// <summary>
        /// Must be set before the form is shown: its size sets every button's size and the height
        /// of the top panel.
        /// </summary>
        public Button tlacitkoHlavni;

        /// <summary>
        /// After OK, the number (IDDoklad) of the chosen receipt, which the caller prints again.
        /// </summary>
        public int Klic;

        /// <summary>
        /// Overwritten from tlacitkoHlavni on each pridejTlacitko call.
        /// </summary>
        public int sirkaTlacitka;
        public int vyskaTlacitka;
        /// <summary>
        /// Not set inside this form, so the gap is whatever the caller assigned, or 0.
        /// </summary>
        public int mezeraTlacitka;

        /// <summary>
        /// Set by the display change handler and cleared after the splitter is resized on the next
        /// paint.
        /// </summary>
        private Boolean otoceniDispleje = false;
        // Set while both pickers are moved together, so the list is read once.
        private Boolean posunDne = false;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormUctenky()
        {
            InitializeComponent();
        }

        private void nastavVelikostSplit()
        {
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;

            otoceniDispleje = false;
        }

        /// <summary>
        /// Receipts from the start of the "od" day up to the end of the "do" day, newest first.
        /// The column Platba says whether the receipt was paid by card or in cash.
        /// </summary>
        private void nactiUctenky()
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = conn.CreateCommand();
            IDataParameterCollection parameters = command.Parameters;

            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@OD";
            // OleDb binds parameters by position, so @OD must be added before @DO, in the order
            // they appear in the query.
            parameter.Value = odDateTimePicker.Value.Date;
            parameter.DbType = DbType.Date;
            parameters.Add(parameter);

            IDbDataParameter parameter1 = command.CreateParameter();
            parameter1.ParameterName = "@DO";
            // The upper bound is the next midnight and is excluded. With both pickers on the 5th,
            // the query covers the 5th from 00:00 up to, but not including, 00:00 on the 6th.
            parameter1.Value = doDateTimePicker.Value.Date.AddDays(1);
            parameter1.DbType = DbType.Date;
            parameters.Add(parameter1);

            command.CommandText = "SELECT IDDoklad, Datum, Celkem, Hotove, Kartou, FIK FROM Doklad " +
                                  "WHERE (Datum >= @OD) AND (Datum < @DO) ORDER BY Datum DESC, IDDoklad DESC";

            DataTable dt = new DataTable();
            try
            {
                conn.Open();
                dt.Load(command.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // An expression column gives each row a text for the Platba grid column. For example,
            // a row with Kartou 150 shows "Kartou", and a row with Kartou 0 shows "Hotově".
            dt.Columns.Add("Platba", typeof(string), "IIF(Kartou > 0, 'Kartou', 'Hotově')");
            uctenkyDataGridView.DataSource = dt;
        }

        #region Nastavení tlačítek, tlačítek klávesnice

        /// <summary>
        /// pridejPozici moves the button that many slots further on. dvojite makes the button span
        /// two widths plus one gap.
        /// </summary>
        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite, int pridejPozici, Color barvaB, Color barvaI)
        {
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;

            // With maxVRade 6, the sixth button sees Count 5, so radka is 0 and radek is 6.
            int radka = (cc.Count + pridejPozici) / maxVRade;
            int radek = ((cc.Count + pridejPozici) % maxVRade) + 1;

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
            if (dvojite)
                formbutton.Width = (sirkaTlacitka * 2) + mezeraTlacitka;
            else
                formbutton.Width = sirkaTlacitka;

            formbutton.Height = vyskaTlacitka;
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);
        }

        /// <summary>
        /// Every answer but "zpet" leaves the shown period in ZobrazOd/ZobrazDo, where the caller's
        /// export and VAT check read it.
        /// </summary>
        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = new Button();
            btn = (Button)sender;

            // For "den", the second part is the day offset, "-1" or "1".
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case "den":
                        // Moves to the day before or after the "od" day, one day shown.
                        DateTime den = odDateTimePicker.Value.Date.AddDays(Convert.ToInt32(hodnota[1]));
                        // Both pickers raise ValueChanged, and the flag makes obdobi_ValueChanged
                        // skip them so the list is read only once, below. For example, if the "od"
                        // day is the 10th, "den|1" sets both pickers to the 11th.
                        posunDne = true;
                        odDateTimePicker.Value = den;
                        doDateTimePicker.Value = den;
                        posunDne = false;
                        nactiUctenky();
                        break;
                    case "tisk":
                        // CurrentRow is null when the period has no receipts.
                        if (uctenkyDataGridView.CurrentRow == null)
                        {
                            MessageBox.Show("Není vybrána žádná účtenka", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                        Klic = Convert.ToInt32(uctenkyDataGridView.CurrentRow.Cells[cisloColumn.Index].Value);
                        ulozObdobi();
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                    case "export":
                        ulozObdobi();
                        // The caller tells the actions apart by result: OK prints, Yes exports and
                        // Retry runs the VAT check.
                        DialogResult = DialogResult.Yes;
                        Close();
                        break;
                    case "kontrolaDPH":
                        ulozObdobi();
                        DialogResult = DialogResult.Retry;
                        Close();
                        break;
                }
            }
        }
        #endregion

        private void ulozObdobi()
        {
            // Only the date parts are stored, without the time of day.
            Properties.Settings.Default.ZobrazOd = odDateTimePicker.Value.Date;
            Properties.Settings.Default.ZobrazDo = doDateTimePicker.Value.Date;
        }

        #region Obsluha displeje
        private void displaySettingsChanged(object sender, EventArgs e)
        {
            // The form is maximized after a display change, and the flag makes the next paint
            // resize the splitter.
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;

            otoceniDispleje = true;
        }
        #endregion

        #region Obsluha formulare

        private void FormUctenky_Load(object sender, EventArgs e)
        {
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);

            // The form covers the same area as the main window.
            this.Location = this.formHlavni.Location;
            this.Width = this.formHlavni.Width;
            this.Height = this.formHlavni.Height;

            nastavVelikostSplit();

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;

            cc.Clear();

            // Six buttons with six per row fit in a single row.
            int maxVRade = 6;
            int pocetRad = 1;
            int pridejPozici = 0;

            pridejTlacitko(cc, maxVRade, pocetRad, sp, "<", "zpet|", false, pridejPozici, barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "◄", "den|-1", false, pridejPozici, barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "►", "den|1", false, pridejPozici, barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "Tisk", "tisk|", false, pridejPozici, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "Export CSV", "export|", false, pridejPozici, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "Kontrola DPH", "kontrolaDPH|", false, pridejPozici, barvaBFunkce, barvaIFunkce);

            // Opens on today's receipts.
            posunDne = true;
            odDateTimePicker.Value = DateTime.Today;
            doDateTimePicker.Value = DateTime.Today;
            posunDne = false;
            nactiUctenky();
        }

        private void obdobi_ValueChanged(object sender, EventArgs e)
        {
            // A change made by the operator in either picker reloads the list at once.
            if (!posunDne)
                nactiUctenky();
        }

        private void FormUctenky_Paint(object sender, PaintEventArgs e)
        {
            // The splitter is resized in Paint, after a display change has taken effect, rather
            // than in the display change handler.
            if (otoceniDispleje)
                nastavVelikostSplit();
        }

        #endregion
    }
}
