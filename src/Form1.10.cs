/*
 * Keeps the open bill up to date and handles the till's side operations. Adding a line or changing
 * the discount recalculates each line's total and VAT, and then the rounded subtotal kept in suma
 * and zaokrouhleni. Scanned codes are mapped from Czech-layout keys to digits and checked as
 * weighted EAN-13 codes, and cash deposits and withdrawals go to VkladVyber and the till balance.
 * The period report, the CSV export and the VAT check read Doklad and Radek through
 * prikazZaObdobi, which turns an inclusive date range into a half-open one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PokladnaVzhled.Properties;
using PokladnaVzhled.tridy;

namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        #region radky uctu

        /// <summary>
        /// Mezisoučet: přepočte řádky účtu, sečte jejich Celkem a zaokrouhlí na celé koruny.
        /// suma je zaokrouhlená částka (hotovost), zaokrouhleni rozdíl proti přesné částce
        /// (platba kartou platí suma - zaokrouhleni).
        /// </summary>
        void mezisoucet()
        {
            // Select() returns an array snapshot, so prepocitejRadek may change rows inside the
            // loop. Every line is recomputed before it is summed, so no stale Celkem reaches the
            // total.
            decimal presne = 0;
            foreach (DataRow radek in dataSet1.Radek.Select())
            {
                prepocitejRadek(radek);
                presne += Convert.ToDecimal(radek["Celkem"]);
            }
            // Rounds to whole crowns with halves away from zero. An exact 123.50 gives suma 124
            // and zaokrouhleni 0.50, 123.49 gives 123 and -0.49, and a return of -10.50 gives -11
            // and -0.50.
            suma = Math.Round(presne, 0, MidpointRounding.AwayFromZero);
            zaokrouhleni = suma - presne;
            // The label shows the rounded suma; the display call below reads Current only when the
            // binding source has rows, because an empty one has no current row.
            sumaLabel.Text = "∑ " + string.Format("{0:n}", suma) + " Kč";
            // displej zákazníka: popis aktuální položky a mezisoučet
            if (radekBindingSource.Count > 0)
                ZobrazNaLCD(suma, ((DataRowView)radekBindingSource.Current).Row["Popis"].ToString());
        }

        /// <summary>
        /// Celkem = množství x cena, DPHC = DPH obsažená v Celkem při sazbě DPH, zaokrouhlená na zaoDPH míst.
        /// </summary>
        void prepocitejRadek(DataRow radek)
        {
            // The line total is rounded to two places first, and the VAT is then taken out of that
            // gross total. Celkem 121 at DPH 21 gives 21.00, and Celkem 100 at DPH 15 gives
            // 13.043, stored as 13.04 when zaoDPH is 2. Mnozstvi, CenaMJ and DPH must already be
            // set, since Convert.ToDecimal rejects DBNull.
            decimal celkem = Math.Round(Convert.ToDecimal(radek["Mnozstvi"]) * Convert.ToDecimal(radek["CenaMJ"]), 2, MidpointRounding.AwayFromZero);
            decimal sazba = Convert.ToDecimal(radek["DPH"]);
            decimal dphc = Math.Round(celkem * sazba / (100 + sazba), zaoDPH, MidpointRounding.AwayFromZero);
            // decimal.Equals(object) is false for DBNull, so a new row always gets its values,
            // while a row whose values already match is not written to again.
            if (!celkem.Equals(radek["Celkem"])) radek["Celkem"] = celkem;
            if (!dphc.Equals(radek["DPHC"])) radek["DPHC"] = dphc;
        }

        /// <summary>
        /// Přidá řádek na účet, nebo u stejné položky zvýší množství. Ve vratce je množství záporné,
        /// sleva na doklad snižuje cenu (CenaMJVstupni je cena před slevou). Řádek zaokrouhlení
        /// (typ -1) se bere tak, jak je. Položka s úpravou ceny nebo popisu se zeptá na novou
        /// hodnotu a vždy je samostatným řádkem.
        /// </summary>
        void pridejAktualizujeRadek(string popis, decimal cena, decimal dph, decimal mnozstvi, int typ, bool upravitCenu, bool upravitPopis)
        {
            if (upravitCenu)
            {
                decimal novaCena;
                // A typed dot becomes a comma before parsing, so "12.50" reads as 12,50 under a
                // culture with a decimal comma. Text that does not parse leaves the price
                // unchanged, and so does Storno.
                if (decimal.TryParse(zadejHodnotu("Cena " + popis, cena.ToString()).Replace('.', ','), out novaCena)) cena = novaCena;
            }
            if (upravitPopis) popis = zadejHodnotu("Popis", popis);

            decimal slevaRadku = 0;
            // The rounding line (typ -1) keeps its sign and gets no discount. Other lines become
            // negative in return mode and take the current document discount.
            if (typ != -1)
            {
                if (vratka) mnozstvi = -mnozstvi;
                slevaRadku = sleva;
            }

            DataRow radek = null;
            int poradi = 0;
            foreach (DataRow r in dataSet1.Radek.Select())
            {
                // Poradi is tracked over all rows, matching or not, so a new line is numbered one
                // past the highest existing one: rows 1, 2 and 5 give 6.
                poradi = Math.Max(poradi, Convert.ToInt32(r["Poradi"]));
                // A line merges only with the first row that has the same description,
                // pre-discount price, VAT rate, type and sign of quantity, so a return never adds
                // to a sale of the same item. Editable items and the rounding line always get
                // their own row. A quantity of zero counts as non-positive here.
                if (radek == null && !upravitCenu && !upravitPopis && typ != -1
                    && r["Popis"].ToString() == popis && Convert.ToDecimal(r["CenaMJVstupni"]) == cena
                    && Convert.ToDecimal(r["DPH"]) == dph && Convert.ToInt32(r["Typ"]) == typ
                    && (Convert.ToDecimal(r["Mnozstvi"]) > 0) == (mnozstvi > 0))
                    radek = r;
            }

            if (radek != null)
            {
                // The merged row keeps its own CenaMJ and Sleva; only the quantity grows, and the
                // totals are then recomputed.
                radek["Mnozstvi"] = Convert.ToDecimal(radek["Mnozstvi"]) + mnozstvi;
                prepocitejRadek(radek);
            }
            else
            {
                radek = dataSet1.Radek.NewRow();
                // NewRow has already filled ID through the column's automatic numbering, which
                // lets Find below locate the row after it is added.
                radek["IDDoklad"] = 0;
                radek["Popis"] = popis;
                radek["Mnozstvi"] = mnozstvi;
                radek["CenaMJVstupni"] = cena;
                radek["Sleva"] = slevaRadku;
                // Price after discount: cena 99.90 with sleva 10 gives 99.90 x 90 / 100 = 89.91.
                radek["CenaMJ"] = Math.Round(cena * (100 - slevaRadku) / 100, 2, MidpointRounding.AwayFromZero);
                radek["DPH"] = dph;
                radek["Typ"] = typ;
                radek["Poradi"] = poradi + 1;
                prepocitejRadek(radek);
                dataSet1.Radek.Rows.Add(radek);
            }
            // aktuální řádek je ten přidaný (sleva na položku se vztahuje k němu)
            radekBindingSource.Position = radekBindingSource.Find("ID", radek["ID"]);
            // mezisoucet recomputes every row and the subtotal, so suma and the display include
            // the new or merged line.
            mezisoucet();
        }

        /// <summary>
        /// Po zadání slevy na doklad přepočte ceny všech řádků z ceny před slevou.
        /// </summary>
        void slevaPrepocitat()
        {
            foreach (DataRow radek in dataSet1.Radek.Select())
            {
                if (Convert.ToInt32(radek["Typ"]) == -1) continue;
                radek["Sleva"] = sleva;
                // The price always comes from CenaMJVstupni, so discounts do not compound: 50 at
                // 10 % gives 45, and a later 0 % restores 50.
                radek["CenaMJ"] = Math.Round(Convert.ToDecimal(radek["CenaMJVstupni"]) * (100 - sleva) / 100, 2, MidpointRounding.AwayFromZero);
            }
            mezisoucet();
        }

        /// <summary>
        /// Malé okno pro úpravu ceny nebo popisu položky; Storno vrátí původní hodnotu.
        /// </summary>
        string zadejHodnotu(string nadpis, string hodnota)
        {
            Form okno = new Form();
            okno.Text = nadpis;
            okno.FormBorderStyle = FormBorderStyle.FixedDialog;
            okno.StartPosition = FormStartPosition.CenterParent;
            okno.ControlBox = false;
            okno.ShowInTaskbar = false;

            TextBox textBox = new TextBox();
            textBox.Font = new Font("Microsoft Sans Serif", 14, FontStyle.Regular);
            textBox.Text = hodnota;
            // Sizes come from buttonVratka, so the dialog follows the main form's button size, and
            // the text box spans two buttons plus the gap.
            textBox.SetBounds(5, 5, buttonVratka.Width * 2 + 5, textBox.Height);
            okno.Controls.Add(textBox);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(5, textBox.Bottom + 5, buttonVratka.Width, buttonVratka.Height);
            okno.Controls.Add(ok);

            Button storno = new Button();
            storno.Text = "Storno";
            storno.DialogResult = DialogResult.Cancel;
            storno.SetBounds(ok.Right + 5, ok.Top, buttonVratka.Width, buttonVratka.Height);
            okno.Controls.Add(storno);

            // Enter triggers OK and Esc triggers Storno; with no control box, these two buttons
            // are the dialog's visible way out.
            okno.AcceptButton = ok;
            okno.CancelButton = storno;
            okno.ClientSize = new Size(storno.Right + 5, storno.Bottom + 5);
            if (okno.ShowDialog(this) == DialogResult.OK) hodnota = textBox.Text;
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here,
            // after its text has been read.
            okno.Dispose();
            return hodnota;
        }

        #endregion

        #region ctecka

        /// <summary>
        /// Hmotnostní EAN-13 z vlastní váhy: 13 číslic s prefixem 2x a platnou kontrolní číslicí
        /// (kód zboží na pozicích 2-5, hmotnost na 7-11).
        /// </summary>
        bool jeToHmotnostniEAN(string kod)
        {
            // Czech-layout digits are mapped first and VratJenomCislice is applied next; only the
            // first digit is tested for 2.
            string cisla = VratJenomCislice(vratScanCK(kod));
            if (cisla.Length != 13 || cisla[0] != '2') return false;
            int soucet = 0;
            // The loop also rejects any non-digit. The first 12 digits are weighted 1, 3, 1, 3 and
            // so on, and the check digit must be (10 - sum mod 10) mod 10: 2000000000008 sums to
            // 2, so its check digit must be 8.
            for (int i = 0; i < 13; i++)
            {
                if (!char.IsDigit(cisla[i])) return false;
                if (i < 12) soucet += (cisla[i] - '0') * (i % 2 == 0 ? 1 : 3);
            }
            return (10 - soucet % 10) % 10 == cisla[12] - '0';
        }

        /// <summary>
        /// Čtečka psaná přes českou klávesnici posílá horní řadu bez Shiftu: +ěščřžýáíé = 1234567890.
        /// </summary>
        string vratScanCK(string vstup)
        {
            string ceske = "+ěščřžýáíé";
            string cislice = "1234567890";
            StringBuilder Out = new StringBuilder(vstup);
            for (int i = 0; i < Out.Length; i++)
            {
                // Each character is looked up by index in the Czech row and replaced by the digit
                // at the same index; other characters pass through, so "+2é" becomes "120".
                int j = ceske.IndexOf(Out[i]);
                if (j > -1) Out[i] = cislice[j];
            }
            return Out.ToString();
        }

        #endregion

        #region pokladna

        /// <summary>
        /// Vklad ("+") nebo výběr ("-") zadané částky: řádek ve VkladVyber (částka kladná) a změna
        /// zůstatku pokladny, otevře zásuvku; pak ukáže stav pokladny.
        /// </summary>
        void vkladVyber(string operace)
        {
            // A zero amount skips the database row, the balance change and the drawer, but the
            // input is still cleared and the balance is still shown.
            decimal castka = VratJenomCisliceDecimal(vstupTextBox.Text);
            if (castka != 0)
            {
                OleDbConnection connection = new OleDbConnection(Settings.Default.ppeetConnectionString);
                OleDbCommand command = connection.CreateCommand();
                try
                {
                    // OLE DB binds these parameters by position, so the AddWithValue calls must
                    // stay in the order of the VALUES list. The amount is stored unsigned, and
                    // Operace carries the direction.
                    command.CommandText = "INSERT INTO VkladVyber (Datum, Operace, Castka) VALUES (@datum, @operace, @castka)";
                    command.Parameters.AddWithValue("@datum", DateTime.Now);
                    command.Parameters.AddWithValue("@operace", operace);
                    command.Parameters.AddWithValue("@castka", castka);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // A failed insert sets the amount to 0, so the balance does not change, though
                    // the drawer below still opens.
                    castka = 0;
                }
                finally
                {
                    connection.Close();
                }
                // The sign applies only to the balance: a "-" of 500 stores Castka 500 with
                // Operace "-" and changes the balance by -500.
                if (operace == "-") castka = -castka;
                SQLDotazy.vlozDoPokladny(castka);
                OtevriSuplik();
            }
            vstupTextBox.Text = "";
            klavesnice();
            // The sum label is reused here to show the till balance instead of the bill total.
            sumaLabel.Text = String.Format("{0:n}", Convert.ToDecimal(SQLDotazy.vratStavPokladny()));
        }

        #endregion

        #region sestavy

        decimal naCislo(object hodnota)
        {
            // An aggregate such as SUM over no rows comes back as DBNull; this returns 0 for it
            // instead of letting Convert throw.
            if (hodnota == DBNull.Value) return 0;
            return Convert.ToDecimal(hodnota);
        }

        /// <summary>
        /// Sestava 1 (tržba za den / období datumOD..datumDO): počet dokladů, tržba, hotově, kartou,
        /// prodej bez EET, základ a DPH podle sazeb, vklady a výběry.
        /// </summary>
        private void PrintDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            int linkyDokraje = 0, linkyOdshora = 0;
            // linkyOdshora is the y position and grows by mezeraMeziRadky after each printed line;
            // when mpz is 125 or more, the larger font and the spacing of 13 are used.
            mezeraMeziRadky = 11;

            Font tiskovyFontA8 = new Font("Consolas", 8), tiskovyFontA8Tucny = new Font("Consolas", 8, FontStyle.Bold);
            if (mpz >= 125)
            {
                tiskovyFontA8 = new Font("Consolas", 10);
                tiskovyFontA8Tucny = new Font("Consolas", 10, FontStyle.Bold);
                mezeraMeziRadky = 13;
            }

            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, Settings.Default.Firma), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, "ID prov.:" + Settings.Default.IDProvozovny + " ID pokl.:" + Settings.Default.IDPokladny), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, nadpisSestavy), tiskovyFontA8Tucny, Brushes.Black, linkyDokraje, linkyOdshora);
            if (nadpisSestavyRadek2 != "")
            {
                linkyOdshora += mezeraMeziRadky;
                e.Graphics.DrawString(centruj(mpz, nadpisSestavyRadek2), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            }
            linkyOdshora += mezeraMeziRadky;
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(roztahniPodtrzeni(mpz), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;

            OleDbConnection conn = new OleDbConnection(Settings.Default.ppeetConnectionString);
            OleDbCommand command = prikazZaObdobi(conn, "SELECT count(1), sum(Celkem), sum(Hotove), sum(Kartou) FROM Doklad " +
                " WHERE(Datum >= @OD) AND(Datum < @DO)", datumOD, datumDO);

            try
            {
                conn.Open();
                OleDbDataReader Reader = command.ExecuteReader();
                // An aggregate query without GROUP BY returns one row, so this read succeeds; sums
                // over an empty period are DBNull and print as 0 through naCislo.
                if (Reader.Read())
                {
                    e.Graphics.DrawString(roztahni3(mpz, "Počet dokladů:", string.Format("{0:n0}", naCislo(Reader[0]))), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                    linkyOdshora += mezeraMeziRadky;
                    e.Graphics.DrawString(roztahni3(mpz, "Tržba celkem:", string.Format("{0:n}", naCislo(Reader[1]))), tiskovyFontA8Tucny, Brushes.Black, linkyDokraje, linkyOdshora);
                    linkyOdshora += mezeraMeziRadky;
                    e.Graphics.DrawString(roztahni3(mpz, "Hotově:", string.Format("{0:n}", naCislo(Reader[2]))), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                    linkyOdshora += mezeraMeziRadky;
                    e.Graphics.DrawString(roztahni3(mpz, "Kartou:", string.Format("{0:n}", naCislo(Reader[3]))), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                    linkyOdshora += mezeraMeziRadky;
                }
                Reader.Close();

                if (Settings.Default.PlatceDPH)
                {
                    linkyOdshora += mezeraMeziRadky;
                    e.Graphics.DrawString(centruj(mpz, "Sazba     Základ       DPH"), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                    linkyOdshora += mezeraMeziRadky;
                    e.Graphics.DrawString(roztahniPodtrzeni(mpz), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                    linkyOdshora += mezeraMeziRadky;

                    // The first reader is closed before the same command is given new SQL and run
                    // again with its @OD and @DO parameters.
                    command.CommandText = "SELECT Radek.DPH, sum(Radek.Celkem), sum(Radek.DPHC) FROM Radek INNER JOIN Doklad ON Radek.IDDoklad = Doklad.IDDoklad " +
                        " WHERE(Doklad.Datum >= @OD) AND(Doklad.Datum < @DO) " +
                        " GROUP BY Radek.DPH ORDER BY Radek.DPH";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        decimal sazba = naCislo(Reader[0]);
                        decimal dph = naCislo(Reader[2]);
                        // u 0 % je základem celá částka
                        if (sazba == 0) dph = 0;
                        // The base is the gross sum minus its VAT: at 21 % with sums 1210 and 210,
                        // the line prints base 1000 and DPH 210.
                        decimal zaklad = naCislo(Reader[1]) - dph;
                        e.Graphics.DrawString(centruj(mpz, (string.Format("{0:n0}", sazba) + "% ").PadLeft(6, ' ') + string.Format("{0:n}", zaklad).PadLeft(10, ' ') + string.Format("{0:n}", dph).PadLeft(10, ' ')), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                        linkyOdshora += mezeraMeziRadky;
                    }
                    Reader.Close();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                conn.Close();
            }

            // Any database error above is swallowed, and printing continues from here with the
            // lines already drawn; the remaining figures come from SQLDotazy outside the try.
            e.Graphics.DrawString(roztahniPodtrzeni(mpz), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(roztahni3(mpz, "Prodej bez EET:", string.Format("{0:n}", SQLDotazy.vratProdejBezEET(datumOD, datumDO))), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(roztahni3(mpz, "Vklady:", string.Format("{0:n}", SQLDotazy.vratVkladyVyberyDoPokladny(datumOD, datumDO, "+"))), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(roztahni3(mpz, "Výběry:", string.Format("{0:n}", SQLDotazy.vratVkladyVyberyDoPokladny(datumOD, datumDO, "-"))), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;

            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, "Tisk: " + DateTime.Now.ToString()), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            // delkaSestavy keeps the final y position, which is the height the report used, and
            // HasMorePages false makes it a single page.
            delkaSestavy = linkyOdshora;
            e.HasMorePages = false;
        }

        /// <summary>
        /// Příkaz s parametry @OD a @DO pro doklady období od..doVcetne (včetně posledního dne).
        /// </summary>
        OleDbCommand prikazZaObdobi(OleDbConnection conn, string sql, DateTime od, DateTime doVcetne)
        {
            OleDbCommand command = conn.CreateCommand();
            command.CommandText = sql;
            IDbDataParameter zacatek = command.CreateParameter();
            zacatek.ParameterName = "@OD";
            zacatek.Value = od;
            zacatek.DbType = DbType.Date;
            command.Parameters.Add(zacatek);
            IDbDataParameter datum = command.CreateParameter();
            datum.ParameterName = "@DO";
            // The end date moves one day forward and the SQL uses Datum < @DO, so the whole last
            // day is included: 1 March to 31 March becomes Datum >= 1 March and < 1 April.
            // Parameters are positional, so @OD must stay before @DO, as in the SQL.
            datum.Value = doVcetne.AddDays(1);
            datum.DbType = DbType.Date;
            command.Parameters.Add(datum);
            return command;
        }

        /// <summary>
        /// Export účtenek zobrazeného období do CSV (středník, windows-1250) a jeho otevření.
        /// </summary>
        void exportDokladuCSV()
        {
            // The file is in the program folder and is overwritten on each export.
            string soubor = Application.StartupPath + @"\doklady.csv";
            StringBuilder csv = new StringBuilder("Doklad;Datum;Celkem;Hotově;Kartou;EET;FIK;BKP;Poznámka\r\n");
            OleDbConnection conn = new OleDbConnection(Settings.Default.ppeetConnectionString);
            try
            {
                OleDbCommand command = prikazZaObdobi(conn, "SELECT IDDoklad, Datum, Celkem, Hotove, Kartou, EET, FIK, BKP, Pozn FROM Doklad " +
                    " WHERE(Datum >= @OD) AND(Datum < @DO) ORDER BY IDDoklad", Settings.Default.ZobrazOd.Date, Settings.Default.ZobrazDo.Date);
                conn.Open();
                OleDbDataReader Reader = command.ExecuteReader();
                while (Reader.Read())
                {
                    // Fields are separated by semicolons, so semicolons in Pozn become commas.
                    // Amounts use two decimals, and dates use the current culture's format.
                    csv.Append(Reader[0].ToString() + ";" + Convert.ToDateTime(Reader[1]).ToString() + ";" +
                        naCislo(Reader[2]).ToString("0.00") + ";" + naCislo(Reader[3]).ToString("0.00") + ";" + naCislo(Reader[4]).ToString("0.00") + ";" +
                        Reader[5].ToString() + ";" + Reader[6].ToString() + ";" + Reader[7].ToString() + ";" + Reader[8].ToString().Replace(";", ",") + "\r\n");
                }
                Reader.Close();
                // The file is written in the windows-1250 code page, which covers the Czech header
                // and notes.
                File.WriteAllText(soubor, csv.ToString(), Encoding.GetEncoding("windows-1250"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.Close();
            }
            try
            {
                // Opens the CSV with the program associated with it; if that fails, the user is
                // told where the file was saved.
                Process.Start(soubor);
            }
            catch (Exception)
            {
                MessageBox.Show("Uloženo do souboru " + soubor, "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Revize účtenek zobrazeného období: celkem dokladu proti součtu jeho řádků a DPH každého
        /// řádku proti DPH spočtené z jeho Celkem a sazby.
        /// </summary>
        void kontrolaDPH()
        {
            int pocet = 0;
            string chybaCelkem = "";
            string chybaDPH = "";
            OleDbConnection conn = new OleDbConnection(Settings.Default.ppeetConnectionString);
            try
            {
                // LEFT JOIN keeps documents that have no rows. Such a document appears once with
                // NULL row columns, is counted, and with a line sum of 0 is listed unless its
                // Celkem is 0. ORDER BY keeps each document's rows together, which the loop below
                // relies on.
                OleDbCommand command = prikazZaObdobi(conn, "SELECT Doklad.IDDoklad, Doklad.Celkem, Radek.Celkem, Radek.DPH, Radek.DPHC " +
                    " FROM Doklad LEFT JOIN Radek ON Doklad.IDDoklad = Radek.IDDoklad " +
                    " WHERE(Doklad.Datum >= @OD) AND(Doklad.Datum < @DO) ORDER BY Doklad.IDDoklad", Settings.Default.ZobrazOd.Date, Settings.Default.ZobrazDo.Date);
                conn.Open();
                OleDbDataReader Reader = command.ExecuteReader();
                string doklad = "";
                decimal celkemDokladu = 0, soucetRadku = 0;
                bool spatneDPH = false;
                // After each read, the loop first closes the previous document when the id changes
                // or the data ends, then starts a new one. The short-circuit stops Reader[0] from
                // being read once Read has returned false.
                while (true)
                {
                    bool dalsi = Reader.Read();
                    // konec dokladu: porovnání jeho celkem se součtem řádků
                    if (doklad != "" && (!dalsi || Reader[0].ToString() != doklad))
                    {
                        // Both sides are rounded to 2 places: Celkem 100 with rows 60 and 40.01
                        // sums to 100.01, so the document is listed.
                        if (Math.Round(celkemDokladu, 2) != Math.Round(soucetRadku, 2)) chybaCelkem += " " + doklad;
                        if (spatneDPH) chybaDPH += " " + doklad;
                    }
                    if (!dalsi) break;
                    if (Reader[0].ToString() != doklad)
                    {
                        doklad = Reader[0].ToString();
                        pocet++;
                        celkemDokladu = naCislo(Reader[1]);
                        soucetRadku = 0;
                        spatneDPH = false;
                    }
                    if (Reader[2] != DBNull.Value)
                    {
                        decimal celkem = naCislo(Reader[2]);
                        decimal sazba = naCislo(Reader[3]);
                        soucetRadku += celkem;
                        // The expected VAT uses the same formula and rounding as prepocitejRadek,
                        // so at 0 % the stored DPHC must be 0.
                        if (Math.Round(celkem * sazba / (100 + sazba), zaoDPH, MidpointRounding.AwayFromZero) != Math.Round(naCislo(Reader[4]), zaoDPH)) spatneDPH = true;
                    }
                }
                Reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.Close();
            }

            string zprava = "Zkontrolováno dokladů: " + pocet.ToString();
            // With no documents in the period, the count is 0 and the message still reports that
            // all is in order.
            if (chybaCelkem == "" && chybaDPH == "")
                zprava += "\r\n\r\nVše v pořádku.";
            else
            {
                if (chybaCelkem != "") zprava += "\r\n\r\nCelkem nesouhlasí se součtem položek u dokladů:" + chybaCelkem;
                if (chybaDPH != "") zprava += "\r\n\r\nDPH položek nesouhlasí se sazbou u dokladů:" + chybaDPH;
            }
            MessageBox.Show(zprava, "Kontrola DPH", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
