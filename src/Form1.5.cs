/*
 * Form startup, shutdown and helper logic. Form1_Load runs first: it migrates user settings,
 * restores the window and splitter layout, and clamps the default VAT rate. Form1_Shown then loads
 * the AppInfo table into application settings and decrypts a stored certificate password. It also
 * works out the licence state for the window title, checks for a newer version, opens an optional
 * serial customer display and imports items from an optional semicolon-separated input file.
 * Fields set there, such as DisplayPort, DisplayTyp, stavLicence, hesloCertifikatu and poznamka,
 * are read later by the display helpers, titulekProgramu, logweb and Form1_FormClosing. On
 * closing, the receipt counter is written back, settings are saved, the database is copied to a
 * weekday-named backup and the port is closed.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Configuration;
using PokladnaVzhled.tridy;


namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Step order matters here: AppInfo is filled and, if needed, upgraded before values are
        /// read from it, and stavLicence is computed before titulekProgramu builds the title from
        /// it.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            Globals.verzeDPH2024 = false;
            // Set when today is past the hard-coded cutoff; it only decides whether the one-time
            // VAT question at the end of this method is considered.
            if (DateTime.Today > new DateTime(2023, 12, 31)) Globals.verzeDPH2024 = true;
            // The licence fingerprint check and the other network or licence routines below run
            // only when no debugger is attached.
            if (!Debugger.IsAttached) kontrolaOtiskLicence();
            if (VstupniSoubor != "")
            {
                // The path comparison is case-insensitive because of ToLower. Opening one of the
                // two fixed input files marks the licence as valid for 45 days from today.
                if (VstupniSoubor.ToLower() == @"c:\pokladna-pro-eet\zdokladu.ppe" || VstupniSoubor.ToLower() == @"c:\ines\zinesu.ppe")
                {
                    Properties.Settings.Default.licDo=DateTime.Today.AddDays(45);
                    Properties.Settings.Default.lc = true;
                }
            }

            Soubor.TestAdresare(Application.StartupPath + @"\ucty");
            // Relative path, so the open-accounts XML is read from the current working directory
            // and only if it already exists.
            if (File.Exists("OtevreneUcty.xml")) dataSet1.OtevreneUcty.ReadXml("OtevreneUcty.xml");
            appInfoTableAdapter.Fill(dataSet1.AppInfo);
            if (SQLDotazy.existujePokladna(0) != 0) SQLDotazy.initPokladna0();
            vDb = new Version(VratHodnotuAppInfo("version", "1.0.0.0"));
            if (vDb < new Version("1.0.0.84"))
            {
                SQLDotazy.upg1();
                SQLDotazy.nastavAppInfo("version", "1.0.0.84");
            }
            // Cleared first, so a missing password or any decryption failure leaves it empty. An
            // empty value later keeps souborSPodpisem unset and omits the marker in logweb.
            hesloCertifikatu = "";
             String heslocert = VratHodnotuAppInfo("Heslo", "");
             String guico = VratHodnotuAppInfo("HesloI", "");
            if (heslocert != "")
            {
                try
                {
                    // HesloI holds base64 key bytes for the RC2 decryptor. Malformed base64 or a
                    // failed decrypt is shown in a message box and startup continues.
                    Byte[] guibajty = System.Convert.FromBase64String(guico);
                    Decryptor dekryptor = new Decryptor(EncryptionAlgorithm.Rc2, guibajty);
                    hesloCertifikatu = dekryptor.Decrypt(heslocert, privateKey);
                }
                catch (Exception exept)
                {
                    MessageBox.Show(exept.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
                }
            }

            // Convert.ToBoolean accepts only "True"/"False" text, case-insensitively; any other
            // stored text throws here, outside a try.
            Properties.Settings.Default.BezTisku = Convert.ToBoolean(VratHodnotuAppInfo("BezTisku", "True"));
            decimal tempDecimal;
            tempDecimal = Convert.ToDecimal(VratHodnotuAppInfo("CisloDokladu", "2017000001"));
            // Keeps the counter inside int range before Convert.ToInt32. For example,
            // "2147000005", or anything above 2147483647, is reset to 2017000001.
            if (tempDecimal >= 2147000000)
                tempDecimal = 2017000001;    
            Properties.Settings.Default.CisloDokladu = Convert.ToInt32(tempDecimal);
            Properties.Settings.Default.DIC = VratHodnotuAppInfo("DIC", "CZ1212121218");
            Properties.Settings.Default.DICPP = VratHodnotuAppInfo("DICPP", "");
            Properties.Settings.Default.Firma = VratHodnotuAppInfo("Firma", "");
            Properties.Settings.Default.FirmaNazev2 = VratHodnotuAppInfo("FirmaNazev2", "");
            Properties.Settings.Default.FirmaObec = VratHodnotuAppInfo("FirmaObec", "");
            Properties.Settings.Default.FirmaPSC = VratHodnotuAppInfo("FirmaPSC", "");
            Properties.Settings.Default.FirmaUlice = VratHodnotuAppInfo("FirmaUlice", "");
            Properties.Settings.Default.ICO = VratHodnotuAppInfo("ICO", "");
            Properties.Settings.Default.IDPokladny = VratHodnotuAppInfo("IDPokladny", "p1");
            Properties.Settings.Default.IDProvozovny = Convert.ToInt32(VratHodnotuAppInfo("IDProvozovny", "1"));
            Properties.Settings.Default.Pata1 = VratHodnotuAppInfo("Pata1", "");
            Properties.Settings.Default.Pata2 = VratHodnotuAppInfo("Pata2", "");
            Properties.Settings.Default.Pata3 = VratHodnotuAppInfo("Pata3", "");
            Properties.Settings.Default.Pata4 = VratHodnotuAppInfo("Pata4", "");
            Properties.Settings.Default.Pata5 = VratHodnotuAppInfo("Pata5", "");
            Properties.Settings.Default.ProvozovnaR1 = VratHodnotuAppInfo("ProvozovnaR1", "");
            Properties.Settings.Default.ProvozovnaR2 = VratHodnotuAppInfo("ProvozovnaR2", "");
            Properties.Settings.Default.ProvozovnaR3 = VratHodnotuAppInfo("ProvozovnaR3", "");
            Properties.Settings.Default.ProvozovnaR4 = VratHodnotuAppInfo("ProvozovnaR4", "");
            Properties.Settings.Default.SazbaDPH = Convert.ToInt16(VratHodnotuAppInfo("SazbaDPH", "0"));
            Properties.Settings.Default.slozkaZaloha = VratHodnotuAppInfo("slozkaZaloha", "");
            Properties.Settings.Default.SouborSPodpisem = VratHodnotuAppInfo("SouborSPodpisem", "");
            Properties.Settings.Default.TimeOutEET = Convert.ToDecimal(VratHodnotuAppInfo("TimeOutEET", "6"));
            Properties.Settings.Default.PlatceDPH = Convert.ToBoolean(VratHodnotuAppInfo("PlatceDPH", "True"));
            Properties.Settings.Default.VypnoutEET = Convert.ToBoolean(VratHodnotuAppInfo("VypnoutEET", "False"));
            // Whatever was stored, the flag is forced to true. That forced value is written back
            // to AppInfo and copied into Globals.VypnoutEET, which gates the blocks at 112 and
            // 131.
            Properties.Settings.Default.VypnoutEET = true;
            SQLDotazy.nastavAppInfo("VypnoutEET", Properties.Settings.Default.VypnoutEET.ToString());
            Globals.VypnoutEET = Properties.Settings.Default.VypnoutEET;
            Properties.Settings.Default.RezimEETZjednoduseny = Convert.ToBoolean(VratHodnotuAppInfo("RezimEETZjednoduseny", "False"));
            Properties.Settings.Default.MPZ = Convert.ToInt16(VratHodnotuAppInfo("MPZ", "45"));
            Properties.Settings.Default.TlacitkaBezEET = Convert.ToBoolean(VratHodnotuAppInfo("TlacitkaBezEET", "False"));
            Properties.Settings.Default.BarvaPozadiOkna = VratHodnotuAppInfo("BarvaPozadiOkna", "");
            Properties.Settings.Default.KartaNaEET = Convert.ToBoolean(VratHodnotuAppInfo("KartaNaEET", "True")); 
            Properties.Settings.Default.DICSkryt = Convert.ToBoolean(VratHodnotuAppInfo("DICSkryt", "False"));
            Globals.ZakazatPlatbyKartou = Convert.ToBoolean(VratHodnotuAppInfo("ZakazatPlatbyKartou", "False"));
            Globals.TerminalGPE = Convert.ToBoolean(VratHodnotuAppInfo("TerminalGPE", "False"));
            int debitcount = 0;
            debitcount = Convert.ToInt32(VratHodnotuAppInfo("debitCount", "0"));
            int creditcount = 0;
            creditcount = Convert.ToInt32(VratHodnotuAppInfo("creditCount", "0"));
            long debitsum = 0;
            debitsum = Convert.ToInt64(VratHodnotuAppInfo("debitSum", "0")); ;
            long creditsum = 0;
            creditsum = Convert.ToInt64(VratHodnotuAppInfo("creditSum", "0"));
            nastavBarvuPozadi();
            tlacitkaBezEET = Properties.Settings.Default.TlacitkaBezEET;
            mpz = Convert.ToInt16(Properties.Settings.Default.MPZ);
            // Picks the openeet_lite mode from the stored setting: zjednoduseny when the flag is
            // set, standardni otherwise.
            if (Properties.Settings.Default.RezimEETZjednoduseny) rezimEET = openeet_lite.Rezim.zjednoduseny; else rezimEET = openeet_lite.Rezim.standardni;
            // Overrides the value assigned to tlacitkaBezEET a few lines earlier.
            if (Globals.VypnoutEET)
            {
               neodeslatNaEET = true;
               tlacitkaBezEET = false;
            }

            // The signature file path is adopted only when a certificate password was actually
            // decrypted above.
            if (hesloCertifikatu != "")
            {
                souborSPodpisem = Properties.Settings.Default.SouborSPodpisem;
            }
            // Form1_Load ran earlier and clamped implicitniDPH, so this assignment wins when the
            // business is not a VAT payer.
            if (Properties.Settings.Default.PlatceDPH == false)
            {
                implicitniDPH = 0;
            }
            
            // EndEdit commits any pending edit in the binding source before the adapter writes
            // AppInfo changes to the database.
            appInfoBindingSource.EndEdit();
               appInfoTableAdapter.Update(dataSet1);
            nactiSortiment();
            naktesliUvodniObrazovku();
            if (!Globals.VypnoutEET) doplnZpetneEET();
            if (!Debugger.IsAttached)
            {
                pirati();
            }
            
            // Without a licence, the sentinel default licDo marks a first run. It gets a 14-day
            // window from today, the fingerprint is written, and the FormFree window is shown on
            // every start in this state.
            if (Properties.Settings.Default.lc == false)
            {
                if (Properties.Settings.Default.licDo == new DateTime(2000,1,1))
                {
                    if (SQLDotazy.vratPocetDokladu()==0) Properties.Settings.Default.licDo = DateTime.Today.AddDays(14);
                    else Properties.Settings.Default.licDo = DateTime.Today.AddDays(14);
                    zapisOtiskLicence();
                }
                freeOkno(false);
            }
            else
            {
                // Days left until licDo. For example, licDo ten days ahead gives 10, so the user
                // is asked whether to order, and Yes opens FormFree. Zero or less opens it
                // unconditionally.
                TimeSpan rozdil = Properties.Settings.Default.licDo - System.DateTime.Today;
                int zbyva = rozdil.Days;
                if ((zbyva > 0)&(zbyva <= 30))
                {
                    DialogResult odpoved;
                    odpoved = MessageBox.Show("Konec licence za " + zbyva.ToString() + " dnů. Objednat licenci?", "Informace", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ;
                    if (odpoved == System.Windows.Forms.DialogResult.Yes)
                    {
                        freeOkno(false);
                    }
                }
              if (zbyva <= 0) freeOkno(false); 
            }
            TimeSpan rozd = Properties.Settings.Default.licDo - System.DateTime.Today;
            int konec = rozd.Days;
            // An expired date switches on demo mode; pocetDniDemo counts days since expiry, so
            // konec = -5 gives 5.
            if (konec <= 0)
            {
                pocetDniDemo = konec * -1;
                rezimDemo = true;
                stavLicence = "| Plná funkčnost ukončena " + Properties.Settings.Default.licDo.ToShortDateString();
            }
            else stavLicence = "| Plná funkčnost do " + Properties.Settings.Default.licDo.ToShortDateString() ;

            IDObsluha = Properties.Settings.Default.IDObsluha;
            titulekProgramu();
            if (!Debugger.IsAttached)
            {
                NovaVerze();
                logweb();
            }
            DisplayTyp = Properties.Settings.Default.DisplayTyp;
            DisplayPort = Properties.Settings.Default.DisplayPort;
            // The display is used only when both port and type are set. It is opened at 9600 baud,
            // and any failure, such as a bad port name or a busy port, is swallowed, leaving the
            // port closed.
            if ((DisplayPort.Trim() != "")&(DisplayTyp.Trim() != ""))
            {
                try
                {
                    serialPort1.PortName = DisplayPort;
                    serialPort1.BaudRate = 9600;
                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        hlaskaNaDisplej();
                    }
                }
                catch (Exception)
                { }
            }
            // Runs after nactiSortiment, so imported items are added on top of a loaded sortiment.
            if (VstupniSoubor != "") pridejPolozkyZeSouboru();
            // Regenerated on every start so the batch file always points at the current per-user
            // config path.
            resetSoubor();
            if (Globals.verzeDPH2024)
            {
                //dotaz jen 1x
                string odpoved2023 = VratHodnotuAppInfo("dotazDPH2024", "1");
                // AppInfo key states: "1" (default) asks, "3" means converted, "2" means declined.
                // Only "1" prompts, so the question appears once. The Yes path restarts the
                // application so the changed sortiment is reloaded.
                if (odpoved2023 =="1")
                {
                    if (System.Windows.Forms.MessageBox.Show("Upravit DPH 10% a 15% na 12% v sortimentu?", "Dotaz", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SQLDotazy.DPHRok2024();
                        SQLDotazy.nastavAppInfo("dotazDPH2024", "3");
                        MessageBox.Show("Hotovo, program se restartuje", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Application.Restart();
                    } else SQLDotazy.nastavAppInfo("dotazDPH2024", "2");
                }
            }
        }

        /// <summary>
        /// Writes reset.bat into the startup folder with a single del command for the per-user
        /// settings file; restartNastaveni runs it. Errors are swallowed.
        /// </summary>
        private void resetSoubor()
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                // The old file is removed first because FileMode.CreateNew throws when the file
                // already exists.
                if (File.Exists(Application.StartupPath + @"\reset.bat")) File.Delete(Application.StartupPath + @"\reset.bat");
                string sPath_z = Application.StartupPath + @"\reset.bat";
                Stream outStream = null;
                outStream = new FileStream(sPath_z, FileMode.CreateNew);
                TextWriter tw = new StreamWriter(outStream, Encoding.GetEncoding("windows-1250"));
                tw.WriteLine("del \"" + config.FilePath + "\"");
                tw.Close();
                outStream.Close();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sends raw bytes parsed from a hex string. Only a bad-hex FormatException is caught, so
        /// errors from the port itself reach the caller, which is why ZobrazNaLCD wraps this call.
        /// </summary>
        private void posliHexa(String vstup)
        {
            try
            {
                Byte[] strHex = HexStringToByteArray(vstup);
                serialPort1.Write(strHex, 0, strHex.Length);
            }
            catch (FormatException)
            { }
        }

        /// <summary>
        /// Only the VFD-200 type is handled. The screen is cleared with 0C, then 40 characters are
        /// written: radek2 forced to exactly 20, followed by the amount right-aligned in 20.
        /// </summary>
        private void ZobrazNaLCD(decimal obsah, String radek2)
        {
            if ((DisplayPort.Trim() != "") & (DisplayTyp.Trim() != ""))
            {
                if (DisplayTyp.Trim() == "VFD-200")
                {
                    // Example: 12.5 formats as "12.50" (or "12,50" in a comma culture, hence the
                    // Replace) and is padded with 15 leading spaces to 20 characters.
                    String retezec1 = String.Format("{0:#####0.00}", obsah);
                    retezec1 = retezec1.Replace(",", ".");
                    retezec1 = retezec1.PadLeft(20,' ');
                    try
                    {
                        posliHexa("0C");
                    }
                    catch (Exception)
                    { }
                    try
                    {
                        radek2 = Retezec.vratACSIText(radek2);
                        // Padding then truncation guarantees exactly 20 characters, so the amount
                        // always starts at the same position; "Rohlik" gets 14 trailing spaces.
                        radek2 = radek2.PadRight(20);
                        if (radek2.Length > 20) radek2 = radek2.Substring(0, 20);
                        serialPort1.Write(radek2 + retezec1);
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Each line is split on ';' and lines with fewer than two columns are skipped. Columns are
        /// name, price, VAT, quantity, type, return flag and VAT-choice flag, and any column that
        /// fails to parse keeps its default. A missing file throws from FileStream, since the open
        /// is not wrapped.
        /// </summary>
        private void pridejPolozkyZeSouboru()
        {
            Stream inStream = null;
            inStream = new FileStream(VstupniSoubor, FileMode.Open);
            string line;
            TextReader tr = new StreamReader(inStream, Encoding.GetEncoding("windows-1250"));
            
            while ((line = tr.ReadLine()) != null)
            {
                 String[] sloupce = line.Split(';');
                if (sloupce.Length > 1)
                {
                    String nazev = "Položka";
                    try
                    {
                        nazev = Retezec.VMax(sloupce[0], 45);
                    }
                    catch(Exception){}
                    decimal cena = 0;
                    try
                    {
                        // Dots become commas before Convert.ToDecimal, which uses the current
                        // culture; "12.50" becomes "12,50" and parses as 12.5 only where the comma
                        // is the decimal separator.
                        cena = Convert.ToDecimal(sloupce[1].Replace(".", ","));
                    }
                    catch (Exception) { }
                    decimal DPH = 0;
                    if (sloupce.Length > 2)
                    {
                        try
                        {
                            DPH = Convert.ToDecimal(sloupce[2].Replace(".", ","));
                            // Rates outside 0, 10, 15 and 21 fall back to 0; a file value of 12
                            // therefore imports as 0.
                            if ((DPH != 0) & (DPH != 10) & (DPH != 15) & (DPH != 21)) DPH = 0;
                        }
                        catch (Exception) { }
                    }
                    Decimal pocet = 1;
                    if (sloupce.Length > 3)
                    {
                        try
                            {
                                pocet = Convert.ToDecimal(sloupce[3].Replace(".", ","));
                            }
                            catch (Exception)
                            { }
                    }
                    int typ = 1;
                    if (sloupce.Length > 4)
                    {
                        try
                        {
                            typ = Convert.ToInt16(sloupce[4]);
                        }
                        catch (Exception)
                        { }
                    }
                    bool rezimVraceni=false;
                    if (sloupce.Length > 5)
                    {
                        try
                        {
                            rezimVraceni = Convert.ToBoolean(sloupce[5]);
                        }
                        catch (Exception)
                        { }
                    }
                    bool volba_DPH_ytryou = false;
                    if (sloupce.Length > 6)
                    {
                        try
                        {
                            volba_DPH_ytryou = Convert.ToBoolean(sloupce[6]);
                        }
                        catch (Exception)
                        { }
                    }
                    // The first real item name becomes poznamka when it is still empty, and
                    // titulekProgramu shows it in the title.
                    if (nazev != "Položka" & poznamka == "") poznamka = nazev;
                    pridejAktualizujeRadek(nazev, cena, DPH, pocet, typ, rezimVraceni, volba_DPH_ytryou);
                }
            }
            inStream.Close();
            // Called with placeholder arguments to rerun the input box's change handling after all
            // rows are added.
            vstupTextBox_TextChanged(new object(), new EventArgs()); 
        }
 

        /// <summary>
        /// Builds one semicolon-separated status line and posts it as form data. The line holds the
        /// application ID, assembly version, ICO, lowercased Prodejce, document count, licence date
        /// and flag, plus "OS" when a certificate password exists. The response is never read, and
        /// request errors are swallowed.
        /// </summary>
        private void logweb()
        {
            string postData = "";
            string gui = "";
            if (hesloCertifikatu != "") gui = "OS";
                postData = "pod="+Retezec.VratIDAplikace()+ "; V=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + ";  I=" + Properties.Settings.Default.ICO + ";  D=" + Properties.Settings.Default.Prodejce.ToLower() + "; C=" + SQLDotazy.vratPocetDokladu().ToString() + "; " + Properties.Settings.Default.licDo.ToShortDateString() + "; " + Properties.Settings.Default.lc.ToString() + "; " + gui;
                String query = "http://www.torvoza.com/shop/lc/log-ppeet.php";
           
            System.IO.Stream dataStream = null;
            
            try
            {
                System.Net.WebRequest req = System.Net.WebRequest.Create(query);
                req.Method = "POST";
                req.ContentLength = System.Text.Encoding.Default.GetByteCount(postData);
                req.ContentType = "application/x-www-form-urlencoded";
                req.Credentials = System.Net.CredentialCache.DefaultCredentials;

                dataStream = req.GetRequestStream();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(dataStream, System.Text.Encoding.GetEncoding("windows-1250"));
                sw.Write(postData);
                sw.Close();
            }

            catch (Exception)
            {

            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Close();
                }
            }
        }

        /// <summary>
        /// Example: with sleva 10, the title gets " | Sleva: 10%" before the operator note; with
        /// sleva 0 that part is omitted.
        /// </summary>
        private void titulekProgramu()
        {
            String couska = "";
            if (sleva != 0) couska = " | Sleva: " + sleva.ToString() + "%";
            this.Text = "PPEET " + stavLicence + " | Obsluha: " + IDObsluha.ToString() + couska + " | " + poznamka;
        }

        /// <summary>
        /// Returns the days until the update-subscription date the server replies with as "d.m.y".
        /// Example: a date 30 days ahead returns 30, a past date returns a negative number. The
        /// result stays 366 when the request fails or the reply does not split into three parts,
        /// which includes the reply "0".
        /// </summary>
        private long muzuUpgrade()
        {
            long pocetDni = 366;
            System.Net.WebClient wc = new System.Net.WebClient();       
            String Url = "http://www.torvoza.com/shop/lc/vrat-lc-upg-ppeet.php?pod=" + Retezec.VratIDAplikace();
            String[] pole;
            int d = 0;int m = 0;int y = 0;
            bool zda = false;
            String s = "";
            try
            {
                Version vVer = new Version(Application.ProductVersion.ToString());
                byte[] bajty = wc.DownloadData(Url);
                s = System.Text.Encoding.ASCII.GetString(bajty);
                pole = s.TrimStart().TrimEnd().Split('.');
                if (pole.Length == 3)
                {
                    zda = true;
                    // Convert.ToInt16 or the DateTime constructor can throw on a bad reply; only
                    // WebException is caught here, so such errors reach NovaVerze's catch-all.
                    y = Convert.ToInt16(pole[2]);
                    m = Convert.ToInt16(pole[1]);
                    d = Convert.ToInt16(pole[0]);
                    DateTime vrac = new DateTime(y,m,d);
                    pocetDni = (vrac - System.DateTime.Today).Days;
                }
                else
                {
                    if (s == "0") zda = true;
                }
            }
            catch (System.Net.WebException){}
            return pocetDni;
        }

        /// <summary>
        /// Downloads the published version string, then asks muzuUpgrade for the subscription days.
        /// If those are zero or fewer, the user is offered the order window and the version
        /// comparison is skipped. Otherwise a newer remote version opens FormNovaVerze and, on OK,
        /// FormDownload. Any exception is swallowed and the cursor restored.
        /// </summary>
        private void NovaVerze()
        {
            this.Cursor = Cursors.WaitCursor;
            System.Net.WebClient wc = new System.Net.WebClient();
            String Url = "https://torvoza.com/pokladna-pro-eet/download/verze.txt";
            try
            {
                bool zda=true;
                Version vLocal = new Version(System.Windows.Forms.Application.ProductVersion.ToString());
                byte[] bajty = wc.DownloadData(Url);
                string vstup = System.Text.Encoding.ASCII.GetString(bajty);
                Version vWeb = new Version(vstup);
                long koEn = 1;
                
                koEn = muzuUpgrade();
                if (koEn <= 0) zda = false;
                if (zda == false)
                {
                    this.Cursor = Cursors.Default;
                    if (MessageBox.Show("Předplatné aktualizací programu vypršelo. Přejít na objednávku aktualizace programu?", "Aktualizace programu", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        freeOkno(true);
                    }
                    return;
                } 
                if (vWeb > vLocal)
                {
                    this.Cursor = Cursors.Default;
                    FormNovaVerze f = new FormNovaVerze();
                    f.formHlavni = this;
                    f.tlacitkoHlavni = buttonVratka;

                    if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        FormDownload fd = new FormDownload();
                        fd.ShowDialog(this);
                        fd.Dispose();
                    }
                    f.Dispose();
                }
            }
            catch (System.Net.WebException)
            {}
            catch (System.Exception){}
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Column 1 absorbs whatever width the splitter leaves after the other four columns and an
        /// 18-pixel margin. Example: splitter 600 with columns 50, 200, 80, 80, 80 gives 92 extra,
        /// so column 1 becomes 292.
        /// </summary>
        private void naktesliUvodniObrazovku()
        {
            klavesnice();
            prekresli();
            int tempRozdil = splitContainer1.SplitterDistance - radekDataGridView.Columns[0].Width - radekDataGridView.Columns[1].Width -
            radekDataGridView.Columns[2].Width - radekDataGridView.Columns[3].Width - radekDataGridView.Columns[4].Width - 18;
            radekDataGridView.Columns[1].Width = radekDataGridView.Columns[1].Width + tempRozdil;
            vstupTextBox.Width = splitContainer1.SplitterDistance / 2;
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Relayout is skipped while the konecTisku keyboard is displayed.
            if (Form1.klavesniceTyp.konecTisku.ToString() != zobrazenaKlavesnice) naktesliUvodniObrazovku();
        }

        private void ulozSortiment()
        {
            // EndEdit commits the pending binding edit; without it the adapter would not see the
            // last change.
            sortimentBindingSource.EndEdit();
                sortimentTableAdapter.Update(dataSet1);
        }

        /// <summary>
        /// The receipt counter is stored in AppInfo before anything else. Settings-save errors are
        /// ignored. Outside the debugger the database file is backed up.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            SQLDotazy.nastavAppInfo("CisloDokladu", Properties.Settings.Default.CisloDokladu.ToString());
            try
            {
                Properties.Settings.Default.Save();
            }
            catch (Exception) { }
            if (!Debugger.IsAttached)
            {
                // An empty backup folder means the startup folder. This assignment happens after
                // Save, so the fallback is not persisted by this close.
                if (Properties.Settings.Default.slozkaZaloha.Trim() == "") Properties.Settings.Default.slozkaZaloha = Application.StartupPath;
                if (Directory.Exists(Properties.Settings.Default.slozkaZaloha))
                {
                    // The file name uses the English DayOfWeek name, e.g. ppeetMonday.mdb, so
                    // seven rotating copies are overwritten weekly.
                    string sPath_z = Properties.Settings.Default.slozkaZaloha + @"\ppeet" + DateTime.Today.DayOfWeek.ToString() + ".mdb";
                    try
                    {
                        File.Copy(Application.StartupPath + @"\ppeet.mdb", sPath_z, true);
                     }
                    catch (Exception)
                        {}
                }
                else
                {
                    MessageBox.Show("Nelze udělat zálohu dat do složky " + Properties.Settings.Default.slozkaZaloha, "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
   
            if ((DisplayPort.Trim() != "") & (DisplayTyp.Trim() != ""))
            {
                try
                {
                    serialPort1.Close();
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Spaces are dropped and each pair of characters is parsed as base-16: "0C" gives one byte
        /// 0x0C. Non-hex pairs throw FormatException, which callers catch. An odd count, such as
        /// "0C1", makes the final Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private Byte[] HexStringToByteArray(String s)
        {
            s = s.Replace(" ", "");
            Byte[] buffer = new Byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }


        /// <summary>
        /// Clears the VFD-200 and writes the greeting. Only FormatException is caught; the caller
        /// in Form1_Shown wraps port errors.
        /// </summary>
        private void hlaskaNaDisplej()
        {
            if (serialPort1.IsOpen)
            {
                if (DisplayTyp.Trim() == "VFD-200")
                {
                    try
                    {
                        Byte[] strHex = HexStringToByteArray("0C");
                        serialPort1.Write(strHex, 0, strHex.Length);
                        serialPort1.Write("Dobry den                PPEET software");
                    }
                    catch (FormatException)
                    { }
                }
            }
        }


        /// <summary>
        /// The context menu's source control must carry a Tag with at least two '|'-separated
        /// parts, the sortiment ID second. The row is edited in FormSortimentDetail and saved and
        /// redrawn only on OK.
        /// </summary>
        private void upravitSortimentMenuItem_Click(object sender, EventArgs e)
        {
            Control strip = contextMenuStrip1.SourceControl;
            if (strip != null)
            {
                String[] druh = strip.Tag.ToString().Split('|');
                int ID = Convert.ToInt32(druh[1]);
                int position = sortimentBindingSource.Find("ID", ID);
                if (position > -1)
                {
                    sortimentBindingSource.Position = position;
                    DataRow radek = ((DataRowView)sortimentBindingSource.Current).Row;
                    FormSortimentDetail f = new FormSortimentDetail();
                    f.Radek = radek;
                    f.RezimPorizeni = false;
                    f.ShowDialog(this);
                    if (f.DialogResult == DialogResult.OK)
                    {
                        radek = f.Radek;
                        ulozSortiment();
                        prekresli();
                    }
                    f.Dispose();
                }
            }
        }

        private void smazatSortimentMenuItem_Click(object sender, EventArgs e)
        {
            Control strip = contextMenuStrip1.SourceControl;
            if (strip != null)
            {
                vstupTextBox.Text = "";
                String[] druh = strip.Tag.ToString().Split('|');
                int ID = Convert.ToInt32(druh[1]);
                int position = sortimentBindingSource.Find("ID", ID);
                if (position > -1)
                {
                    sortimentBindingSource.Position = position;
                    DataRow radek = ((DataRowView)sortimentBindingSource.Current).Row;
                    if (Convert.ToBoolean(radek["Slozka"]))
                    {
                        //Složka k odstranění - je prázdná?
                        DataTable dtTest = dataSet1.Sortiment;
                        // A folder counts as non-empty when any sortiment row has IDParent equal
                        // to its ID; the loop only sets the flag when such a row exists.
                        DataRow[] datasFil = dtTest.Select("IDParent=" + radek["ID"].ToString());
                        bool jeNeprazdna = false;
                        foreach (DataRow row in datasFil)
                            jeNeprazdna = true;
                        if (jeNeprazdna)
                        {
                            MessageBox.Show("Složka " + radek["Popis"].ToString() + " není prázdná, nelze ji smazat", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (MessageBox.Show("Smazat složku " + radek["Popis"].ToString(), "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Delete only marks the row; ulozSortiment then sends the deletion
                                // to the database before the view is redrawn.
                                radek.Delete();
                                ulozSortiment();
                                prekresli();
                            }
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Smazat položku " + radek["Popis"].ToString(), "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            radek.Delete();
                            ulozSortiment();
                            prekresli();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the saved layout by orientation: landscape reads NastaveniNaSirku, portrait
        /// NastaveniNavysku. Each holds left;top;width;height;splitter1;splitter2. "nic" splits to
        /// one element, so a square screen or an empty setting falls through to the defaults.
        /// Defaults exist only for 600x960 and 960x600; other sizes keep the designer splitters.
        /// Non-numeric fields throw from Convert.ToInt16.
        /// </summary>
        private void nastavVelikostSplit()
        {
            aktivniRozliseniX = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            aktivniRozliseniY = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            String[] ps;
            ps = "nic".Split(';');
            if((aktivniRozliseniX > aktivniRozliseniY)&(Properties.Settings.Default.NastaveniNaSirku != "")) ps = Properties.Settings.Default.NastaveniNaSirku.Split(';');
            if ((aktivniRozliseniX < aktivniRozliseniY)&(Properties.Settings.Default.NastaveniNavysku !="")) ps = Properties.Settings.Default.NastaveniNavysku.Split(';');
            if (ps.Length == 6)
            {
                this.Left = Convert.ToInt16(ps[0]);
                this.Top = Convert.ToInt16(ps[1]);
                this.Width = Convert.ToInt16(ps[2]);
                this.Height = Convert.ToInt16(ps[3]);
                splitContainer1.SplitterDistance = Convert.ToInt16(ps[4]);
                splitContainer2.SplitterDistance = Convert.ToInt16(ps[5]);
                // Both branches clear the flag that displaySettingsChanged sets when the screen
                // configuration changes.
                otoceniDispleje = false;
            }
            else
            {
                if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 600) & (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 960))
                {
                    splitContainer1.SplitterDistance = 475;
                    splitContainer2.SplitterDistance = 444;
                }
                if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 960) & (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 600))
                {
                    splitContainer1.SplitterDistance = 424;
                    splitContainer2.SplitterDistance = 152;
                }
                otoceniDispleje = false;
            }
        }

        /// <summary>
        /// Shows FormFree modally; pouzeAktualizace true is used from NovaVerze when only the
        /// update subscription has expired.
        /// </summary>
        private void freeOkno(bool pouzeAktualizace)
        {
            FormFree f = new FormFree();
            f.pouzeAktualizace = pouzeAktualizace;
            f.formHlavni = this;
            f.tlacitkoHlavni = buttonVratka;
            f.ShowDialog(this);
            f.Dispose();
        }

        private void restartNastaveni()
        {
            try
            {
                // Runs the batch file that deletes the per-user settings; a missing file is
                // ignored, and the application restarts either way.
                Process.Start(Application.StartupPath.ToLower()+@"\reset.bat");
            }
            catch (Exception)
            { }
            Application.Restart();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Upgrade copies user settings from the previous application version once, and the
                // flag is cleared so it does not repeat. A failure, such as an unreadable user
                // config, shows the message and resets settings through restartNastaveni.
                if (Properties.Settings.Default.ProvestUpgrade)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.ProvestUpgrade = false;
                }
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message, "Ukončete program a spusťte jej znovu");
                restartNastaveni();
            }
            // SystemEvents is static, so this subscription lasts for the process lifetime; the
            // handler only sets otoceniDispleje.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += displaySettingsChanged;
            nastavVelikostSplit();
            radekDataGridView.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            radekDataGridView.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            radekDataGridView.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            mezisoucet();
            try
            {
                implicitniDPH = Properties.Settings.Default.implicitniDPH;
                // Rates other than 0, 10, 15 or 21 become 21; a stored 12 therefore turns into 21.
                // Form1_Shown may later set it to 0 for non-payers.
                if ((implicitniDPH != 0) & (implicitniDPH != 10) & (implicitniDPH != 15) & (implicitniDPH != 21)) implicitniDPH = 21;
            }
            catch (Exception) { }
        }

        private void displaySettingsChanged(object sender, EventArgs e)
        {
            otoceniDispleje = true;
        }

    }
}
