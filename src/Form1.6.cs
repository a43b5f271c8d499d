/*
 * Drives the cash-register screen from the keyboard and prepares text and fiscal data around a
 * sale. The field zobrazenaKlavesnice acts as a state. It is compared against the names of
 * klavesniceTyp values and decides what each key in vstupTextBox does. Most keys become calls of
 * buttonKlavesnice_Click with a throwaway Button whose Tag names the action, so typed input and
 * clicked input share one path. Small helpers filter typed text into numbers and pad strings into
 * fixed-width receipt lines. The EET methods build a signed request with openeet_lite and send it
 * on a worker delegate bounded by a timeout. They leave their results in the shared fields fik,
 * bkp, Tpkp and chyba for the caller to read afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Text;
using PokladnaVzhled.tridy;
using System.Runtime.InteropServices;

namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        #region klic

        /// <summary>
        /// Handles a click inside the item grid. Nothing happens while the state is konecTisku or
        /// platitKrok2, so the item list cannot change during those steps.
        /// </summary>
        void radekDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (zobrazenaKlavesnice != klavesniceTyp.konecTisku.ToString() && zobrazenaKlavesnice != klavesniceTyp.platitKrok2.ToString())
            {
                DataGridView senderGrid = (DataGridView)sender;

                // Only a click on a button-column cell in a data row deletes anything, since
                // header clicks have RowIndex -1. The row removed is the binding source's current
                // row, which relies on the click having made the clicked row current.
                if ((object)senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    DataRow radek = ((DataRowView)radekBindingSource.Current).Row;
                    radek.Delete();
                }

                // The subtotal is recomputed and focus returned to the input box after any click,
                // not only after a deletion, so typing can continue at once.
                mezisoucet();
                vstupTextBox.Focus();
            }
        }

        /// <summary>
        /// Keeps only the characters the sale input accepts, which are digits, '+', '*', ',', '.',
        /// 'x' and 'X'. Everything else, including '-', is dropped after trimming. Example: '
        /// 3x12,5 Kč' becomes '3x12,5'.
        /// </summary>
        private string VratJenomCislice(string vstup)
        {
            string Out = "";
            vstup = vstup.Trim();
            string cislo = "";
            for (int i = 0; i < vstup.Length; i++)
            {
                cislo = vstup.Substring(i, 1);
                if (cislo == "0" | cislo == "1" | cislo == "2" | cislo == "3" | cislo == "4" | cislo == "5" | cislo == "6" | cislo == "7" | cislo == "8" | cislo == "9" |
                    cislo == "+" | cislo == "*" | cislo == "," | cislo == "." | cislo == "x" | cislo == "X")
                    Out = Out + cislo;
            }
            return Out;
        }

        /// <summary>
        /// Extracts a decimal from free text. Digits, commas and periods are kept, periods are
        /// turned into commas, and the result is parsed with the current culture. A parse failure,
        /// such as on an empty string, yields 0 instead of an exception. Example: '12.50 Kč'
        /// becomes '12,50' before parsing.
        /// </summary>
        private decimal VratJenomCisliceDecimal(string vstup)
        {
            decimal Out;
            Out = 0;
            string clean = "";
            vstup = vstup.Trim();
            string cislo = "";
            for (int i = 0; i < vstup.Length; i++)
            {
                cislo = vstup.Substring(i, 1);
                if (cislo == "0" | cislo == "1" | cislo == "2" | cislo == "3" | cislo == "4" | cislo == "5" | cislo == "6" | cislo == "7" | cislo == "8" | cislo == "9" | cislo == "," | cislo == ".")
                    clean = clean + cislo;
            }

            try { Out = Convert.ToDecimal(clean.Replace(".", ",")); }
            catch (Exception ex) { /* ok */ }

            return Out;
        }

        /// <summary>
        /// Extracts a non-negative whole number by keeping only digits, so '1 250 Kč' gives 1250
        /// and '-5' gives 5. An empty result or a value above int.MaxValue makes Convert.ToInt32
        /// throw, which is caught and returns 0.
        /// </summary>
        private int VratCeleCislo(string vstup)
        {
            int Out = 0;
            string clean = "";
            vstup = vstup.Trim();
            string cislo = "";
            for (int i = 0; i < vstup.Length; i++)
            {
                cislo = vstup.Substring(i, 1);
                if (cislo == "0" | cislo == "1" | cislo == "2" | cislo == "3" | cislo == "4" | cislo == "5" | cislo == "6" | cislo == "7" | cislo == "8" | cislo == "9")
                    clean = clean + cislo;
            }

            try { Out = Convert.ToInt32(clean); }
            catch (Exception ex) { /* ok */ }

            return Out;
        }

        /// <summary>
        /// Acts on released keys according to the current keypad state. The first step in each of
        /// the four state blocks rewrites the input box (filtered, cleared or reduced to an
        /// integer), so text that the state does not accept does not survive the key that produced
        /// it.
        /// </summary>
        private void vstupTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (zobrazenaKlavesnice == klavesniceTyp.klavesnice.ToString())
            {
                // Filtering runs on every key release, so characters that VratJenomCislice rejects
                // vanish right after they are typed. The checks below then see the filtered text.
                vstupTextBox.Text = VratJenomCislice(vstupTextBox.Text);

                // Numeric-pad plus adds the typed entry through the 'vloz|' action. The '+' that
                // the key itself typed is removed first so it does not become part of the value
                // passed on.
                if (e.KeyCode == Keys.Add)
                {
                    Button FakeAdd = new Button(); FakeAdd.Tag = "vloz|";
                    vstupTextBox.Text = vstupTextBox.Text.Replace("+", "");
                    buttonKlavesnice_Click(FakeAdd, new EventArgs());
                }

                // Enter triggers the 'plu|' action with whatever text is left in the box.
                if (e.KeyCode == Keys.Return)
                {
                    Button FakePlatit = new Button(); FakePlatit.Tag = "plu|";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());

                }

                // Numeric-pad minus triggers 'vratka|'. Its typed '-' never stays in the box
                // because VratJenomCislice does not keep it.
                if (e.KeyCode == Keys.Subtract)
                {
                    Button FakePlatit = new Button(); FakePlatit.Tag = "vratka|";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());
                }

                // The arrow keys move through the grid rows with wrap-around: Down on the last row
                // jumps to the first, and Up on the first jumps to the last. With an empty list
                // Position is -1 and Count-1 is also -1, so Down calls MoveFirst, which does
                // nothing.
                if (e.KeyCode == Keys.Down)
                {
                    if (radekBindingSource.Position == radekBindingSource.Count - 1) radekBindingSource.MoveFirst();
                    else radekBindingSource.MoveNext();
                }
                if (e.KeyCode == Keys.Up)
                {
                    if (radekBindingSource.Position == 0) radekBindingSource.MoveLast();
                    else radekBindingSource.MovePrevious();

                }

                // F9 to F12 each pass a different fixed number after 'vlozx|'. They act only when
                // something is typed, so an empty box cannot create a line this way.
                if (e.KeyCode == Keys.F9 && vstupTextBox.Text != "")
                {
                    Button FakePlatit = new Button(); FakePlatit.Tag = "vlozx|" + "0";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());
                }
                if (e.KeyCode == Keys.F10 && vstupTextBox.Text != "")
                {
                    e.SuppressKeyPress = true;
                    Button FakePlatit = new Button(); FakePlatit.Tag = "vlozx|" + "10";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());
                }
                if (e.KeyCode == Keys.F11 && vstupTextBox.Text != "")
                {
                    Button FakePlatit = new Button(); FakePlatit.Tag = "vlozx|" + "15";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());
                }
                if (e.KeyCode == Keys.F12 && vstupTextBox.Text != "")
                {
                    Button FakePlatit = new Button(); FakePlatit.Tag = "vlozx|" + "21";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());
                }
                // Delete removes the current grid row only when the box is empty, so pressing
                // Delete while editing text is not taken as a row deletion. The grid is refreshed
                // and the subtotal recomputed right after, so the total matches the remaining
                // rows.
                if (e.KeyCode == Keys.Delete && vstupTextBox.Text.Trim() == "")
                {
                    if (radekBindingSource.Count > 0)
                    {
                        DataRow radekPresun = ((DataRowView)radekBindingSource.Current).Row;
                        radekPresun.Delete();

                        radekDataGridView.Refresh();
                        mezisoucet();
                    }
                }
            }
            else if (zobrazenaKlavesnice == klavesniceTyp.platitKrok1.ToString())
            {
                // Text is cleared on every key in the first payment step, so the box stays empty
                // while the keys below choose how to pay.
                vstupTextBox.Text = "";

                // Numeric-pad plus moves on to the cash-entry step.
                if (e.KeyCode == Keys.Add)
                {
                    platitKrok2();
                }

                // K or numeric-pad minus starts a card payment unless Globals.ZakazatPlatbyKartou
                // is set. The KartaNaEET setting picks either the 'platbaKarta|' action or the
                // 'platbaKartaBezEET|' action.
                if (e.KeyCode == Keys.K | e.KeyCode == Keys.Subtract)
                {
                    if (Globals.ZakazatPlatbyKartou)
                    {
                        /* nic */
                    }
                    else
                    {
                        Button FakePlatit = new Button();
                        if (PokladnaVzhled.Properties.Settings.Default.KartaNaEET)
                            FakePlatit.Tag = "platbaKarta|";
                        else
                            FakePlatit.Tag = "platbaKartaBezEET|";
                        buttonKlavesnice_Click(FakePlatit, new EventArgs());
                    }
                }

                // Escape leaves payment, returns to the item keypad and redraws the screen.
                if (e.KeyCode == Keys.Escape)
                {
                    klavesnice();
                    prekresli();
                }
            }
            else if (zobrazenaKlavesnice == klavesniceTyp.platitKrok2.ToString())
            {
                // Cash entry accepts whole numbers only, so the text is reduced to its digits and
                // re-parsed; for example, '1x5' becomes '15'. A result of 0 is shown as an empty
                // box, which also covers an empty or overflowing entry.
                vstupTextBox.Text = VratCeleCislo(vstupTextBox.Text).ToString();

                if (vstupTextBox.Text == "0") vstupTextBox.Text = "";
                // Escape makes the item grid visible again, clears the box and returns to the
                // first payment step.
                if (e.KeyCode == Keys.Escape)
                {
                    radekDataGridView.Visible = true;
                    vstupTextBox.Text = "";
                    platitKrok1();
                }
                // Numeric-pad plus confirms the typed cash amount through the 'tiskHotove|'
                // action.
                if (e.KeyCode == Keys.Add)
                {
                    Button FakePlatit = new Button(); FakePlatit.Tag = "tiskHotove|";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());
                }
            }
            else if (zobrazenaKlavesnice == klavesniceTyp.konecTisku.ToString())
            {
                vstupTextBox.Text = "";

                // After printing, either plus or Escape starts the next receipt through
                // 'dalsiDoklad|', and only then is hlaskaNaDisplej called.
                if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Escape)
                {
                    Button FakePlatit = new Button(); FakePlatit.Tag = "dalsiDoklad|";
                    buttonKlavesnice_Click(FakePlatit, new EventArgs());
                    hlaskaNaDisplej();
                }
            }
        }
        /// <summary>
        /// Keeps the pay button in step with the input box. Empty text shows the 'Platit' label in
        /// the pay colours. Any text shows '+ ', implicitniDPH and a percent sign in the input
        /// colours.
        /// </summary>
        private void vstupTextBox_TextChanged(object sender, EventArgs e)
        {
            if (vstupTextBox.Text.Trim() == "")
            {
                buttonPlatit.Text = "Platit";
                buttonPlatit.BackColor = barvaBPlatit;
                buttonPlatit.ForeColor = barvaIPlatit;
            }
            else
            {
                buttonPlatit.Text = "+ " + implicitniDPH.ToString() + "%";
                buttonPlatit.BackColor = barvaBVstup;
                buttonPlatit.ForeColor = barvaIVstup;
            }

            // During cash entry the paid amount and the change are refreshed on every text change.
            // Example: text '500' with suma 432.50 shows 500 paid and 67.50 to return. An empty
            // box shows 0 paid and a negative change equal to suma.
            if (zobrazenaKlavesnice == klavesniceTyp.platitKrok2.ToString())
            {
                decimal vstup = 0;
                // The conversion fails on an empty box, and the failure is expected here; it
                // leaves vstup at 0.
                try { vstup = Convert.ToDecimal(vstupTextBox.Text); }
                catch (Exception ex) { /* nic, jen ne chybu pri vymazani*/ }
                placenoKc.Text = String.Format("{0:n}", vstup) + " Kč";
                // The change uses VratCeleCislo on the text, so non-digit characters are ignored
                // there even when they make the paid amount above fail to parse.
                vratitKc.Text = String.Format("{0:n}", Convert.ToDecimal(VratCeleCislo(vstupTextBox.Text)) - suma) + " Kč";

            }

        }

        /// <summary>
        /// Entering the grid hands focus straight back to the input box, so keys keep reaching the
        /// vstupTextBox handlers.
        /// </summary>
        private void radekDataGridView_Enter(object sender, EventArgs e)
        {
            vstupTextBox.Focus();
        }

        /// <summary>
        /// Marks Enter and Escape as handled and suppresses their key press, so the text box itself
        /// does not process them. Their actions happen in vstupTextBox_KeyUp, which still fires.
        /// </summary>
        private void vstupTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = e.Handled = true;
                return;
            }
        }
        #endregion

        #region pomocne
        /// <summary>
        /// Centres text for a fixed-width line by padding only on the left with half the spare
        /// width (integer division); the right side stays unpadded. Text that is too long is cut to
        /// sirka. Example: sirka 10 and 'abc' leave 7 spare, which gives 3 spaces and '   abc'.
        /// Sirka 4 and 'abc' leave 1 spare, 0 spaces, so 'abc' is unchanged.
        /// </summary>
        private string centruj(int sirka, string vstup)
        {
            string Out = "";

            if (vstup.Length >= sirka) Out = vstup.Substring(0, sirka);
            else
            {
                int odecti = sirka - vstup.Length;
                int roz = odecti / 2;

                if (roz > 0)
                {
                    Out = vstup.PadLeft(roz + vstup.Length, ' ');
                }
                else Out = vstup;
            }

            return Out;
        }

        /// <summary>
        /// Builds an item's first receipt line: the formatted quantity with ' x' on the left, the
        /// unit price padded to 11 characters on the right, and spaces between them to fill sirka.
        /// When sirka is wider than tiskNaA4, the pair is laid out to tiskNaA4 and then centred in
        /// sirka.
        /// </summary>
        private string roztahni1(int sirka, DataRow r)
        {
            decimal dph = Convert.ToInt16(r["DPH"]);
            string radek1Cast1 = String.Format("{0:n}", Convert.ToDecimal(r["Mnozstvi"])) + " x";
            string radek1Cast2 = String.Format("{0:n}", Convert.ToDecimal(r["CenaMJ"]));
            radek1Cast2 = radek1Cast2.PadRight(11, ' ');

            string radek1 = "";
            // Example: sirka 32 with a 6-character left part and the 11-character right part gives
            // a 15-space gap, making exactly 32 characters.
            int roztahni1 = sirka - radek1Cast1.Length - radek1Cast2.Length;
            int roztahni11 = tiskNaA4 - radek1Cast1.Length - radek1Cast2.Length;
            if (roztahni11 > 0 && sirka > tiskNaA4) radek1 = centruj(sirka, radek1Cast1.PadRight(roztahni11 + radek1Cast1.Length, ' ') + radek1Cast2);
            else radek1 = radek1Cast1.PadRight(roztahni1 + radek1Cast1.Length, ' ') + radek1Cast2;

            return radek1;
        }

        /// <summary>
        /// Builds an item's second line: the description on the left and the formatted line total
        /// on the right. It fills sirka, or, when sirka exceeds tiskNaA4, fills tiskNaA4 and is
        /// centred.
        /// </summary>
        private string roztahni2(int sirka, DataRow r)
        {
            string radek2Druha = r["Popis"].ToString(); ;
            string radek2Prvni = String.Format("{0:n}", Convert.ToDecimal(r["Celkem"]));
            // An empty description is replaced by a single space, so the line still has a left
            // part.
            if (radek2Druha.Length == 0) radek2Druha = " ";
            string radek2001 = "";
            int roztahni2 = sirka - radek2Druha.Length - radek2Prvni.Length;
            int roztahni21 = tiskNaA4 - radek2Druha.Length - radek2Prvni.Length;
            // When the text does not fit, the description is cut so that it, one space and the
            // total make exactly sirka. Example: sirka 25, a 20-character description and an
            // 8-character total give roztahni2 = -3. That keeps 16 characters, and 16 + 1 + 8 =
            // 25.
            if (roztahni2 > 0)
            {
                if (roztahni21 > 0 && sirka > tiskNaA4) radek2001 = centruj(sirka, radek2Druha.PadRight(roztahni21 + radek2Druha.Length, ' ') + radek2Prvni);
                else radek2001 = radek2Druha.PadRight(roztahni2 + radek2Druha.Length, ' ') + radek2Prvni;
            }
            else radek2001 = radek2Druha.Substring(0, radek2Druha.Length - 1 + roztahni2) + " " + radek2Prvni;

            return radek2001;
        }

        /// <summary>
        /// Uses the same two-column layout as roztahni2 for any pair of strings: vstup1 on the
        /// left, vstup2 on the right. The pair is filled or truncated to sirka and centred at
        /// tiskNaA4 width when sirka is wider.
        /// </summary>
        private string roztahni3(int sirka, string vstup1, string vstup2)
        {
            if (vstup1.Length == 0) vstup1 = " ";
            string Out = "";
            int roztahni = sirka - vstup1.Length - vstup2.Length;
            int roztahniA4 = tiskNaA4 - vstup1.Length - vstup2.Length;
            if (roztahni > 0)
            {
                if (roztahniA4 > 0 && sirka > tiskNaA4) Out = centruj(sirka, vstup1.PadRight(roztahniA4 + vstup1.Length, ' ') + vstup2);
                else Out = vstup1.PadRight(roztahni + vstup1.Length, ' ') + vstup2;
            }
            else Out = vstup1.Substring(0, vstup1.Length - 1 + roztahni) + " " + vstup2;

            return Out;
        }

        /// <summary>
        /// Produces a separator of dashes that is sirka long. When sirka is wider than tiskNaA4,
        /// the separator is tiskNaA4 long and centred in sirka.
        /// </summary>
        private string roztahniPodtrzeni(int sirka)
        {
            string Out = "-";
            if (sirka > tiskNaA4) Out = centruj(sirka, "-".PadLeft(tiskNaA4, '-'));
            else Out = "-".PadLeft(sirka, '-');

            return Out;
        }
        #endregion

        #region EET
        /// <summary>
        /// Sends a registration signed with the embedded resource certificate and a fixed built-in
        /// password, whichever certificate file is configured; the endpoint is still picked by
        /// souborSPodpisem. The remaining steps and the shared result fields match odesliNaeet.
        /// </summary>
        private void odesliNaeetTestSifrovani(DateTime vystaveni, string cisloDokladu, decimal celkem, decimal z0, decimal z10, decimal z15, decimal z21, decimal d10, decimal d15, decimal d21, openeet_lite.Overeni typOvereni, decimal pz1, decimal pz2, decimal pz3, bool kontrolovat)
        {
            // When the PlatceDPH setting is off and kontrolovat is true, every base, tax and pz
            // amount is zeroed, so only the total carries a value. With kontrolovat false the
            // amounts pass through unchanged.
            if (!PokladnaVzhled.Properties.Settings.Default.PlatceDPH & kontrolovat)
            {
                z0 = 0;
                z10 = 0;
                z15 = 0;
                z21 = 0;
                d10 = 0;
                d15 = 0;
                d21 = 0;
                pz1 = 0;
                pz2 = 0;
                pz3 = 0;
            }

            // The pz amounts are taken out of z0 before sending. Example: z0 100, pz1 30 and pz2,
            // pz3 0 send 70 as zakl_nepodl_dph and 30 as pouzit_zboz1.
            z0 = z0 - pz1 - pz2 - pz3;

            // A blank DICPP setting leaves dic_poverujiciho null; otherwise its trimmed value is
            // sent.
            string dic_poverujiciho = null;
            if (PokladnaVzhled.Properties.Settings.Default.DICPP.Trim() != "")
                dic_poverujiciho = PokladnaVzhled.Properties.Settings.Default.DICPP.Trim();

            bool testServer = false;
            string heslo = "";
            heslo = "eet";

            // With kontrolovat true a zero total is not sent, and the else branch fills the shared
            // fields with '-'. With kontrolovat false even a zero total is sent.
            if (celkem != decimal.Zero || !kontrolovat) //funkcni vetev TimeOut
            {
                // The TimeOutEET setting is multiplied by 1000 because WaitOne expects
                // milliseconds.
                int millisekundy = 1000 * (int)PokladnaVzhled.Properties.Settings.Default.TimeOutEET;
                // Results are cleared before the worker starts, so an empty fik afterwards means
                // no confirmation code was parsed.
                fik = "";
                bkp = "";
                Tpkp = "";

                // a start thread
                var tsk = new Action(() =>
                {
                    try
                    {
                        // The certificate here is the embedded resource, paired with the fixed
                        // password set above.
                        openeet_lite.EetRegisterRequest eetReq = (openeet_lite.EetRegisterRequest)openeet_lite.EetRegisterRequest.builder()
                                .dic_popl(PokladnaVzhled.Properties.Settings.Default.DIC)
                                .dic_poverujiciho(dic_poverujiciho)
                                .id_provoz(PokladnaVzhled.Properties.Settings.Default.IDProvozovny.ToString())
                                .id_pokl(PokladnaVzhled.Properties.Settings.Default.IDPokladny)
                                .porad_cis(cisloDokladu)
                                .dat_trzby(vystaveni)
                                .pouzit_zboz1(Convert.ToDouble(pz1))
                                .pouzit_zboz2(Convert.ToDouble(pz2))
                                .pouzit_zboz3(Convert.ToDouble(pz3))
                                .zakl_nepodl_dph(Convert.ToDouble(z0))
                                .zakl_dan1(Convert.ToDouble(z21))
                                .zakl_dan2(Convert.ToDouble(z15))
                                .zakl_dan3(Convert.ToDouble(z10))
                                .dan1(Convert.ToDouble(d21))
                                .dan2(Convert.ToDouble(d15))
                                .dan3(Convert.ToDouble(d10))
                                .celk_trzba(Convert.ToDouble(celkem)).pkcs12(PokladnaVzhled.Properties.Resources.EET_CZ1212121218)
                                .pkcs12password(heslo)
                                .rezim(rezimEET)
                                .overeni(typOvereni)
                                .build();

                        if (eetReq == null) throw new Exception("failed - data null");

                        // pkp and bkp come from the built request before anything is sent, so they
                        // are filled even if sending later fails.
                        Tpkp = openeet_lite.EetRegisterRequest.formatPkp(eetReq.pkp);
                        bkp = openeet_lite.EetRegisterRequest.formatBkp(eetReq.bkp);
                        string request = eetReq.generateSoapRequest();

                        try
                        {
                            string response = "";
                            // A configured certificate file selects the production endpoint.
                            // Without one the test endpoint is used and testServer is set, which
                            // later labels bkp.
                            if (souborSPodpisem != "")
                            {
                                testServer = false;
                                response = eetReq.sendRequest(request, "https://prod.eet.cz:443/eet/services/EETServiceSOAP/v3");
                            }
                            else
                            {
                                testServer = true;
                                response = eetReq.sendRequest(request, "https://pg.eet.cz:443/eet/services/EETServiceSOAP/v3");
                            }

                            // A response without the confirmation marker is handled as an error:
                            // the eet:Chyba text goes into chyba and the log, and fik stays empty.
                            // Otherwise fik takes 39 characters starting one character past the
                            // 14-character marker, skipping the attribute's opening quote.
                            if (response.IndexOf("Potvrzeni fik=") < 0)
                            {
                                chyba = "";
                                // Example: for "<eet:Chyba kod='x'>msg</eet:Chyba>" the substring
                                // starts after 'eet:' and ends just before '</', giving "Chyba
                                // kod='x'>msg". The cut after the first '>' then leaves 'msg'.
                                // Without both markers the whole response is used before that cut.
                                int i = response.IndexOf("eet:Chyba");
                                int k = response.IndexOf("/eet:Chyba");
                                if (i > 0 & k > 0) chyba = response.Substring(i + 4, k - i - 5);
                                else chyba = response;
                                i = chyba.IndexOf(">");
                                if (i > 0) chyba = chyba.Substring(i + 1, chyba.Length - i - 1);
                                Soubor.zapisDoLogu(chyba);
                            }
                            else
                                fik = response.Substring(response.IndexOf("Potvrzeni fik=") + 15, 39);

                            #region test sifrovani
                            // On the test endpoint the first 16 characters of bkp are replaced by
                            // the test label and the last character is dropped. Example: a
                            // 20-character bkp keeps its characters 16 to 18. A bkp of 16
                            // characters or fewer becomes the label alone.
                            if (testServer)
                            {
                                if (bkp.Length > 16)
                                    bkp = "TESTOVACI REZIM " + bkp.Substring(16, bkp.Length - 17);
                                else
                                    bkp = "TESTOVACI REZIM ";
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Send and parse failures are recorded in chyba and the log rather
                            // than propagating out of the worker.
                            chyba = ex.Message;
                            Soubor.zapisDoLogu(ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Build failures, including the null check above, are recorded the same
                        // way.
                        chyba = ex.Message;
                        Soubor.zapisDoLogu(ex.Message);
                    }

                });

                // The delegate's BeginInvoke runs the worker on a thread-pool thread, while this
                // thread blocks on its wait handle for at most millisekundy. The caller is held
                // until the worker finishes or the timeout expires.
                var task = tsk.BeginInvoke(null, null);

                // timeout count
                if (task.AsyncWaitHandle.WaitOne(millisekundy))
                {
                    // ok, result is ready
                }
                else //TimeOut
                {
                    // On timeout, chyba and the log get the timeout text with the number of
                    // milliseconds waited.
                    chyba = " TimeOut " + millisekundy.ToString();
                    Soubor.zapisDoLogu(" TimeOut " + millisekundy.ToString());
                }
            }
            else
            {
                // A zero total with kontrolovat true is not registered, and '-' placeholders fill
                // the three result fields.
                fik = "-";
                bkp = "-";
                Tpkp = "-";
            }

        }

        /// <summary>
        /// Registers a sale with EET and leaves fik, bkp, Tpkp and chyba for the caller to read
        /// after it returns. Amounts are prepared, the request is built, sent on a worker with a
        /// timeout, and the response is parsed as in odesliNaeetTestSifrovani. The difference is
        /// that the signing certificate here follows souborSPodpisem.
        /// </summary>
        private void odesliNaeet(DateTime vystaveni, string cisloDokladu, decimal celkem, decimal z0, decimal z10, decimal z15, decimal z21, decimal d10, decimal d15, decimal d21, openeet_lite.Overeni typOvereni, decimal pz1, decimal pz2, decimal pz3, bool kontrolovat)
        {
            if (!PokladnaVzhled.Properties.Settings.Default.PlatceDPH & kontrolovat)
            {
                z0 = 0;
                z10 = 0;
                z15 = 0;
                z21 = 0;
                d10 = 0;
                d15 = 0;
                d21 = 0;
                pz1 = 0;
                pz2 = 0;
                pz3 = 0;
            }

            z0 = z0 - pz1 - pz2 - pz3;

            string dic_poverujiciho = null;
            if (PokladnaVzhled.Properties.Settings.Default.DICPP.Trim() != "")
                dic_poverujiciho = PokladnaVzhled.Properties.Settings.Default.DICPP.Trim();

            bool testServer = false;
            // The configured hesloCertifikatu is used, and an empty one falls back to a built-in
            // password.
            string heslo = hesloCertifikatu;
            if (heslo == "") heslo = "eet";

            if (celkem != decimal.Zero || !kontrolovat) //funkcni vetev TimeOut
            {
                int millisekundy = 1000 * (int)PokladnaVzhled.Properties.Settings.Default.TimeOutEET;
                fik = "";
                bkp = "";
                Tpkp = "";

                // a start thread
                var tsk = new Action(() =>
                {
                    try
                    {
                        openeet_lite.EetRegisterRequest eetReq;
                        // With a certificate file, that file signs the request and the production
                        // endpoint is used below. Without one, the embedded resource certificate
                        // signs it and the test endpoint is used. Parameter order matters: z21,
                        // z15 and z10 fill zakl_dan1, zakl_dan2 and zakl_dan3, and d21, d15 and
                        // d10 fill dan1 to dan3.
                        if (souborSPodpisem != "")
                            eetReq = (openeet_lite.EetRegisterRequest)openeet_lite.EetRegisterRequest.builder()
                                .dic_popl(PokladnaVzhled.Properties.Settings.Default.DIC)
                                .dic_poverujiciho(dic_poverujiciho)
                                .id_provoz(PokladnaVzhled.Properties.Settings.Default.IDProvozovny.ToString())
                                .id_pokl(PokladnaVzhled.Properties.Settings.Default.IDPokladny)
                                .porad_cis(cisloDokladu)
                                .dat_trzby(vystaveni)
                                .pouzit_zboz1(Convert.ToDouble(pz1))
                                .pouzit_zboz2(Convert.ToDouble(pz2))
                                .pouzit_zboz3(Convert.ToDouble(pz3))
                                .zakl_nepodl_dph(Convert.ToDouble(z0))
                                .zakl_dan1(Convert.ToDouble(z21))
                                .zakl_dan2(Convert.ToDouble(z15))
                                .zakl_dan3(Convert.ToDouble(z10))
                                .dan1(Convert.ToDouble(d21))
                                .dan2(Convert.ToDouble(d15))
                                .dan3(Convert.ToDouble(d10))
                                .celk_trzba(Convert.ToDouble(celkem))
                                .pkcs12(souborSPodpisem)
                                .pkcs12password(heslo)
                                .rezim(rezimEET)
                                .overeni(typOvereni)
                                .build();
                        else
                            eetReq = (openeet_lite.EetRegisterRequest)openeet_lite.EetRegisterRequest.builder()
                                .dic_popl(PokladnaVzhled.Properties.Settings.Default.DIC)
                                .dic_poverujiciho(dic_poverujiciho)
                                .id_provoz(PokladnaVzhled.Properties.Settings.Default.IDProvozovny.ToString())
                                .id_pokl(PokladnaVzhled.Properties.Settings.Default.IDPokladny)
                                .porad_cis(cisloDokladu)
                                .dat_trzby(vystaveni)
                                .pouzit_zboz1(Convert.ToDouble(pz1))
                                .pouzit_zboz2(Convert.ToDouble(pz2))
                                .pouzit_zboz3(Convert.ToDouble(pz3))
                                .zakl_nepodl_dph(Convert.ToDouble(z0))
                                .zakl_dan1(Convert.ToDouble(z21))
                                .zakl_dan2(Convert.ToDouble(z15))
                                .zakl_dan3(Convert.ToDouble(z10))
                                .dan1(Convert.ToDouble(d21))
                                .dan2(Convert.ToDouble(d15))
                                .dan3(Convert.ToDouble(d10))
                                .celk_trzba(Convert.ToDouble(celkem))
                                .pkcs12(PokladnaVzhled.Properties.Resources.EET_CZ1212121218)
                                .pkcs12password(heslo)
                                .rezim(rezimEET)
                                .overeni(typOvereni)
                                .build();

                        if (eetReq == null) throw new Exception("failed - data null");

                        // These values are taken from the request before sending, so the receipt
                        // can show them even when no fik arrives.
                        Tpkp = openeet_lite.EetRegisterRequest.formatPkp(eetReq.pkp);
                        bkp = openeet_lite.EetRegisterRequest.formatBkp(eetReq.bkp);
                        string request = eetReq.generateSoapRequest();

                        try
                        {
                            string response = "";
                            if (souborSPodpisem != "")
                            {
                                testServer = false;
                                response = eetReq.sendRequest(request, "https://prod.eet.cz:443/eet/services/EETServiceSOAP/v3");
                            }
                            else
                            {
                                testServer = true;
                                response = eetReq.sendRequest(request, "https://pg.eet.cz:443/eet/services/EETServiceSOAP/v3");
                            }

                            // Parsing matches the test method: the eet:Chyba text goes to chyba,
                            // or fik is cut out right after the marker and its quote.
                            if (response.IndexOf("Potvrzeni fik=") < 0)
                            {
                                chyba = "";
                                int i = response.IndexOf("eet:Chyba");
                                int k = response.IndexOf("/eet:Chyba");
                                if (i > 0 & k > 0) chyba = response.Substring(i + 4, k - i - 5);
                                else chyba = response;
                                i = chyba.IndexOf(">");
                                if (i > 0) chyba = chyba.Substring(i + 1, chyba.Length - i - 1);
                                Soubor.zapisDoLogu(chyba);
                            }
                            else
                                fik = response.Substring(response.IndexOf("Potvrzeni fik=") + 15, 39); //36->39; puvodni chyba 

                            #region test sifrovani
                            // bkp gets the test label only when the test endpoint was used,
                            // matching the certificate choice made when building.
                            if (testServer)
                            {
                                if (bkp.Length > 16)
                                    bkp = "TESTOVACI REZIM " + bkp.Substring(16, bkp.Length - 17);
                                else
                                    bkp = "TESTOVACI REZIM ";
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            chyba = ex.Message;
                            Soubor.zapisDoLogu(ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        chyba = ex.Message;
                        Soubor.zapisDoLogu(ex.Message);
                    }

                });

                // Blocks the calling thread for up to TimeOutEET seconds while the worker runs.
                var task = tsk.BeginInvoke(null, null);

                // timeout count
                if (task.AsyncWaitHandle.WaitOne(millisekundy))
                {
                    // ok, result is ready
                }
                else //TimeOut
                {
                    chyba = " TimeOut " + millisekundy.ToString();
                    Soubor.zapisDoLogu(" TimeOut " + millisekundy.ToString());
                }
            }
            else
            {
                fik = "-";
                bkp = "-";
                Tpkp = "-";
            }

        }

        /// <summary>
        /// Computes only the PKP code into Tpkp without sending anything, and a zero total leaves
        /// Tpkp empty. Unlike the sending methods, it passes no pz amounts, and builder failures
        /// are not caught here, so they reach the caller. Without a certificate file it signs with
        /// a different embedded resource than odesliNaeet.
        /// </summary>
        private void vratTPKP(DateTime vystaveni, string cisloDokladu, decimal celkem, decimal z0, decimal z10, decimal z15, decimal z21, decimal d10, decimal d15, decimal d21, openeet_lite.Overeni typOvereni)
        {
            Tpkp = "";
            string dic_poverujiciho = null;
            if (PokladnaVzhled.Properties.Settings.Default.DICPP.Trim() != "")
                dic_poverujiciho = PokladnaVzhled.Properties.Settings.Default.DICPP.Trim();

            string heslo = hesloCertifikatu;
            if (heslo == "") heslo = "eet";

            if (celkem != decimal.Zero)
            {
                openeet_lite.EetRegisterRequest eetReq;
                if (souborSPodpisem != "")
                    eetReq = (openeet_lite.EetRegisterRequest)openeet_lite.EetRegisterRequest.builder()
                            .dic_popl(PokladnaVzhled.Properties.Settings.Default.DIC)
                            .dic_poverujiciho(dic_poverujiciho)
                            .id_provoz(PokladnaVzhled.Properties.Settings.Default.IDProvozovny.ToString())
                            .id_pokl(PokladnaVzhled.Properties.Settings.Default.IDPokladny)
                            .porad_cis(cisloDokladu)
                            .dat_trzby(vystaveni)
                            .zakl_nepodl_dph(Convert.ToDouble(z0))
                            .zakl_dan1(Convert.ToDouble(z21))
                            .zakl_dan2(Convert.ToDouble(z15))
                            .zakl_dan3(Convert.ToDouble(z10))
                            .dan1(Convert.ToDouble(d21))
                            .dan2(Convert.ToDouble(d15))
                            .dan3(Convert.ToDouble(d10))
                            .celk_trzba(Convert.ToDouble(celkem))
                            .pkcs12(souborSPodpisem)
                            .pkcs12password(heslo)
                            .rezim(rezimEET)
                            .overeni(typOvereni)
                            .build();
                else
                    eetReq = (openeet_lite.EetRegisterRequest)openeet_lite.EetRegisterRequest.builder()
                            .dic_popl(PokladnaVzhled.Properties.Settings.Default.DIC)
                            .dic_poverujiciho(dic_poverujiciho)
                            .id_provoz(PokladnaVzhled.Properties.Settings.Default.IDProvozovny.ToString())
                            .id_pokl(PokladnaVzhled.Properties.Settings.Default.IDPokladny)
                            .porad_cis(cisloDokladu)
                            .dat_trzby(vystaveni)
                            .zakl_nepodl_dph(Convert.ToDouble(z0))
                            .zakl_dan1(Convert.ToDouble(z21))
                            .zakl_dan2(Convert.ToDouble(z15))
                            .zakl_dan3(Convert.ToDouble(z10))
                            .dan1(Convert.ToDouble(d21))
                            .dan2(Convert.ToDouble(d15))
                            .dan3(Convert.ToDouble(d10))
                            .celk_trzba(Convert.ToDouble(celkem))
                            .pkcs12(PokladnaVzhled.Properties.Resources.EET_CA1_Playground_CZ1212121218)
                            .pkcs12password(heslo)
                            .rezim(rezimEET)
                            .overeni(typOvereni)
                            .build();

                Tpkp = openeet_lite.EetRegisterRequest.formatPkp(eetReq.pkp);
            }
        }

        /// <summary>
        /// Checks the EET setup on demand. First comes a test registration whose fik ending is read
        /// as the encryption protocol category. Then an ordinary registration with a total of 1 is
        /// sent and its chyba shown, and last DIC and IDPokladny get simple checks. The shared
        /// result fields are cleared before and after, so test codes do not carry over to the next
        /// receipt.
        /// </summary>
        private void testSpojeniEET()
        {
            DateTime vystaveni = DateTime.Now;

            fik = "";
            bkp = "";
            Tpkp = "";

            //vypnuto EET
            if (Globals.VypnoutEET)
                MessageBox.Show("EET je vypnuto. Povolte v nastavení", "Výsledek otestování spojení EET", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                //pouze test sifrovani
                string sifrovaciProtokolTest = "";
                odesliNaeetTestSifrovani(vystaveni, "1", 1M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, openeet_lite.Overeni.overovaci, 0M, 0M, 0M, true);
                // Only a fik longer than 10 characters is read. Its last character picks one of
                // three descriptions, and any other character leaves the description empty.
                if (fik.Length > 10)
                {
                    string kategorie = fik.Substring(fik.Length - 1, 1); // poslední znak bezpečnostního kódu
                    string bk = "";
                    sifrovaciProtokolTest = "\r\n\r\nŠifrovací protokol kategorie '" + kategorie + "'\r\n\r\n";
                    if (kategorie == "a") bk = "a – vysoká úroveň zabezpečení, doporučujeme používat (dlouhodobě podporováno)";
                    if (kategorie == "b") bk = "b – střední úroveň zabezpečení, lze používat (podporováno)";
                    if (kategorie == "c") bk = "c – nízká úroveň zabezpečení, dosluhující/nedoporučujeme nadále používat (připraveno ke zrušení/odstranění)";

                    sifrovaciProtokolTest += bk;
                }

                //odeslani testovaci paragonu
                odesliNaeet(vystaveni, "1", 1M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, openeet_lite.Overeni.bezny, 0M, 0M, 0M, true);
                // The message names the certificate file, or says the built-in test certificate
                // was used, followed by chyba and the protocol result.
                string certifikat = " Testovací certifikát\r\n\r\n";
                if (souborSPodpisem != "") certifikat = "Certifikát " + souborSPodpisem + "\r\n\r\n";
                MessageBox.Show(certifikat + chyba + sifrovaciProtokolTest, "Výsledek otestování spojení EET", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // IndexOf != 0 catches both a DIC without 'CZ' and one where 'CZ' does not stand
                // at the start.
                if (PokladnaVzhled.Properties.Settings.Default.DIC.IndexOf("CZ") != 0)
                    MessageBox.Show("DIČ neobsahuje 'CZ'. Upravte v nastavení", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (PokladnaVzhled.Properties.Settings.Default.DIC.IndexOf(" ") > -1)
                    MessageBox.Show("DIČ obsahuje mezeru. Upravte v nastavení", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (PokladnaVzhled.Properties.Settings.Default.IDPokladny.Trim().Length == 0)
                    MessageBox.Show("ID pokladny není vyplněno. Upravte v nastavení", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            fik = "";
            bkp = "";
            Tpkp = "";

        }


        #endregion
    }
}
