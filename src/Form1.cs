/*
 * Builds the touch-screen sales form's button grids and its payment summary. The constructor keeps
 * the input file path and wires the background worker's handlers. prekresli fills
 * splitContainer1.Panel2 with one page of sortiment rows under the folder nadrizenaSlozka, and
 * UkazOtevreneUcty fills the same panel with one page of OtevreneUcty rows. Both lay buttons on a
 * fixed cell grid sized by sirkaTlacitka, vyskaTlacitka and mezeraTlacitka. Each button stores its
 * action as an "action|arguments" string in Tag and sends its click to buttonKlavesnice_Click.
 * oknoVratit replaces the grid with total, paid and change labels built from suma.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Xml.Serialization;


namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set from the constructor argument before InitializeComponent runs.
        /// </summary>
        public string VstupniSoubor;
        openeet_lite.Rezim rezimEET;
        string hesloCertifikatu;

        DateTime datumOD;
        DateTime datumDO;

        string nadpisSestavy;
        string nadpisSestavyRadek2;

        private Button buttonPlatit;
        private Button buttonVratka;
        private Button buttonNeodeslatNaEET;
        /// <summary>
        /// Assigned by oknoVratit only when it first creates the "placenoKc" label. Later calls
        /// find that label by name and leave this field unchanged.
        /// </summary>
        private Label placenoKc;
        /// <summary>
        /// Assigned by oknoVratit only when it first creates the "vratitKc" label, in the same way
        /// as placenoKc.
        /// </summary>
        private Label vratitKc;
        private Button predchoziStranaButton;
        private Button dalsiStranaButton;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TextBox vstupTextBox;
        private DataSet1 dataSet1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem upravitSortimentMenuItem;
        private ToolStripMenuItem smazatSortimentMenuItem;
        private DataGridView radekDataGridView;
        private SplitContainer splitContainer3;
        private Label sumaLabel;
        internal PrintPreviewDialog printPreviewDialog1;
        internal PrintDocument printDocument1;
        private BindingSource sortimentBindingSource;
        private DataSet1TableAdapters.SortimentTableAdapter sortimentTableAdapter;
        private DataSet1TableAdapters.TableAdapterManager tableAdapterManager;
        private BindingSource radekBindingSource;
        private DataSet1TableAdapters.RadekTableAdapter radekTableAdapter;
        private DataGridViewTextBoxColumn mnozstviDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn popisDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cenaMJDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn celkemDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn smaz;
        private BindingSource dokladBindingSource;
        private DataSet1TableAdapters.DokladTableAdapter dokladTableAdapter;
        private BindingSource dokladDoplnEETBindingSource;
        private DataSet1TableAdapters.DokladDoplnEETTableAdapter dokladDoplnEETTableAdapter;
        private BindingSource appInfoBindingSource;
        private DataSet1TableAdapters.AppInfoTableAdapter appInfoTableAdapter;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem presunDopreduMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem presunDozaduMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem presunDoMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem financniPolozkyMenuItem;
        private BindingSource otevreneUctyBindingSource;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem smazatUcetMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem prejmenovatUcetMenuItem;

        Boolean DPH2024 = false;

        string obsahTerminal = "";

        Boolean pouzivatOtevreneUcty = false;
        Boolean tlacitkaBezEET = false;

        SerialPort serialPort1 = new SerialPort();
        string DisplayPort = "";
        string DisplayTyp = "";



        int sestavaCislo = 0;
        int delkaSestavy = 0;
        int VyskaPolozekUctenky = 0;

        DataTable TtableRadek = new DataTable();
        DataTable TtableDoklad = new DataTable();


        string fik = "";
        string bkp = "";
        string Tpkp = "";
        decimal Tsuma = 0;
        decimal Tzaklad0 = 0;
        decimal Tzaklad10 = 0;
        decimal Tzaklad12 = 0;
        decimal Tzaklad15 = 0;
        decimal Tzaklad21 = 0;
        decimal Tdph10 = 0;
        decimal Tdph12 = 0;
        decimal Tdph15 = 0;
        decimal Tdph21 = 0;

        decimal sleva;

        int IDObsluha = 0;
        string stavLicence = "";
        string poznamka = "";

        /// <summary>
        /// Set up in the constructor to report progress and to accept cancellation. Its three event
        /// handlers are attached there.
        /// </summary>
        private BackgroundWorker bw = new BackgroundWorker();
        private ProgressBar pb = new ProgressBar();

        private TextBox poznamkaTextBox = new TextBox();

        Version vDb = new Version("1.0.0.0");

        string privateKey = "YOUR_PRIVATE_KEY";
        bool neodeslatNaEET = false;

        int aktivniRozliseniX = 0;
        int aktivniRozliseniY = 0;
        bool otoceniDispleje = false;
        int mpz = 45;
        int tiskNaA4 = 65;

        int mezeraMeziRadky = 11;

        string chyba = "";
        int zaoDPH = 2;

        string souborSPodpisem = "";

        string aktivniUcetSoubor = "";

        Color barvaBVratkaAno = Color.Red;
        Color barvaBVratkaNe = Color.DarkOrange;
        Color barvaIVratkaAno = Color.White;
        Color barvaIVratkaNe = Color.White;

        Color barvaBFunkce = Color.DarkOrange;
        Color barvaIFunkce = Color.White;

        Color barvaBNavigace = Color.Sienna;
        Color barvaINavigace = Color.White;

        Color barvaBVstup = Color.SteelBlue;
        Color barvaIVstup = Color.White;

        Color barvaBPlatit = Color.OliveDrab;
        Color barvaIPlatit = Color.White;

        Color barvaBCisla = Color.DimGray;
        Color barvaICisla = Color.White;

        bool rezimDemo = false;
        int pocetDniDemo = 0;

        /// <summary>
        /// Total shown by oknoVratit. That method calls mezisoucet first and only then reads this
        /// value.
        /// </summary>
        decimal suma = 0;
        decimal zaokrouhleni = 0;
        string zobrazenaKlavesnice = "";
        bool vratka = false;

        /// <summary>
        /// ID of the sortiment folder whose children prekresli shows, with 0 meaning the top level.
        /// At 0 the VAT buttons can appear in place of the back button. The IDParent of this
        /// folder's row becomes the back target.
        /// </summary>
        int nadrizenaSlozka = 0;

        /// <summary>
        /// One-based page number shown by prekresli. Page buttons carry "slozkaStrana-" and
        /// "slozkaStrana+" tags for moving between pages.
        /// </summary>
        int zobrazStranu = 1;
        /// <summary>
        /// One-based page number shown by UkazOtevreneUcty. Its page buttons carry "uctyStrana-"
        /// and "uctyStrana+" tags.
        /// </summary>
        int zobrazStranuOtevrenychUctu = 1;

        decimal implicitniDPH = 21;
        string seznamKategorii = "";
        int konecPoziceTlacitekKategorie = 0;
        int zobrazovanaStrana = 0;
        int zobrazovanaKategorie = 0;
        /// <summary>
        /// Cell size and gap in pixels for both grids. Columns = panel width / (sirkaTlacitka +
        /// mezeraTlacitka) and rows = panel height / (vyskaTlacitka + mezeraTlacitka), using
        /// integer division. For example, a 530x420 panel with 100x100 cells and a gap of 5 gives 5
        /// columns by 4 rows, which is 20 cells. The cell in column c (one-based) and row r
        /// (zero-based) sits at Left = 5 + (c-1)*105 and Top = 5 + r*105.
        /// </summary>
        int sirkaTlacitka = 100;
        int vyskaTlacitka = 100;
        int mezeraTlacitka = 0;

        private IContainer components = null;

        /// <summary>
        /// Keeps the input file path, builds the designer controls and then configures bw. The
        /// handlers are subscribed once here; a second subscription would make each one run twice
        /// per event.
        /// </summary>
        public Form1(string vstupniSoubor)
        {
            VstupniSoubor = vstupniSoubor;
            InitializeComponent();

            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += bw_DoWork;
            bw.ProgressChanged += bw_ProgressChanged;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
        }


        /// <summary>
        /// Switches the right-hand panel from the button grid to a payment summary: a "Celkem"
        /// total with "Placeno" (paid) and "Vrátit" (change) amounts beneath it. The labels live in
        /// splitContainer3.Panel1.
        /// </summary>
        private void oknoVratit()
        {
            // sirkaK is the width of the caption column and also the left edge of the amount
            // column. sirkaC is the width of the amount column.
            int sirkaK = 150;
            int sirkaC = 170;

            // Runs first so that suma is current when the total text is built below.
            mezisoucet();

            splitContainer1.Panel2.Controls.Clear();

            Control.ControlCollection col = splitContainer3.Panel1.Controls;

            radekDataGridView.Visible = false;

            // Each label is looked up by its Name with IndexOfKey, which returns -1 when the label
            // is missing. Repeated calls therefore create each label only once and afterwards just
            // refresh its text.
            int ctrlIndex = col.IndexOfKey("celkemLabel");
            if (ctrlIndex == -1)
            {
                Label labelText = new Label();
                labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 18, FontStyle.Bold);
                labelText.Text = "Celkem";
                labelText.Name = "celkemLabel";
                labelText.Width = sirkaK;
                col.Add(labelText);
            }
            ctrlIndex = col.IndexOfKey("celkemKc");
            // Uses the "n" format: two decimals with the current culture's separators, so 1234.5
            // shows as "1 234,50 Kč" under Czech settings.
            if (ctrlIndex > -1) col[ctrlIndex].Text = suma.ToString("n") + " Kč";
            else
            {
                Label labelSuma = new Label();
                labelSuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 18, FontStyle.Bold);
                labelSuma.TextAlign = ContentAlignment.MiddleRight;
                labelSuma.Text = suma.ToString("n") + " Kč";
                labelSuma.Left = sirkaK;
                labelSuma.Width = sirkaC;
                labelSuma.Name = "celkemKc";
                col.Add(labelSuma);
            }
            // The rows are stacked at Top 0, 30 and 60. Caption labels go at the left and amounts
            // at Left = sirkaK.
            ctrlIndex = col.IndexOfKey("placenoLabel");
            if (ctrlIndex == -1)
            {
                Label labelText = new Label();
                labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 18, FontStyle.Bold);
                labelText.Text = "Placeno ";
                labelText.Top = 30;
                labelText.Width = sirkaK;
                labelText.Name = "placenoLabel";
                col.Add(labelText);
            }
            ctrlIndex = col.IndexOfKey("placenoKc");
            // Paid and change are reset to zero text on every call, so each opening of the summary
            // starts a new payment. The literal always uses a comma as the decimal separator.
            if (ctrlIndex > -1) col[ctrlIndex].Text = "0,00 Kč";
            else
            {
                Label labelPlaceno = new Label();
                labelPlaceno.Font = new System.Drawing.Font("Microsoft Sans Serif", 18, FontStyle.Bold);
                labelPlaceno.TextAlign = ContentAlignment.MiddleRight;
                labelPlaceno.Text = "0,00 Kč";
                labelPlaceno.Width = sirkaC;
                labelPlaceno.Top = 30;
                labelPlaceno.Left = sirkaK;
                labelPlaceno.Name = "placenoKc";
                // Keeps a reference so that other code can update the paid amount without another
                // lookup by name.
                placenoKc = labelPlaceno;
                col.Add(labelPlaceno);
            }
            ctrlIndex = col.IndexOfKey("vratitLabel");
            if (ctrlIndex == -1)
            {
                Label labelText = new Label();
                labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 18, FontStyle.Bold);
                labelText.Text = "Vrátit ";
                labelText.Top = 60;
                labelText.Width = sirkaK;
                labelText.Name = "vratitLabel";
                col.Add(labelText);
            }
            ctrlIndex = col.IndexOfKey("vratitKc");
            if (ctrlIndex > -1) col[ctrlIndex].Text = "0,00 Kč";
            else
            {
                Label labelVratit = new Label();
                labelVratit.Font = new System.Drawing.Font("Microsoft Sans Serif", 18, FontStyle.Bold);
                labelVratit.TextAlign = ContentAlignment.MiddleRight;
                labelVratit.Text = "0,00 Kč";
                labelVratit.Width = sirkaC;
                labelVratit.Top = 60;
                labelVratit.Left = sirkaK;
                labelVratit.Name = "vratitKc";
                vratitKc = labelVratit;
                col.Add(labelVratit);
            }
        }

        /// <summary>
        /// Draws one page of open accounts as buttons. An account button's tag carries that
        /// account's Soubor value. A back or previous-page button comes first, and a next-page
        /// button comes last when more accounts follow.
        /// </summary>
        void UkazOtevreneUcty()
        {
            splitContainer1.Panel2.Controls.Clear();

            int poradi = 0;

            int iCol1 = 0;
            int iTop = 0;
            int iLeft = 0;

            // Radky counts cells across the width and Sloupce counts cells down the height;
            // pocello is their product.
            int Radky = splitContainer1.Panel2.Width / (sirkaTlacitka + mezeraTlacitka);
            int Sloupce = splitContainer1.Panel2.Height / (vyskaTlacitka + mezeraTlacitka);
            int pocello = Radky * Sloupce;
            int originalPocello = pocello;

            int pocetStran = 1;

            int radekPocetNaRadku = 1; // pocitadlo radku vedle sebe

            int ctrlIndex = 0;


            // Two cells are held back for navigation: the back or previous-page button at the
            // start and the next-page button at the end. With 20 cells, 18 accounts fit on a page.
            pocello = pocello - 2;

            Button btnN;

            DataTable vstup = dataSet1.OtevreneUcty;
            // Select() with no filter takes every account row in table order.
            DataRow[] list = vstup.Select();

            int count = list.Length;
            int pocetStranFloat = 1;

            // Page count is the ceiling of accounts divided by cells per page, so 40 accounts at
            // 18 per page gives 3. The zero check avoids a decimal division by zero, which would
            // throw.
            if (Convert.ToDecimal(pocello) != 0) pocetStranFloat = (int)Math.Ceiling(Convert.ToDecimal(count) / Convert.ToDecimal(pocello));

            // From page 2 onward, the first cell holds a previous-page button labelled with its
            // target page and the total, such as "< 1/3".
            if (zobrazStranuOtevrenychUctu > 1)
            {
                iLeft++;
                if (iLeft > Radky)
                {
                    iLeft = 1;
                    iTop++;
                }
                btnN = new Button();
                btnN.Text = "< " + (zobrazStranuOtevrenychUctu - 1).ToString() + "/" + pocetStranFloat.ToString();
                btnN.BackColor = barvaBNavigace;
                btnN.ForeColor = barvaINavigace;
                btnN.TextAlign = ContentAlignment.MiddleCenter;
                btnN.Font = new Font("Microsoft Sans Serif", 15, FontStyle.Bold);

                // Looks up the current folder's sortiment row to read its IDParent. Setting
                // Position moves the current row of sortimentBindingSource for every control bound
                // to it. If the folder is not found, parent stays 0.
                ctrlIndex = sortimentBindingSource.Find("ID", nadrizenaSlozka);
                int parent = 0;
                if (ctrlIndex > -1)
                {
                    sortimentBindingSource.Position = ctrlIndex;
                    DataRow current = ((DataRowView)sortimentBindingSource.Current).Row;
                    parent = Convert.ToInt32(current["IDParent"]);
                }
                btnN.Tag = "uctyStrana-|" + parent.ToString();
                splitContainer1.Panel2.Controls.Add(btnN);
                btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                btnN.Height = vyskaTlacitka;
                btnN.Click += buttonKlavesnice_Click;
            }
            else
            {
                // On page 1, the reserved first cell holds a "<" button that goes back to the
                // parent folder.
                iLeft++;
                // zpet
                btnN = new Button();
                btnN.Text = "<";
                btnN.BackColor = barvaBNavigace;
                btnN.ForeColor = barvaINavigace;
                btnN.TextAlign = ContentAlignment.MiddleCenter;
                btnN.Font = new Font("Microsoft Sans Serif", 20, FontStyle.Bold);

                ctrlIndex = sortimentBindingSource.Find("ID", nadrizenaSlozka);
                int parent = 0;
                if (ctrlIndex > -1)
                {
                    sortimentBindingSource.Position = ctrlIndex;
                    DataRow current = ((DataRowView)sortimentBindingSource.Current).Row;
                    parent = Convert.ToInt32(current["IDParent"]);
                }
                btnN.Tag = "slozkaZpet|" + parent.ToString();
                splitContainer1.Panel2.Controls.Add(btnN);
                btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                btnN.Height = vyskaTlacitka;
                btnN.Click += buttonKlavesnice_Click;
            }
            // mula becomes true once any row lies past the end of the page being shown, which
            // means a next-page button is needed. With 18 per page on page 1, row 19 sets it.
            Boolean mula = false;
            foreach (DataRow row in list)
            {
                poradi++;
                iCol1++;

                // (Jsou dalsi stranky za temi kliknutymi)
                if (poradi > (pocello * zobrazStranuOtevrenychUctu))
                {
                    mula = true;
                }
                else
                {
                }

                // Both branches reduce to iCol1 > pocello. After pocello rows, the page counter
                // moves on and the in-page counter restarts at 1, so rows 1–18 fall on page 1 and
                // rows 19–36 on page 2.
                if ((iCol1 > pocello && pocetStran > 1) | (iCol1 > pocello && pocetStran == 1))
                {
                    pocetStran++;
                    iCol1 = 1;
                }

                // Rows of other pages are only counted; buttons are made only for rows of the
                // requested page.
                if (pocetStran == zobrazStranuOtevrenychUctu)
                {
                    // tlacitko
                    iLeft++;
                    // Past the last column, placement wraps to column 1 of the next row.
                    if (iLeft > Radky)
                    {
                        iLeft = 1;
                        iTop++;
                    }

                    btnN = new Button();

                    // The caption is the short time of Datum unless Jmeno is non-blank. A non-zero
                    // Cena adds a whole-number amount line above it, so Cena 250 with Jmeno "Stůl
                    // 3" gives "250,-" and then "Stůl 3" on the next line.
                    string nazev = Convert.ToDateTime(row["Datum"]).ToShortTimeString();
                    if (row["Jmeno"].ToString().Trim() != "") nazev = row["Jmeno"].ToString();

                    if (Convert.ToDecimal(row["Cena"]) != 0)
                        btnN.Text = Convert.ToDecimal(row["Cena"]).ToString("n0") + ",-" + "\r\n" + nazev;
                    else
                        btnN.Text = nazev;

                    // The tag carries the account's Soubor value for buttonKlavesnice_Click. The
                    // account buttons get contextMenuStrip2, which holds the delete and rename
                    // account items.
                    btnN.Tag = "ucetOtevrit|" + row["Soubor"].ToString();

                    btnN.BackColor = barvaBVstup;
                    btnN.ForeColor = barvaIVstup;
                    btnN.TextAlign = ContentAlignment.MiddleCenter;
                    btnN.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    splitContainer1.Panel2.Controls.Add(btnN);
                    btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                    btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                    btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                    btnN.Height = vyskaTlacitka;
                    btnN.Click += buttonKlavesnice_Click;
                    btnN.ContextMenuStrip = contextMenuStrip2;
                }
            }

            // poslední řádek další

            iLeft++;
            // iLeft was advanced just above to the cell after the last account. It wraps here even
            // when no next button is added.
            if (iLeft > Radky)
            {
                iLeft = 1;
                iTop++;
            }
            // The next-page button shows its target page and the total, for example "> 2/3".
            if (mula)
            {
                btnN = new Button();
                btnN.Text = "> " + (zobrazStranuOtevrenychUctu + 1).ToString() + "/" + pocetStranFloat.ToString();
                btnN.TextAlign = ContentAlignment.MiddleCenter;
                btnN.Font = new Font("Microsoft Sans Serif", 15, FontStyle.Bold);
                btnN.BackColor = barvaBNavigace;
                btnN.ForeColor = barvaINavigace;

                btnN.Tag = "uctyStrana+|";
                splitContainer1.Panel2.Controls.Add(btnN);
                btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                btnN.Height = vyskaTlacitka;
                btnN.Click += buttonKlavesnice_Click;
            }
        }

        /// <summary>
        /// Rebuilds the sortiment grid for nadrizenaSlozka and page zobrazStranu. Inside a folder
        /// it starts with a back button; at the top level it can start with VAT price buttons. Then
        /// come the previous-page button, the folder and item buttons, and finally a next-page
        /// button or a "+" add button.
        /// </summary>
        void prekresli()
        {
            splitContainer1.Panel2.Controls.Clear();

            int poradi = 0;

            int iCol1 = 0;
            int iTop = 0;
            int iLeft = 0;

            // Same grid capacity as in UkazOtevreneUcty. Here, every fixed button added before the
            // items takes one cell off pocello.
            int Radky = splitContainer1.Panel2.Width / (sirkaTlacitka + mezeraTlacitka);
            int Sloupce = splitContainer1.Panel2.Height / (vyskaTlacitka + mezeraTlacitka);
            int pocello = Radky * Sloupce;
            int originalPocello = pocello;

            int pocetStran = 1;

            int radekPocetNaRadku = 1; // pocitadlo radku vedle sebe

            int ctrlIndex = 0;

            Button btnN;

            // Inside a folder, a back button to the parent folder takes the first cell on every
            // page.
            if (nadrizenaSlozka != 0)
            {
                iLeft++;
                // zpet
                btnN = new Button();
                btnN.Text = "<";
                btnN.BackColor = barvaBNavigace;
                btnN.ForeColor = barvaINavigace;
                btnN.TextAlign = ContentAlignment.MiddleCenter;
                btnN.Font = new Font("Microsoft Sans Serif", 20, FontStyle.Bold);

                ctrlIndex = sortimentBindingSource.Find("ID", nadrizenaSlozka);
                int parent = 0;
                if (ctrlIndex > -1)
                {
                    sortimentBindingSource.Position = ctrlIndex;
                    DataRow current = ((DataRowView)sortimentBindingSource.Current).Row;
                    parent = Convert.ToInt32(current["IDParent"]);
                }
                btnN.Tag = "slozkaZpet|" + parent.ToString();
                splitContainer1.Panel2.Controls.Add(btnN);
                btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                btnN.Height = vyskaTlacitka;
                btnN.Click += buttonKlavesnice_Click;
                pocello--;
            }
            else
            {
                // finanční tlačítka pro vložení ceny s určitím DPH
                if (Properties.Settings.Default.PlatceDPH && Properties.Settings.Default.FinancniTlacitka)
                {
                    // The first VAT button goes to column 1 of row 0 without a wrap check, because
                    // the grid is still empty.
                    iLeft++;
                    btnN = new Button();
                    btnN.Text = "Položka 0% DPH";

                    btnN.BackColor = barvaBVstup;
                    btnN.ForeColor = barvaIVstup;
                    btnN.TextAlign = ContentAlignment.MiddleCenter;
                    btnN.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    btnN.Tag = "vlozx|0";
                    splitContainer1.Panel2.Controls.Add(btnN);
                    btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                    btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                    btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                    btnN.Height = vyskaTlacitka;
                    btnN.Click += buttonKlavesnice_Click;
                    pocello--;
                    iLeft++;
                    if (iLeft > Radky)
                    {
                        iLeft = 1;
                        iTop++;
                    }
                    // Globals.verzeDPH2024 chooses a single 12% button instead of the 10% and 15%
                    // pair.
                    if (Globals.verzeDPH2024)
                    {
                        btnN = new Button();
                        btnN.Text = "Položka 12% DPH";

                        btnN.BackColor = barvaBVstup;
                        btnN.ForeColor = barvaIVstup;
                        btnN.TextAlign = ContentAlignment.MiddleCenter;
                        btnN.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                        btnN.Tag = "vlozx|12";
                        splitContainer1.Panel2.Controls.Add(btnN);
                        btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                        btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                        btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                        btnN.Height = vyskaTlacitka;
                        btnN.Click += buttonKlavesnice_Click;
                        pocello--;
                    }
                    else
                    {
                        btnN = new Button();
                        btnN.Text = "Položka 10% DPH";

                        btnN.BackColor = barvaBVstup;
                        btnN.ForeColor = barvaIVstup;
                        btnN.TextAlign = ContentAlignment.MiddleCenter;
                        btnN.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                        btnN.Tag = "vlozx|10";
                        splitContainer1.Panel2.Controls.Add(btnN);
                        btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                        btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                        btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                        btnN.Height = vyskaTlacitka;
                        btnN.Click += buttonKlavesnice_Click;
                        pocello--;

                        iLeft++;
                        if (iLeft > Radky)
                        {
                            iLeft = 1;
                            iTop++;
                        }
                        btnN = new Button();
                        btnN.Text = "Položka 15% DPH";

                        btnN.BackColor = barvaBVstup;
                        btnN.ForeColor = barvaIVstup;
                        btnN.TextAlign = ContentAlignment.MiddleCenter;
                        btnN.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                        btnN.Tag = "vlozx|15";
                        splitContainer1.Panel2.Controls.Add(btnN);
                        btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                        btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                        btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                        btnN.Height = vyskaTlacitka;
                        btnN.Click += buttonKlavesnice_Click;
                        pocello--;
                    }
                    iLeft++;
                    if (iLeft > Radky)
                    {
                        iLeft = 1;
                        iTop++;
                    }
                    btnN = new Button();
                    btnN.Text = "Položka 21% DPH";

                    btnN.BackColor = barvaBVstup;
                    btnN.ForeColor = barvaIVstup;
                    btnN.TextAlign = ContentAlignment.MiddleCenter;
                    btnN.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    btnN.Tag = "vlozx|21";
                    splitContainer1.Panel2.Controls.Add(btnN);
                    btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                    btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                    btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                    btnN.Height = vyskaTlacitka;
                    btnN.Click += buttonKlavesnice_Click;
                    pocello--;
                }
            }
            // Two more cells are held back for the previous-page and next-page buttons. For
            // example, 20 cells at the top level with the three buttons of the 2024 VAT set leave
            // 20 - 3 - 2 = 15 items per page.
            pocello = pocello - 2;

            DataTable vstup = dataSet1.Sortiment;
            // Takes the children of the current folder whose zobrazovat flag is set, ordered by
            // poradi. nadrizenaSlozka is an int, so the filter text always contains a plain
            // number.
            DataRow[] list = vstup.Select("(IDParent=" + nadrizenaSlozka + ")and(zobrazovat)", "poradi");

            int count = list.Length;
            int pocetStranFloat = 1;

            if (Convert.ToDecimal(pocello) != 0) pocetStranFloat = (int)Math.Ceiling(Convert.ToDecimal(count) / Convert.ToDecimal(pocello));

            // The previous-page button comes after the back button, so a folder page past the
            // first has both buttons.
            if (zobrazStranu > 1)
            {
                iLeft++;
                if (iLeft > Radky)
                {
                    iLeft = 1;
                    iTop++;
                }
                btnN = new Button();
                btnN.Text = "< " + (zobrazStranu - 1).ToString() + "/" + pocetStranFloat.ToString();
                btnN.BackColor = barvaBNavigace;
                btnN.ForeColor = barvaINavigace;
                btnN.TextAlign = ContentAlignment.MiddleCenter;
                btnN.Font = new Font("Microsoft Sans Serif", 15, FontStyle.Bold);

                ctrlIndex = sortimentBindingSource.Find("ID", nadrizenaSlozka);
                int parent = 0;
                if (ctrlIndex > -1)
                {
                    sortimentBindingSource.Position = ctrlIndex;
                    DataRow current = ((DataRowView)sortimentBindingSource.Current).Row;
                    parent = Convert.ToInt32(current["IDParent"]);
                }
                btnN.Tag = "slozkaStrana-|" + parent.ToString();
                splitContainer1.Panel2.Controls.Add(btnN);
                btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                btnN.Height = vyskaTlacitka;
                btnN.Click += buttonKlavesnice_Click;
            }

            // Same rule as in the accounts grid: mula is set once any row lies past pocello times
            // the page number.
            Boolean mula = false;
            foreach (DataRow row in list)
            {
                poradi++;
                iCol1++;

                // (Jsou dalsi stranky za temi kliknutymi)
                if (poradi > (pocello * zobrazStranu))
                {
                    mula = true;
                }
                else
                {
                }

                // On page 1 the page breaks only after pocello+1 rows, which fills the cell left
                // free by the missing previous-page button. Later pages hold pocello rows. With
                // pocello 15, page 1 holds rows 1–16 and page 2 holds rows 17–31.
                if ((iCol1 > pocello && pocetStran > 1) | (iCol1 - 1 > pocello && pocetStran == 1))
                {
                    pocetStran++;
                    iCol1 = 1;
                }

                if (pocetStran == zobrazStranu)
                {
                    // tlacitko
                    iLeft++;
                    if (iLeft > Radky)
                    {
                        iLeft = 1;
                        iTop++;
                    }

                    btnN = new Button();

                    // Folder rows get navigation colours and a "slozka|ID" tag that opens the
                    // folder. All other rows are items.
                    if (Convert.ToBoolean(row["slozka"]))
                    {
                        btnN.Text = row["Popis"].ToString();
                        btnN.Tag = "slozka|" + row["ID"].ToString();

                        btnN.BackColor = barvaBNavigace;
                        btnN.ForeColor = barvaINavigace;
                    }
                    else
                    {
                        string nazev = row["Popis"].ToString();
                        // If Popis contains exactly one "*L", only the text before it is shown.
                        // With no marker or with several markers, the whole Popis is shown. The
                        // tags always carry the full Popis.
                        string[] casti = nazev.Split(new string[] { "*L" }, StringSplitOptions.None);
                        if (casti.Length == 2) nazev = casti[0];

                        // Items with Typ 2 show only their name and get a "vlozy|ID|Popis|DPH" tag
                        // without a price. Other items get a tag with eight fields in a fixed
                        // order, ending in UpravitCenu, UpravitPopis and Typ.
                        if (Convert.ToInt16(row["Typ"]) == 2)
                        {
                            btnN.Text = nazev;
                            btnN.Tag = "vlozy|" + row["ID"].ToString() + "|" + row["Popis"].ToString() + "|" + row["DPH"].ToString();
                        }
                        else
                        {
                            // The n0 format rounds the price to whole crowns, so a CenaMJ of 49.90
                            // is shown as "50,-".
                            if (Convert.ToDecimal(row["Cenamj"]) != 0)
                                btnN.Text = Convert.ToDecimal(row["Cenamj"]).ToString("n0") + ",-" + "\r\n" + nazev;
                            else
                                btnN.Text = nazev;

                            btnN.Tag = "sortiment|" + row["ID"].ToString() + "|" + row["Popis"].ToString() + "|" + row["CenaMJ"].ToString() + "|" + row["DPH"].ToString() + "|" + row["UpravitCenu"].ToString() + "|" + row["UpravitPopis"].ToString() + "|" + row["Typ"].ToString();
                        }

                        btnN.BackColor = barvaBVstup;
                        btnN.ForeColor = barvaIVstup;
                    }

                    btnN.TextAlign = ContentAlignment.MiddleCenter;
                    btnN.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    splitContainer1.Panel2.Controls.Add(btnN);
                    btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                    btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                    btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                    btnN.Height = vyskaTlacitka;
                    btnN.Click += buttonKlavesnice_Click;
                    // Folder and item buttons both get contextMenuStrip1, which holds the edit,
                    // delete and move items.
                    btnN.ContextMenuStrip = contextMenuStrip1;
                }
            }

            // poslední řádek další

            iLeft++;
            if (iLeft > Radky)
            {
                iLeft = 1;
                iTop++;
            }
            // The last cell holds a next-page button while more rows follow. Otherwise it holds
            // the "+" button that adds sortiment, so the add button appears only on the last page.
            if (mula)
            {
                btnN = new Button();
                btnN.Text = "> " + (zobrazStranu + 1).ToString() + "/" + pocetStranFloat.ToString();
                btnN.TextAlign = ContentAlignment.MiddleCenter;
                btnN.Font = new Font("Microsoft Sans Serif", 15, FontStyle.Bold);
                btnN.BackColor = barvaBNavigace;
                btnN.ForeColor = barvaINavigace;

                btnN.Tag = "slozkaStrana+|";
                splitContainer1.Panel2.Controls.Add(btnN);
                btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                btnN.Height = vyskaTlacitka;
                btnN.Click += buttonKlavesnice_Click;
            }
            else
            {
                btnN = new Button();
                btnN.Text = "+";
                btnN.TextAlign = ContentAlignment.MiddleCenter;
                btnN.Font = new Font("Microsoft Sans Serif", 20, FontStyle.Bold);
                btnN.BackColor = barvaBFunkce;
                btnN.ForeColor = barvaIFunkce;
                btnN.Tag = "pridatSortiment|";
                splitContainer1.Panel2.Controls.Add(btnN);
                btnN.Left = mezeraTlacitka + (iLeft - 1) * (sirkaTlacitka + mezeraTlacitka);
                btnN.Top = mezeraTlacitka + iTop * (vyskaTlacitka + mezeraTlacitka);
                btnN.Width = sirkaTlacitka * radekPocetNaRadku;
                btnN.Height = vyskaTlacitka;
                btnN.Click += buttonKlavesnice_Click;
            }
        }
    }
}
