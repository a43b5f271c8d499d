using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Klávesnice zobrazená v pravém dolním panelu; porovnává se přes ToString() se zobrazenaKlavesnice.
        /// </summary>
        internal enum klavesniceTyp
        {
            funkce1,
            jmenoUctu,
            klavesnice,
            konecTisku,
            platitKrok1,
            platitKrok2,
            poznamka,
            vzhled,
            zpetnePosliEET
        }

        /// <summary>
        /// Počet řad tlačítek, na které se dělí výška panelu klávesnice (základní klávesnice i funkce mají 5 řad).
        /// </summary>
        int radkuKlavesnice = 5;

        /// <summary>
        /// Korekční doklad odeslaný bez vlastního certifikátu jde na testovací server, tedy jen jako simulace.
        /// </summary>
        bool simulace
        {
            get { return souborSPodpisem == ""; }
        }

        /// <summary>
        /// Přidá tlačítko klávesnice do mřížky panelu: pozice je počet prvků v panelu plus posuv,
        /// vSirku tlačítek v řadě, odsazeni mezera mezi nimi, dvojite tlačítko přes dva sloupce.
        /// Kliknutí jde do buttonKlavesnice_Click s Tagem "příkaz|parametr".
        /// </summary>
        private void pridejTlacitko(Control.ControlCollection cc, int vSirku, int odsazeni, SplitterPanel sp, string popis, string _tag, bool dvojite, int posuv, Color barvaB, Color barvaI)
        {
            int sirka = (sp.Width - odsazeni) / vSirku - odsazeni;
            int vyska = (sp.Height - odsazeni) / radkuKlavesnice - odsazeni;

            // Např. 4 v řadě a 5 prvků v panelu: nové tlačítko jde do řady 1, sloupce 1 (od nuly).
            int radka = (cc.Count + posuv) / vSirku;
            int sloupec = (cc.Count + posuv) % vSirku;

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

            formbutton.Left = odsazeni + sloupec * (sirka + odsazeni);
            formbutton.Top = odsazeni + radka * (vyska + odsazeni);
            if (dvojite)
                formbutton.Width = (sirka * 2) + odsazeni;
            else
                formbutton.Width = sirka;
            formbutton.Height = vyska;
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);

            // Tlačítka, jejichž barvu nebo popis mění obsluha kliknutí, zůstávají v polích formuláře;
            // po překreslení klávesnice ukazují přepínače svůj stav.
            if (_tag == "vloz|+") buttonPlatit = formbutton;
            if (_tag == "vratka|")
            {
                buttonVratka = formbutton;
                if (vratka)
                {
                    formbutton.BackColor = barvaBVratkaAno;
                    formbutton.ForeColor = barvaIVratkaAno;
                }
            }
            if (_tag == "neodeslatNaEET|")
            {
                buttonNeodeslatNaEET = formbutton;
                if (neodeslatNaEET)
                {
                    formbutton.BackColor = barvaBVratkaAno;
                    formbutton.ForeColor = barvaIVratkaAno;
                }
            }
            // Pravé tlačítko (na dotykové obrazovce podržení) dělá opačný směr: listování dolů, tržba za včerejšek.
            if (_tag == "listujNahoru|" || _tag == "trzbaDnes|")
                formbutton.MouseUp += new MouseEventHandler(tlacitkoPravym_MouseUp);
        }

        private void tlacitkoPravym_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Button fake = new Button();
                if (((Button)sender).Tag.ToString() == "listujNahoru|")
                    fake.Tag = "listujDolu|";
                else
                    fake.Tag = "trzbaVcera|";
                buttonKlavesnice_Click(fake, new EventArgs());
            }
        }

        /// <summary>
        /// Platba hotově, krok 2: okno Celkem/Placeno/Vrátit a klávesnice bankovek, které se přičítají k zadané částce.
        /// </summary>
        private void platitKrok2()
        {
            oknoVratit();

            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;
            cc.Clear();

            int tlacitkaVSirku = 2;
            int tlacitkaOdsazeni = 5;
            int posuv = 0;

            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "<", "zpetPlatitKrok1|", false, posuv, barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Zrušit", "zrusit|", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "100 Kč", "bankovka|100", false, posuv, barvaBVstup, barvaIVstup);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "200 Kč", "bankovka|200", false, posuv, barvaBVstup, barvaIVstup);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "500 Kč", "bankovka|500", false, posuv, barvaBVstup, barvaIVstup);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "1000 Kč", "bankovka|1000", false, posuv, barvaBVstup, barvaIVstup);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "2000 Kč", "bankovka|2000", false, posuv, barvaBVstup, barvaIVstup);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "5000 Kč", "bankovka|5000", false, posuv, barvaBVstup, barvaIVstup);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Zaplatit", "tiskHotove|", true, posuv, barvaBPlatit, barvaIPlatit);

            zobrazenaKlavesnice = klavesniceTyp.platitKrok2.ToString();
            vstupTextBox.Focus();
        }

        /// <summary>
        /// Smaže klávesnici, aby se během evidence a tisku dokladu nedalo nic zmáčknout podruhé.
        /// </summary>
        private void smazKlavesnici()
        {
            splitContainer2.Panel2.Controls.Clear();
        }

        /// <summary>
        /// Klávesnice po tisku dokladu: další doklad nebo opakování tisku.
        /// </summary>
        private void konecTisku()
        {
            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;
            cc.Clear();

            int tlacitkaVSirku = 2;
            int tlacitkaOdsazeni = 5;

            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Další doklad", "dalsiDoklad|", true, 0, barvaBPlatit, barvaIPlatit);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Opakovat tisk", "opakovatTisk|", false, 1, barvaBFunkce, barvaIFunkce);

            zobrazenaKlavesnice = klavesniceTyp.konecTisku.ToString();
            vstupTextBox.Focus();
        }

        /// <summary>
        /// Tisk dokladu z TtableDoklad a TtableRadek (printDocument1_PrintPage). Papír jako u uzávěrky:
        /// pod 125 znaků účtenková páska, jinak A4. Bez tisku nebo v demo režimu jen náhled v pravém panelu.
        /// </summary>
        private void vyresTiskDokladu()
        {
            if (mpz < 125)
            {
                if (Properties.Settings.Default.DynamickaVyskaStranky)
                {
                    // Řádek s množstvím jiným než 1 se tiskne na dva řádky.
                    int pocetPolozekUctenky = 0;
                    foreach (DataRow row in TtableRadek.Select())
                    {
                        pocetPolozekUctenky++;
                        if (Convert.ToDecimal(row["mnozstvi"]) != 1) pocetPolozekUctenky++;
                    }
                    VyskaPolozekUctenky = pocetPolozekUctenky * mezeraMeziRadky;
                    printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Paragon", Convert.ToInt16(mpz * 6.4444444444), Properties.Settings.Default.zakladniVyskaTrzba + VyskaPolozekUctenky);
                }
                else
                    printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Paragon", Convert.ToInt16(mpz * 6.4444444444), 3180);
            }
            else
            {
                printDocument1.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1169);
            }

            printDocument1.PrintController = new StandardPrintController();

            if (Properties.Settings.Default.BezTisku || rezimDemo)
            {
                PrintPreviewControl printPreview1 = new PrintPreviewControl();
                printPreview1.Document = printDocument1;

                Control.ControlCollection ccpp2 = splitContainer1.Panel2.Controls;
                ccpp2.Clear();

                printPreview1.Dock = DockStyle.Fill;
                printPreview1.Zoom = 1.5;
                ccpp2.Add(printPreview1);
            }
            else
            {
                if (Properties.Settings.Default.Tiskarna.Trim() != "")
                    printDocument1.PrinterSettings.PrinterName = Properties.Settings.Default.Tiskarna;
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Otevře pokladní zásuvku připojenou k účtenkové tiskárně: prázdná tisková úloha, při které
        /// ovladač tiskárny zásuvku otevře. Bez tiskárny (bez tisku, demo) se nic neděje.
        /// </summary>
        private void OtevriSuplik()
        {
            if (Properties.Settings.Default.BezTisku || rezimDemo) return;
            try
            {
                PrintDocument suplik = new PrintDocument();
                suplik.DocumentName = "Šuplík";
                suplik.PrintController = new StandardPrintController();
                if (Properties.Settings.Default.Tiskarna.Trim() != "")
                    suplik.PrinterSettings.PrinterName = Properties.Settings.Default.Tiskarna;
                suplik.PrintPage += delegate (object sender, PrintPageEventArgs e) { e.HasMorePages = false; };
                suplik.Print();
            }
            catch (Exception ex)
            {
                tridy.Soubor.zapisDoLogu(ex.Message);
            }
        }
    }
}
