/*
 * Routes every on-screen key of the cash register through one click handler. Each button's Tag
 * holds a pipe-separated command name followed by its arguments, and a switch on the first part
 * picks the action. Typed input is normalized so that "quantity x price" or "quantity x code"
 * entries can be split. The cases add receipt lines through pridejAktualizujeRadek and move
 * through the payment steps platitKrok1, platitKrok2, zaevidujDoklad, vyresTiskDokladu and
 * konecTisku. Other cases open dialogs for settings, reports and accounts, or park and reload the
 * current account as XML files. Some cases re-enter the handler with a synthetic button tagged
 * "dalsiDoklad|" to reuse the return-to-register path.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PokladnaVzhled.Properties;
using PokladnaVzhled.tridy;
using openeet_lite;
using System.IO;



namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
           /// <summary>
           /// Shared click handler for all keypad, item, payment and menu buttons; the sender must
           /// be a Button whose Tag string carries the command, and the shared fields (vratka,
           /// sleva, poznamka, neodeslatNaEET, paging counters) are read and changed here.
           /// </summary>
           private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            // Defaults used when the input gives no price or quantity: price 0 and quantity 1.
            decimal cena = 0;
            decimal mnozstvi = 1;
            TextBox textBox = vstupTextBox;
            // Normalizes the typed text so that "3*12.5" becomes "3x12,5"; Convert.ToDecimal
            // parses with the current culture, so the comma form relies on a culture that uses the
            // comma as decimal separator.
            string cislo = textBox.Text.Trim().Replace('*', 'x').Replace('.', ',');
            Button button = new Button();
            button = (Button)sender;
            // Tag parts: tag[0] is the command and the rest are its arguments, e.g. "slozka|12"
            // yields command "slozka" and folder id "12".
            string[] tag = button.Tag.ToString().Split('|');
            // A tag without any '|' gives a single part and no case runs, which is why the
            // synthetic tags built below end with a trailing pipe ("dalsiDoklad|").
            if (tag.Length>1)
            switch (tag[0])
            {
                    // Toggles return mode; the button colors mirror the new state so the operator
                    // can see whether following lines are entered as a return.
                    case "vratka": //vratka
                    vratka = !vratka;
                    if (vratka)
                    {
                        buttonVratka.ForeColor = barvaIVratkaAno;
                        buttonVratka.BackColor = barvaBVratkaAno;
                    }else
                    {
                        buttonVratka.ForeColor = barvaIVratkaNe;
                        buttonVratka.BackColor = barvaBVratkaNe;
                    }
                break;

                    case "vstup": //vstup z klavesnice
                    // Appends the key's character (tag[1]) to the input box, e.g. digit or comma
                    // keys.
                    textBox.Text = textBox.Text + tag[1]; 
                break;

                    case "prerusitZpetneEET": //preruseni odesilani
                    // Asks the background worker to stop the pending EET resend; CancelAsync only
                    // sets a cancellation request that the worker has to check.
                    bw.CancelAsync();
                break;

                    // Enter key: a non-empty input becomes a generic item line, an empty input
                    // with lines on the receipt moves to payment.
                    case "vloz": //ctecka
                    if (cislo.Length > 0)
                    {
                        // Splits "quantity x price": "3x12,5" gives quantity 3 and price 12.5;
                        // "5x" has an empty right part, so 5 is taken as the price with quantity
                        // 1; "x7" leaves quantity at its default 1 and price 7.
                        if (cislo.IndexOf('x', 0) > -1) // pokud je spojovaci x, tak zjistim hodnotu
                        {
                            string[] cisla = cislo.Split('x');
                            if (cisla[0].Length > 0)
                                mnozstvi = Convert.ToDecimal(cisla[0]);
                            if (cisla[1].Length > 0)
                                cena = Convert.ToDecimal(cisla[1]);
                            else if (cisla[0].Length > 0) {
                                cena = Convert.ToDecimal(cisla[0]);
                                mnozstvi = 1;
                            }
                        }
                        else cena = Convert.ToDecimal(cislo); // pokud neobsahuje x, je to jen cena
                        // For a VAT payer the line label includes the default rate, e.g. "Položka
                        // 21%"; either way the default rate implicitniDPH is passed as the line's
                        // VAT rate.
                        if (Settings.Default.PlatceDPH)
                            pridejAktualizujeRadek("Položka "+implicitniDPH.ToString()+"%", cena, implicitniDPH, mnozstvi, 0, false, false);
                        else
                            pridejAktualizujeRadek("Položka", cena, implicitniDPH, mnozstvi, 0, false, false);
                        // Clearing the input after adding prevents the same amount from being
                        // entered twice.
                        textBox.Text = "";
                    }
                    else
                    {
                        // Empty input only starts payment when the receipt has at least one line.
                        if (radekBindingSource.Count > 0)
                            platitKrok1();
                    }
                break;

                    // Same price/quantity parsing as the Enter key, but the VAT rate comes from
                    // tag[1] and is also put into the label.
                    case "vlozx": //bez ctecky
                    if (cislo.Length > 0)
                    {
                        if (cislo.IndexOf('x', 0) > -1) // pokud je spojovaci x, tak zjistim hodnotu
                        {
                            string[] cisla = cislo.Split('x');
                            if (cisla[0].Length > 0)
                                mnozstvi = Convert.ToDecimal(cisla[0]);
                            if (cisla[1].Length > 0)
                                cena = Convert.ToDecimal(cisla[1]);
                            else if (cisla[0].Length > 0)
                            {
                                cena = Convert.ToDecimal(cisla[0]);
                                mnozstvi = 1;
                            }
                        }
                        else cena = Convert.ToDecimal(cislo); // pokud neobsahuje x, je to jen cena
                        // The tag's rate is converted twice: once for the label text and once as
                        // the decimal rate of the line.
                        pridejAktualizujeRadek("Položka "+Convert.ToDecimal(tag[1])+"%", cena, Convert.ToDecimal(tag[1]), mnozstvi, 0, false, false);
                        textBox.Text = "";
                    }
                break;

                    // Same parsing again; here tag[2] is the line label and tag[3] its VAT rate,
                    // so this tag needs at least four parts.
                    case "vlozy": //bez ctecky
                    if (cislo.Length > 0)
                    {
                        if (cislo.IndexOf('x', 0) > -1) // pokud je spojovaci x, tak zjistim hodnotu
                        {
                            string[] cisla = cislo.Split('x');
                            if (cisla[0].Length > 0)
                                mnozstvi = Convert.ToDecimal(cisla[0]);
                            if (cisla[1].Length > 0)
                                cena = Convert.ToDecimal(cisla[1]);
                            else if (cisla[0].Length > 0)
                            {
                                cena = Convert.ToDecimal(cisla[0]);
                                mnozstvi = 1;
                            }
                        }
                        else cena = Convert.ToDecimal(cislo); // pokud neobsahuje x, je to jen cena
                        pridejAktualizujeRadek(tag[2].ToString(), cena, Convert.ToDecimal(tag[3]), mnozstvi, 0, false, false);
                        textBox.Text = "";
                    }
                break;

                    // Product lookup by code: the input is a code (optionally "quantity x code"),
                    // searched in the Kod column of the product list.
                    case "plu": //ctecka
                    if (cislo.Length > 0)
                    {
                        string cislo2 = "";
                        // "2x123" gives quantity 2 and code "123"; "123x" takes "123" as the code
                        // with quantity 1.
                        if (cislo.IndexOf('x', 0) > -1) // pokud je spojovaci x, tak zjistim hodnotu
                        {
                            string[] cisla = cislo.Split('x');
                            if (cisla[0].Length > 0)
                                mnozstvi = Convert.ToDecimal(cisla[0]);
                            if (cisla[1].Length > 0)
                                cislo2 = cisla[1];
                            else if (cisla[0].Length > 0)
                            {
                                cislo2 = cisla[0];
                                mnozstvi = 1;
                            }
                        }
                        else {
                            cislo2 = cislo;
                            // A weight barcode carries both product code and weight; the quantity
                            // is built from digit positions 7–8 as the whole part and 9–11 as the
                            // fraction, so digits "01" and "250" there give 1,250, and positions
                            // 2–5 give the product code.
                            if (jeToHmotnostniEAN(cislo))
                            {
                                mnozstvi = Convert.ToDecimal(VratJenomCislice(vratScanCK(cislo)).Substring(7, 2) + "," + VratJenomCislice(vratScanCK(cislo)).Substring(9, 3));  // pokud je to hmotnostni EAN, spocitam mnozstvi
                                cislo2 = VratJenomCislice(vratScanCK(cislo)).Substring(2, 4);
                            }
                        }
                        // Find returns -1 when no product has this code; then nothing is added and
                        // the input is left for correction.
                        int j = sortimentBindingSource.Find("Kod", cislo2);
                        if (j  > -1)
                        {
                            // Moving Position makes the found row Current, which is how its
                            // DataRow is reached.
                            sortimentBindingSource.Position = j;
                            DataRow row =((DataRowView)sortimentBindingSource.Current).Row;
                            string nazev = row["Popis"].ToString();
                            // A description containing "*L" links a second product: the text
                            // before it is the name, the text after it is the code of an item
                            // added with the same quantity, e.g. "Coffee*L77" adds "Coffee" and
                            // then product 77.
                            string[] nazevPodradku=nazev.Split(new[] { "*L" }, StringSplitOptions.None);
                            string radek2="";
                            // Only exactly one "*L" marker splits the name; with none or several
                            // the full description is used and no linked item is added.
                            if (nazevPodradku.Length==2)
                            {
                                nazev = nazevPodradku[0];
                                radek2 = nazevPodradku[1];
                            }
                            // Price, VAT rate, type and the two edit flags come from the product
                            // row, while the quantity is the one parsed from the input.
                            pridejAktualizujeRadek(nazev,
                                Convert.ToDecimal(row["cenaMJ"]), Convert.ToDecimal(row["DPH"]), mnozstvi, Convert.ToInt16(row["Typ"]), Convert.ToBoolean(row["UpravitCenu"]), Convert.ToBoolean(row["UpravitPopis"]));
                            if (radek2 != "")
                            {
                                // The linked code is looked up in the same list; if missing, only
                                // the main item stays on the receipt.
                                j= sortimentBindingSource.Find("Kod", radek2);
                                if (j > -1)
                                {
                                    sortimentBindingSource.Position = j;
                                    row = ((DataRowView)sortimentBindingSource.Current).Row;
                                    pridejAktualizujeRadek(row["Popis"].ToString(),
                                        Convert.ToDecimal(row["cenaMJ"]), Convert.ToDecimal(row["DPH"]), mnozstvi, Convert.ToInt16(row["Typ"]), Convert.ToBoolean(row["UpravitCenu"]), Convert.ToBoolean(row["UpravitPopis"]));
                                }
                            }
                            textBox.Text = "";
                        }
                    }
                break;

                    // Product button: the price and attributes come from the tag, and the input
                    // box only supplies the quantity.
                    case "sortiment": //tlacitka sortimentu, polozky a slozky
                     // With an 'x' the first non-empty side is the quantity, e.g. "3x" or "x3"
                     // both give 3; a plain number is the quantity too.
                     if (cislo.IndexOf('x', 0) > -1) // pokud je spojovaci x, tak zjistim hodnotu
                        {
                            string[] cisla = cislo.Split('x');
                            if (cisla[0].Length > 0)
                                mnozstvi = Convert.ToDecimal(cisla[0]);
                            else if (cisla[1].Length > 0)
                                mnozstvi = Convert.ToDecimal(cisla[1]);

                        }
                        else
                            if (cislo.Length > 0) mnozstvi = Convert.ToDecimal(cislo);
                    // Only eight-part tags are handled: tag[2] name, tag[3] unit price, tag[4] VAT
                    // rate, tag[5] and tag[6] the price and description edit flags, tag[7] the
                    // type.
                    if (tag.Length==8)
                    {
                    string nazev = tag[2];
                        //pokud je to suplik
                        if (nazev.ToLower() == "-šuplík-")
                        {
                            OtevriSuplik();
                        }
                        else
                        {
                    string[] nazevPodradku=nazev.Split(new[] { "*L" }, StringSplitOptions.None);
                    string radek2="";
                    if (nazevPodradku.Length == 2)
                    {
                        nazev = nazevPodradku[0];
                        radek2 = nazevPodradku[1];
                    }

                        pridejAktualizujeRadek(nazev,
                                Convert.ToDecimal(tag[3]), Convert.ToDecimal(tag[4]), mnozstvi, Convert.ToInt16(tag[7]), Convert.ToBoolean(tag[5]), Convert.ToBoolean(tag[6]));
                        // The linked item of a "*L" name is looked up by code in the product list,
                        // exactly as in the barcode case.
                        if (radek2 != "")
                        {
                            int j = sortimentBindingSource.Find("Kod", radek2);
                            if (j > -1)
                            {
                                sortimentBindingSource.Position = j;
                                DataRow row = ((DataRowView)sortimentBindingSource.Current).Row;
                                pridejAktualizujeRadek(row["Popis"].ToString(),
                                    Convert.ToDecimal(row["cenaMJ"]), Convert.ToDecimal(row["DPH"]), mnozstvi, Convert.ToInt16(row["Typ"]), Convert.ToBoolean(row["UpravitCenu"]), Convert.ToBoolean(row["UpravitPopis"]));
                            }
                        }
                        }
                    }
                    // Assigning "" to an already empty box would not raise TextChanged, so the
                    // handler is called directly to run its refresh anyway.
                    if (textBox.Text == "")
                        vstupTextBox_TextChanged(new object(), new EventArgs());
                    textBox.Text = "";
                break;

                    case "zrusit": //smaz textbox
                    textBox.Text = "";
                break;

                    case "del": //smaz jeden znak
                    // Uses the trimmed length to decide, but removes the last character of the
                    // untrimmed text; a single remaining character clears the box.
                    if (textBox.Text.Trim().Length == 1)
                        textBox.Text = ""; 
                    else 
                        if (textBox.Text.Trim().Length > 1) 
                        textBox.Text =textBox.Text.Substring(0, textBox.Text.Length - 1); 
                break;

                    case "pridatSortiment": //přidat sortiment
                    // New product row pre-filled with the current folder as parent, the default
                    // VAT rate and visible state before the detail dialog edits it.
                    DataRow r = dataSet1.Sortiment.NewRow();
                    FormSortimentDetail ns = new FormSortimentDetail();
                    ns.RezimPorizeni = true;
                    r["IDParent"]=nadrizenaSlozka;
                    r["DPH"]=Settings.Default.SazbaDPH;
                    r["Zobrazovat"] = true;
                    ns.Radek = r;
                    ns.ShowDialog(this);
                    // The row is added to the table only on OK; it is then saved, the list is
                    // reloaded and the buttons are redrawn so the new item appears.
                    if (ns.DialogResult==DialogResult.OK)
                    {
                        r = ns.Radek;
                        dataSet1.Sortiment.Rows.Add(r);
                        ulozSortiment();
                        nactiSortiment();
                        prekresli();
                    }
                    // The dialog is disposed in every outcome because ShowDialog does not dispose
                    // the form.
                    ns.Dispose();
                break;

                    // Page counters are only changed here; prekresli and UkazOtevreneUcty draw the
                    // page the counter points to.
                    case "slozkaStrana+":
                        zobrazStranu++;
                        prekresli();
                break;

                    case "slozkaStrana-":
                        zobrazStranu--;
                        prekresli();
                break;

                    case "uctyStrana+":
                        zobrazStranuOtevrenychUctu++;
                        UkazOtevreneUcty();
                break;

                    case "uctyStrana-":
                        zobrazStranuOtevrenychUctu--;
                        UkazOtevreneUcty();
                break;

                    case "slozka":
                    // Opens the folder whose id is in tag[1] and starts on its first page; the
                    // back button runs the same steps with the parent's id.
                    nadrizenaSlozka = Convert.ToInt32(tag[1]);
                    zobrazStranu = 1;
                    prekresli();
                break;

                    case "slozkaZpet":
                    nadrizenaSlozka = Convert.ToInt32(tag[1]);
                    zobrazStranu = 1;
                    prekresli();
                break;

                    case "zpetKlavesnice":
                    textBox.Text = "";
                    klavesnice();
                    prekresli();
                break;

                    case "zpetKlavesniceZPoznamky":
                    textBox.Text = "";
                    // The note typed on the note keyboard is kept in poznamka before returning to
                    // the keypad, and the title is refreshed to show it.
                    poznamka = poznamkaTextBox.Text;
                    klavesnice();
                    titulekProgramu();
                break;

                    case "zpetKlavesniceZJmenoUctu":
                    textBox.Text = "";
                    // Renames the open account with the text from the note box, then the account
                    // list is redrawn.
                    prejmenujUcet(poznamkaTextBox.Text);
                    klavesnice();
                    UkazOtevreneUcty();
                break;

                    // Correction receipt: the dialog supplies date, document number, total and the
                    // bases and VAT per rate, which are sent to EET without verification mode.
                    case "korekceEET": //korekcni doklad eet
                    FormOpravaEET oe = new FormOpravaEET();
                    if (oe.ShowDialog(this) == DialogResult.OK)
                    {
                        odesliNaeet(oe.datum, oe.dokladCislo, oe.celkem, oe.z0, oe.z10, oe.z15, oe.z21, oe.d10, oe.d15, oe.d21, Overeni.Ne, 0, 0, 0, false);
                        // Success is judged by fik being non-empty after the send; only then is
                        // the summary written to the log and the corrections file.
                        if (fik.Trim() != "")
                        {
                            string radek = "";
                            radek = "Korekční doklad pro EET" + "\r\n" +  "Datum : " + oe.datum.ToShortDateString() + " " + oe.datum.ToShortTimeString() +
                                            "\r\nDIČ: " + Settings.Default.DIC + "\r\nProvozovna: " + Settings.Default.IDProvozovny + "\r\nPokladna: " + Settings.Default.IDPokladny +
                                            "\r\nDoklad č.: " + oe.dokladCislo + "\r\nCelkem : " + String.Format("{0:n}", oe.celkem) + "\r\nZáklad 0% :" + String.Format("{0:n}", oe.z0) +
                                            "\r\nZáklad 10% :" + String.Format("{0:n}", oe.z10) + "\r\nZáklad 15% :" + String.Format("{0:n}", oe.z15) + "\r\nZáklad 21% :" + String.Format("{0:n}", oe.z21) +
                                            "\r\nDPH 10% :" + String.Format("{0:n}", oe.d10) + "\r\nDPH 15% :" + String.Format("{0:n}", oe.d15) + "\r\nDPH 21% :" + String.Format("{0:n}", oe.d21) +
                                            "\r\nFIK :" + "\r\n" + fik + "\r\n"
                                            + "Režim :" + rezimEET + "\r\n"
                                            + "BPK :" + "\r\n" + bkp + "\r\n";
                            // Simulated sends are marked in the saved text so they can be told
                            // apart from real ones.
                            if (simulace) radek += "Jednalo se o SIMULACI !!!" + "\r\n";
                            Soubor.zapisDoLogu(radek);
                            Soubor.zapisDoSouboruKorekciEET(radek);
                            MessageBox.Show("Odesláno", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else MessageBox.Show("Neodesláno !", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    oe.Dispose();
                break;

                    case "vychoziNastaveni":
                    // Layout is stored separately for landscape (width greater than height) and
                    // portrait; only the current orientation's entry is cleared before restart.
                    if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
                        Settings.Default.NastaveniNaSirku = "";
                    else
                        Settings.Default.NastaveniNavysku = "";
                    // Restarting makes the form start again, so the cleared layout entry takes
                    // effect.
                    Application.Restart();
                break;
                    //ulozeni nastavi okna
                    case "ulozitNastaveni":
                    // Saves "left;top;width;height;splitter1;splitter2" for the current
                    // orientation, e.g. "0;0;1024;768;400;300".
                    if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
                        Settings.Default.NastaveniNaSirku = this.Left + ";" + this.Top + ";" + this.Width + ";" + this.Height + ";" + splitContainer1.SplitterDistance + ";" + splitContainer2.SplitterDistance;
                    else
                        Settings.Default.NastaveniNavysku = this.Left + ";" + this.Top + ";" + this.Width + ";" + this.Height + ";" + splitContainer1.SplitterDistance + ";" + splitContainer2.SplitterDistance;
                    klavesnice();
                break;

                    // Cash payment: goes to the second payment step with an empty input box.
                    case "platbaHotove": //prejit na platbu
                        textBox.Text = "";
                        platitKrok2();
                break;

                    case "platbaHotoveBezEET": //prejit na platbu bez odeslání EET
                        // The flag must be set before platitKrok2 so the following payment steps
                        // skip sending to EET.
                        neodeslatNaEET = true;
                        textBox.Text = "";
                        platitKrok2();
                break;
                    case "zpetPlatitKrok1":  //zpet na vyber plateb
                        // Going back resets the skip flag only when EET is enabled and the
                        // without-EET buttons are in use, so a choice made on those buttons does
                        // not carry over.
                        if (!Globals.VypnoutEET)
                        if (Settings.Default.TlacitkaBezEET) //pokud se pouzivaji tlacitka bez EET, stavi se neodeslat na EET zpet na false
                            neodeslatNaEET = false;
                        radekDataGridView.Visible = true;
                        textBox.Text = "";
                        platitKrok1();
               break;
                    
                    // Records the document with true (the cash cases pass true, the card cases
                    // false), then prints and finishes printing.
                    case "tiskHotove": //tisknout a hotove
                        smazKlavesnici();
                        zaevidujDoklad(true);
                        vyresTiskDokladu();
                        konecTisku();
                break;

                    case "netiskHotove": //pouze hotove
                        smazKlavesnici();
                        zaevidujDoklad(true);
                        // Instead of printing, a synthetic button runs the "dalsiDoklad" case
                        // through this handler to return to the register.
                        Button b1 = new Button();
                        b1.Tag = "dalsiDoklad|";
                        buttonKlavesnice_Click(b1, new EventArgs());
                        hlaskaNaDisplej();
                break;

                    case "tiskHotoveBezEET": //tisknout a hotove bez ET
                        neodeslatNaEET = true;
                        smazKlavesnici();
                        zaevidujDoklad(true);
                        vyresTiskDokladu();
                        konecTisku();
                break;

                    // With the payment terminal enabled, a false result from terminalGPEPlatba
                    // stops here, so nothing is recorded or printed.
                    case "platbaKarta": //platba kartou
                    bool pouzivatGPE = false;
                    pouzivatGPE = Globals.TerminalGPE;
                    bool provestPlatbu = true;
                    if (pouzivatGPE)
                        provestPlatbu = terminalGPEPlatba(); // poslani platby na terminal GPE
                    if (provestPlatbu)
                    {
                        smazKlavesnici();
                        zaevidujDoklad(false);
                        vyresTiskDokladu();
                        konecTisku();
                    }
                break;

                     // Card payment without printing: same terminal check, then returns to the
                     // register through the synthetic "dalsiDoklad" button.
                     case "platbaKartaNetisk": //platba kartou
                    bool pouzivatGPE2 = false;
                    pouzivatGPE2 = Globals.TerminalGPE;
                    bool provestPlatbu2 = true;
                    if (pouzivatGPE2)
                        provestPlatbu2 = terminalGPEPlatba(); // poslani platby na terminal GPE
                    if (provestPlatbu2)
                    {
                        smazKlavesnici();
                        zaevidujDoklad(false);

                        Button b2 = new Button();
                        b2.Tag = "dalsiDoklad|";
                        buttonKlavesnice_Click(b2, new EventArgs());
                        hlaskaNaDisplej();

                    }
                break;

                    case "platbaKartaBezEET": //platba kartou bez EET
                    bool pouzivatGPE3 = false;
                    pouzivatGPE3 = Globals.TerminalGPE;
                    bool provestPlatbu3 = true;
                    if (pouzivatGPE3)
                        provestPlatbu3 = terminalGPEPlatba(); // poslani platby na terminal GPE

                    if (provestPlatbu3)
                    {
                        // The skip flag is set only after the terminal accepted the payment, so a
                        // refused payment leaves it unchanged.
                        neodeslatNaEET = true;
                        smazKlavesnici();
                        zaevidujDoklad(false);
                        vyresTiskDokladu();
                        konecTisku();
                    }
                break;

                    case "neodeslatNaEET":  //neodeslat na EET
                        // When EET is switched off globally the toggle does nothing; otherwise it
                        // flips the flag and reuses the return-mode colors to show the state.
                        if (!Globals.VypnoutEET)
                        {
                        neodeslatNaEET = !neodeslatNaEET;
                        if (neodeslatNaEET)
                        {
                            buttonNeodeslatNaEET.ForeColor = barvaIVratkaAno;
                            buttonNeodeslatNaEET.BackColor = barvaBVratkaAno;
                        }
                        else
                        {
                            buttonNeodeslatNaEET.ForeColor = barvaIVratkaNe;
                            buttonNeodeslatNaEET.BackColor = barvaBVratkaNe;
                        }

                        }
                break;

                    case "opakovatTisk":  //opakovat tisk
                        // Prints the last document again through the same print path.
                        vyresTiskDokladu();
                break;

                    case "dalsiDoklad": //vrátit se na displej pokladny
                        // In demo mode, once more than 30 days have passed and there are more than
                        // 10 documents, the message is shown and the form is closed.
                        if (rezimDemo)
                        {
                            if (pocetDniDemo > 30)
                            {
                                if (SQLDotazy.vratPocetDokladu() > 10)
                                {
                                    MessageBox.Show("Zkušební doba ukončena. Pro běžný provoz doporučujeme objednat licenci.", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    Close();
                                }
                            }
                        }
                    // Resets per-receipt state: the grid is shown again, totals are recalculated,
                    // return mode and the receipt discount are cleared.
                    radekDataGridView.Visible = true;
                    mezisoucet();
                    textBox.Text = "";
                    vratka = false;
                    sleva = 0;
                    klavesnice();
                    prekresli();
                break;

                    case "funkce1":  //F1 na displeji
                        funkce1();
                break;

                    case "bankovka":  //pricteni bankovky
                        // Adds the banknote value to the whole number in the box, e.g. "100" with
                        // tag "bankovka|200" becomes "300".
                        textBox.Text = (VratCeleCislo(textBox.Text) + Convert.ToInt32(tag[1])).ToString();
                break;
                    case "dph":  //sazba dph
                        // The chosen rate becomes the default for generic items and is also stored
                        // in the settings.
                        implicitniDPH = Convert.ToDecimal(tag[1]);
                        Settings.Default.implicitniDPH = implicitniDPH;
                        klavesnice();
                break;

                    case "firma": //nastaveni firmy
                    // The settings dialog receives the current certificate password; a changed
                    // value is stored encrypted.
                    FormNastaveni f = new FormNastaveni();
                    f.formHlavni = this;
                    f.tlacitkoHlavni = buttonVratka;
                    f.hesloCertifikatu = hesloCertifikatu;
                    f.ShowDialog(this);
                    if (f.hesloCertifikatu != hesloCertifikatu)  // pokud se zaklada nebo opravuje heslo, ulozi se do SQL
                    {
                        hesloCertifikatu = f.hesloCertifikatu;
                        if (hesloCertifikatu != "")
                        {
                            try
                            {
                                // The password is encrypted with RC2 and both the ciphertext and
                                // the initialization vector (Base64) are stored, since both are
                                // needed to decrypt it later.
                                Encryptor desEncryptor = new Encryptor(EncryptionAlgorithm.Rc2, privateKey); 
                                SQLDotazy.nastavAppInfo("Heslo", desEncryptor.Encrypt(hesloCertifikatu));
                                SQLDotazy.nastavAppInfo("HesloI", Convert.ToBase64String(desEncryptor.IV));
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // An empty password clears both stored values so that no stale
                            // ciphertext remains.
                            SQLDotazy.nastavAppInfo("Heslo","");
                            SQLDotazy.nastavAppInfo("HesloI", "");
                        }
                    }
                    // Reloads the values the settings dialog may have changed: MPZ, the
                    // without-EET buttons, background color and the signature file.
                    mpz = Convert.ToInt16(Settings.Default.MPZ);
                    tlacitkaBezEET = Settings.Default.TlacitkaBezEET;
                    nastavBarvuPozadi();
                    souborSPodpisem = f.souborSPodpisem;
                    // The product list is reloaded and redrawn only when the dialog asks for it.
                    if (f.nacistSortiment)
                    {
                        nactiSortiment();
                        prekresli();
                    }

                    // After the settings, the skip flag follows the global EET switch, and the EET
                    // mode follows the simplified-mode setting.
                    if (Globals.VypnoutEET)
                        neodeslatNaEET = true;
                    else
                        neodeslatNaEET = false;
                    if (Settings.Default.RezimEETZjednoduseny)
                        rezimEET = Rezim.Zjednoduseny;
                    else
                        rezimEET = Rezim.Normal;
                    f.Dispose();
                break;

                    case "vklad":  //vklad do zasuvky
                        // Cash deposit and withdrawal share vkladVyber, told apart by the "+" or
                        // "-" sign.
                        vkladVyber("+");
                break;

                    case "vkladyVybery": //okno s vklady a vybery
                        FormVkladyVybery vv = new FormVkladyVybery();
                        vv.formHlavni = this;
                        vv.tlacitkoHlavni = buttonVratka;
                        vv.ShowDialog(this);
                break;

                    case "vyber":  //vyber ze zasuvky
                        vkladVyber("-");
                break;

                    case "zmenaObsluhy":  //zmena obsluhy
                        // The operator id is the whole number typed in the box; it is stored in
                        // the settings and shown in the title.
                        IDObsluha = VratCeleCislo(vstupTextBox.Text);
                Settings.Default.IDObsluha=IDObsluha;
                titulekProgramu();
                        vstupTextBox.Text = "";
                        klavesnice();
                break;

                    case "sleva":  //pridat slevu
                        // Receipt-wide discount percentage from the box; a positive value also
                        // becomes the note text, e.g. "Sleva 10 %", and zero clears the note.
                        sleva = VratJenomCisliceDecimal(vstupTextBox.Text);
                        if (sleva > 0)
                            poznamka = "Sleva " + sleva.ToString()+" %";
                        else
                            poznamka = "";
                        // Existing lines are recalculated only when there are any.
                        if (radekBindingSource.Count > 0) slevaPrepocitat();
                        titulekProgramu();
                        vstupTextBox.Text = "";
                        klavesnice();
                break;

                    // Discount for the current line, added as a separate line: amount = Celkem −
                    // Celkem·(100 − p)/100, e.g. Celkem 200 and p 10 give 200 − 180 = 20, entered
                    // as −20 with the line's VAT rate and quantity 1.
                    case "slevaP":  //pridat slevu do polozky
                        if (radekBindingSource.Count > 0)
                        {
                            decimal slevaP = VratJenomCisliceDecimal(vstupTextBox.Text);
                            if (slevaP!=0)
                            {
                                DataRow radek = ((DataRowView)radekBindingSource.Current).Row;
                                decimal znamenko=-1;
                                // In return mode the discount line is positive instead of
                                // negative.
                                if (vratka) znamenko=1;
                                pridejAktualizujeRadek("Sleva " + slevaP.ToString() + "%", znamenko*(Convert.ToDecimal(radek["Celkem"]) - (Convert.ToDecimal(radek["Celkem"]) * ((100 - slevaP) / 100))), Convert.ToDecimal(radek["DPH"]), 1, 0, false, false);
                            }
                        }
                        vstupTextBox.Text = "";
                        klavesnice();
                break;

                    case "trzbaDnes":  //zobrazit trzbu za den
                        // Today's sales: start and end are the same date, and report number 1 is
                        // used.
                        datumOD = DateTime.Today;
                        datumDO = DateTime.Today;
                        nadpisSestavy="Tržba za den "+datumOD.ToShortDateString();
                        nadpisSestavyRadek2 = "";
                        sestavaCislo = 1;
                        vyresTiskUzaverky();
                break;

                    case "trzbaVcera":  //zobrazit trzbu za vcerejsi den
                        // Yesterday's sales, built the same way one day earlier.
                        datumOD = DateTime.Today.AddDays(-1);
                        datumDO = DateTime.Today.AddDays(-1);
                        nadpisSestavy = "Tržba za den " + datumOD.ToShortDateString();
                        nadpisSestavyRadek2 = "";
                        sestavaCislo = 1;
                        vyresTiskUzaverky();
                break;

                case "trzbaObdobi":  //zobrazit trzbu za obdobi
                    bool probehniHeslo = true;
                    // For one specific company ID the period report requires a password dialog
                    // first; a cancelled dialog skips the report.
                    if (Settings.Default.ICO == "09770925")  // pro tuto firmu se vyzaduje heslo
                    {
                        FormHeslo fh = new FormHeslo();
                        fh.Dvojite = true;
                        if (fh.ShowDialog(this) == DialogResult.OK)
                            probehniHeslo = true;
                        else
                            probehniHeslo = false;
                        fh.Dispose();
                    }
                    if (probehniHeslo)
                    {
                        FormObdobi fO = new FormObdobi();
                        fO.formHlavni = this;
                        fO.tlacitkoHlavni = buttonVratka;
                        fO.ukazSoupisDlePolozek = true;
                        fO.ukazSazbyDPH = false;
                        fO.nabidkaVyberSestavy = true;
                        fO.ShowDialog(this);
                        if (fO.DialogResult == DialogResult.OK)
                        {
                            // The period is read from the settings ZobrazOd and ZobrazDo, not from
                            // dialog fields, and the report number comes from the dialog.
                            datumOD = Settings.Default.ZobrazOd;
                            datumDO = Settings.Default.ZobrazDo;
                            sestavaCislo = fO.sestavaCislo;
                            nadpisSestavy = "Tržba za období ";
                            nadpisSestavyRadek2 = datumOD.ToShortDateString() + "-" + datumDO.ToShortDateString();
                            vyresTiskUzaverky();
                        }
                        fO.Dispose();
                    }
                break;

                    case "uctenky":  //dohledani uctenky
                        FormUctenky fu = new FormUctenky();
                        fu.formHlavni = this;
                        fu.tlacitkoHlavni = buttonVratka;
                        fu.ShowDialog(this);
                        if (fu.DialogResult == DialogResult.OK) //tisk uctenky
                        {
                            // Reprint: the document and its lines are loaded by the key chosen in
                            // the dialog into the tables the printout uses.
                            TtableRadek.Merge(dataSet1.Radek,false);
                            SQLDotazy.naplnDataTable("SELECT * FROM Doklad where (IDDOklad="+fu.Klic+")", TtableDoklad);
                            SQLDotazy.naplnDataTable("SELECT * FROM Radek where (IDDoklad="+fu.Klic+")", TtableRadek);
                            DataTable dt = TtableRadek;
                            DataRow[] res = dt.Select();

                            // Totals are reset before summing so that values from an earlier
                            // receipt do not carry over.
                            Tpkp = "";
                            Tsuma = 0;
                            Tzaklad0 = 0;
                            Tzaklad10 = 0;
                            Tzaklad12 = 0;
                            Tzaklad15 = 0;
                            Tzaklad21 = 0;
                            Tdph10 = 0;
                            Tdph12 = 0;
                            Tdph15 = 0;
                            Tdph21 = 0;

                            decimal sazbaDPH=0;
                            int pocetPolozekUctenky = 0;

                            foreach (var row in res)
                            {
                                // Each line takes one printed row, plus one more when the quantity
                                // is not 1; e.g. three lines, one with quantity 2, give 4 rows.
                                pocetPolozekUctenky++;
                                if (Convert.ToDecimal(row["mnozstvi"]) != 1)pocetPolozekUctenky++;
                                Tsuma=Tsuma + Convert.ToDecimal(row["celkem"]);
                                sazbaDPH=Convert.ToDecimal(row["DPH"]);
                                // At rate 0 the whole line total is the base; at 10, 12, 15 and 21
                                // the base is total minus DPHC and DPHC is the tax. Lines at any
                                // other rate count only toward Tsuma.
                                if (sazbaDPH == 0) Tzaklad0 = Tzaklad0 + Convert.ToDecimal(row["celkem"]);
                                if (sazbaDPH == 10)
                                {
                                    Tzaklad10 = Tzaklad10 + Convert.ToDecimal(row["celkem"]) - Convert.ToDecimal(row["DPHC"]);
                                    Tdph10 = Tdph10 + Convert.ToDecimal(row["DPHC"]);
                                }

                                if (sazbaDPH == 12)
                                {
                                    Tzaklad12 = Tzaklad12 + Convert.ToDecimal(row["celkem"]) - Convert.ToDecimal(row["DPHC"]);
                                    Tdph12 = Tdph12 + Convert.ToDecimal(row["DPHC"]);
                                }

                                if (sazbaDPH == 15)
                                {
                                    Tzaklad15 = Tzaklad15 + Convert.ToDecimal(row["celkem"]) - Convert.ToDecimal(row["DPHC"]);
                                    Tdph15 = Tdph15 + Convert.ToDecimal(row["DPHC"]);
                                }

                                if (sazbaDPH == 21)
                                {
                                    Tzaklad21 = Tzaklad21 + Convert.ToDecimal(row["celkem"]) - Convert.ToDecimal(row["DPHC"]);
                                    Tdph21 = Tdph21 + Convert.ToDecimal(row["DPHC"]);
                                }
                            }
                            // The printed height of the item area is the row count times the line
                            // spacing.
                            VyskaPolozekUctenky=pocetPolozekUctenky*mezeraMeziRadky;
                            vyresTiskDokladu();
                        }
                        // The dialog's other results pick the action: Yes exports to CSV, Retry
                        // runs the VAT check.
                        if (fu.DialogResult == DialogResult.Yes) //export do excelu
                        {
                            exportDokladuCSV();
                        }

                        if (fu.DialogResult == DialogResult.Retry) //revize uctenek 
                        {
                            kontrolaDPH();
                        }

                        fu.Dispose();
                break;

                case "stavPokladny":
                    vstupTextBox.Text = "";
                    klavesnice();
                    // Shows the cash drawer balance formatted as a number with group separators.
                    sumaLabel.Text = String.Format("{0:n}", Convert.ToDecimal(SQLDotazy.vratStavPokladny()));
                break;

                case "poznamka":
                    vstupTextBox.Text = "";
                    klavesnicePoznamka();
                break;

                case "vzhled":
                    klavesniceVzhled();
                break;

                case "testSpojeni":
                    testSpojeniEET();
                    vstupTextBox.Text = "";
                break;

                case "konec":
                    if (MessageBox.Show("Ukončit program", "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    Close();
                break;
                // Parks the current receipt in radky.xml and clears it, resetting discount and
                // note; any earlier parked receipt in that file is replaced.
                case "odlozitUcet":  //odlozit ucet
                    if (radekBindingSource.Count > 0)
                    {
                        sleva = 0;
                        dataSet1.Radek.WriteXml("radky.xml");
                        dataSet1.Radek.Clear();
                        poznamka = "";
                        titulekProgramu();
                        mezisoucet();
                    }
                    vstupTextBox.Text = "";
                    klavesnice();
                break;

                    // Splitting a receipt: a copy of all lines is taken first, because the first
                    // pass changes the table.
                    case "rozdelitUcet":  //rozdelit ucet
                        if (radekBindingSource.Count > 0)
                        {
                        FormRozdelUcet ru = new FormRozdelUcet();
                        ru.DT = dataSet1.Radek;
                        ru.formHlavni = this;
                        ru.tlacitkoHlavni = buttonVratka;
                        ru.ShowDialog(this);
                        if (ru.DialogResult == DialogResult.OK)
                        {
                            DataTable dt= new DataTable();
                            dt.Merge(dataSet1.Radek);
                            DataRow[] res = ru.DTV.Select();
                            foreach (var row in res)
                            {
                                // First pass: lines marked smazat 0 are deleted, and lines with
                                // smazat below 0 and Vystup above 0 get quantity Vstup; this
                                // version is recalculated and saved through ulozitUcet.
                                if (Convert.ToInt32(row["smazat"]) == 0)
                                {
                                    int j = radekBindingSource.Find("ID", Convert.ToInt32(row["ID"]));
                                    if (j > -1)
                                    {
                                        radekBindingSource.Position = j;
                                        DataRow prow = ((DataRowView)radekBindingSource.Current).Row;
                                        prow.Delete();
                                    }
                                }
                                if (Convert.ToDecimal(row["smazat"]) < 0 && Convert.ToDecimal(row["vystup"])>0)
                                {
                                    int j = radekBindingSource.Find("ID", Convert.ToInt32(row["ID"]));
                                    if (j > -1)
                                    {
                                        radekBindingSource.Position = j;
                                        DataRow prow = ((DataRowView)radekBindingSource.Current).Row;
                                        prow["mnozstvi"] = Convert.ToDecimal(row["Vstup"]);
                                    }
                                }
                            }
                            mezisoucet();
                            ulozitUcet();

                            // The copy taken before the first pass is merged back, and the second
                            // pass builds the other part from it.
                            dataSet1.Radek.Merge(dt);
                            foreach (var row in res)
                            {
                                // Second pass: lines with smazat below 0 and Vystup 0 are deleted,
                                // and those with Vystup above 0 get quantity Vystup.
                                if (Convert.ToDecimal(row["smazat"]) < 0 && Convert.ToDecimal(row["vystup"]) == 0)
                                {
                                    int j = radekBindingSource.Find("ID", Convert.ToInt32(row["ID"]));
                                    if (j > -1)
                                    {
                                        radekBindingSource.Position = j;
                                        DataRow prow = ((DataRowView)radekBindingSource.Current).Row;
                                        prow.Delete();
                                    }
                                }
                                if (Convert.ToDecimal(row["smazat"]) < 0 && Convert.ToDecimal(row["vystup"]) > 0)
                                {
                                    int j = radekBindingSource.Find("ID", Convert.ToInt32(row["ID"]));
                                    if (j > -1)
                                    {
                                        radekBindingSource.Position = j;
                                        DataRow prow = ((DataRowView)radekBindingSource.Current).Row;
                                        prow["mnozstvi"] = Convert.ToDecimal(row["Vystup"]);
                                    }
                                }
                            }

                            textBox.Text = "";
                            mezisoucet();
                            // The dialog decides whether this part goes straight to payment or is
                            // saved as an account and the keypad shown.
                            if (ru.Zaplatit)
                                platitKrok1();
                            else
                            {
                                ulozitUcet();
                                klavesnice();
                            }
                        }
                        ru.Dispose();
                        }
                break;
                
                    case "ulozitUcet":  //ulozit ucet
                        ulozitUcet();
                break;

                    case "otevreneUcty":
                        // The open account list is shown only while no receipt is in progress,
                        // starting on page 1.
                        if (radekBindingSource.Count == 0){
                            zobrazStranuOtevrenychUctu = 1;
                            UkazOtevreneUcty();
                            vstupTextBox.Text = "";
                            klavesnice();
                        }
                        else
                            MessageBox.Show("Nelze zobrazit otevřené účty, pokud je jiný účet otevřen", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
                //otevreni ucetu
                    case "ucetOtevrit":
                        // Opens a saved account from the ucty folder only when the receipt is
                        // empty; the file name from tag[1] is remembered as the active account.
                        if (radekBindingSource.Count == 0){
                            dataSet1.Radek.Clear();
                            dataSet1.Radek.ReadXml("ucty/" + tag[1]);
                            aktivniUcetSoubor = tag[1];
                            mezisoucet();
                            // The account's note is looked up in the open account list by file
                            // name and restored into poznamka.
                            int i = otevreneUctyBindingSource.Find("Soubor", aktivniUcetSoubor);
                            if (i > -1)
                            {
                                otevreneUctyBindingSource.Position = i;
                                DataRow row = ((DataRowView)otevreneUctyBindingSource.Current).Row;
                                poznamka = row["Pozn"].ToString();
                            }
                        }
                        vstupTextBox.Text = "";
                        klavesnice();
                        prekresli();
                break;

                    case "nacistUcet":  //nacist ucet
                        // Reload only into an empty receipt: each line's input price is reset to
                        // its unit price and its discount to 0, then the parked file is deleted.
                        if (radekBindingSource.Count==0) 
                        {
                        sleva = 0;
                        dataSet1.Radek.Clear();
                        dataSet1.Radek.ReadXml("radky.xml");
                        DataTable dt = dataSet1.Radek;
                        DataRow[] res = dt.Select();
                        foreach (var row in res)
                        {
                            row["CenaMJVstupni"]=Convert.ToDecimal(row["CenaMJ"]);
                            row["Sleva"]=0;
                        }
                        System.IO.File.Delete("radky.xml");
                        titulekProgramu();
                        mezisoucet();
                        }
                    vstupTextBox.Text = "";
                    klavesnice();
                break;

                    case "listujNahoru":  //scroll gridu nahoru
                        // Scrolling wraps around: up from the first line goes to the last, down
                        // from the last goes to the first.
                        if (radekBindingSource.Position == 0) radekBindingSource.MoveLast();
                        else radekBindingSource.MovePrevious();
                break;

                    case "listujDolu":  //scroll gridu dole
                        if (radekBindingSource.Position == radekBindingSource.Count - 1) radekBindingSource.MoveFirst();
                        else radekBindingSource.MoveNext();
                break;
            }
            // The note keyboard keeps focus on its own text box; otherwise focus returns to the
            // input box with the caret at the end, so typing continues after the text.
            if (zobrazenaKlavesnice != klavesniceTyp.poznamka.ToString()) vstupTextBox.Focus();
            vstupTextBox.SelectionStart = vstupTextBox.Text.Length;
            vstupTextBox.SelectionLength = 0;
        }  //button click - vyhodnoceni ktere tlacitko se zmacklo
    }
}
