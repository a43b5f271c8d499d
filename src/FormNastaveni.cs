/*
 * A settings window that places labelled fields into four table panels, adds a top row of buttons
 * sized from the main window's button, and on the back button copies values into Settings, Globals
 * and AppInfo before closing with OK. The caller must set formHlavni and tlacitkoHlavni before
 * showing it, because Load and pridejTlacitko read them. hesloCertifikatu is read into the
 * password box on Load and rewritten by uloz, so the caller reads it after the dialog closes.
 * Importing a CSV appends rows to Sortiment and raises nacistSortiment. A display change maximizes
 * the window and flags the next Paint to reset the splitter.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using PokladnaVzhled.Properties;
using PokladnaVzhled.tridy;

namespace PokladnaVzhled
{
    /// <summary>
    /// Nastavení firmy, účtenky, EET a zařízení. Pole navázaná na Settings se mění hned,
    /// tlačítko zpět je zapíše do AppInfo (odkud je program čte při startu) a uloží Settings.
    /// </summary>
    public partial class FormNastaveni : Form
    {
        /// <summary>
        /// The main window, which must be set before Show; Load copies its location, width and
        /// height so this window covers it exactly.
        /// </summary>
        public Form formHlavni;
        /// <summary>
        /// A button of the main window whose Width and Height set the size of every button here and
        /// the height of the top panel.
        /// </summary>
        public Button tlacitkoHlavni;

        /// <summary>
        /// Na vstupu uložené heslo certifikátu, po zavření heslo zadané v okně ("" = smazat).
        /// </summary>
        public string hesloCertifikatu = "";
        /// <summary>
        /// After uloz, holds Settings.SouborSPodpisem when a password was entered and "" otherwise,
        /// so the file path and the password travel together to the caller.
        /// </summary>
        public string souborSPodpisem = "";
        /// <summary>
        /// True, když import změnil sortiment a hlavní okno ho má načíst znovu.
        /// </summary>
        public bool nacistSortiment = false;

        /// <summary>
        /// Overwritten from tlacitkoHlavni on every pridejTlacitko call, so values the caller sets
        /// here are not used for layout.
        /// </summary>
        public int sirkaTlacitka;
        public int vyskaTlacitka;
        /// <summary>
        /// Gap in pixels around and between buttons; it enters both the position formula and the
        /// width of double buttons.
        /// </summary>
        public int mezeraTlacitka = 5;

        /// <summary>
        /// Set by displaySettingsChanged and cleared by nastavVelikostSplit, so the splitter is
        /// reset on only the first Paint after a display change.
        /// </summary>
        private Boolean otoceniDispleje = false;

        /// <summary>
        /// Colours of function buttons (B = background, I = text); the Navigace pair below is used
        /// for the back button.
        /// </summary>
        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        public FormNastaveni()
        {
            InitializeComponent();

            // Each call appends one row, so the order of these calls is the order of rows in each
            // table.
            pridejPole(tabulkaFirma, "Název firmy", firmaTextBox);
            pridejPole(tabulkaFirma, "Název 2. řádek", firma2TextBox);
            pridejPole(tabulkaFirma, "Ulice", uliceTextBox);
            pridejPole(tabulkaFirma, "PSČ", pscTextBox);
            pridejPole(tabulkaFirma, "Obec", obecTextBox);
            pridejPole(tabulkaFirma, "IČ", ICTextBox);
            pridejPole(tabulkaFirma, "DIČ", DICTextBox);
            pridejPole(tabulkaFirma, "DIČ pověřujícího", DICPPTextBox);
            // An empty label is used for controls that carry their own text, such as check boxes
            // and buttons.
            pridejPole(tabulkaFirma, "", DICSkrytCheckBox);
            pridejPole(tabulkaFirma, "", platceDPHCheckBox);
            pridejPole(tabulkaFirma, "Výchozí DPH nových položek", sazbaDPHComboBox);

            pridejPole(tabulkaUctenka, "Provozovna 1. řádek", provozovnaR1TextBox);
            pridejPole(tabulkaUctenka, "Provozovna 2. řádek", provozovnaR2TextBox);
            pridejPole(tabulkaUctenka, "Provozovna 3. řádek", provozovnaR3TextBox);
            pridejPole(tabulkaUctenka, "Provozovna 4. řádek", provozovnaR4TextBox);
            pridejPole(tabulkaUctenka, "Pata 1. řádek", pata1TextBox);
            pridejPole(tabulkaUctenka, "Pata 2. řádek", pata2TextBox);
            pridejPole(tabulkaUctenka, "Pata 3. řádek", pata3TextBox);
            pridejPole(tabulkaUctenka, "Pata 4. řádek", pata4TextBox);
            pridejPole(tabulkaUctenka, "Pata 5. řádek", pata5TextBox);
            pridejPole(tabulkaUctenka, "Šířka účtenky (znaků, od 125 A4)", MPZNumericUpDown);
            pridejPole(tabulkaUctenka, "Volné řádky na konci", volneRadkyNumericUpDown);
            pridejPole(tabulkaUctenka, "", bezTiskuCheckBox);
            pridejPole(tabulkaUctenka, "Tiskárna", tiskarnaComboBox);

            pridejPole(tabulkaEET, "", vypnoutEETCheckBox);
            pridejPole(tabulkaEET, "", rezimEETCheckBox);
            pridejPole(tabulkaEET, "ID provozovny", IDProvozovnyNumericUpDown);
            pridejPole(tabulkaEET, "ID pokladny", IDPokladnyTextBox);
            pridejPole(tabulkaEET, "Časový limit odeslání (s)", timeOutEETNumericUpDown);
            pridejPole(tabulkaEET, "Soubor s certifikátem", souborSPodpisemTextBox);
            pridejPole(tabulkaEET, "", souborSPodpisemButton);
            pridejPole(tabulkaEET, "Heslo certifikátu", hesloTextBox);
            pridejPole(tabulkaEET, "", kartaNaEETCheckBox);
            pridejPole(tabulkaEET, "", tlacitkaBezEETCheckBox);

            pridejPole(tabulkaOstatni, "", zakazatPlatbyKartouCheckBox);
            pridejPole(tabulkaOstatni, "", terminalGPECheckBox);
            pridejPole(tabulkaOstatni, "Port zákaznického displeje", displayPortComboBox);
            pridejPole(tabulkaOstatni, "Typ zákaznického displeje", displayTypComboBox);
            pridejPole(tabulkaOstatni, "Barva pozadí (A,R,G,B)", barvaPozadiTextBox);
            pridejPole(tabulkaOstatni, "", barvaPozadiButton);
            pridejPole(tabulkaOstatni, "Složka pro zálohu dat", slozkaZalohaTextBox);
            pridejPole(tabulkaOstatni, "", slozkaZalohaButton);
        }

        /// <summary>
        /// Uses RowCount as the index of the next free row and then increments it. For example, on
        /// an empty panel the first call puts the label in cell (0,0) and the field in (1,0), and
        /// RowCount becomes 1.
        /// </summary>
        private void pridejPole(TableLayoutPanel tabulka, string popis, Control pole)
        {
            Label label = new Label();
            label.Text = popis;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            tabulka.Controls.Add(label, 0, tabulka.RowCount);
            tabulka.Controls.Add(pole, 1, tabulka.RowCount);
            tabulka.RowCount++;
        }

        private void nastavVelikostSplit()
        {
            // The top panel is made as tall as one main-window button, which is the height of the
            // button row.
            splitContainer1.SplitterDistance = tlacitkoHlavni.Height;

            otoceniDispleje = false;
        }

        #region Nastavení tlačítek, tlačítek klávesnice

        /// <summary>
        /// Places the button in the next free slot, counted from the controls already in cc plus
        /// pridejPozici. radka is the 0-based row and radek is the 1-based column. For example,
        /// with maxVRade 5 and one button already present, radka = 1/5 = 0 and radek = 1%5+1 = 2,
        /// so Left = 5 + (w+5) and Top = 5.
        /// </summary>
        private void pridejTlacitko(Control.ControlCollection cc, int maxVRade, int pocetRad, SplitterPanel sp, string popis, string _tag, bool dvojite, int pridejPozici, Color barvaB, Color barvaI)
        {
            sirkaTlacitka = tlacitkoHlavni.Width;
            vyskaTlacitka = tlacitkoHlavni.Height;

            int radka = (cc.Count + pridejPozici) / maxVRade;
            int radek = ((cc.Count + pridejPozici) % maxVRade) + 1;

            Button formbutton = new Button();
            formbutton.BackColor = barvaB;
            formbutton.ForeColor = barvaI;
            formbutton.Text = popis;
            formbutton.Name = _tag;
            formbutton.TextAlign = ContentAlignment.MiddleCenter;
            // Labels shorter than three characters, such as "<", get a larger font.
            if (popis.Length < 3)
                formbutton.Font = new Font("Microsoft Sans Serif", 18, FontStyle.Bold);
            else
                formbutton.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            // The Tag is the "action|" text that buttonKlavesnice_Click splits to choose what to
            // do.
            formbutton.Tag = _tag;

            cc.Add(formbutton);

            formbutton.Left = mezeraTlacitka + (radek - 1) * (sirkaTlacitka + mezeraTlacitka);
            formbutton.Top = mezeraTlacitka + radka * (vyskaTlacitka + mezeraTlacitka);
            if (dvojite)
                formbutton.Width = (sirkaTlacitka * 2) + mezeraTlacitka;
            else
                formbutton.Width = sirkaTlacitka;

            formbutton.Height = vyskaTlacitka;
            formbutton.Click += new EventHandler(buttonKlavesnice_Click);
        }

        private void buttonKlavesnice_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // A tag such as "zpet|" splits into "zpet" and "", so Length is 2. A tag without '|'
            // has Length 1 and is ignored.
            String[] hodnota = btn.Tag.ToString().Split('|');

            if (hodnota.Length > 1)
            {
                switch (hodnota[0])
                {
                    case "zpet":
                        // uloz runs before Close, so Settings and AppInfo are written before the
                        // caller sees OK.
                        uloz();
                        DialogResult = DialogResult.OK;
                        Close();
                        break;

                    case "importSortimentu":
                        OpenFileDialog ofd = new OpenFileDialog();
                        ofd.Title = "Import sortimentu";
                        ofd.Filter = "Soubory CSV (*.csv)|*.csv|Všechny soubory (*.*)|*.*";
                        if (ofd.ShowDialog(this) == DialogResult.OK)
                        {
                            int pocet = importujSortiment(ofd.FileName);
                            // The count is 0 both for a file with no rows and after a failed
                            // import, which has already shown its own error box.
                            MessageBox.Show("Načteno položek: " + pocet, "Import sortimentu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        ofd.Dispose();
                        break;

                    case "souborSPodpisem":
                        OpenFileDialog ofc = new OpenFileDialog();
                        ofc.Title = "Soubor s certifikátem";
                        ofc.Filter = "Certifikát (*.p12;*.pfx)|*.p12;*.pfx|Všechny soubory (*.*)|*.*";
                        if (ofc.ShowDialog(this) == DialogResult.OK) souborSPodpisemTextBox.Text = ofc.FileName;
                        ofc.Dispose();
                        break;

                    case "barvaPozadi":
                        ColorDialog cd = new ColorDialog();
                        if (cd.ShowDialog(this) == DialogResult.OK)
                            barvaPozadiTextBox.Text = cd.Color.A + "," + cd.Color.R + "," + cd.Color.G + "," + cd.Color.B;
                        cd.Dispose();
                        break;

                    case "slozkaZaloha":
                        FolderBrowserDialog fbd = new FolderBrowserDialog();
                        // The folder dialog starts at the path already in the box.
                        fbd.SelectedPath = slozkaZalohaTextBox.Text;
                        if (fbd.ShowDialog(this) == DialogResult.OK) slozkaZalohaTextBox.Text = fbd.SelectedPath;
                        fbd.Dispose();
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Zapíše nastavení pod klíči, které Form1_Shown čte z AppInfo, uloží Settings
        /// a nastaví přepínače v Globals.
        /// </summary>
        private void uloz()
        {
            // The numeric boxes and the VAT combo are copied into Settings here by hand; the other
            // values below are read straight from Settings.
            Settings s = Settings.Default;
            s.MPZ = Convert.ToInt16(MPZNumericUpDown.Value);
            s.VolneRadky = Convert.ToInt32(volneRadkyNumericUpDown.Value);
            // The combo items are strings such as "21", which Convert.ToInt16 turns into 21. With
            // no selection, SazbaDPH keeps its old value.
            if (sazbaDPHComboBox.SelectedItem != null) s.SazbaDPH = Convert.ToInt16(sazbaDPHComboBox.SelectedItem);
            // The EET switch comes from Settings, while the two card switches come straight from
            // their check boxes.
            Globals.VypnoutEET = s.VypnoutEET;
            Globals.ZakazatPlatbyKartou = zakazatPlatbyKartouCheckBox.Checked;
            Globals.TerminalGPE = terminalGPECheckBox.Checked;
            hesloCertifikatu = hesloTextBox.Text;
            // The file path is passed on only together with a password. An empty password clears
            // both for the caller.
            if (hesloCertifikatu != "") souborSPodpisem = s.SouborSPodpisem;
            else souborSPodpisem = "";

            // Each value is stored as text under its key. Booleans become "True" or "False"
            // through ToString.
            SQLDotazy.nastavAppInfo("BezTisku", s.BezTisku.ToString());
            SQLDotazy.nastavAppInfo("DIC", s.DIC);
            SQLDotazy.nastavAppInfo("DICPP", s.DICPP);
            SQLDotazy.nastavAppInfo("Firma", s.Firma);
            SQLDotazy.nastavAppInfo("FirmaNazev2", s.FirmaNazev2);
            SQLDotazy.nastavAppInfo("FirmaObec", s.FirmaObec);
            SQLDotazy.nastavAppInfo("FirmaPSC", s.FirmaPSC);
            SQLDotazy.nastavAppInfo("FirmaUlice", s.FirmaUlice);
            SQLDotazy.nastavAppInfo("ICO", s.ICO);
            SQLDotazy.nastavAppInfo("IDPokladny", s.IDPokladny);
            // Convert.ToInt32 turns the value into a whole number, so the stored text has no
            // decimal part.
            SQLDotazy.nastavAppInfo("IDProvozovny", Convert.ToInt32(s.IDProvozovny).ToString());
            SQLDotazy.nastavAppInfo("Pata1", s.Pata1);
            SQLDotazy.nastavAppInfo("Pata2", s.Pata2);
            SQLDotazy.nastavAppInfo("Pata3", s.Pata3);
            SQLDotazy.nastavAppInfo("Pata4", s.Pata4);
            SQLDotazy.nastavAppInfo("Pata5", s.Pata5);
            SQLDotazy.nastavAppInfo("ProvozovnaR1", s.ProvozovnaR1);
            SQLDotazy.nastavAppInfo("ProvozovnaR2", s.ProvozovnaR2);
            SQLDotazy.nastavAppInfo("ProvozovnaR3", s.ProvozovnaR3);
            SQLDotazy.nastavAppInfo("ProvozovnaR4", s.ProvozovnaR4);
            SQLDotazy.nastavAppInfo("SazbaDPH", s.SazbaDPH.ToString());
            SQLDotazy.nastavAppInfo("slozkaZaloha", s.slozkaZaloha);
            SQLDotazy.nastavAppInfo("SouborSPodpisem", s.SouborSPodpisem);
            SQLDotazy.nastavAppInfo("TimeOutEET", s.TimeOutEET.ToString());
            SQLDotazy.nastavAppInfo("PlatceDPH", s.PlatceDPH.ToString());
            SQLDotazy.nastavAppInfo("VypnoutEET", s.VypnoutEET.ToString());
            SQLDotazy.nastavAppInfo("RezimEETZjednoduseny", s.RezimEETZjednoduseny.ToString());
            SQLDotazy.nastavAppInfo("MPZ", s.MPZ.ToString());
            SQLDotazy.nastavAppInfo("TlacitkaBezEET", s.TlacitkaBezEET.ToString());
            SQLDotazy.nastavAppInfo("BarvaPozadiOkna", s.BarvaPozadiOkna);
            SQLDotazy.nastavAppInfo("KartaNaEET", s.KartaNaEET.ToString());
            SQLDotazy.nastavAppInfo("DICSkryt", s.DICSkryt.ToString());
            // These two keys use the Globals values set a few lines above, which equal the check
            // boxes.
            SQLDotazy.nastavAppInfo("ZakazatPlatbyKartou", Globals.ZakazatPlatbyKartou.ToString());
            SQLDotazy.nastavAppInfo("TerminalGPE", Globals.TerminalGPE.ToString());
            // AppInfo has already been written at this point. A failed Save only shows its
            // message, and the caller still receives OK.
            try
            {
                s.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Přidá do Sortimentu položky ze souboru CSV, jehož první řádek jsou názvy sloupců
        /// Sortimentu. Chybějící sloupce dostanou hodnoty nové položky v kořeni sortimentu,
        /// pořadí pokračuje za poslední položkou.
        /// </summary>
        internal int importujSortiment(string soubor)
        {
            // The CSV is opened through ODBC, with the file name and its folder passed separately.
            // No tables returns 0 without touching the database.
            DataSet csv = Pripojeni.ConnectCSVODBC(Path.GetFileName(soubor), Path.GetDirectoryName(soubor));
            if (csv.Tables.Count == 0) return 0;

            DataSet1 ds = new DataSet1();
            // Order numbers continue after the highest existing one. For example, if the highest
            // is 40, three imported rows get 41, 42 and 43, because poradi is incremented before
            // each row.
            int poradi = SQLDotazy.vratNejvyssiPoradiSortimentu();
            int pocet = 0;
            try
            {
                foreach (DataRow radek in csv.Tables[0].Rows)
                {
                    // Defaults are filled in first so that CSV columns can override them. Each row
                    // goes into the root (IDParent 0) as a visible non-folder item with the
                    // default VAT.
                    DataRow r = ds.Sortiment.NewRow();
                    r["IDParent"] = 0;
                    r["Slozka"] = false;
                    r["Zobrazovat"] = true;
                    r["DPH"] = Settings.Default.SazbaDPH;
                    r["Typ"] = 0;
                    r["UpravitCenu"] = false;
                    r["UpravitPopis"] = false;
                    poradi++;
                    r["Poradi"] = poradi;
                    foreach (DataColumn sloupec in csv.Tables[0].Columns)
                    {
                        // Only CSV columns whose names match Sortiment columns are copied. Other
                        // columns are ignored, and empty (DBNull) cells keep the default.
                        if (ds.Sortiment.Columns.Contains(sloupec.ColumnName) && radek[sloupec] != DBNull.Value)
                            r[sloupec.ColumnName] = radek[sloupec];
                    }
                    ds.Sortiment.Rows.Add(r);
                    pocet++;
                }
                // All rows are added to a fresh dataset and sent in one Update. Any exception in
                // the loop or in Update shows a message and returns 0.
                new DataSet1TableAdapters.SortimentTableAdapter().Update(ds);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Import sortimentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            // The main window is asked to reload the range only when at least one row was
            // imported.
            if (pocet > 0) nacistSortiment = true;
            return pocet;
        }

        #region Obsluha displeje
        /// <summary>
        /// Runs on a display change. It maximizes a normal-state window and sets the flag so that
        /// the next Paint recomputes the splitter.
        /// </summary>
        private void displaySettingsChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;

            otoceniDispleje = true;
        }
        #endregion

        #region Obsluha formulare

        private void FormNastaveni_Load(object sender, EventArgs e)
        {
            // A handler for system display changes, such as a rotated screen.
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);

            this.Location = this.formHlavni.Location;
            this.Width = this.formHlavni.Width;
            this.Height = this.formHlavni.Height;

            // Must run after tlacitkoHlavni is set, because it reads its Height.
            nastavVelikostSplit();

            Control.ControlCollection cc = splitContainer1.Panel1.Controls;
            SplitterPanel sp = splitContainer1.Panel1;

            // Clearing the panel makes cc.Count start at 0, so "<" takes slot 0 (column 1) and the
            // import button takes slot 1.
            cc.Clear();

            int maxVRade = 5;
            int pocetRad = 1;
            int pridejPozici = 0;

            pridejTlacitko(cc, maxVRade, pocetRad, sp, "<", "zpet|", false, pridejPozici, barvaBNavigace, barvaINavigace);
            // The import button is double width: 2·w + 5 pixels.
            pridejTlacitko(cc, maxVRade, pocetRad, sp, "Import sortimentu", "importSortimentu|", true, pridejPozici, barvaBFunkce, barvaIFunkce);

            // Prefills the password that the caller passed in through hesloCertifikatu.
            hesloTextBox.Text = hesloCertifikatu;
            zakazatPlatbyKartouCheckBox.Checked = Globals.ZakazatPlatbyKartou;
            terminalGPECheckBox.Checked = Globals.TerminalGPE;
            MPZNumericUpDown.Value = Settings.Default.MPZ;
            volneRadkyNumericUpDown.Value = Settings.Default.VolneRadky;

            // The list of VAT rates depends on Globals.verzeDPH2024. If the saved rate is not in
            // the list, nothing is selected and uloz leaves the rate unchanged.
            if (Globals.verzeDPH2024)
                sazbaDPHComboBox.Items.AddRange(new object[] { "0", "12", "21" });
            else
                sazbaDPHComboBox.Items.AddRange(new object[] { "0", "10", "15", "21" });
            sazbaDPHComboBox.SelectedItem = Settings.Default.SazbaDPH.ToString();

            // Errors while listing printers are swallowed, so the window still opens with an empty
            // printer list.
            try
            {
                foreach (string tiskarna in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    tiskarnaComboBox.Items.Add(tiskarna);
            }
            catch (Exception) { }
            // Offers the serial port names currently present on the machine.
            displayPortComboBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        /// <summary>
        /// Repaints reset the splitter only when a display change has set otoceniDispleje.
        /// </summary>
        private void FormNastaveni_Paint(object sender, PaintEventArgs e)
        {
            if (otoceniDispleje)
                nastavVelikostSplit();
        }

        #endregion
    }
}
