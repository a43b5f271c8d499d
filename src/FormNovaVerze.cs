/*
 * A full-window prompt over the main window that offers to download a new program version. It
 * returns Cancel from the "<" button and OK from "Stáhnout". The caller must set formHlavni and
 * tlacitkoHlavni before Show, because Load and the button layout read them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PokladnaVzhled
{
    /// <summary>
    /// Oznámí novou verzi programu. OK = stáhnout ji.
    /// </summary>
    public partial class FormNovaVerze : Form
    {
        public Form formHlavni;
        public Button tlacitkoHlavni;

        public int sirkaTlacitka;
        public int vyskaTlacitka;
        /// <summary>
        /// Stays 0 unless the caller sets it, in which case buttons are placed edge to edge with no
        /// gap.
        /// </summary>
        public int mezeraTlacitka;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormNovaVerze()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the button in the next free slot, counted from the controls already in cc. For
        /// example, "Stáhnout" is added when cc.Count is 1, so it lands in column 2 at Left = m +
        /// (w + m).
        /// </summary>
        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite, int pridejPozici, Color barvaB, Color barvaI)
        {
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;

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

        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // A tag such as "stahnout|" splits into two parts; a tag without '|' is ignored.
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case "stahnout":
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                }
            }
        }

        private void FormNovaVerze_Load(object sender, EventArgs e)
        {
            // Covers the main window exactly by copying its position and size.
            this.Location = this.formHlavni.Location;
            this.Width = this.formHlavni.Width;
            this.Height = this.formHlavni.Height;

            // The top panel is as tall as one main-window button.
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;
            // Clearing the panel makes the first added button start at slot 0.
            cc.Clear();

            pridejTlacitko(cc, 5, 1, sp, "<", "zpet|", false, 0, barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, 5, 1, sp, "Stáhnout", "stahnout|", false, 0, barvaBFunkce, barvaIFunkce);
        }
    }
}
