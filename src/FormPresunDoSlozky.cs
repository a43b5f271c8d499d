/*
 * Lets the user pick a target folder for an item and returns the choice in Klic with
 * DialogResult.OK. On entry Klic holds the ID of the item being moved, and that row is excluded
 * from the targets. Load sizes the form to formHlavni, fits the top panel to the height of
 * tlacitkoHlavni and adds a back button there; that call also sets the button size fields. Shown
 * then calls prekresli, which reads those sizes to lay out one button per folder in the bottom
 * panel. Every button routes its tag through buttonKlavesnice_Click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PokladnaVzhled
{
    public partial class FormPresunDoSlozky : Form
    {
        /// <summary>
        /// Rows must have the slozka, ID, zobrazovat and Popis columns that prekresli's filter and
        /// labels read.
        /// </summary>
        public DataTable dtSortiment;
        /// <summary>
        /// Set when display settings change, so the next Paint re-fits the splitter and then clears
        /// it.
        /// </summary>
        private Boolean otoceniDispleje = false;

        public Form formHlavni;
        public Button tlacitkoHlavni;

        /// <summary>
        /// In: ID of the item being moved. Out, after OK: ID of the chosen folder, or 0 for "Bez
        /// složky".
        /// </summary>
        public int Klic;

        public int sirkaTlacitka;
        public int vyskaTlacitka;
        /// <summary>
        /// Gap in pixels between buttons and around the grid; it stays 0 unless the caller sets it.
        /// </summary>
        public int mezeraTlacitka;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormPresunDoSlozky()
        {
            InitializeComponent();
        }

        private void nastavVelikostSplit()
        {
            // Makes the top button row exactly as tall as one button of the main form.
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;

            otoceniDispleje = false;
        }

        #region Nastavení tlačítek, tlačítek klávesnice

        /// <summary>
        /// Places a button by how many controls cc already holds, filling rows of maxVRade from
        /// left to right.
        /// </summary>
        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite, int pridejPozici, Color barvaB, Color barvaI)
        {
            // Copies the main form's button size into the fields, which prekresli later reads for
            // its grid.
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;

            // With maxVRade 4 and cc.Count 0 this gives row 0 and column 1, so the button sits at
            // Left = mezeraTlacitka.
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
            // Short labels such as "<" get a larger font so they read at a distance.
            if (popis.Length < 3)
                formbutton.Font = new Font("Microsoft Sans Serif", 18, FontStyle.Bold);
            else
                formbutton.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            formbutton.Tag = _tag;

            cc.Add(formbutton);

            formbutton.Left = mezeraTlacitka + (radek - 1) * (sirkaTlacitka + mezeraTlacitka);
            formbutton.Top = mezeraTlacitka + radka * (vyskaTlacitka + mezeraTlacitka);
            // A double-width button covers two cells plus the gap between them.
            if (dvojite)
                formbutton.Width = (sirkaTlacitka * 2) + mezeraTlacitka;
            else
                formbutton.Width = sirkaTlacitka;

            formbutton.Height = vyskaTlacitka;
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);
        }

        /// <summary>
        /// Rebuilds the bottom panel as a grid of folder buttons. The grid starts with a fixed "Bez
        /// složky" button, then adds one button per matching folder, ordered by Popis.
        /// </summary>
        private void prekresli()
        {
            splitContainer1.Panel2.Controls.Clear();

            int pocet = 0;
            int vRade = 0;
            int poziceVRade = 0;
            int r1 = 0;

            // Columns that fit, e.g. width 784 with 150 px buttons and a 5 px gap gives 784 / 155
            // = 5.
            int cr = splitContainer1.Panel2.Width / (sirkaTlacitka + mezeraTlacitka);
            int cv = splitContainer1.Panel2.Height / (vyskaTlacitka + mezeraTlacitka);
            int ct = cr * cv;

            int q = ct;

            int strana = 1;
            int dvojte_t = 1;

            // r1 is the 1-based column and poziceVRade the 0-based row of the next button.
            r1++;
            Button formbutton = new Button();
            formbutton.Text = "Bez složky";
            // Folder ID 0 stands for "no folder" when the click handler parses this tag.
            formbutton.Tag = "slozka|0";
            formbutton.BackColor = barvaBNavigace;
            formbutton.ForeColor = barvaINavigace;
            formbutton.TextAlign = ContentAlignment.MiddleCenter;
            formbutton.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            splitContainer1.Panel2.Controls.Add(formbutton);

            formbutton.Left = mezeraTlacitka + (r1 - 1) * (sirkaTlacitka + mezeraTlacitka);
            formbutton.Top = mezeraTlacitka + poziceVRade * (vyskaTlacitka + mezeraTlacitka);
            formbutton.Width = sirkaTlacitka * dvojte_t;
            formbutton.Height = vyskaTlacitka;
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);

            DataRow[] foundRows;
            // Only visible folders other than the item with ID Klic, sorted by Popis.
            foundRows = dtSortiment.Select("(slozka) and (ID<>" + Klic + ")and(zobrazovat)","popis");

            int pocetSloupcu = foundRows.Length;
            // Rounded-up page count, e.g. 30 folders with a 12-cell grid gives 3 pages.
            int pocetStran = (int)Math.Ceiling(Convert.ToDecimal(pocetSloupcu) / Convert.ToDecimal(ct));
            bool prvni = false;
            int hledanaStrana = 1;
            foreach (DataRow dr in foundRows)
            {
                pocet++;
                vRade++;

                // Turns on the next-page button once the folders outnumber one grid.
                if (pocet > ct * hledanaStrana)
                {
                    prvni = true;
                }
                else
                { }

                if (((vRade > ct) && (strana > 1)) | (((vRade - 1) > ct) && (strana == 1)))
                {
                    strana++;
                    vRade = 1;
                }

                // Only rows counted into the requested page get a button; the others are just
                // counted.
                if (strana == hledanaStrana)
                {
                    r1++;
                    // Wraps to column 1 of the next row when the row is full.
                    if (r1 > cr)
                    {
                        r1 = 1;
                        poziceVRade++;
                    }

                    formbutton = new Button();
                    if (Convert.ToBoolean(dr["slozka"]))
                    {
                        formbutton.Text = dr["Popis"].ToString();
                        formbutton.Tag = "slozka|" + dr["ID"].ToString();
                        formbutton.BackColor = barvaBNavigace;
                        formbutton.ForeColor = barvaINavigace;
                    }
                    formbutton.TextAlign = ContentAlignment.MiddleCenter;
                    formbutton.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    splitContainer1.Panel2.Controls.Add(formbutton);

                    formbutton.Left = mezeraTlacitka + (r1 - 1) * (sirkaTlacitka + mezeraTlacitka);
                    formbutton.Top = mezeraTlacitka + poziceVRade * (vyskaTlacitka + mezeraTlacitka);
                    formbutton.Width = sirkaTlacitka * dvojte_t;
                    formbutton.Height = vyskaTlacitka;
                    formbutton.Click += new EventHandler(buttonKlavesnice_Click);
                }
            }
            // Moves one cell further so the page button does not cover the last folder.
            r1++;
            if (r1 > cr)
            {
                r1 = 1;
                poziceVRade++;
            }

            if (prvni)
            {
                formbutton = new Button();
                // Label shows the next page and the total, e.g. "> 2/3".
                formbutton.Text = "> " + (hledanaStrana + 1).ToString() + "/" + pocetStran.ToString();
                formbutton.TextAlign = ContentAlignment.MiddleCenter;
                formbutton.Font = new Font("Microsoft Sans Serif", 15, FontStyle.Bold);
                formbutton.BackColor = barvaBNavigace;
                formbutton.ForeColor = barvaINavigace;
                formbutton.Tag = "slozkaStrana+|";
                splitContainer1.Panel2.Controls.Add(formbutton);

                formbutton.Left = mezeraTlacitka + (r1 - 1) * (sirkaTlacitka + mezeraTlacitka);
                formbutton.Top = mezeraTlacitka + poziceVRade * (vyskaTlacitka + mezeraTlacitka);
                formbutton.Width = sirkaTlacitka * dvojte_t;
                formbutton.Height = vyskaTlacitka;
                formbutton.Click += new EventHandler(buttonKlavesnice_Click);
            }
        }

        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = new Button();
            btn = (Button)sender;

            // Tags have the form "action|value". A tag without '|' gives one element and does
            // nothing.
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case "slozka":
                        {
                            // Returns the folder ID from the tag, e.g. "slozka|12" sets Klic to
                            // 12.
                            Klic = Convert.ToInt32(hodnota[1]);
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        break;
                }
            }
        }
        #endregion

        #region Obsluha displeje
        /// <summary>
        /// Maximizes the form after a display change and defers the splitter re-fit to the next
        /// Paint.
        /// </summary>
        private void displaySettingsChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;

            otoceniDispleje = true;
        }
        #endregion

        #region Obsluha formulare

        private void FormPresunDoSlozky_Load(object sender, EventArgs e)
        {
            // Subscribes to a system-wide event, so it fires for any display change while the
            // handler is attached.
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);

            // formHlavni and tlacitkoHlavni must be set before the form is shown, since Load reads
            // both.
            this.Location = this.formHlavni.Location;
            this.Width = this.formHlavni.Width;
            this.Height = this.formHlavni.Height;

            nastavVelikostSplit();

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;

            cc.Clear();

            int maxVRade = 4;
            int pocetRad = 1;
            int pridejPozici = 0;

            // Goes first into an empty panel, so it lands at row 0, column 1.
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "<", "zpet|", false, pridejPozici, barvaBNavigace, barvaINavigace);
        }

        private void FormPresunDoSlozky_Paint(object sender, PaintEventArgs e)
        {
            // Re-fits the layout only once per display change, not on every repaint.
            if (otoceniDispleje)
                nastavVelikostSplit();
        }

        private void FormPresunDoSlozky_Shown(object sender, EventArgs e)
        {
            // Runs after Load has set the button sizes and splitter, which this layout depends on.
            prekresli();
        }

        #endregion
    }
}
