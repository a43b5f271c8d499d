/*
 * Splits a bill's items between two sides, one unit at a time. Load copies the caller's DT rows
 * into the typed Polozky table and starts each row with Vstup equal to Mnozstvi and Vystup at 0.
 * Clicking a row's Vstup or Vystup cells moves one unit to the other side, so the two always add
 * up to Mnozstvi. "Rozdělit" or "Rozdělit a zaplatit" copies Polozky into DTV, sets Zaplatit and
 * closes with OK. The back button cancels.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PokladnaVzhled
{
    public partial class FormRozdelUcet : Form
    {
        /// <summary>
        /// Tells the caller after OK whether the split part should also be paid.
        /// </summary>
        public bool Zaplatit;
        public Form formHlavni;
        public Button tlacitkoHlavni;

        public int Klic;
        /// <summary>
        /// Input rows; they must carry a Mnozstvi column, since Load reads it.
        /// </summary>
        private DataTable dt;

        public DataTable DT
        {
            get { return dt; }
            set { dt = value; }
        }

        public int sirkaTlacitka;
        public int vyskaTlacitka;
        public int mezeraTlacitka;

        DataTable dtv;
        /// <summary>
        /// Output after OK: a copy of all rows with their final Vstup and Vystup counts.
        /// </summary>
        public DataTable DTV
        {
            get { return dtv; }
            set { dtv = value; }
        }

        private Boolean otoceniDispleje = false;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormRozdelUcet()
        {
            InitializeComponent();
        }

        private void nastavVelikostSplit()
        {
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;

            otoceniDispleje = false;

            // Spare width after the five columns and a fixed 25 px, e.g. 645 - (30+80+400+80+30) -
            // 25 = 0.
            int zbyva = splitContainer1.Panel2.Width - polozkyDataGridView.Columns[0].Width - polozkyDataGridView.Columns[1].Width - polozkyDataGridView.Columns[2].Width - polozkyDataGridView.Columns[3].Width - polozkyDataGridView.Columns[4].Width - 25;
            
            // Popis takes all the spare width; a narrower panel gives a negative value, which
            // shrinks it.
            polozkyDataGridView.Columns[2].Width = polozkyDataGridView.Columns[2].Width + zbyva;

        }

        #region Nastavení tlačítek, tlačítek klávesnice

        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite, int pridejPozici, Color barvaB, Color barvaI)
        {
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;

            // Position comes from the buttons already in cc, so the three Load buttons fill
            // columns 1 to 3 of row 0.
            int radka = (cc.Count + pridejPozici) / maxVRade;
            int radek = ((cc.Count + pridejPozici) % maxVRade) + 1;

            int v1 = splitContainer1.Panel2.Height / (vyskaTlacitka + mezeraTlacitka);
            int maxVRade2 = maxVRade * v1;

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

        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = new Button();
            btn = (Button)sender;

            // Tags are "action|"; only the part before '|' is used here.
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case "rozdelit":
                        // A new table that holds a copy of Polozky's schema and rows, so the
                        // caller gets the counts as they are now.
                        dtv = new DataTable();
                        dtv.Merge(dataSetRozdelUcet.Polozky);


                        Zaplatit = false;
                        DialogResult = DialogResult.OK;
                        this.Close();
                        break;

                    case "rozdelitZaplatit":
                        dtv = new DataTable();
                        dtv.Merge(dataSetRozdelUcet.Polozky);

                        Zaplatit = true;
                        DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                }
            }
        }
        #endregion

        #region Obsluha displeje
        private void displaySettingsChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;

            otoceniDispleje = true;
        }
        #endregion

        #region Obsluha formulare

        private void FormRozdelUcet_Load(object sender, EventArgs e)
        {
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);

            this.Location = this.formHlavni.Location;
            this.Width = this.formHlavni.Width;
            this.Height = this.formHlavni.Height;

            nastavVelikostSplit();

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;

            cc.Clear();

            int maxVRade = 5;
            int pocetRad = 1;
            int pridejPozici = 0;

            pridejTlacitko(cc, maxVRade, pocetRad, sp, "<", "zpet|", false, pridejPozici,barvaBNavigace, barvaINavigace);
            pocetRad = 1;
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "Rozdělit", "rozdelit|", false, pridejPozici, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "Rozdělit a zaplatit", "rozdelitZaplatit|", false, pridejPozici, barvaBFunkce, barvaIFunkce);

            polozkyDataGridView.ColumnHeadersVisible=false;
            // Copies the caller's rows into the typed table by column name.
            dataSetRozdelUcet.Polozky.Merge(dt);

            DataRow[] foundRows;
            foundRows = dataSetRozdelUcet.Polozky.Select();
            foreach (DataRow r in foundRows)
            {
                // Every unit starts on the Vstup side.
                r["Vstup"] = Convert.ToDecimal(r["Mnozstvi"]);
                r["Vystup"] = 0;
            }
        }

        private void polozkyDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int RadekIndex = e.RowIndex;
            int SloupecIndex = e.ColumnIndex;

            // RowIndex -1 is the header row, which is ignored.
            if (RadekIndex > -1)
            {
                DataRow r = ((DataRowView)polozkyBindingSource.Current).Row;
                // Matches by header, so both the number column and the arrow column with the same
                // header move a unit.
                string sloupecNazev = polozkyDataGridView.Columns[SloupecIndex].HeaderText.ToString();
                if (sloupecNazev == dataSetRozdelUcet.Polozky.VstupColumn.ColumnName)
                {
                    // The > 0 check keeps counts non-negative; with Mnozstvi 3 one click gives
                    // Vstup 2, Vystup 1.
                    if (Convert.ToDecimal(r["Vstup"]) > 0)
                    {
                        r["Vstup"] = Convert.ToDecimal(r["Vstup"]) - 1;
                        r["Vystup"] = Convert.ToDecimal(r["Vystup"]) + 1;
                    }
                }

                

                if (sloupecNazev == dataSetRozdelUcet.Polozky.VystupColumn.ColumnName)
                {
                    if (Convert.ToDecimal(r["Vystup"]) > 0)
                    {
                        r["Vystup"] = Convert.ToDecimal(r["Vystup"]) - 1;
                        r["Vstup"] = Convert.ToDecimal(r["Vstup"]) + 1;
                    }
                }
            }
        }

        private void FormRozdelUcet_Paint(object sender, PaintEventArgs e)
        {
            // Re-fits the splitter and Popis width once after a display change.
            if (otoceniDispleje)
                nastavVelikostSplit();
        }
        #endregion
    }
}
