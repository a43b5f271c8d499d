/*
 * Shows a fixed form for a corrective EET record and hands the entered values back to the caller.
 * On load it clears the top panel of the split container, adds a "<" button and an "Odeslat"
 * button, and presets the date picker to the current time. Both buttons share one click handler
 * that picks an action from the part of the button's Tag before '|'. The handler copies the
 * controls into the public fields only when "Odeslat" is pressed, so the caller should read them
 * only after the form closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PokladnaVzhled
{
    /// <summary>
    /// Korekční doklad pro EET: datum a čas, číslo dokladu, celkem, základy 0/10/15/21 % a DPH
    /// 10/15/21 % zadané v okně. "Odeslat" je vrátí s OK, "<" ruší.
    /// </summary>
    public partial class FormOpravaEET : Form
    {
        public DateTime datum { get; private set; }
        public string dokladCislo;
        public decimal celkem, z0, z10, z15, z21, d10, d15, d21;

        // Volající nepředává hlavní okno, tlačítka mají pevnou velikost.
        public int sirkaTlacitka = 120;
        public int vyskaTlacitka = 60;
        public int mezeraTlacitka = 5;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormOpravaEET()
        {
            InitializeComponent();
        }

        #region Nastavení tlačítek, tlačítek klávesnice

        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, string popis, string _tag, Color barvaB, Color barvaI)
        {
            // The slot comes from the number of buttons already in the panel. With maxVRade 3, the
            // second button sees Count 1, so radka is 0 and radek is 2, and it gets Left = 5 + 1 *
            // (120 + 5) = 130.
            int radka = cc.Count / maxVRade;
            int radek = (cc.Count % maxVRade) + 1;

            Button formbutton = new Button();
            formbutton.BackColor = barvaB;
            formbutton.ForeColor = barvaI;
            formbutton.Text = popis;
            formbutton.Name = _tag;
            formbutton.TextAlign = ContentAlignment.MiddleCenter;
            // Labels shorter than three characters, such as "<", get the larger 18 pt font.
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

            // A tag such as "zpet|" splits into "zpet" and an empty string. A tag with no '|'
            // gives a single part and is ignored.
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case "odeslat":
                        // The fields are filled only here, so after Cancel they keep their
                        // defaults: DateTime.MinValue, null and zero.
                        datum = datumDateTimePicker.Value;
                        dokladCislo = dokladTextBox.Text.Trim();
                        celkem = celkemNumericUpDown.Value;
                        z0 = z0NumericUpDown.Value;
                        z10 = z10NumericUpDown.Value;
                        z15 = z15NumericUpDown.Value;
                        z21 = z21NumericUpDown.Value;
                        d10 = d10NumericUpDown.Value;
                        d15 = d15NumericUpDown.Value;
                        d21 = d21NumericUpDown.Value;
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                }
            }
        }
        #endregion

        private void FormOpravaEET_Load(object sender, EventArgs e)
        {
            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            // The panel is cleared so the layout in pridejTlacitko counts from zero.
            cc.Clear();
            pridejTlacitko(cc, 3, "<", "zpet|", barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, 3, "Odeslat", "odeslat|", barvaBFunkce, barvaIFunkce);

            datumDateTimePicker.Value = DateTime.Now;
        }
    }
}
