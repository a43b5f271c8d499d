/*
 * Builds the keypads of the on-screen keyboard and handles app settings and the licence
 * fingerprint. Each keypad method clears splitContainer2.Panel2 and refills it through
 * pridejTlacitko, which takes a command string of the form "name|argument". Each then stores the
 * keypad's enum name in zobrazenaKlavesnice. VratHodnotuAppInfo reads one property from the
 * AppInfo table and writes the default back when it is missing. The licence check compares an
 * RC2-encrypted "date|application ID" fingerprint in the settings with licDo, and on first run it
 * fetches the date from a licence server; zapisOtiskLicence writes a new fingerprint after every
 * change to licDo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using PokladnaVzhled.tridy;

namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        /// <summary>   platit krok 1. </summary>
        private void platitKrok1()
        {
            // mezisoucet is called before suma is read, because suma goes to the display on the
            // next line and also decides the payment offered.
            mezisoucet();
            ZobrazNaLCD(suma, "Celkem Kc :");

            // Each keypad is rebuilt from scratch, so the old buttons are removed before any are
            // added.
            splitContainer2.Panel2.Controls.Clear();
            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;

            // Two buttons per row with a 5-pixel gap, against four per row on the main and
            // function keypads.
            int tlacitkaVSirku = 2;
            int tlacitkaOdsazeni = 5;

            // With tlacitkaBezEET set, each cash option is offered twice, once as a green-coloured
            // "bez EET" variant and once as the normal payment.
            if (tlacitkaBezEET)
            {
                //Posuv 0
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "<", "zpetKlavesnice|", false, 0, barvaBNavigace, barvaINavigace);

                //Posuv 1
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Hotově hned bez EET", "tiskHotoveBezEET||", false, 1, barvaBVratkaAno, barvaIVratkaAno);
                // The command string follows the "name|argument" pattern; here the argument part
                // is empty, while "tiskHotoveBezEET||" above carries one extra separator.
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Hotově hned", "tiskHotove|", false, 1, barvaBPlatit, barvaIPlatit);

                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Hotově vrátit bez EET", "platbaHotoveBezEET|", false, 1, barvaBVratkaAno, barvaIVratkaAno);
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Hotově vrátit", "platbaHotove|", false, 1, barvaBPlatit, barvaIPlatit);

                // Globals.ZakazatPlatbyKartou hides every card button; the cash buttons stay.
                if (!Globals.ZakazatPlatbyKartou)
                {
                    // When KartaNaEET is true, both "Karta bez EET" and "Karta" are added with
                    // posuv 1; otherwise only "Karta bez EET" is added, with posuv 2 and the
                    // normal payment colours.
                    if (Properties.Settings.Default.KartaNaEET) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Karta bez EET", "platbaKartaBezEET|", false, 1, barvaBVratkaAno, barvaIVratkaAno);
                    if (Properties.Settings.Default.KartaNaEET) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Karta", "platbaKarta|", false, 1, barvaBPlatit, barvaIPlatit);
                    else pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Karta bez EET", "platbaKartaBezEET|", false, 2, barvaBPlatit, barvaIPlatit);
                }
            }
            else
            {
                //Posuv 0
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "<", "zpetKlavesnice|", false, 0, barvaBNavigace, barvaINavigace);

                // Without tlacitkaBezEET, cash is offered as pay-now, "další" (netiskHotove) and
                // pay-with-change, all with posuv 0.
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Hotově hned", "tiskHotove|", false, 0, barvaBPlatit, barvaIPlatit);
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Hotově další", "netiskHotove|", false, 0, barvaBFunkce, barvaIPlatit);
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Hotově vrátit", "platbaHotove|", false, 0, barvaBPlatit, barvaIPlatit);

                if (!Globals.ZakazatPlatbyKartou)
                {
                    // The full card pair appears when cards are allowed on EET or EET is switched
                    // off entirely; otherwise only the non-EET card button is offered.
                    if (Properties.Settings.Default.KartaNaEET || Globals.VypnoutEET)
                    {
                        pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Karta další", "platbaKartaNetisk|", false, 2, barvaBFunkce, barvaIPlatit);
                        pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Karta", "platbaKarta|", false, 2, barvaBPlatit, barvaIPlatit);
                    }
                    else pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Karta bez EET", "platbaKartaBezEET|", false, 2, barvaBPlatit, barvaIPlatit);
                    // "Neodeslat na EET" only makes sense while EET is on; it gets posuv 5 here
                    // and posuv 6 in the branch without card buttons.
                    if (!Globals.VypnoutEET) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Neodeslat na EET", "neodeslatNaEET|", false, 5, barvaBFunkce, barvaIFunkce);

                }
                else
                {
                    if (!Globals.VypnoutEET) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Neodeslat na EET", "neodeslatNaEET|", false, 6, barvaBFunkce, barvaIFunkce);
                }
            }
            // The enum value is stored as its name string, which is how the rest of the form tells
            // which keypad is showing.
            zobrazenaKlavesnice = klavesniceTyp.platitKrok1.ToString();
        }

        /// <summary>
        /// Klávesnice funkcí
        /// </summary>
        private void funkce1()
        {
            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;

            cc.Clear();
            // Four buttons per row with a 5-pixel gap; pocatekPosuvu stays 0 for every button on
            // this keypad.
            int tlacitkaVSirku = 4;
            int tlacitkaOdsazeni = 5;

            int pocatekPosuvu = 0;
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "<", "zpetKlavesnice|", false, pocatekPosuvu,barvaBNavigace,barvaINavigace);

            // With verzeDPH2024 the three fixed rates 0, 12 and 21 are offered. Otherwise every
            // rate except the current implicitniDPH is offered, so with implicitniDPH = 21 the
            // buttons are 0%, 10% and 15%.
            if (Globals.verzeDPH2024)
            {
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "DPH 0%", "dph|0", false, pocatekPosuvu,barvaBVstup,barvaIVstup);
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "DPH 12%", "dph|12", false, pocatekPosuvu, barvaBVstup, barvaIVstup);
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "DPH 21%", "dph|21", false, pocatekPosuvu, barvaBVstup, barvaIVstup);
            }
            else
            {
                if (implicitniDPH != 0M) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "DPH 0%", "dph|0", false, pocatekPosuvu, barvaBVstup, barvaIVstup);
                if (implicitniDPH != 10M) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "DPH 10%", "dph|10", false, pocatekPosuvu, barvaBVstup, barvaIVstup);
                if (implicitniDPH != 15M) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "DPH 15%", "dph|15", false, pocatekPosuvu, barvaBVstup, barvaIVstup);
                if (implicitniDPH != 21M) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "DPH 21%", "dph|21", false, pocatekPosuvu, barvaBVstup, barvaIVstup);

            }

            // When radky.xml exists, the slot shows "Konec" if the receipt has lines, or "Načíst
            // účet" to load the saved account if it is empty.
            if (File.Exists("radky.xml"))
            {
                if (radekBindingSource.Count > 0)
                    pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Konec", "konec|", false, pocatekPosuvu, barvaBVratkaAno, barvaIVratkaAno);
                else
                    pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Načíst účet", "nacistUcet|", false, pocatekPosuvu, barvaBVstup, barvaIVstup);

            }
            else
            {
                // Without radky.xml, a non-empty receipt can be split (open accounts with an
                // active account file) or put aside (no open accounts); an empty receipt shows
                // "Konec".
                if (radekBindingSource.Count > 0)
                {
                    if (pouzivatOtevreneUcty)
                    {
                        // With open accounts but no active account file, a button with empty text
                        // and an empty command is added, so this branch still adds exactly one
                        // button.
                        if (aktivniUcetSoubor != "")
                            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Rozdělit účet", "rozdelitUcet|", false, pocatekPosuvu, barvaBPlatit, barvaIPlatit);
                        else
                            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "", "", false, pocatekPosuvu, barvaBPlatit, barvaIPlatit);
                    }
                    else
                        pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Odložit účet", "odlozitUcet|", false, pocatekPosuvu, barvaBVstup, barvaIVstup);
                }
                else
                    pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Konec", "konec|", false, pocatekPosuvu, barvaBVratkaAno, barvaIVratkaAno);
            }

            // The buttons from here on are added unconditionally, in a fixed order, after the
            // variable slot above.
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Pozn. na doklad", "poznamka|", false, pocatekPosuvu, barvaBVstup, barvaIVstup);

            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Vzhled", "vzhled|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Stav pokladny", "stavPokladny|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Listovat", "listujNahoru|", false, pocatekPosuvu, barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Vklad", "vklad|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Výběr", "vyber|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Vklady výběry", "vkladyVybery|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Sleva položka", "slevaP|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Změna obsluhy", "zmenaObsluhy|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Tržba dnes", "trzbaDnes|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Tržba období", "trzbaObdobi|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);

            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Sleva doklad", "sleva|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);

            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Test spojení", "testSpojeni|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Účtenky", "uctenky|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            // The "Nastavení" label sends the "firma|" command, so the handler for settings is
            // keyed by that name and not by the label.
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Nastavení", "firma|", false, pocatekPosuvu, barvaBFunkce, barvaIFunkce);
            zobrazenaKlavesnice = klavesniceTyp.funkce1.ToString();
        }

        /// <summary>
        /// Základní klávesnice pokladny
        /// </summary>
        private void klavesnice()
        {

            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;

            cc.Clear();
            int tlacitkaVSirku = 4;
            int tlacitkaOdsazeni = 5;

            int posuv = 0;
            // Every button in the first row has posuv 0, and posuv is raised once afterwards, so
            // all later buttons share posuv 1.
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "X", "vstup|x", false, posuv,barvaBCisla,barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Zrušit", "zrusit|", false, posuv, barvaBCisla, barvaICisla);
            // "Platit" replaces the add button only when the input box is empty and the receipt
            // total is non-zero; both send "vloz|+". For example, suma 120 with an empty box shows
            // "Platit", but once a digit is typed the next rebuild shows "+ 21%" (for
            // implicitniDPH 21).
            if (vstupTextBox.Text.Trim() == "" && suma != 0.0M)
            {

                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Platit", "vloz|+", true, posuv,barvaBPlatit,barvaIPlatit);

            }
            else
            {
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "+ " + implicitniDPH.ToString() + "%", "vloz|+", true, posuv, barvaBVstup, barvaIVstup);
            }

            posuv++;
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Vratka", "vratka|", false, posuv,barvaBVratkaNe,barvaIVratkaNe);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "7", "vstup|7", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "8", "vstup|8", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "9", "vstup|9", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "PLU", "plu|", false, posuv, barvaBVstup, barvaIVstup);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "4", "vstup|4", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "5", "vstup|5", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "6", "vstup|6", false, posuv, barvaBCisla, barvaICisla);
            // With open accounts, the "00" key is replaced by a button labelled with the current
            // number of open accounts, read at build time, so the label is only refreshed when the
            // keypad is rebuilt.
            if (pouzivatOtevreneUcty)
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Otevřené účty " + otevreneUctyBindingSource.Count.ToString(), "otevreneUcty|", false, posuv, barvaBPlatit, barvaIPlatit);
            else
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "00", "vstup|00", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "1", "vstup|1", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "2", "vstup|2", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "3", "vstup|3", false, posuv, barvaBCisla, barvaICisla);

            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "F", "funkce1|", false, posuv, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "0", "vstup|0", false, posuv, barvaBCisla, barvaICisla);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, ".", "vstup|.", false, posuv, barvaBCisla, barvaICisla);

            // With open accounts, "Delete" is replaced by "Uložit", which sends ulozitUcet.
            if (pouzivatOtevreneUcty)
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Uložit", "ulozitUcet|", false, posuv, barvaBPlatit, barvaIPlatit);
            else
                pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Delete", "del|", false, posuv, barvaBCisla, barvaICisla);
            zobrazenaKlavesnice = klavesniceTyp.klavesnice.ToString();
            // Focus returns to the input box so that typing on a physical keyboard keeps going to
            // it after a rebuild.
            vstupTextBox.Focus();
        }

        /// <summary>
        /// Klávesnice zpětného odsílání EET
        /// </summary>
        private void klavesniceZpetnePosli()
        {
            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;

            cc.Clear();

            int tlacitkaVSirku = 3;
            int tlacitkaOdsazeni = 5;

            // The progress bar fills the panel width, and its Maximum is the number of documents
            // waiting to be resent to EET.
            pb.Width = splitContainer2.Panel2.Width;
            pb.Maximum = dokladDoplnEETBindingSource.Count;
            // pb is added straight to the panel collection before the buttons, not through
            // pridejTlacitko.
            cc.Add(pb);

            // Only one button is shown, "Přerušit", with posuv 3.
            int posuv = 3;
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Přerušit", "prerusitZpetneEET|", false, posuv, barvaBFunkce, barvaIFunkce);

            zobrazenaKlavesnice = klavesniceTyp.zpetnePosliEET.ToString();
            vstupTextBox.Focus();
            // The background worker is started only after the keypad is built.
            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException if the worker is
            // still busy from an earlier run.
            bw.RunWorkerAsync();
        }


        /// <summary>
        /// Klávesnice vstupu poznámky na doklad
        /// </summary>
        private void klavesnicePoznamka()
        {
            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;

            cc.Clear();

            // A new label is created on every call; the Clear above removes the previous one from
            // the panel.
            Label lblPozCis = new Label();
            lblPozCis.Font = new Font("Microsoft Sans Serif", 14, FontStyle.Regular);
            lblPozCis.Text = "Poznámka na doklad:";
            lblPozCis.Width = splitContainer2.Panel2.Width;
            cc.Add(lblPozCis);

            int tlacitkaVSirku = 3;
            int tlacitkaOdsazeni = 5;

            // The shared poznamkaTextBox is placed just under the label and sized to the panel
            // width.
            poznamkaTextBox.Top = lblPozCis.Height;
            poznamkaTextBox.Width = splitContainer2.Panel2.Width;
            // DataBindings.Control is the text box itself, so this line sets the box's Text to the
            // current note.
            poznamkaTextBox.DataBindings.Control.Text = poznamka;
            // A note is limited to 45 characters; klavesniceJmenoUctu reuses the same box with
            // MaxLength mpz instead.
            poznamkaTextBox.MaxLength = 45;
            poznamkaTextBox.Font = new Font("Microsoft Sans Serif", 14, FontStyle.Regular);
            cc.Add(poznamkaTextBox);

            int posuv = 2;
            // The back command differs from the main "zpetKlavesnice|", so its handler can tell
            // that it is leaving the note entry.
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "<", "zpetKlavesniceZPoznamky|", false, posuv, barvaBNavigace, barvaINavigace);

            zobrazenaKlavesnice = Form1.klavesniceTyp.poznamka.ToString();
            poznamkaTextBox.Focus();

        }

        /// <summary>
        /// Klávesnice zadání jména účtu u otevřených účtů
        /// </summary>
        /// <param name="vstup">Výchozí název účtu</param>
        private void klavesniceJmenoUctu(string vstup)
        {
            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;

            cc.Clear();

            Label lblPozCis = new Label();
            lblPozCis.Font = new Font("Microsoft Sans Serif", 14, FontStyle.Regular);
            lblPozCis.Text = "Jméno účtu:";
            lblPozCis.Width = splitContainer2.Panel2.Width;
            cc.Add(lblPozCis);

            int tlacitkaVSirku = 3;
            int tlacitkaOdsazeni = 5;

            // Same layout as the note keypad; only the label, the initial text (vstup), the length
            // limit and the back command differ, and that command tells the two uses of the shared
            // text box apart.
            poznamkaTextBox.Top = lblPozCis.Height;
            poznamkaTextBox.Width = splitContainer2.Panel2.Width;
            poznamkaTextBox.DataBindings.Control.Text = vstup;
            poznamkaTextBox.MaxLength = mpz;
            poznamkaTextBox.Font = new Font("Microsoft Sans Serif", 14, FontStyle.Regular);
            cc.Add(poznamkaTextBox);

            int posuv = 2;
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "<", "zpetKlavesniceZJmenoUctu|", false, posuv, barvaBNavigace, barvaINavigace);

            // Focus goes to the text box so that the name can be typed at once.
            zobrazenaKlavesnice = Form1.klavesniceTyp.jmenoUctu.ToString();
            poznamkaTextBox.Focus();
        }


        /// <summary>
        /// Klávesnice nastavení vzhledu
        /// </summary>
        private void klavesniceVzhled()
        {
            Control.ControlCollection cc = splitContainer2.Panel2.Controls;
            SplitterPanel sc2panel2 = splitContainer2.Panel2;
            cc.Clear();
            int tlacitkaVSirku = 3;
            int tlacitkaOdsazeni = 5;

            int posuv = 0;

            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "<", "zpetKlavesnice|", false, posuv, barvaBNavigace, barvaINavigace);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Uložit nastavení", "ulozitNastaveni|", false, posuv, barvaBFunkce, barvaIFunkce);
            pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Výchozí nastavení", "vychoziNastaveni|", false, posuv, barvaBFunkce, barvaIFunkce);
            // "Korekce EET" appears only while neodeslatNaEET is false, and it is added with posuv
            // 10, apart from the other three buttons.
            if (!neodeslatNaEET) pridejTlacitko(cc, tlacitkaVSirku, tlacitkaOdsazeni, sc2panel2, "Korekce EET", "korekceEET|", false, 10, barvaBFunkce, barvaIFunkce);

            zobrazenaKlavesnice = klavesniceTyp.vzhled.ToString();
            poznamkaTextBox.Focus();
        }

        /// <summary>
        /// Načte sortiment z databáze sortimentu
        /// </summary>
        private void nactiSortiment()
        {
            // Fill reloads the Sortiment table in dataSet1 through the table adapter.
            this.sortimentTableAdapter.Fill(this.dataSet1.Sortiment);

        }

        /// <summary>
        /// Vrátí hodnotu property aplikace
        /// </summary>
        /// <param name="property">Parametr</param>
        /// <param name="implicitniHodnota">Hodnota implicitní pokud parametr v databázi neexistuje</param>
        /// <returns>Hodnota parametru</returns>
        private string VratHodnotuAppInfo(string property, string implicitniHodnota)
        {
            // Single quotes in the name are doubled so that the DataTable.Select filter stays a
            // valid string literal; for example, a'b becomes Property ='a''b'. A null name is
            // treated as an empty name.
            DataRow[] vybrane = dataSet1.AppInfo.Select("Property ='" + (property ?? "").Replace("'", "''") + "'");
            // A stored value is returned only when exactly one row matches, read from the column
            // named "Vaalue".
            if (vybrane.Length == 1) return vybrane[0]["Vaalue"].ToString();
            else
            {
                // With zero matches, or with more than one, a new row holding the default is
                // appended, and the default is returned.
                DataRow row = dataSet1.AppInfo.NewRow();
                row["Property"] = property;
                row["Vaalue"] = implicitniHodnota;
                dataSet1.AppInfo.Rows.Add(row);
                // Validate and EndEdit commit pending edits before the table adapter writes the
                // AppInfo table to the database.
                this.Validate();
                appInfoBindingSource.EndEdit();
                appInfoTableAdapter.Update(dataSet1.AppInfo);
                return implicitniHodnota;
            }

        }

        /// <summary>
        /// Nastaví barvu pozadí okna
        /// </summary>
        private void nastavBarvuPozadi()
        {
            // The setting is read as "A,R,G,B", the argument order of Color.FromArgb with four
            // integers; for example, "255,240,240,240" gives an opaque light grey.
            string[] barva = Properties.Settings.Default.BarvaPozadiOkna.Split(',');
            if (barva.Length == 4)
            {
                // A part that is not a number, or a value outside 0 to 255, throws; the exception
                // is swallowed and both colours stay as they were.
                try
                {
                    radekDataGridView.BackgroundColor = Color.FromArgb(Convert.ToInt32(barva[0]), Convert.ToInt32(barva[1]), Convert.ToInt32(barva[2]), Convert.ToInt32(barva[3]));
                    splitContainer1.Panel2.BackColor= Color.FromArgb(Convert.ToInt32(barva[0]), Convert.ToInt32(barva[1]), Convert.ToInt32(barva[2]), Convert.ToInt32(barva[3]));
                }
                catch (Exception)
                {


                }
            }
            else
            {
                // Any other number of parts, such as three, resets both backgrounds to the system
                // control colour.
                radekDataGridView.BackgroundColor = SystemColors.Control;
                splitContainer1.Panel2.BackColor = SystemColors.Control;
            }


        }

        /// <summary>   Zapis otisk licence. </summary>
        private void zapisOtiskLicence()
        {
            // The plain text is the licence date in the current culture's short date format, a "|"
            // separator and the application ID; kontrolaOtiskLicence rebuilds the same string to
            // compare.
            String datum = Properties.Settings.Default.licDo.ToShortDateString() + "|" + Retezec.VratIDAplikace();
            PokladnaVzhled.tridy.Encryptor sifrovac = new PokladnaVzhled.tridy.Encryptor(EncryptionAlgorithm.Rc2, privateKey);
            Properties.Settings.Default.Otisk = sifrovac.Encrypt(datum);
            // The IV is read from the encryptor after encryption and stored as Base64 next to the
            // ciphertext, because the check needs it to decrypt.
            Properties.Settings.Default.OtiskI = Convert.ToBase64String(sifrovac.IV);

        }

        /// <summary>
        /// Zkontroluje, že uživatel licencí neoklamal
        /// </summary>
        private void kontrolaOtiskLicence()
        {

            String datum = "";
            // A licDo equal to the DateTime(2000, 1, 1) sentinel skips the whole check.
            if (Properties.Settings.Default.licDo != new DateTime(2000, 1, 1))
            {
                // neprovede se kontrola, pokud uživatel nemá licenci
                if (Properties.Settings.Default.Otisk.Trim() != "")
                {

                    try
                    {
                        // A bad Base64 IV, a wrong key or a damaged ciphertext throws; the
                        // exception is swallowed and datum stays "", which never matches below.
                        byte[] IV = Convert.FromBase64String(Properties.Settings.Default.OtiskI);
                        PokladnaVzhled.tridy.Decryptor desifrovac = new PokladnaVzhled.tridy.Decryptor(EncryptionAlgorithm.Rc2, IV);
                        datum = desifrovac.Decrypt(Properties.Settings.Default.Otisk, privateKey);
                    }
                    catch (Exception)
                    {
                    }
                    // The match depends on the short date format, so a change of culture between
                    // writing and checking also makes it fail.
                    if (datum == Properties.Settings.Default.licDo.ToShortDateString() + "|" + Retezec.VratIDAplikace())
                    {


                    }
                    else
                    {
                        // On a mismatch, licDo is cut back to today and a fresh fingerprint is
                        // written, so the next check passes against the reduced date.
                        Properties.Settings.Default.licDo = DateTime.Today;
                        zapisOtiskLicence();
                    }
                }
                else // otisk není žádný, tj. na začátku provozu nebyla potřeba licence
                {


                    bool ok = false;
                    string vystup = "";
                    // This branch runs when a licence date exists but no fingerprint has been
                    // written yet.
                    System.Net.WebClient webClient = new System.Net.WebClient();
                    //do pole zadruc se ukládá uživatel, počítač, ID aplikace, OS a verze kódu, IČ a firma.
                    string zadruc = "uzivatel=" + Environment.UserName + " PC=" + Environment.MachineName + "/" + Retezec.VratIDAplikace() +
                        "  OS=" + Environment.OSVersion + " verprg=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + " ic=" + Properties.Settings.Default.ICO + " fir=" + Properties.Settings.Default.Firma +" AUTODETEKCE";

                    // The GET query carries the application ID and the zadruc description built
                    // above.
                    string url = "http://www.licence-server.example/shop/lc/vrat-lc-ppeet.php?pod=" + Retezec.VratIDAplikace() + "&fir=" + zadruc;


                    Int32 den = 0;
                    Int32 mesic = 0;
                    Int32 rok = 0;

                    // The wait cursor covers the synchronous download, which blocks the UI thread.
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        Version myVersion = new Version(Application.ProductVersion.ToString());
                        byte[] download = webClient.DownloadData(url);
                        vystup = System.Text.Encoding.ASCII.GetString(download);
                        // The reply is expected as day.month.year; after trimming, exactly three
                        // dot-separated parts set ok, parsed as day, month and year.
                        string[] cast = vystup.TrimStart().TrimEnd().Split('.');
                        if (cast.Length == 3)
                        {
                            ok = true;
                            rok = Convert.ToInt16(cast[2]);
                            mesic = Convert.ToInt16(cast[1]);
                            den = Convert.ToInt16(cast[0]);

                        }
                    }
                    catch (System.Net.WebException )
                    {
                        // A WebException leaves ok false, which falls through to the today-date
                        // fallback below.
                        this.Cursor = Cursors.Default;
                    }


                    this.Cursor = Cursors.Default;
                    if (ok)
                    {
                        // lc is cleared while licDo is set from the server date and set true
                        // afterwards; new DateTime throws if the three numbers do not form a valid
                        // date.
                        Properties.Settings.Default.lc = false;
                        DateTime dt = new DateTime(rok, mesic, den);
                        Properties.Settings.Default.licDo = dt;
                        Properties.Settings.Default.lc = true;
                        zapisOtiskLicence();

                    }
                    else
                    {
                        // Without a valid server reply, the licence runs to today and that date is
                        // fingerprinted, so a later check passes against it.
                        Properties.Settings.Default.licDo = DateTime.Today;
                        zapisOtiskLicence();
                    }

                }
            }

        }
    }
}
