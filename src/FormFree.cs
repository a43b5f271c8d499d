/*
 * Runs the licence dialog: it lets the user order a licence, redeem a voucher code, activate a
 * licence or just continue. Load copies the main form's geometry and adds a row of buttons to the
 * split container's top panel through pridejTlacitko. It also puts a status label with the
 * remaining days in the bottom panel. Every generated button carries a Tag of the form "action|",
 * and buttonKlavesnice_Click switches on the part before the pipe to show the order group, show
 * the voucher group, or fetch an expiry date and store it in application settings. button1_Click
 * and PoukazButton_Click build a plain-text request and POST it to the order endpoint. Callers
 * must set formHlavni and tlacitkoHlavni before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PokladnaVzhled;

namespace PokladnaVzhled
{
    public partial class FormFree : Form
    {
        /// <summary>
        /// Main window whose Location, Width and Height Load copies onto this dialog; Load
        /// dereferences it, so it must be set before the form is shown.
        /// </summary>
        public Form formHlavni ;
        
        /// <summary>
        /// Template button: each pridejTlacitko call reads its Width and Height as the cell size,
        /// and nastavVelikostSplit uses its Height as the top panel height.
        /// </summary>
        public Button tlacitkoHlavni;
        /// <summary>
        /// Set by displaySettingsChanged and cleared by nastavVelikostSplit, so FormFree_Paint
        /// redoes the splitter sizing once after each display change.
        /// </summary>
        bool otoceniDispleje = false;
        /// <summary>
        /// Back and fore colours for the action buttons (order, voucher, activate); the Navigace
        /// pair below is used for the continue and skip buttons.
        /// </summary>
        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;
        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;
        /// <summary>
        /// Renewal mode: Load shows only a skip button, relabels the price line, opens the order
        /// group at once, and button1_Click appends a renewal marker to the order text.
        /// </summary>
        public bool pouzeAktualizace;
        public int Klic;
        /// <summary>
        /// Cell width and height, overwritten from tlacitkoHlavni on every pridejTlacitko call.
        /// </summary>
        public int sirkaTlacitka;
        public int vyskaTlacitka;
        /// <summary>
        /// Gap in pixels between cells and around the grid; it stays 0 unless the caller assigns
        /// it.
        /// </summary>
        public int mezeraTlacitka;
        public FormFree()
        {
            
            // The designer code binds the company, address, DIČ, IČ and ID fields to
            // Properties.Settings.Default with OnPropertyChanged, so edits go straight into the
            // settings object, though they persist only when Save is called.
            InitializeComponent();

        }
        /// <summary>
        /// Makes the top panel exactly one template button tall, so the single row of generated
        /// buttons fills it.
        /// </summary>
        void nastavVelikostSplit()
        {
           
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;
            otoceniDispleje = false;

        }

        /// <summary>
        /// Places a new button in a grid of maxVRade columns; its slot comes from how many controls
        /// cc already holds plus pridejPozici.
        /// </summary>
        void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite,int pridejPozici,Color barvaB,Color barvaI)
        {
            
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;
            // Zero-based row and one-based column. Example: maxVRade 4, cc.Count 2, offset 0 gives
            // rada 0 and pozice 3; with cc.Count 5 it gives rada 1 and pozice 2.
            int rada = (cc.Count + pridejPozici) / maxVRade;
            int pozice = ((cc.Count+ pridejPozici)) % maxVRade + 1;
            int poc = splitContainer1.Panel2.Height / (vyskaTlacitka + mezeraTlacitka);
            int maxTlacitek = maxVRade * poc;
            Button btk = new Button();
            btk.BackColor = barvaB;
            btk.ForeColor = barvaI;
            btk.Text = popis;
            btk.Name = _tag;
            btk.TextAlign = ContentAlignment.MiddleCenter;
            // Captions shorter than 3 characters get an 18 pt font; longer captions use 11 pt so
            // they fit the cell.
            if (popis.Length < 3)
                btk.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            else
                btk.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
                

            // buttonKlavesnice_Click reads the action from Tag; Name gets the same string.
            btk.Tag = _tag;
            // Count was read before this Add, so the slot computed above does not include this
            // button itself.
            cc.Add(btk);
            // Example with width 100, gap 5 and pozice 3: Left = 5 + 2 * 105 = 215.
            btk.Left = mezeraTlacitka + (pozice - 1) * (sirkaTlacitka + mezeraTlacitka);
            btk.Top = mezeraTlacitka + rada * (vyskaTlacitka + mezeraTlacitka);
            // A double button spans two cells plus the gap between them, so its right edge lines
            // up with the next column's.
            if (dvojite)
                btk.Width = sirkaTlacitka * 2 + mezeraTlacitka;
            else
                btk.Width = sirkaTlacitka;
            btk.Height = vyskaTlacitka;


            // Every generated button shares one handler, which tells them apart by Tag.
            btk.Click += new EventHandler(buttonKlavesnice_Click);
        }

        /// <summary>
        /// Splits the Tag on '|' and acts only when the result has at least two parts. "objednat|"
        /// gives {"objednat", ""}, while a Tag with no pipe does nothing.
        /// </summary>
        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {

            Button btk = new Button();

            btk = (Button)sender;
            string[] dtag = btk.Tag.ToString().Split('|');
            if (dtag.Length > 1)
            {
                switch (dtag[0])
                {
                    case "pokracovat":
                        // Closes the dialog with DialogResult.Cancel; the skip and continue
                        // buttons both map here.
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.Close();
                        break;

                    case "objednat":

                        // Shows the billing form filling the bottom panel, hides the voucher
                        // group, then fetches the current price for the price label.
                        groupBox1.Visible = true;
                        groupBox3.Visible = false;
                        groupBox1.Dock = DockStyle.Fill;
                        // Fallback price, shown if the download throws. If the downloaded text
                        // trims to empty, the label keeps its previous text.
                        string m = "1800";
                        System.Net.WebClient webClient = new System.Net.WebClient();
                        string url = "http://vendor.example/pokladna-pro-eet/download/akce.txt";
                        try
                        {
                            Version verze = new Version(Application.ProductVersion.ToString());
                            byte[] responseArray = webClient.DownloadData(url);
                            // Decoded with the system's default ANSI code page. A body of "
                            // 1500\r\n" becomes the label "1500,- Kč".
                            m = System.Text.Encoding.Default.GetString(responseArray);

                        }
                        catch (Exception)
                        {

                        }
                        if (m.Trim().Length > 0)
                        {
                            akceLabel.Text = m.Trim() + ",- Kč";

                        }
                        break;
                    case "uplatnitPoukaz":
                        // Shows the voucher group; its send button stays disabled until
                        // poukazTextBox_TextChanged sees long enough input.
                        groupBox3.Visible = true;
                        groupBox3.Dock = DockStyle.Fill;
                        PoukazButton.Enabled = false;
                        break;
                    case "aktivovat":

                        bool presla = false;
                        string vysl = "";
                        string ostr;
                        String puvodni = System.Windows.Forms.Application.StartupPath.ToString();
                        // Prepare a DirectoryInfo object that references the specified directory.
                        System.IO.DirectoryInfo vDirInfo = new System.IO.DirectoryInfo(puvodni);
                        // Verify that this directory exists.
                        if (vDirInfo.Exists)
                            ostr = vDirInfo.CreationTime.Ticks.ToString();
                        else
                            ostr = "";
                        // Construct a WebClient object.
                        System.Net.WebClient webClient4 = new System.Net.WebClient();
                        // Descriptive text with user name, machine name, application ID, OS,
                        // assembly version, and the IČ and company name from settings; it goes
                        // into the query string as the fir parameter.
                        string adresa = "uzivatel=" + System.Environment.UserName + " " + "PC=" + System.Environment.MachineName  + "/" + tridy.Retezec.VratIDAplikace() +
                                "  OS=" + System.Environment.OSVersion + " " + "verprg=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + " " +
                                "ic=" + Properties.Settings.Default.ICO + " " + "fir=" + Properties.Settings.Default.Firma;
                        string url4 = "http://www.vendor.example/shop/lc/vrat-lc-ppeet.php?pod=" + tridy.Retezec.VratIDAplikace() + "&fir=" + adresa;
                        // Date parts stay zero unless the reply parses; they are used only when
                        // presla is true.
                        int denP = 0;
                        int mesP = 0;
                        int rokP = 0;
                        // Wait cursor while the request blocks the UI thread; the cursor is reset
                        // in the WebException handler and again after the try.
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            Version verze = new Version(Application.ProductVersion.ToString());
                            byte[] responseArray = webClient4.DownloadData(url4);
                            // The reply is read as ASCII and trimmed, then split on dots. Exactly
                            // three parts, ordered day, month, year, count as success.
                            vysl = System.Text.Encoding.ASCII.GetString(responseArray);
                            string[] cislaPredel = vysl.TrimStart().TrimEnd().Split('.');
                            //osetreni odpovedi
                            if (cislaPredel.Length == 3)
                            {
                                presla = true;
                                rokP = Convert.ToInt16(cislaPredel[2]);
                                mesP = Convert.ToInt16(cislaPredel[1]);
                                denP = Convert.ToInt16(cislaPredel[0]);
                            }
                        }
                        catch (System.Net.WebException ex)
                        {
                            this.Cursor = Cursors.Default;
                            Console.WriteLine("Při připojování k internetu došlo k chybě : {0}", ex.ToString());
                        }
                        this.Cursor = Cursors.Default;
                        // Success path: stores the returned date as licDo, sets lc, writes the
                        // encrypted fingerprint, saves settings and closes the dialog.
                        if (presla)
                        {
                            Properties.Settings.Default.lc = false;
                            DateTime n = new DateTime(rokP, mesP, denP);
                            Properties.Settings.Default.licDo = n;
                            Properties.Settings.Default.lc = true;
                            
                            //data pro otisk pokus je datum|KLIC
                            string nhp = Properties.Settings.Default.licDo.ToShortDateString() + "|" + tridy.Retezec.VratIDAplikace();
                            
                            string pass = "<ENCRYPTION-PASSWORD>";
                            // tridy.Encryptor with the RC2 algorithm; the cipher text goes to
                            // Otisk, and the encryptor's IV goes to OtiskI as Base64.
                            tridy.Encryptor encryptor20 = new tridy.Encryptor(tridy.EncryptionAlgorithm.Rc2, pass);
                            Properties.Settings.Default.Otisk = encryptor20.Encrypt(nhp);
                            Properties.Settings.Default.OtiskI = Convert.ToBase64String(encryptor20.IV);
                            MessageBox.Show("Aktivace proběhla úspěšně. Restartujte program", "Aktivace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Saves settings, including any values edited in the bound text boxes.
                            Properties.Settings.Default.Save();
                            this.Close();

                        }

                        else
                        {
                            // Reached when the request failed or the reply did not split into
                            // three parts. Settings are still saved, so bound field edits persist.
                            MessageBox.Show("Aktivace neproběhla úspěšně opakujte později", "Aktivace", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Properties.Settings.Default.Save();
                        }
                        break;

                    default:
                        break;
                }


            }
        }

        /// <summary>
        /// Attached to the static SystemEvents.DisplaySettingsChanged in Load. It maximizes a
        /// normal-state window and flags the next Paint to re-size the splitter.
        /// </summary>
        private void displaySettingsChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
            otoceniDispleje = true;
        }




        private void FormFree_Load(object sender, EventArgs e)
        {
            // Renewal mode changes the price caption from the 12-month licence text.
            if (pouzeAktualizace)
                label14.Text = "Aktualizace na 1 rok : ";
            groupBox1.Visible = false;
            groupBox3.Visible = false;
            // Order sending stays disabled until EmailTextBox_TextChanged sees more than 5
            // characters.
            this.button1.Enabled = false;

            //sledovani zmeny displeje
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);

            //nastaveni velikosti
            this.Location = formHlavni.Location;
            // Matches the main window's size and position, so the dialog covers it exactly.
            this.Width = formHlavni.Width;
            this.Height = formHlavni.Height;
            // Must run before the buttons are added: tlacitkoHlavni sizes the top panel that the
            // buttons are laid out in.
            nastavVelikostSplit();

            //tlacitka
            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;
            // Clearing first makes cc.Count start at 0, so pridejTlacitko's slot arithmetic begins
            // at the first cell.
            cc.Clear();
            int maxVrade = 4;
            int pocetRad = 1;
            int rozdilVRade = 0;
            if (pouzeAktualizace)
            {
                // Renewal mode offers only a skip button, whose tag maps to the same close as
                // continue.
                pridejTlacitko(cc, maxVrade, pocetRad, sp, "Přeskočit", "pokracovat|", false, rozdilVRade, barvaBNavigace, barvaINavigace);
            }
            else
            {
                // With maxVrade 4, these four buttons fill columns 1 to 4 of row 0 in the order
                // they are added.
                pridejTlacitko(cc, maxVrade, pocetRad, sp, "Objednat licenci", "objednat|", false, rozdilVRade, barvaBFunkce, barvaIFunkce);

                pridejTlacitko(cc, maxVrade, pocetRad, sp, "Uplatnit poukaz", "uplatnitPoukaz|",false,rozdilVRade, barvaBFunkce, barvaIFunkce);
                pridejTlacitko(cc, maxVrade, pocetRad, sp, "Aktivovat licenci", "aktivovat|", false, rozdilVRade, barvaBFunkce, barvaIFunkce);
                pridejTlacitko(cc, maxVrade, pocetRad, sp, "Pokračovat", "pokracovat|", false, rozdilVRade, barvaBNavigace, barvaINavigace);
            }
            // Whole days from today to licDo; TimeSpan.Days truncates, so an expiry of today gives
            // 0, which takes the expired branch below.
            int Pocet = (Properties.Settings.Default.licDo - DateTime.Today).Days;
            string textDny = "";
            Label lb = new Label();
            // A positive count adds the trial days line; zero or negative shows the expiry text in
            // red.
            if (Pocet > 0)
                textDny = "\r\nPočet dní pro vyzkoušení " + Pocet.ToString();
            else
            {
                textDny = "\r\nZkušební doba uplynula.";
                lb.ForeColor = Color.Red;
            }
            lb.Dock = DockStyle.Fill;
            // lc set means an activated licence, so the text speaks of licence expiry; otherwise
            // the trial text with textDny is shown.
            if (Properties.Settings.Default.lc)
            {
                if (Pocet > 0)
                    lb.Text = "\r\nPo uplynutí konce platnosti licence nebude možmé tisknout účtenky ani jiné sestavy.\r\n" +
                        "Omezení se zruší aktivací licence (po předchozí objednávce). \r\n"
                        + "Počet dní do konce licence " + Pocet.ToString();
                else
                    lb.Text = "\r\nSpouštíte demo verzi programu Pokladna pro EET.\r\n" +
                    "Po uplynutí konce platnosti licence není možmé tisknout účtenky ani jiné sestavy.\r\n" +
                     "Omezení se zruší aktivací licence (po předchozí objednávce). ";
            }
            else
                lb.Text = "\r\nSpouštíte demo verzi programu Pokladna pro EET.\r\n" +
                  "Po uplynutí zkušební doby nebude možmé tisknout účtenky ani jiné sestavy.\r\n" +
                    "Omezení se zruší aktivací licence (po předchozí objednávce). " + textDny;
            splitContainer1.Panel2.Controls.Add(lb);
            // Shows the application ID that the fallback email instructions ask the user to quote.
            IDtextBox.Text = tridy.Retezec.VratIDAplikace();
            // Seller code "s", compared case-insensitively, shows the support contacts and
            // replaces the fallback email text; any other value blanks the support label.
            if (Properties.Settings.Default.Prodejce.ToLower() == "s")
            {
                podporaLabel.Text = "Technická podpora:  +420 000 000 000, +420 000 000 001";
                emailLabel.Text = "podpora@prodejce.example a připište ID programu";
            }
            else
                podporaLabel.Text = "";
            // Renewal mode opens the order form directly and repeats the price download from the
            // objednat case, with the same fallback and empty-reply handling.
            if (pouzeAktualizace)
            {
                groupBox1.Visible = true;
                groupBox3.Visible = false;
                string cena = "1800";
                System.Net.WebClient webClient = new System.Net.WebClient();
                string url = "http://vendor.example/pokladna-pro-eet/download/akce.txt";
                try
                {
                    Version verze = new Version(Application.ProductVersion.ToString());
                    byte[] responseArray = webClient.DownloadData(url);
                    cena = System.Text.Encoding.Default.GetString(responseArray);
                }
                catch (Exception)
                {

                }
                if (cena.Trim().Length > 0)
                {
                    akceLabel.Text = cena.Trim() + ",- Kč";
                }
            }
        }

        private void FormFree_Paint(object sender, PaintEventArgs e)
        {
            // Resizes only after a display change, not on every repaint.
            if (otoceniDispleje)
                nastavVelikostSplit();
        }

        private void EmailTextBox_TextChanged(object sender, EventArgs e)
        {
            // More than 5 characters enables sending and hides the red reminder; 5 or fewer
            // disables it again.
            if (EmailTextBox.Text.Length > 5)
            {
                this.button1.Enabled = true;
                emailUpozorniLabel.Visible = false;
            }
            else
            {
                this.button1.Enabled = false;
                emailUpozorniLabel.Visible = true;
            }
        }

        /// <summary>
        /// Builds a plain-text order: a header line with user, machine, application ID, OS, version
        /// and local timestamp, then one line per form field and the price label text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
                    bool uspech = false;
                    string vysl = "";

                   
                    vysl = "pod=" + System.Environment.UserName + "/" + "PC=" + System.Environment.MachineName + "/" + tridy.Retezec.VratIDAplikace() +
                      " /OS=" + System.Environment.OSVersion + "/" + "verprg=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "  " +
                     "POST " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
            // Free-text fields go through tridy.Retezec.vratTextObjednavka; the IDs, IČ, DIČ and
            // PSČ are added as typed.
            vysl += "\r\nFirma: " + tridy.Retezec.vratTextObjednavka( firmaTextBox.Text) 
 + " \r\nFirma2: " + tridy.Retezec.vratTextObjednavka(firma2TextBox.Text) 
 + " \r\nID provozovny: " + IDProvozovnyNumericUpDown.Value.ToString() 
 + " \r\nID pokladny: " + IDPokladnyTextBox.Text 
 + " \r\nIC: " + ICTextBox.Text 
 + " \r\nDIC: " + DICTextBox.Text 
 + " \r\nUlice: " + tridy.Retezec.vratTextObjednavka(uliceTextBox.Text) 
 + " \r\nObec : " + tridy.Retezec.vratTextObjednavka(obecTextBox.Text) + " PSC: " + pscTextBox.Text 
 + " \r\nTelefon: " + tridy.Retezec.vratTextObjednavka(telefonTextBox.Text) 
 + " \r\nEmail: " + tridy.Retezec.vratTextObjednavka(EmailTextBox.Text) 
 + " \r\nPozn: " + tridy.Retezec.vratTextObjednavka(PoznTextBox.Text) + 
 " \r\n" + akceLabel.Text
 ;
                    // Marks the order as a one-year renewal when the dialog runs in renewal mode.
                    if (pouzeAktualizace)
                        vysl += "\r\nAKTUALIZACE 1 ROK";
                    //odesilani dat
                    this.Cursor = Cursors.WaitCursor;
                    string target = "http://www.vendor.example/shop/lc/objednat-ppeet.php";
                // Seller code "s" sends the order to the alternative endpoint.
                if (Properties.Settings.Default.Prodejce.ToLower() == "s")
                        target = "http://www.vendor.example/shop/lc/objednat-ppeets.php";
                    System.IO.Stream requestStream = null;
                    try
                    {
                        System.Net.WebRequest request = System.Net.WebRequest.Create(target);
                        request.Method = "POST";
                        request.ContentLength = System.Text.Encoding.Default.GetByteCount(vysl);
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                        requestStream = request.GetRequestStream();
                        // The body is written as windows-1250 text; closing the writer flushes it
                        // into the request stream.
                        System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestStream, System.Text.Encoding.GetEncoding("windows-1250"));
                        requestWriter.Write(vysl);
                        requestWriter.Close();
                        // Set only after the whole body was written; any exception skips it and
                        // shows the error text instead.
                        uspech = true;
                    
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Při odesílání objenávky došlo k chybě " + ex.Message
                            , "Informace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        // Closes the request stream if GetRequestStream got that far, whether or
                        // not writing succeeded.
                        if (requestStream != null)
                        {
                            requestStream.Close();
                        }
                    }

                    this.Cursor = Cursors.Default;
                    // On success the user is told and the dialog closes; on failure it stays open
                    // with the entered data, so sending can be retried.
                    if (uspech)
                    {
                        System.Windows.Forms.MessageBox.Show("Odesláno. Po kontrole údajů Vám přijde výzva k úhradě"
                        , "Objednávka", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    }

            
        }

        /// <summary>
        /// Sends the voucher request with the same header format as button1_Click, followed by the
        /// email and voucher code lines.
        /// </summary>
        private void PoukazButton_Click(object sender, EventArgs e)
        {
            bool uspech = false;
            string vysl = "";


            vysl = "pod=" + System.Environment.UserName + "/" + "PC=" + System.Environment.MachineName + "/" + tridy.Retezec.VratIDAplikace() +
              " /OS=" + System.Environment.OSVersion + "/" + "verprg=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "  " +
             "POST " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
            vysl += "\r\nEmail: " + tridy.Retezec.vratTextObjednavka(emailPoukazTextBox.Text)
 + " \r\nPoukaz: " + tridy.Retezec.vratTextObjednavka(poukazTextBox.Text)
 + " \r\n"
 ;
            //odesilani dat
            this.Cursor = Cursors.WaitCursor;

            // Always the base order endpoint; the seller code does not change it here.
            string target = "http://www.vendor.example/shop/lc/objednat-ppeet.php";
            System.IO.Stream requestStream = null;
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(target);
                request.Method = "POST";
                request.ContentLength = System.Text.Encoding.Default.GetByteCount(vysl);
                request.ContentType = "application/x-www-form-urlencoded";
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                requestStream = request.GetRequestStream();
                System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestStream, System.Text.Encoding.GetEncoding("windows-1250"));
                requestWriter.Write(vysl);
                requestWriter.Close();
                uspech = true;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Při odesílání požadavku na uplatnění poukazu došlo k chybě " + ex.Message
                    , "Informace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (requestStream != null)
                {
                    requestStream.Close();
                }
            }

            this.Cursor = Cursors.Default;
            // Closes only after a successful send; after an error the entered code and email stay
            // in place.
            if (uspech)
            {
                System.Windows.Forms.MessageBox.Show("Odesláno. Po kontrole kódu poukazu Vám přijde pokyn k aktivaci licence", "Uplatnění poukazu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        /// <summary>
        /// Shared TextChanged handler for both voucher boxes: it enables the send button once the
        /// email has more than 5 characters and the code more than 3.
        /// </summary>
        private void poukazTextBox_TextChanged(object sender, EventArgs e)
        {
            if (emailPoukazTextBox.Text.Length > 5 & poukazTextBox.Text.Length > 3)
                PoukazButton.Enabled = true;
        }
    }
}
