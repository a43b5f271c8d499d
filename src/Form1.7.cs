/*
 * Turns the current sale into a stored receipt, prints it, sends earlier unsent receipts to EET,
 * and swaps the display order of assortment items. zaevidujDoklad totals the Radek rows per VAT
 * rate and sends them through odesliNaeet unless EET is skipped. It then writes and saves a Doklad
 * row, copies both tables into TtableRadek and TtableDoklad, and clears the dataset.
 * printDocument1_PrintPage reads only those copies plus the form's shared T* totals and fik, bkp
 * and Tpkp fields. bw_DoWork repeats the per-rate totalling for each DokladDoplnEET row on a
 * BackgroundWorker, and bw_RunWorkerCompleted saves the FIK and BKP values it filled in.
 */
using openeet_lite;
using PokladnaVzhled.DataSet1TableAdapters;
using PokladnaVzhled.tridy;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        #region ulozeni dokladu

        /// <summary>
        /// Records the current sale as one receipt, paid fully in cash when hotovost is true,
        /// otherwise fully by card. The steps run in a fixed order. Rounding is settled first so
        /// that suma and the line totals agree. The totals and the EET reply are computed before
        /// the Doklad row is built. Both tables are saved before they are copied for printing and
        /// cleared for the next sale.
        /// </summary>
        void zaevidujDoklad(bool hotovost)
        {
            // Rounding is kept only for cash, where it becomes a "Zaokrouhlení" line through
            // pridejAktualizujeRadek. For a card payment it is taken out of suma and zeroed
            // instead. For example, suma 100.00 with zaokrouhleni 0.40 leaves 99.60 to be charged
            // by card.
            if (zaokrouhleni != 0)
            {
                if (hotovost)
                    pridejAktualizujeRadek("Zaokrouhlení", zaokrouhleni, 0, 1, -1, false, false);
                else
                {
                    suma -= zaokrouhleni;
                    zaokrouhleni = 0;
                    sumaLabel.Text = "∑ " + string.Format("{0:n}", suma) + " Kč";
                }
            }
            DataTable tableRadek = dataSet1.Radek;
            // Select() with no filter returns every line of the current sale.
            DataRow[] dataRowRadek = tableRadek.Select();

            // The next receipt number is stored as a decimal setting. It goes through
            // SQLDotazy.KontrolaCislaDokladu, and that method's result is the number actually used
            // for both the lines and the header.
            int idDoklad = Convert.ToInt32(Properties.Settings.Default.CisloDokladu);
            idDoklad = SQLDotazy.KontrolaCislaDokladu(idDoklad);
            // These totals are form fields shared with printDocument1_PrintPage and bw_DoWork, so
            // they must be zeroed before each new accumulation.
            Tsuma = 0;
            Tzaklad0 = 0; Tzaklad10 = 0; Tzaklad12 = 0; Tzaklad15 = 0; Tzaklad21 = 0; Tdph10 = 0; Tdph12 = 0; Tdph15 = 0; Tdph21 = 0;
            decimal Tp1, Tp2, Tp3;
            Tp1 = 0; Tp2 = 0; Tp3 = 0;

            // Each line is stamped with the receipt ID and added to the total of its VAT rate. For
            // example, a 21% line with celkem 121 and DPHC 21 adds 100 to Tzaklad21 and 21 to
            // Tdph21. A rate other than 0, 10, 12, 15 or 21 counts only in Tsuma.
            foreach (DataRow drR in dataRowRadek)
            {
                drR["IDDOklad"] = idDoklad;
                Tsuma += Convert.ToDecimal(drR["celkem"]);
                decimal sazba = Convert.ToDecimal(drR["DPH"]);
                if (sazba == 0)
                {
                    Tzaklad0 += Convert.ToDecimal(drR["celkem"]);
                    string mp = drR["Popis"].ToString();
                    // Zero-rate lines whose description starts with "#P1 ", "#P2 " or "#P3 " (any
                    // letter case, trailing space included) are also summed into Tp1, Tp2 or Tp3.
                    // The length check keeps Substring(0, 4) in range, so a description of exactly
                    // four characters such as "#p1 " still qualifies.
                    if (mp.Length > 3)
                    {
                        mp = mp.ToUpper().Substring(0, 4);
                        if (mp == "#P1 ") Tp1 += Convert.ToDecimal(drR["celkem"]);
                        if (mp == "#P2 ") Tp2 += Convert.ToDecimal(drR["celkem"]);
                        if (mp == "#P3 ") Tp3 += Convert.ToDecimal(drR["celkem"]);
                    }
                }
                if (sazba == 10)
                {
                    Tzaklad10 += Convert.ToDecimal(drR["celkem"]) - Convert.ToDecimal(drR["DPHC"]);
                    Tdph10 += Convert.ToDecimal(drR["DPHC"]);
                }
                if (sazba == 12)
                {
                    Tzaklad12 += Convert.ToDecimal(drR["celkem"]) - Convert.ToDecimal(drR["DPHC"]);
                    Tdph12 += Convert.ToDecimal(drR["DPHC"]);
                }
                if (sazba == 15)
                {
                    Tzaklad15 += Convert.ToDecimal(drR["celkem"]) - Convert.ToDecimal(drR["DPHC"]);
                    Tdph15 += Convert.ToDecimal(drR["DPHC"]);
                }
                if (sazba == 21)
                {
                    Tzaklad21 += Convert.ToDecimal(drR["celkem"]) - Convert.ToDecimal(drR["DPHC"]);
                    Tdph21 += Convert.ToDecimal(drR["DPHC"]);
                }
            }

            // One timestamp is used both for the EET message and for the stored Datum, so the
            // printed date matches what was sent.
            DateTime datum = DateTime.Now;
            // These are cleared first so that an empty fik afterwards means no FIK was obtained.
            // Printing relies on this to choose between printing the FIK and printing the PKP.
            fik = "";
            bkp = "";
            Tpkp = "";
            // When EET is skipped, fik becomes "-". The receipt then stores "-" as its FIK, and
            // printing treats it as having no FIK line.
            if (!neodeslatNaEET)//odesli
            {
                odesliNaeet(datum, idDoklad.ToString(), Tsuma,
                  Tzaklad0, Tzaklad10, Tzaklad15, Tzaklad21,
                  Tdph10, Tdph15, Tdph21, Overeni.bezOvereni,
                   Tp1, Tp2, Tp3,
                  true);
            }
            else
                fik = "-";

            DataRow drDoklad = dataSet1.Doklad.NewRow();
            drDoklad["IDDoklad"] = idDoklad;
            drDoklad["Datum"] = datum;
            drDoklad["FIK"] = fik;
            drDoklad["BKP"] = bkp;
            // The EET column records whether sending was attempted for this receipt. The skip flag
            // is then reset from Globals.VypnoutEET, so a skip chosen for one sale does not carry
            // over unless EET is switched off globally.
            drDoklad["EET"] = !neodeslatNaEET;
            if (Globals.VypnoutEET)
                neodeslatNaEET = true;
            else neodeslatNaEET = false;
            drDoklad["Celkem"] = suma;
            // The whole of suma goes into exactly one of Hotove or Kartou. Stravenky is always 0
            // here.
            if (hotovost)
            {
                drDoklad["Hotove"] = suma;
                drDoklad["Kartou"] = 0;
            }
            else
            {
                drDoklad["Hotove"] = 0;
                drDoklad["Kartou"] = suma;
            }
            drDoklad["Stravenky"] = 0;
            // The note belongs to this receipt only and is cleared once it has been copied.
            drDoklad["Pozn"] = poznamka;
            poznamka = "";
            drDoklad["IDUser"] = IDObsluha;
            drDoklad["IDFirma"] = 0;
            drDoklad["Terminal1"] = "";
            drDoklad["Terminal2"] = "";
            drDoklad["Terminal3"] = "";
            drDoklad["Umisteni"] = "";//umisteni terminalu (+/-)

            // Terminal text is split across three fields of at most 254 characters each. For
            // example, 600 characters become Terminal1 (0–253), Terminal2 (254–507) and Terminal3
            // (the remaining 92). Exactly 254 characters stay in Terminal1, and exactly 508 fill
            // Terminal1 and Terminal2. Terminal3 itself has no length cap.
            if (obsahTerminal != "")
            {

                if (obsahTerminal.Length > 254)
                {
                    drDoklad["Terminal1"] = obsahTerminal.Substring(0, 254);
                    if (obsahTerminal.Length > 508)
                    {
                        drDoklad["Terminal2"] = obsahTerminal.Substring(254, 254);
                        drDoklad["Terminal3"] = obsahTerminal.Substring(508, obsahTerminal.Length - 508);
                    }
                    else
                        drDoklad["Terminal2"] = obsahTerminal.Substring(254, obsahTerminal.Length - 254);
                }
                else
                    drDoklad["Terminal1"] = obsahTerminal;
                obsahTerminal = "";
            }
            // The header row is added and saved before the lines are saved.
            dataSet1.Doklad.Rows.Add(drDoklad);

            dokladBindingSource.EndEdit();
            dokladTableAdapter.Update(dataSet1);

            radekBindingSource.EndEdit();
            radekTableAdapter.Update(dataSet1);

            //vlozit do pokladny jen hotovost:
            SQLDotazy.vlozDoPokladny(Convert.ToDecimal(drDoklad["Hotove"]));


            //tisk na tiskarnu
            //viz. printDocument1_PrintPage
            TtableRadek.Clear();
            // The print copies are rebuilt before the dataset is cleared, because
            // printDocument1_PrintPage runs later and reads TtableDoklad.Rows[0] and TtableRadek,
            // not dataSet1.
            TtableDoklad.Clear();
            TtableRadek.Merge(dataSet1.Radek);
            TtableDoklad.Merge(dataSet1.Doklad, true);

            // Clearing here leaves the dataset empty for the next sale. Later steps read only the
            // print copies.
            dataSet1.Radek.Clear();
            dataSet1.Doklad.Clear();

            // The next number is derived from the checked idDoklad, not from the original setting.
            // A receipt checked as 57 therefore sets the setting to 58.
            Properties.Settings.Default.CisloDokladu = decimal.Add(idDoklad, 1);
            // If the sale came from a parked account, its file under "ucty\" is deleted. Its row
            // in OtevreneUcty is removed and the list is rewritten to OtevreneUcty.xml. The row is
            // removed only when the file existed, but aktivniUcetSoubor is cleared in either case.
            if (aktivniUcetSoubor != "")
            {
                if (File.Exists("ucty\\" + aktivniUcetSoubor))
                {
                    File.Delete("ucty\\" + aktivniUcetSoubor);
                    int row = otevreneUctyBindingSource.Find("Soubor", aktivniUcetSoubor);
                    if (row > -1)
                    {
                        otevreneUctyBindingSource.Position = row;
                        DataRow dr = ((DataRowView)otevreneUctyBindingSource.Current).Row;
                        dr.Delete();
                        otevreneUctyBindingSource.EndEdit();
                        dataSet1.OtevreneUcty.WriteXml("OtevreneUcty.xml");
                    }
                }
                aktivniUcetSoubor = "";

            }
            titulekProgramu();
        }

        #endregion

        #region tisk účtenky

        /// <summary>
        /// Draws the single-page receipt one text line at a time, moving y down by mezeraMeziRadky
        /// after each line. mpz is used as the number of characters per printed line: it is passed
        /// to the centring and stretching helpers, and BKP, FIK and PKP are wrapped at it. All
        /// values come from TtableDoklad, TtableRadek and the shared totals left behind by
        /// zaevidujDoklad.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            DataRow drDoklad = TtableDoklad.Rows[0];
            string FIK = drDoklad["FIK"].ToString();
            string BKP = drDoklad["BKP"].ToString();
            DateTime dtDatum = Convert.ToDateTime(drDoklad["Datum"]);
            string idD = drDoklad["IDDoklad"].ToString();
            string idU = drDoklad["IDUser"].ToString();
            decimal placenoHotove = Convert.ToDecimal(drDoklad["Hotove"]);
            decimal placenoKartou = Convert.ToDecimal(drDoklad["Kartou"]);
            string pozn = drDoklad["Pozn"].ToString();

            // With no FIK and no PKP yet, vratTPKP is called with the stored receipt values. The
            // PKP block further down prints only if Tpkp is non-empty by then.
            if (FIK == "" && Tpkp == "")
            {
                vratTPKP(Convert.ToDateTime(drDoklad["Datum"]), drDoklad["IDDOklad"].ToString(), Convert.ToDecimal(drDoklad["celkem"]), Tzaklad0, Tzaklad10, Tzaklad15, Tzaklad21, Tdph10, Tdph15, Tdph21, Overeni.bezOvereni);
            }

            int x = 0;
            int y = 0;
            // The default is Consolas 8 with a spacing of 11. When mpz is 125 or more, the fonts
            // become size 10 and the spacing 13.
            mezeraMeziRadky = 11;

            Font font = new Font("Consolas", 8);
            Font fontBold = new Font("Consolas", 8, FontStyle.Bold);
            if (mpz >= 125)
            {

                font = new Font("Consolas", 10);
                fontBold = new Font("Consolas", 10, FontStyle.Bold);
                mezeraMeziRadky = 13;

            }

            // The first line is drawn one spacing below the top edge.
            y += mezeraMeziRadky;

            e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.Firma), font, Brushes.Black,
                                    x, y);
            y += mezeraMeziRadky;
            // Each optional header line is drawn and advances y only when its setting is
            // non-empty, so empty settings leave no blank gap.
            if (Properties.Settings.Default.FirmaNazev2 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.FirmaNazev2), font, Brushes.Black,
                                        x, y);
                y += mezeraMeziRadky;
            }
            e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.FirmaUlice), font, Brushes.Black,
                                    x, y);
            y += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, (Properties.Settings.Default.FirmaPSC + " " +
                                    Properties.Settings.Default.FirmaObec)),
                                    font, Brushes.Black,
                                    x, y);
            y += mezeraMeziRadky;
            // DICSkryt leaves out the DIČ and prints only the IČ. Either way, one line is used.
            if (!Properties.Settings.Default.DICSkryt)
                e.Graphics.DrawString(centruj(mpz, ("IČ:" + Properties.Settings.Default.ICO + " DIČ:" + Properties.Settings.Default.DIC)),
                        font, Brushes.Black,
                        x, y);
            else
                e.Graphics.DrawString(centruj(mpz, ("IČ:" + Properties.Settings.Default.ICO)),
                                     font, Brushes.Black,
                                    x, y);
            y += mezeraMeziRadky;
            if (Properties.Settings.Default.DICPP.Trim() != "")
            {
                e.Graphics.DrawString(centruj(mpz, "DIČ pověř.popl.:" + Properties.Settings.Default.DICPP),
                      font, Brushes.Black,
                      x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.ProvozovnaR1 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.ProvozovnaR1),
                        font, Brushes.Black,
                        x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.ProvozovnaR2 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.ProvozovnaR2),
                        font, Brushes.Black,
                        x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.ProvozovnaR3 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.ProvozovnaR3),
                        font, Brushes.Black,
                        x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.ProvozovnaR4 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.ProvozovnaR4),
                        font, Brushes.Black,
                        x, y);
                y += mezeraMeziRadky;
            }
            e.Graphics.DrawString(roztahniPodtrzeni(mpz),
                    font, Brushes.Black,
                    x, y);
            y += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, ("Účtenka:" + idD + " Obsluha:" + idU)),
                    font, Brushes.Black,
                    x, y);


            y += mezeraMeziRadky;
            // VAT payers get the date labelled DUZP, and non-payers get "Datum". The date shown is
            // the stored Datum, not the print time.
            if (Properties.Settings.Default.PlatceDPH)
                e.Graphics.DrawString(centruj(mpz, ("DUZP:" + dtDatum.ToShortDateString() + " " + dtDatum.ToLongTimeString())),
                        font, Brushes.Black,
                        x, y);
            else
                e.Graphics.DrawString(centruj(mpz, ("Datum:" + dtDatum.ToShortDateString() + " " + dtDatum.ToLongTimeString())),
                       font, Brushes.Black,
                       x, y);


            y += mezeraMeziRadky;
            e.Graphics.DrawString(roztahniPodtrzeni(mpz),
                    font, Brushes.Black,
                    x, y);
            y += mezeraMeziRadky;

            e.Graphics.DrawString(roztahni3(mpz, "Množ./Popis", "Cena jedn./Cena"),
                    font, Brushes.Black,
                    x, y);
            y += mezeraMeziRadky;
            e.Graphics.DrawString(roztahniPodtrzeni(mpz),
                    font, Brushes.Black,
                    x, y);
            y += mezeraMeziRadky;

            //tabulka radku:
            DataTable tableR = TtableRadek;
            DataRow[] dataRowsR;
            // The filter "true" matches every row, and the rows come back sorted by poradi, so
            // lines print in their entry order.
            dataRowsR = tableR.Select("true", "poradi");
            bool vyPENC = false;
            // Each item prints one bold line from roztahni2. A second line from roztahni1 is added
            // only when the quantity is not 1. Any line of typ 1 sets vyPENC, which replaces the
            // VAT table with the "Není daňový doklad !" notice.
            foreach (DataRow drR in dataRowsR)
            {
                e.Graphics.DrawString(roztahni2(mpz, drR),
                        fontBold, Brushes.Black,
                        x, y);
                y += mezeraMeziRadky;
                if (Convert.ToDecimal(drR["mnozstvi"]) != 1)
                {
                    e.Graphics.DrawString(roztahni1(mpz, drR),
                          font, Brushes.Black,
                          x, y);
                    y += mezeraMeziRadky;
                }
                if (Convert.ToInt16(drR["typ"]) == 1) vyPENC = true;
            }
            e.Graphics.DrawString(roztahniPodtrzeni(mpz),
                  font, Brushes.Black,
                  x, y);
            y += mezeraMeziRadky;

            // A payment line appears only for a nonzero amount. Since zaevidujDoklad fills just
            // one of the two, normally only one line is printed.
            if (placenoHotove != 0)
            {
                e.Graphics.DrawString(centruj(mpz, ("Placeno hotově:   " + string.Format("{0:n}", placenoHotove) + " Kč")),
                      fontBold, Brushes.Black,
                      x, y);
                y += mezeraMeziRadky;
            }


            if (placenoKartou != 0)
            {
                e.Graphics.DrawString(centruj(mpz, ("Placeno kartou:   " + string.Format("{0:n}", placenoKartou) + " Kč")),
                      fontBold, Brushes.Black,
                      x, y);
                y += mezeraMeziRadky;
                // The three terminal fields are trimmed and joined again, then printed one centred
                // line per '\n'-separated part. Trimming also drops whitespace, including
                // newlines, at the 254-character split points.
                string terminal = drDoklad["Terminal1"].ToString().TrimStart().TrimEnd() + drDoklad["Terminal2"].ToString().TrimStart().TrimEnd() + drDoklad["Terminal3"].ToString().TrimStart().TrimEnd();
                string[] sTerminal = terminal.Split('\n');
                for (int j = 0; j < sTerminal.Length; j++)
                {
                    e.Graphics.DrawString(centruj(mpz, sTerminal[j].ToString()),
                            font, Brushes.Black,
                            x, y);
                    y += mezeraMeziRadky;
                }
            }
            // The VAT table prints only for VAT payers and only when no typ 1 line was present. A
            // rate row is skipped when its base is 0. The "{0:n}" amounts follow the current
            // culture and are right-aligned to 10 characters. For example, base 100 and VAT 21 at
            // 21% print as "  21% " followed by the two padded amounts. The 0% row pads with
            // spaces where the tax column would be.
            if (Properties.Settings.Default.PlatceDPH && (!vyPENC))
            {
                y += mezeraMeziRadky;
                e.Graphics.DrawString(centruj(mpz, "Sazba     Základ       DPH"),
                        font, Brushes.Black,
                        x, y);
                y += mezeraMeziRadky;
                e.Graphics.DrawString(roztahniPodtrzeni(mpz),
                      font, Brushes.Black,
                      x, y);
                y += mezeraMeziRadky;
                if (Tzaklad0 != 0)
                {
                    e.Graphics.DrawString(centruj(mpz, "   0% " + string.Format("{0:n}", Tzaklad0).PadLeft(10, ' ').PadRight(20, ' ')),
                            font, Brushes.Black,
                            x, y);
                    y += mezeraMeziRadky;
                }
                if (Tzaklad10 != 0)
                {
                    e.Graphics.DrawString(centruj(mpz, "  10% " + string.Format("{0:n}", Tzaklad10).PadLeft(10, ' ') +
                                                                   (string.Format("{0:n}", Tdph10).PadLeft(10, ' '))),
                            font, Brushes.Black,
                            x, y);
                    y += mezeraMeziRadky;
                }
                if (Tzaklad12 != 0)
                {
                    e.Graphics.DrawString(centruj(mpz, "  12% " + string.Format("{0:n}", Tzaklad12).PadLeft(10, ' ') +
                                                                   (string.Format("{0:n}", Tdph12).PadLeft(10, ' '))),
                            font, Brushes.Black,
                            x, y);
                    y += mezeraMeziRadky;
                }
                if (Tzaklad15 != 0)
                {
                    e.Graphics.DrawString(centruj(mpz, "  15% " + string.Format("{0:n}", Tzaklad15).PadLeft(10, ' ') +
                                                                   (string.Format("{0:n}", Tdph15).PadLeft(10, ' '))),
                            font, Brushes.Black,
                            x, y);
                    y += mezeraMeziRadky;
                }
                if (Tzaklad21 != 0)
                {
                    e.Graphics.DrawString(centruj(mpz, "  21% " + string.Format("{0:n}", Tzaklad21).PadLeft(10, ' ') +
                                                                   (string.Format("{0:n}", Tdph21).PadLeft(10, ' '))),
                            font, Brushes.Black,
                            x, y);
                    y += mezeraMeziRadky;
                }
            }
            if (Properties.Settings.Default.PlatceDPH && vyPENC)
            {
                y += mezeraMeziRadky;
                e.Graphics.DrawString(centruj(mpz, "Není daňový doklad !"),
                            font, Brushes.Black,
                            x, y);
                y += mezeraMeziRadky;
            }
            if (pozn != "")
            {
                y += mezeraMeziRadky;
                e.Graphics.DrawString(centruj(mpz, pozn),
                        font, Brushes.Black,
                        x, y);
                y += mezeraMeziRadky;
            }
            y += mezeraMeziRadky;

            e.Graphics.DrawString(centruj(mpz, ("ID prov.:" + Properties.Settings.Default.IDProvozovny + " ID pokl.:" +
                Properties.Settings.Default.IDPokladny)),
                font, Brushes.Black,
                x, y);
            y += mezeraMeziRadky;
            // The EET mode label depends on whether rezimEET has the same name as
            // Rezim.zjednodusenyRezim.
            if (BKP != "")
            {
                string prm = "Režim EET: bežný ";

                if (rezimEET.ToString() == Rezim.zjednodusenyRezim.ToString())
                    prm = "Režim EET: zjednodušený ";

                e.Graphics.DrawString(centruj(mpz, prm + " BKP:"),
                            font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
                e.Graphics.DrawString(centruj(mpz, BKP),
                            font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
                // When BKP is longer than mpz, the characters from index mpz onward are printed on
                // an extra line. For example, a 44-character BKP with mpz 40 adds a 4-character
                // line. The line above passes the whole BKP to centruj.
                if (BKP.Length > mpz)
                {
                    e.Graphics.DrawString(centruj(mpz, BKP.Substring(mpz, BKP.Length - mpz)),
                            font, Brushes.Black,
                        x, y);
                    y += mezeraMeziRadky;
                }

            }
            // "-" marks a receipt where EET was skipped, so no FIK line is printed. The "FIK: "
            // prefix takes 5 characters, so the continuation starts at mpz - 5. For example, a
            // 39-character FIK with mpz 40 gives 44 > 40, and the extra line prints
            // FIK.Substring(35, 4).
            if (FIK != "" && FIK != "-")
            {
                e.Graphics.DrawString(centruj(mpz, "FIK: " + FIK),
                        font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
                if (FIK.Length + 5 > mpz)
                {
                    e.Graphics.DrawString(centruj(mpz, FIK.Substring(mpz - 5, FIK.Length - mpz + 5)),
                           font, Brushes.Black,
                       x, y);
                    y += mezeraMeziRadky;
                }
            }


            // Without a FIK, the PKP is printed over dPkp lines, which is Tpkp.Length / mpz
            // rounded up. For example, length 100 with mpz 40 gives 2 plus 1 for the remainder, so
            // 3 lines. After the first chunk, each start offset is i * mpz + 1. The last chunk is
            // shortened so that it ends at the end of the string.
            if (FIK == "" && Tpkp != "")
            {
                e.Graphics.DrawString(centruj(mpz, "PKP:"),
                        font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
                int dPkp = Tpkp.Length / mpz;
                if ((Tpkp.Length % mpz) > 0)
                    dPkp += 1;
                int qpz = 0;
                int qpzd = 0;
                for (int i = 0; i < dPkp; i++)
                {
                    qpz = (i * mpz);
                    if (qpz > 0) qpz = qpz + 1;
                    qpzd = mpz;
                    if ((qpz + mpz) > Tpkp.Length)
                        qpzd = Tpkp.Length - qpz;
                    e.Graphics.DrawString(centruj(mpz, Tpkp.Substring(qpz, qpzd)),
                      font, Brushes.Black,
                  x, y);
                    y += mezeraMeziRadky;
                }
            }

            y += mezeraMeziRadky;
            if (Properties.Settings.Default.Pata1 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.Pata1),
                    font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.Pata2 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.Pata2),
                    font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.Pata3 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.Pata3),
                    font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.Pata4 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.Pata4),
                    font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
            }
            if (Properties.Settings.Default.Pata5 != "")
            {
                e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.Pata5),
                    font, Brushes.Black,
                    x, y);
                y += mezeraMeziRadky;
            }


            // VolneRadky adds that many empty spacings before the closing line. A value of 0 or
            // less adds none.
            int i2 = 0;
            while (Properties.Settings.Default.VolneRadky > i2)
            {
                i2++;
                y += mezeraMeziRadky;
            }

            e.Graphics.DrawString(centruj(mpz, ("Vytiskl program PPEET")),
            font, Brushes.Black,
            x, y);
            y += mezeraMeziRadky;
            // The final y is kept in delkaSestavy as the total height used by the receipt. Setting
            // HasMorePages to false means the receipt is always printed as one page.
            delkaSestavy = y;
            e.HasMorePages = false;
        }
        #endregion

        #region otaceni displeje
        /// <summary>
        /// When otoceniDispleje is set, nastavVelikostSplit runs on every repaint of the form.
        /// </summary>
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            if (otoceniDispleje) nastavVelikostSplit();
        }
        #endregion

        /// <summary>
        /// Reports progress 0, 20, 40, 60, 80 and 100 with a one-second pause after each. It checks
        /// for cancellation before each step and stops with e.Cancel set.
        /// </summary>
        void bw_DoWork_OLD(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i <= 100; i += 20)
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                bw.ReportProgress(i);
                System.Threading.Thread.Sleep(1000);
            }

        }

        /// <summary>
        /// Runs on the BackgroundWorker and sends each receipt in DokladDoplnEET to EET. It
        /// rebuilds per-rate totals for VAT payers and sends zero bases for non-payers. The
        /// progress value is the 1-based count of receipts reached, not a percentage, and
        /// bw_ProgressChanged assigns it directly to pb.Value. Results are written into the
        /// DokladDoplnEET rows and saved later by bw_RunWorkerCompleted.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable tableDokladDoplnEETBindingSource = dataSet1.DokladDoplnEET;
            DataRow[] dataRowsDokladDoplnEET = tableDokladDoplnEETBindingSource.Select();

            int i = 0;
            foreach (DataRow drR in dataRowsDokladDoplnEET)
            {
                i++;
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                bw.ReportProgress(i);
                // Cleared for each receipt so that an empty fik after odesliNaeet marks that send
                // as failed.
                fik = "";
                bkp = "";
                Tpkp = "";

                if (Properties.Settings.Default.PlatceDPH)
                {
                    // The receipt's lines are loaded into TtableRadek by a query built from its
                    // IDDoklad, which is first converted to an integer. TtableRadek is the same
                    // table printDocument1_PrintPage reads, so its contents change here.
                    TtableRadek.Merge(dataSet1.Radek, false);
                    SQLDotazy.naplnDataTable("SELECT * FROM Radek where (IDDoklad=" + Convert.ToInt32(drR["IDDoklad"]).ToString() + ")", TtableRadek);


                    DataTable tableRadek = TtableRadek;
                    DataRow[] dataRowRadek = tableRadek.Select();

                    // The per-rate totals and the #P1–#P3 sums are rebuilt the same way as in
                    // zaevidujDoklad, but the lines are not restamped, since they already carry
                    // the IDDoklad.
                    Tsuma = 0;
                    Tzaklad0 = 0; Tzaklad10 = 0; Tzaklad12 = 0; Tzaklad15 = 0; Tzaklad21 = 0; Tdph10 = 0; Tdph12 = 0; Tdph15 = 0; Tdph21 = 0;
                    decimal Tp1, Tp2, Tp3;
                    Tp1 = 0; Tp2 = 0; Tp3 = 0;

                    foreach (DataRow drR2 in dataRowRadek)
                    {
                        Tsuma += Convert.ToDecimal(drR2["celkem"]);
                        decimal sazba = Convert.ToDecimal(drR2["DPH"]);
                        if (sazba == 0)
                        {
                            Tzaklad0 += Convert.ToDecimal(drR2["celkem"]);
                            string mp = drR2["Popis"].ToString();
                            if (mp.Length > 3)
                            {
                                mp = mp.ToUpper().Substring(0, 4);
                                if (mp == "#P1 ") Tp1 += Convert.ToDecimal(drR2["celkem"]);
                                if (mp == "#P2 ") Tp2 += Convert.ToDecimal(drR2["celkem"]);
                                if (mp == "#P3 ") Tp3 += Convert.ToDecimal(drR2["celkem"]);
                            }
                        }
                        if (sazba == 10)
                        {
                            Tzaklad10 += Convert.ToDecimal(drR2["celkem"]) - Convert.ToDecimal(drR2["DPHC"]);
                            Tdph10 += Convert.ToDecimal(drR2["DPHC"]);
                        }
                        if (sazba == 12)
                        {
                            Tzaklad12 += Convert.ToDecimal(drR2["celkem"]) - Convert.ToDecimal(drR2["DPHC"]);
                            Tdph12 += Convert.ToDecimal(drR2["DPHC"]);
                        }
                        if (sazba == 15)
                        {
                            Tzaklad15 += Convert.ToDecimal(drR2["celkem"]) - Convert.ToDecimal(drR2["DPHC"]);
                            Tdph15 += Convert.ToDecimal(drR2["DPHC"]);
                        }
                        if (sazba == 21)
                        {
                            Tzaklad21 += Convert.ToDecimal(drR2["celkem"]) - Convert.ToDecimal(drR2["DPHC"]);
                            Tdph21 += Convert.ToDecimal(drR2["DPHC"]);
                        }
                    }

                    // The stored receipt's own date and total are sent, not the current time or
                    // the recomputed Tsuma.
                    odesliNaeet(Convert.ToDateTime(drR["Datum"]), drR["IDDOklad"].ToString(), Convert.ToDecimal(drR["celkem"]),
                        Tzaklad0, Tzaklad10, Tzaklad15, Tzaklad21,
                        Tdph10, Tdph15, Tdph21, Overeni.bezOvereni,
                         Tp1, Tp2, Tp3,
                        true);
                }
                else
                {
                    odesliNaeet(Convert.ToDateTime(drR["Datum"]), drR["IDDOklad"].ToString(), Convert.ToDecimal(drR["celkem"]),
                        0, 0, 0, 0,
                        0, 0, 0, Overeni.bezOvereni,
                       0, 0, 0,
                        true);
                }
                // On success, FIK and BKP are written into the DokladDoplnEET row. At the first
                // failure a message is shown and the loop stops, so later receipts are not tried.
                // Rows already filled are still saved by bw_RunWorkerCompleted.
                if (fik != "")
                {
                    drR["FIK"] = fik;
                    drR["BKP"] = bkp;
                }
                else
                {
                    MessageBox.Show("Nedaří se odeslat data, opakujte později", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }


        }

        /// <summary>
        /// Runs after success, cancellation or an early break alike. It saves whatever FIK and BKP
        /// values bw_DoWork managed to fill, then calls klavesnice.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dokladDoplnEETBindingSource.EndEdit();
            dokladDoplnEETTableAdapter.Update(dataSet1);
            klavesnice();
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pb.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// If a certificate path is set but the file is missing, an error is shown, yet the check
        /// of unsent receipts goes on. An empty path skips this check. Unsent receipts are loaded,
        /// and their count is shown in a Yes/No question. Only Yes calls klavesniceZpetnePosli.
        /// </summary>
        private void doplnZpetneEET()
        {
            if (Properties.Settings.Default.SouborSPodpisem.Trim() != "")
            {
                if (!File.Exists(Properties.Settings.Default.SouborSPodpisem.Trim()))
                    MessageBox.Show("Soubor s certifikátem není k dispozici. Nelze odesílat EET. Zkontrolujte v nabídce /F/Nastavení/", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            dokladDoplnEETTableAdapter.Fill(dataSet1.DokladDoplnEET);
            if (dokladDoplnEETBindingSource.Count > 0)
            {
                if (MessageBox.Show("Několik dokladů nebylo odesláno na EET (" + dokladDoplnEETBindingSource.Count.ToString() + "). Odeslat nyní?", "Dotaz",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    klavesniceZpetnePosli();
                }
            }
        }

        #region presun v rychlosti
        /// <summary>
        /// Moves the clicked assortment item one place later within nadrizenaSlozka by swapping its
        /// poradi with the next item's. The button Tag is split on '|', and its second part is the
        /// item ID. For example, an item at poradi 3 whose next neighbour is at 5 ends at 5, and
        /// the neighbour at 3. A result of -1 from vratNasledujiciIDSortimentu means there is no
        /// next item, and the method returns before anything is changed or saved.
        /// </summary>
        private void presunDozaduMenuItem_Click(object sender, EventArgs e)
        {
            Control source = contextMenuStrip1.SourceControl;
            if (source != null)
            {
                // The input box is cleared before the move.
                vstupTextBox.Text = "";
                string[] tag = source.Tag.ToString().Split('|');
                int id = Convert.ToInt32(tag[1]);
                int hledej = sortimentBindingSource.Find("ID", id);
                if (hledej > -1)
                {
                    sortimentBindingSource.Position = hledej;
                    DataRow dr = ((DataRowView)sortimentBindingSource.Current).Row;
                    int poradi = Convert.ToInt32(dr["POradi"]);
                    int idDalsi = SQLDotazy.vratNasledujiciIDSortimentu(nadrizenaSlozka.ToString(), dr["POradi"].ToString());
                    if (idDalsi == -1)
                        return;

                    int porDalsi = SQLDotazy.vratPoradiSortimentu(idDalsi.ToString());
                    dr["poradi"] = porDalsi;
                    hledej = sortimentBindingSource.Find("ID", idDalsi);
                    if (hledej > -1)
                    {
                        sortimentBindingSource.Position = hledej;
                        dr = ((DataRowView)sortimentBindingSource.Current).Row;
                        dr["poradi"] = poradi;
                    }
                    // Both poradi changes are persisted by ulozSortiment, and the buttons are
                    // redrawn by prekresli in the new order.
                    ulozSortiment();
                    prekresli();
                }
            }
        }

        /// <summary>
        /// Mirror of presunDozaduMenuItem_Click: swaps poradi with the previous item in the same
        /// folder. It returns unchanged when vratPredchoziIDSortimentu gives -1, meaning the item
        /// is already first.
        /// </summary>
        private void presunDopreduMenuItem_Click(object sender, EventArgs e)
        {
            Control source = contextMenuStrip1.SourceControl;
            if (source != null)
            {
                vstupTextBox.Text = "";
                string[] tag = source.Tag.ToString().Split('|');
                int id = Convert.ToInt32(tag[1]);
                int hledej = sortimentBindingSource.Find("ID", id);
                if (hledej > -1)
                {
                    sortimentBindingSource.Position = hledej;
                    DataRow dr = ((DataRowView)sortimentBindingSource.Current).Row;
                    int poradi = Convert.ToInt32(dr["POradi"]);
                    int idPred = SQLDotazy.vratPredchoziIDSortimentu(nadrizenaSlozka.ToString(), dr["POradi"].ToString());
                    if (idPred == -1)
                        return;

                    int porPred = SQLDotazy.vratPoradiSortimentu(idPred.ToString());
                    dr["poradi"] = porPred;
                    hledej = sortimentBindingSource.Find("ID", idPred);
                    if (hledej > -1)
                    {
                        sortimentBindingSource.Position = hledej;
                        dr = ((DataRowView)sortimentBindingSource.Current).Row;
                        dr["poradi"] = poradi;
                    }
                    ulozSortiment();
                    prekresli();
                }
            }
        }
        #endregion
    }
}
