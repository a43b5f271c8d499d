/*
 * Handles three tasks for the cash-register form: taking a card payment through a terminal dialog,
 * saving the current receipt lines as an open bill, and printing or previewing a sales summary.
 * terminalGPEPlatba shows FormTerminal modally and returns whether the payment was approved. It
 * leaves the cleaned terminal slip in obsahTerminal. ulozitUcet writes the Radek table to a file
 * under ucty/, records that file in OtevreneUcty, and then clears the receipt state.
 * vyresTiskUzaverky builds a PrintDocument and picks its page handler from sestavaCislo.
 * PrintDocument3_PrintPage queries Doklad grouped by weekday, month or hour between datumOD and
 * datumDO.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;




using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Microsoft.Win32;
using System.Net.Sockets;
using System.Net.Mail;
using System.Drawing.Imaging;

using System.Dynamic;
using System.Security.Policy;


namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends the amount to the terminal as whole hundredths of (suma - zaokrouhleni). For
        /// example, 123.45 - 0.45 becomes 12300. A negative result switches akce from 1 to 10 and
        /// sends the absolute value instead. Returns true only when the terminal reports
        /// "APPROVED".
        /// </summary>
        bool terminalGPEPlatba()
        {
            Boolean Ret = false;
            FormTerminal terminal = new FormTerminal();
            terminal.akce = 1;
            terminal.amt = (int)((suma - zaokrouhleni) * 100);
            if (terminal.amt < 0)
            {
                terminal.amt = terminal.amt * -1;
                terminal.akce = 10;
            }

            terminal.ShowDialog(this);

            // Reset before checking the result, so a declined or cancelled payment never carries
            // over the slip text from an earlier payment.
            obsahTerminal = "";
            if (terminal.vysledky != null)
            {
                if (terminal.vysledky.trxResultString() == "APPROVED")
                {
                    Ret = true;
                    // Removes only the exact marker-plus-newline sequences for ${SEPAR}, #{Z} and
                    // ${PAGE}. A marker not followed by "\n" stays in the text.
                    obsahTerminal = terminal.obsahTerminal.Replace(@"${SEPAR}" + "\n", "").Replace(@"#{Z}" + "\n", "").Replace(@"${PAGE}" + "\n", "");
                }
            }

            // The terminal's error text is shown whether or not the payment was approved.
            if (terminal.chyba != "")
            {
                MessageBox.Show(terminal.chyba, "Platba kartou",MessageBoxButtons.OK,MessageBoxIcon.Stop);
            }
            // Forms shown with ShowDialog are not disposed when they close, so the dialog is
            // disposed here after its results have been read.
            terminal.Dispose();

            return Ret;
        }

        
        /// <summary>
        /// Does nothing but show a message when the receipt has no lines. Otherwise it saves them
        /// and resets the form for a new receipt.
        /// </summary>
        void ulozitUcet()
        {
            if (radekBindingSource.Count > 0)
            {
                // An empty aktivniUcetSoubor means the bill has not been saved before. A new file
                // name is built from the current date and time, and a new OtevreneUcty row is
                // added for it.
                if (aktivniUcetSoubor == "")
                {
                    DateTime datum = DateTime.Now;
                    // Dots and colons are replaced so the culture's date and time formats become
                    // usable in a file name. Saves within the same second produce the same name.
                    String souborNazev = datum.ToShortDateString().Replace(".", "-") + "-" + datum.ToLongTimeString().Replace(":", "-") + ".xml";
                    this.dataSet1.Radek.WriteXml(@"ucty/" + souborNazev);
                    System.Data.DataRow dr = dataSet1.OtevreneUcty.NewRow();

                    dr["Soubor"] = souborNazev;
                    dr["Datum"] = datum;
                    dr["Pozn"] = poznamka;
                    dr["Cena"] = suma;
                    dataSet1.OtevreneUcty.Rows.Add(dr);
                }
                else
                {
                    // Reopened bill: its file is overwritten with the current lines.
                    this.dataSet1.Radek.WriteXml(@"ucty/" + aktivniUcetSoubor);

                    // Find returns -1 when no row matches. In that case the file is rewritten, but
                    // the price and note in OtevreneUcty stay as they were.
                    int j = otevreneUctyBindingSource.Find("Soubor", aktivniUcetSoubor);
                    if (j > -1)
                    {
                        otevreneUctyBindingSource.Position = j;
                        System.Data.DataRow dr = ((DataRowView)otevreneUctyBindingSource.Current).Row;
                        dr["Cena"] = suma;
                        dr["Pozn"] = poznamka;
                        otevreneUctyBindingSource.EndEdit();
                    }
                }

                // The lines are cleared only after they have been written. Reversing the order
                // would save an empty bill.
                this.dataSet1.Radek.Clear();
                // The whole open-bills table is persisted after each save, so its new or updated
                // row outlives the session.
                this.dataSet1.OtevreneUcty.WriteXml(@"OtevreneUcty.xml");
                // Clearing aktivniUcetSoubor makes the next save create a new file rather than
                // overwrite this one.
                aktivniUcetSoubor = "";
                mezisoucet();
                vstupTextBox.Text = "";
                poznamka = "";
                klavesnice();
            }
            else
                MessageBox.Show("Není co ukládat", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// sestavaCislo 1 uses PrintDocument2_PrintPage; any other value uses
        /// PrintDocument3_PrintPage. The page handler is only attached here and runs when Print is
        /// called or the preview renders.
        /// </summary>
        void vyresTiskUzaverky()
        {
            System.Drawing.Printing.PrintDocument PrintDocument2 = new PrintDocument();
            if (sestavaCislo == 1)
                PrintDocument2.PrintPage += new PrintPageEventHandler(PrintDocument2_PrintPage);
            else
                PrintDocument2.PrintPage += new PrintPageEventHandler(PrintDocument3_PrintPage);

            // Below 125, mpz is turned into a receipt width in hundredths of an inch. For example,
            // mpz 42 gives 42 * 6.444 = 270.67, which Convert.ToInt16 rounds to 271. Height comes
            // from settings, or is fixed at 3180 (31.8 in).
            if (mpz < 125)
            {

                if (Properties.Settings.Default.DynamickaVyskaStranky)
                    PrintDocument2.DefaultPageSettings.PaperSize = new PaperSize("Paragon", Convert.ToInt16(mpz * 6.4444444444), Properties.Settings.Default.zakladniVyskaTrzba);
                else
                    PrintDocument2.DefaultPageSettings.PaperSize = new PaperSize("Paragon", Convert.ToInt16(mpz * 6.4444444444), 3180);

            }
            else
            {
                // 826 x 1169 hundredths of an inch is A4 (8.26 x 11.69 in).
                PrintDocument2.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1169);
            }

            // StandardPrintController prints without the default progress dialog.
            PrintController printController = new StandardPrintController();
            PrintDocument2.PrintController = printController;

            // In no-print mode or demo mode the report only replaces whatever is shown in Panel2,
            // as a zoomed preview.
            if (Properties.Settings.Default.BezTisku || rezimDemo)
            {
                // Create a new PrintPreviewControl and set its properties.
                PrintPreviewControl printPreview1 = new PrintPreviewControl();
                printPreview1.Document = PrintDocument2;

                Control.ControlCollection ccpp2 = splitContainer1.Panel2.Controls;
                ccpp2.Clear();

                printPreview1.Dock = DockStyle.Fill;
                printPreview1.Zoom = 1.5;
                ccpp2.Add(printPreview1);
            }
            else
            {
                // A blank printer setting leaves the document on the system default printer.
                if (Properties.Settings.Default.Tiskarna.Trim() != "")
                    PrintDocument2.PrinterSettings.PrinterName = Properties.Settings.Default.Tiskarna;
                PrintDocument2.Print();
            }
        }


        private void PrintDocument3_PrintPage(object sender, PrintPageEventArgs e)
        {
            int linkyDokraje = 0, linkyOdshora = 0;
            // mezeraMeziRadky is a shared field and is set again on each page. It is 11 for
            // receipt widths and 13 for A4 with the larger font.
            mezeraMeziRadky = 11;

            Font tiskovyFontA8 = new Font("Consolas", 8), tiskovyFontA8Tucny = new Font("Consolas", 8, FontStyle.Bold);
            if (mpz >= 125)
            {
                tiskovyFontA8 = new Font("Consolas", 10);
                tiskovyFontA8Tucny = new Font("Consolas", 10, FontStyle.Bold);
                mezeraMeziRadky = 13;
            }

            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, Properties.Settings.Default.Firma), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);

            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, "ID prov.:" + Properties.Settings.Default.IDProvozovny + " ID pokl.:" + Properties.Settings.Default.IDPokladny), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, nadpisSestavy), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            if (nadpisSestavyRadek2 != "")
            {
                linkyOdshora += mezeraMeziRadky;
                e.Graphics.DrawString(centruj(mpz, nadpisSestavyRadek2), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            }

            linkyOdshora += mezeraMeziRadky;
            linkyOdshora += mezeraMeziRadky;

            // OleDb binds parameters by position, not name. @OD must therefore be added before @DO
            // to match their order in the SQL.
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = conn.CreateCommand();
            IDataParameterCollection Parameters = command.Parameters;

            IDbDataParameter osoba = command.CreateParameter();
            osoba.ParameterName = "@OD";
            osoba.Value = datumOD;
            osoba.DbType = DbType.Date;
            Parameters.Add(osoba);

            IDbDataParameter datum = command.CreateParameter();
            datum.ParameterName = "@DO";
            // One day is added and the query uses "<", so every document timestamped on datumDO is
            // included.
            datum.Value = datumDO.AddDays(1);
            datum.DbType = DbType.Date;
            Parameters.Add(datum);


            
            // sestavaCislo 2 groups by month, 3 by weekday and 4 by hour. The weekday query is the
            // default and is replaced only for months or hours.
            Boolean NaDny = false;
            Boolean NaMesice = false;
            Boolean NaHodiny = false;
            if (sestavaCislo == 2) NaMesice = true;
            if (sestavaCislo == 3) NaDny = true;
            if (sestavaCislo == 4) NaHodiny = true;

            decimal sumaAmount = 0, sumaPocet = 0;

            // Only one header matches, so the single line advance after these three calls is
            // enough.
            if (NaHodiny) e.Graphics.DrawString(centruj(mpz, string.Format("{0:n0}", "Hodina").PadRight(8, ' ') + string.Format("{0:n0}", "Celkem").PadLeft(12, ' ') + string.Format("{0:n0}", "PD").PadLeft(6, ' ')), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            if (NaDny) e.Graphics.DrawString(centruj(mpz, string.Format("{0:n0}", "Den").PadRight(8, ' ') + string.Format("{0:n0}", "Celkem").PadLeft(12, ' ') + string.Format("{0:n0}", "PD").PadLeft(6, ' ')), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            if (NaMesice) e.Graphics.DrawString(centruj(mpz, string.Format("{0:n0}", "Měsíc").PadRight(8, ' ') + string.Format("{0:n0}", "Celkem").PadLeft(12, ' ') + string.Format("{0:n0}", "PD").PadLeft(6, ' ')), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);


            linkyOdshora += mezeraMeziRadky;
            String denprace = "";
            try
            {

                command.CommandText = "SELECT DatePart(\"w\",datum,0,0) AS [Den], sum(celkem)  as Amount, count(1) as pocet FROM Doklad " +
          "  WHERE(Datum >= @OD) AND(Datum < @DO) " +
          " GROUP BY DatePart(\"w\",datum,0,0)";

                if (NaMesice) command.CommandText = "SELECT DatePart(\"m\", datum)as [Mesic], sum(celkem) as Amount, count(1) as pocet " +
                 " FROM Doklad " +
          "  WHERE(Datum >= @OD) AND(Datum < @DO) " +
          "   GROUP BY DatePart(\"m\", datum)";

                if (NaHodiny)
                    command.CommandText = "SELECT DatePart(\"h\", datum)as [Hodina], sum(celkem) as Amount, count(1) as pocet FROM Doklad " +
                        " WHERE(Datum >= @OD) AND(Datum < @DO) " +
                        "  GROUP BY DatePart(\"h\", datum)";
             
                conn.Open();


                OleDbDataReader Reader = command.ExecuteReader();
                while (Reader.Read())
                {
                    // For the weekday report, values 1 to 7 are labelled Pondělí to Neděle. Any
                    // other value prints as returned.
                    denprace = Reader[0].ToString();
                    if (Reader[0].ToString() == "1") denprace = "Pondělí";
                    if (Reader[0].ToString() == "2") denprace = "Úterý";
                    if (Reader[0].ToString() == "3") denprace = "Středa";
                    if (Reader[0].ToString() == "4") denprace = "Čtvrtek";
                    if (Reader[0].ToString() == "5") denprace = "Pátek";
                    if (Reader[0].ToString() == "6") denprace = "Sobota";
                    if (Reader[0].ToString() == "7") denprace = "Neděle";

                    // Running totals for the final line are summed across all grouped rows.
                    sumaAmount = sumaAmount + Convert.ToDecimal(Reader[1]);
                    sumaPocet = sumaPocet + Convert.ToDecimal(Reader[2]);

                    // Month and hour reports print the group key as a number formatted "n0", so
                    // hour 14 prints as 14.
                    if (NaDny) e.Graphics.DrawString(centruj(mpz, string.Format("{0:n0}", denprace).PadRight(8, ' ') + string.Format("{0:n0}", Convert.ToDecimal(Reader[1])).PadLeft(12, ' ') + string.Format("{0:n0}", Convert.ToDecimal(Reader[2])).PadLeft(6, ' ')), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                    else
                        e.Graphics.DrawString(centruj(mpz, string.Format("{0:n0}", Convert.ToDecimal(Reader[0])).PadRight(8, ' ') + string.Format("{0:n0}", Convert.ToDecimal(Reader[1])).PadLeft(12, ' ') + string.Format("{0:n0}", Convert.ToDecimal(Reader[2])).PadLeft(6, ' ')), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
                    linkyOdshora += mezeraMeziRadky;


                }


            }
            catch (Exception)
            {
            }
            finally
            {
                // The connection is closed even when the query or read throws. The total line
                // below then shows whatever was summed before the failure.
                conn.Close();
            }


            e.Graphics.DrawString(centruj(mpz, string.Format("{0:n0}", "Celkem").PadRight(8, ' ') + string.Format("{0:n0}", sumaAmount).PadLeft(12, ' ') + string.Format("{0:n0}", sumaPocet).PadLeft(6, ' ')), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;

            // Print the timestamp
            linkyOdshora += mezeraMeziRadky;
            e.Graphics.DrawString(centruj(mpz, "Tisk: " + DateTime.Now.ToString()), tiskovyFontA8, Brushes.Black, linkyDokraje, linkyOdshora);
            linkyOdshora += mezeraMeziRadky;
            linkyOdshora += mezeraMeziRadky;
            linkyOdshora += mezeraMeziRadky;
            // The whole report is drawn on one page; any rows past the paper height are not
            // carried over.
            e.HasMorePages = false;
        }
    }
}
