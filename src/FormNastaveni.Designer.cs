namespace PokladnaVzhled
{
    partial class FormNastaveni
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFirma = new System.Windows.Forms.TabPage();
            this.tabulkaFirma = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageUctenka = new System.Windows.Forms.TabPage();
            this.tabulkaUctenka = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageEET = new System.Windows.Forms.TabPage();
            this.tabulkaEET = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageOstatni = new System.Windows.Forms.TabPage();
            this.tabulkaOstatni = new System.Windows.Forms.TableLayoutPanel();
            this.firmaTextBox = new System.Windows.Forms.TextBox();
            this.firma2TextBox = new System.Windows.Forms.TextBox();
            this.uliceTextBox = new System.Windows.Forms.TextBox();
            this.pscTextBox = new System.Windows.Forms.TextBox();
            this.obecTextBox = new System.Windows.Forms.TextBox();
            this.ICTextBox = new System.Windows.Forms.TextBox();
            this.DICTextBox = new System.Windows.Forms.TextBox();
            this.DICPPTextBox = new System.Windows.Forms.TextBox();
            this.DICSkrytCheckBox = new System.Windows.Forms.CheckBox();
            this.platceDPHCheckBox = new System.Windows.Forms.CheckBox();
            this.sazbaDPHComboBox = new System.Windows.Forms.ComboBox();
            this.provozovnaR1TextBox = new System.Windows.Forms.TextBox();
            this.provozovnaR2TextBox = new System.Windows.Forms.TextBox();
            this.provozovnaR3TextBox = new System.Windows.Forms.TextBox();
            this.provozovnaR4TextBox = new System.Windows.Forms.TextBox();
            this.pata1TextBox = new System.Windows.Forms.TextBox();
            this.pata2TextBox = new System.Windows.Forms.TextBox();
            this.pata3TextBox = new System.Windows.Forms.TextBox();
            this.pata4TextBox = new System.Windows.Forms.TextBox();
            this.pata5TextBox = new System.Windows.Forms.TextBox();
            this.MPZNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.volneRadkyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.bezTiskuCheckBox = new System.Windows.Forms.CheckBox();
            this.tiskarnaComboBox = new System.Windows.Forms.ComboBox();
            this.vypnoutEETCheckBox = new System.Windows.Forms.CheckBox();
            this.rezimEETCheckBox = new System.Windows.Forms.CheckBox();
            this.IDProvozovnyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IDPokladnyTextBox = new System.Windows.Forms.TextBox();
            this.timeOutEETNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.souborSPodpisemTextBox = new System.Windows.Forms.TextBox();
            this.souborSPodpisemButton = new System.Windows.Forms.Button();
            this.hesloTextBox = new System.Windows.Forms.TextBox();
            this.kartaNaEETCheckBox = new System.Windows.Forms.CheckBox();
            this.tlacitkaBezEETCheckBox = new System.Windows.Forms.CheckBox();
            this.zakazatPlatbyKartouCheckBox = new System.Windows.Forms.CheckBox();
            this.terminalGPECheckBox = new System.Windows.Forms.CheckBox();
            this.displayPortComboBox = new System.Windows.Forms.ComboBox();
            this.displayTypComboBox = new System.Windows.Forms.ComboBox();
            this.barvaPozadiTextBox = new System.Windows.Forms.TextBox();
            this.barvaPozadiButton = new System.Windows.Forms.Button();
            this.slozkaZalohaTextBox = new System.Windows.Forms.TextBox();
            this.slozkaZalohaButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFirma.SuspendLayout();
            this.tabPageUctenka.SuspendLayout();
            this.tabPageEET.SuspendLayout();
            this.tabPageOstatni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MPZNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volneRadkyNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IDProvozovnyNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeOutEETNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(784, 661);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageFirma);
            this.tabControl1.Controls.Add(this.tabPageUctenka);
            this.tabControl1.Controls.Add(this.tabPageEET);
            this.tabControl1.Controls.Add(this.tabPageOstatni);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageFirma
            // 
            this.tabPageFirma.AutoScroll = true;
            this.tabPageFirma.Controls.Add(this.tabulkaFirma);
            this.tabPageFirma.Name = "tabPageFirma";
            this.tabPageFirma.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFirma.Text = "Firma";
            // 
            // tabulkaFirma
            // 
            this.tabulkaFirma.AutoSize = true;
            this.tabulkaFirma.ColumnCount = 2;
            this.tabulkaFirma.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabulkaFirma.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabulkaFirma.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabulkaFirma.Name = "tabulkaFirma";
            this.tabulkaFirma.RowCount = 0;
            // 
            // tabPageUctenka
            // 
            this.tabPageUctenka.AutoScroll = true;
            this.tabPageUctenka.Controls.Add(this.tabulkaUctenka);
            this.tabPageUctenka.Name = "tabPageUctenka";
            this.tabPageUctenka.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUctenka.Text = "Účtenka";
            // 
            // tabulkaUctenka
            // 
            this.tabulkaUctenka.AutoSize = true;
            this.tabulkaUctenka.ColumnCount = 2;
            this.tabulkaUctenka.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabulkaUctenka.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabulkaUctenka.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabulkaUctenka.Name = "tabulkaUctenka";
            this.tabulkaUctenka.RowCount = 0;
            // 
            // tabPageEET
            // 
            this.tabPageEET.AutoScroll = true;
            this.tabPageEET.Controls.Add(this.tabulkaEET);
            this.tabPageEET.Name = "tabPageEET";
            this.tabPageEET.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEET.Text = "EET";
            // 
            // tabulkaEET
            // 
            this.tabulkaEET.AutoSize = true;
            this.tabulkaEET.ColumnCount = 2;
            this.tabulkaEET.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabulkaEET.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabulkaEET.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabulkaEET.Name = "tabulkaEET";
            this.tabulkaEET.RowCount = 0;
            // 
            // tabPageOstatni
            // 
            this.tabPageOstatni.AutoScroll = true;
            this.tabPageOstatni.Controls.Add(this.tabulkaOstatni);
            this.tabPageOstatni.Name = "tabPageOstatni";
            this.tabPageOstatni.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOstatni.Text = "Ostatní";
            // 
            // tabulkaOstatni
            // 
            this.tabulkaOstatni.AutoSize = true;
            this.tabulkaOstatni.ColumnCount = 2;
            this.tabulkaOstatni.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabulkaOstatni.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabulkaOstatni.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabulkaOstatni.Name = "tabulkaOstatni";
            this.tabulkaOstatni.RowCount = 0;
            // 
            // firmaTextBox
            // 
            this.firmaTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Firma", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.firmaTextBox.MaxLength = 45;
            this.firmaTextBox.Name = "firmaTextBox";
            this.firmaTextBox.Size = new System.Drawing.Size(400, 23);
            this.firmaTextBox.TabIndex = 0;
            this.firmaTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Firma;
            // 
            // firma2TextBox
            // 
            this.firma2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaNazev2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.firma2TextBox.MaxLength = 45;
            this.firma2TextBox.Name = "firma2TextBox";
            this.firma2TextBox.Size = new System.Drawing.Size(400, 23);
            this.firma2TextBox.TabIndex = 1;
            this.firma2TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaNazev2;
            // 
            // uliceTextBox
            // 
            this.uliceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaUlice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uliceTextBox.MaxLength = 45;
            this.uliceTextBox.Name = "uliceTextBox";
            this.uliceTextBox.Size = new System.Drawing.Size(400, 23);
            this.uliceTextBox.TabIndex = 2;
            this.uliceTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaUlice;
            // 
            // pscTextBox
            // 
            this.pscTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaPSC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pscTextBox.MaxLength = 6;
            this.pscTextBox.Name = "pscTextBox";
            this.pscTextBox.Size = new System.Drawing.Size(400, 23);
            this.pscTextBox.TabIndex = 3;
            this.pscTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaPSC;
            // 
            // obecTextBox
            // 
            this.obecTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaObec", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.obecTextBox.MaxLength = 45;
            this.obecTextBox.Name = "obecTextBox";
            this.obecTextBox.Size = new System.Drawing.Size(400, 23);
            this.obecTextBox.TabIndex = 4;
            this.obecTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaObec;
            // 
            // ICTextBox
            // 
            this.ICTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "ICO", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ICTextBox.MaxLength = 12;
            this.ICTextBox.Name = "ICTextBox";
            this.ICTextBox.Size = new System.Drawing.Size(400, 23);
            this.ICTextBox.TabIndex = 5;
            this.ICTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.ICO;
            // 
            // DICTextBox
            // 
            this.DICTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "DIC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DICTextBox.MaxLength = 14;
            this.DICTextBox.Name = "DICTextBox";
            this.DICTextBox.Size = new System.Drawing.Size(400, 23);
            this.DICTextBox.TabIndex = 6;
            this.DICTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.DIC;
            // 
            // DICPPTextBox
            // 
            this.DICPPTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "DICPP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DICPPTextBox.MaxLength = 14;
            this.DICPPTextBox.Name = "DICPPTextBox";
            this.DICPPTextBox.Size = new System.Drawing.Size(400, 23);
            this.DICPPTextBox.TabIndex = 7;
            this.DICPPTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.DICPP;
            // 
            // DICSkrytCheckBox
            // 
            this.DICSkrytCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PokladnaVzhled.Properties.Settings.Default, "DICSkryt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DICSkrytCheckBox.Text = "Netisknout DIČ na účtenku";
            this.DICSkrytCheckBox.Name = "DICSkrytCheckBox";
            this.DICSkrytCheckBox.AutoSize = true;
            this.DICSkrytCheckBox.TabIndex = 8;
            this.DICSkrytCheckBox.Checked = global::PokladnaVzhled.Properties.Settings.Default.DICSkryt;
            // 
            // platceDPHCheckBox
            // 
            this.platceDPHCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PokladnaVzhled.Properties.Settings.Default, "PlatceDPH", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.platceDPHCheckBox.Text = "Plátce DPH";
            this.platceDPHCheckBox.Name = "platceDPHCheckBox";
            this.platceDPHCheckBox.AutoSize = true;
            this.platceDPHCheckBox.TabIndex = 9;
            this.platceDPHCheckBox.Checked = global::PokladnaVzhled.Properties.Settings.Default.PlatceDPH;
            // 
            // sazbaDPHComboBox
            // 
            this.sazbaDPHComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sazbaDPHComboBox.Name = "sazbaDPHComboBox";
            this.sazbaDPHComboBox.Size = new System.Drawing.Size(400, 23);
            this.sazbaDPHComboBox.TabIndex = 10;
            // 
            // provozovnaR1TextBox
            // 
            this.provozovnaR1TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "ProvozovnaR1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.provozovnaR1TextBox.Name = "provozovnaR1TextBox";
            this.provozovnaR1TextBox.Size = new System.Drawing.Size(400, 23);
            this.provozovnaR1TextBox.TabIndex = 11;
            this.provozovnaR1TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.ProvozovnaR1;
            // 
            // provozovnaR2TextBox
            // 
            this.provozovnaR2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "ProvozovnaR2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.provozovnaR2TextBox.Name = "provozovnaR2TextBox";
            this.provozovnaR2TextBox.Size = new System.Drawing.Size(400, 23);
            this.provozovnaR2TextBox.TabIndex = 12;
            this.provozovnaR2TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.ProvozovnaR2;
            // 
            // provozovnaR3TextBox
            // 
            this.provozovnaR3TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "ProvozovnaR3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.provozovnaR3TextBox.Name = "provozovnaR3TextBox";
            this.provozovnaR3TextBox.Size = new System.Drawing.Size(400, 23);
            this.provozovnaR3TextBox.TabIndex = 13;
            this.provozovnaR3TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.ProvozovnaR3;
            // 
            // provozovnaR4TextBox
            // 
            this.provozovnaR4TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "ProvozovnaR4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.provozovnaR4TextBox.Name = "provozovnaR4TextBox";
            this.provozovnaR4TextBox.Size = new System.Drawing.Size(400, 23);
            this.provozovnaR4TextBox.TabIndex = 14;
            this.provozovnaR4TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.ProvozovnaR4;
            // 
            // pata1TextBox
            // 
            this.pata1TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Pata1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pata1TextBox.Name = "pata1TextBox";
            this.pata1TextBox.Size = new System.Drawing.Size(400, 23);
            this.pata1TextBox.TabIndex = 15;
            this.pata1TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Pata1;
            // 
            // pata2TextBox
            // 
            this.pata2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Pata2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pata2TextBox.Name = "pata2TextBox";
            this.pata2TextBox.Size = new System.Drawing.Size(400, 23);
            this.pata2TextBox.TabIndex = 16;
            this.pata2TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Pata2;
            // 
            // pata3TextBox
            // 
            this.pata3TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Pata3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pata3TextBox.Name = "pata3TextBox";
            this.pata3TextBox.Size = new System.Drawing.Size(400, 23);
            this.pata3TextBox.TabIndex = 17;
            this.pata3TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Pata3;
            // 
            // pata4TextBox
            // 
            this.pata4TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Pata4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pata4TextBox.Name = "pata4TextBox";
            this.pata4TextBox.Size = new System.Drawing.Size(400, 23);
            this.pata4TextBox.TabIndex = 18;
            this.pata4TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Pata4;
            // 
            // pata5TextBox
            // 
            this.pata5TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Pata5", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pata5TextBox.Name = "pata5TextBox";
            this.pata5TextBox.Size = new System.Drawing.Size(400, 23);
            this.pata5TextBox.TabIndex = 19;
            this.pata5TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Pata5;
            // 
            // MPZNumericUpDown
            // 
            this.MPZNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MPZNumericUpDown.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.MPZNumericUpDown.Name = "MPZNumericUpDown";
            this.MPZNumericUpDown.Size = new System.Drawing.Size(90, 23);
            this.MPZNumericUpDown.TabIndex = 20;
            // 
            // volneRadkyNumericUpDown
            // 
            this.volneRadkyNumericUpDown.Name = "volneRadkyNumericUpDown";
            this.volneRadkyNumericUpDown.Size = new System.Drawing.Size(90, 23);
            this.volneRadkyNumericUpDown.TabIndex = 21;
            // 
            // bezTiskuCheckBox
            // 
            this.bezTiskuCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PokladnaVzhled.Properties.Settings.Default, "BezTisku", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.bezTiskuCheckBox.Text = "Netisknout, účtenku jen zobrazit";
            this.bezTiskuCheckBox.Name = "bezTiskuCheckBox";
            this.bezTiskuCheckBox.AutoSize = true;
            this.bezTiskuCheckBox.TabIndex = 22;
            this.bezTiskuCheckBox.Checked = global::PokladnaVzhled.Properties.Settings.Default.BezTisku;
            // 
            // tiskarnaComboBox
            // 
            this.tiskarnaComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Tiskarna", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tiskarnaComboBox.Name = "tiskarnaComboBox";
            this.tiskarnaComboBox.Size = new System.Drawing.Size(400, 23);
            this.tiskarnaComboBox.TabIndex = 23;
            this.tiskarnaComboBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Tiskarna;
            // 
            // vypnoutEETCheckBox
            // 
            this.vypnoutEETCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PokladnaVzhled.Properties.Settings.Default, "VypnoutEET", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.vypnoutEETCheckBox.Text = "Vypnout EET";
            this.vypnoutEETCheckBox.Name = "vypnoutEETCheckBox";
            this.vypnoutEETCheckBox.AutoSize = true;
            this.vypnoutEETCheckBox.TabIndex = 24;
            this.vypnoutEETCheckBox.Checked = global::PokladnaVzhled.Properties.Settings.Default.VypnoutEET;
            // 
            // rezimEETCheckBox
            // 
            this.rezimEETCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PokladnaVzhled.Properties.Settings.Default, "RezimEETZjednoduseny", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rezimEETCheckBox.Text = "Zjednodušený režim EET";
            this.rezimEETCheckBox.Name = "rezimEETCheckBox";
            this.rezimEETCheckBox.AutoSize = true;
            this.rezimEETCheckBox.TabIndex = 25;
            this.rezimEETCheckBox.Checked = global::PokladnaVzhled.Properties.Settings.Default.RezimEETZjednoduseny;
            // 
            // IDProvozovnyNumericUpDown
            // 
            this.IDProvozovnyNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::PokladnaVzhled.Properties.Settings.Default, "IDProvozovny", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.IDProvozovnyNumericUpDown.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.IDProvozovnyNumericUpDown.Name = "IDProvozovnyNumericUpDown";
            this.IDProvozovnyNumericUpDown.Size = new System.Drawing.Size(90, 23);
            this.IDProvozovnyNumericUpDown.TabIndex = 26;
            this.IDProvozovnyNumericUpDown.Value = global::PokladnaVzhled.Properties.Settings.Default.IDProvozovny;
            // 
            // IDPokladnyTextBox
            // 
            this.IDPokladnyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "IDPokladny", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.IDPokladnyTextBox.MaxLength = 20;
            this.IDPokladnyTextBox.Name = "IDPokladnyTextBox";
            this.IDPokladnyTextBox.Size = new System.Drawing.Size(400, 23);
            this.IDPokladnyTextBox.TabIndex = 27;
            this.IDPokladnyTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.IDPokladny;
            // 
            // timeOutEETNumericUpDown
            // 
            this.timeOutEETNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::PokladnaVzhled.Properties.Settings.Default, "TimeOutEET", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.timeOutEETNumericUpDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.timeOutEETNumericUpDown.Name = "timeOutEETNumericUpDown";
            this.timeOutEETNumericUpDown.Size = new System.Drawing.Size(90, 23);
            this.timeOutEETNumericUpDown.TabIndex = 28;
            this.timeOutEETNumericUpDown.Value = global::PokladnaVzhled.Properties.Settings.Default.TimeOutEET;
            // 
            // souborSPodpisemTextBox
            // 
            this.souborSPodpisemTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "SouborSPodpisem", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.souborSPodpisemTextBox.Name = "souborSPodpisemTextBox";
            this.souborSPodpisemTextBox.Size = new System.Drawing.Size(400, 23);
            this.souborSPodpisemTextBox.TabIndex = 29;
            this.souborSPodpisemTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.SouborSPodpisem;
            // 
            // souborSPodpisemButton
            // 
            this.souborSPodpisemButton.Text = "Vybrat soubor...";
            this.souborSPodpisemButton.Tag = "souborSPodpisem|";
            this.souborSPodpisemButton.Name = "souborSPodpisemButton";
            this.souborSPodpisemButton.AutoSize = true;
            this.souborSPodpisemButton.Click += new System.EventHandler(this.buttonKlavesnice_Click);
            this.souborSPodpisemButton.TabIndex = 30;
            // 
            // hesloTextBox
            // 
            this.hesloTextBox.PasswordChar = '*';
            this.hesloTextBox.Name = "hesloTextBox";
            this.hesloTextBox.Size = new System.Drawing.Size(400, 23);
            this.hesloTextBox.TabIndex = 31;
            // 
            // kartaNaEETCheckBox
            // 
            this.kartaNaEETCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PokladnaVzhled.Properties.Settings.Default, "KartaNaEET", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kartaNaEETCheckBox.Text = "Platby kartou odesílat do EET";
            this.kartaNaEETCheckBox.Name = "kartaNaEETCheckBox";
            this.kartaNaEETCheckBox.AutoSize = true;
            this.kartaNaEETCheckBox.TabIndex = 32;
            this.kartaNaEETCheckBox.Checked = global::PokladnaVzhled.Properties.Settings.Default.KartaNaEET;
            // 
            // tlacitkaBezEETCheckBox
            // 
            this.tlacitkaBezEETCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PokladnaVzhled.Properties.Settings.Default, "TlacitkaBezEET", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tlacitkaBezEETCheckBox.Text = "Tlačítka pro platbu bez EET";
            this.tlacitkaBezEETCheckBox.Name = "tlacitkaBezEETCheckBox";
            this.tlacitkaBezEETCheckBox.AutoSize = true;
            this.tlacitkaBezEETCheckBox.TabIndex = 33;
            this.tlacitkaBezEETCheckBox.Checked = global::PokladnaVzhled.Properties.Settings.Default.TlacitkaBezEET;
            // 
            // zakazatPlatbyKartouCheckBox
            // 
            this.zakazatPlatbyKartouCheckBox.Text = "Zakázat platby kartou";
            this.zakazatPlatbyKartouCheckBox.Name = "zakazatPlatbyKartouCheckBox";
            this.zakazatPlatbyKartouCheckBox.AutoSize = true;
            this.zakazatPlatbyKartouCheckBox.TabIndex = 34;
            // 
            // terminalGPECheckBox
            // 
            this.terminalGPECheckBox.Text = "Platební terminál GPE";
            this.terminalGPECheckBox.Name = "terminalGPECheckBox";
            this.terminalGPECheckBox.AutoSize = true;
            this.terminalGPECheckBox.TabIndex = 35;
            // 
            // displayPortComboBox
            // 
            this.displayPortComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "DisplayPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.displayPortComboBox.Name = "displayPortComboBox";
            this.displayPortComboBox.Size = new System.Drawing.Size(400, 23);
            this.displayPortComboBox.TabIndex = 36;
            this.displayPortComboBox.Text = global::PokladnaVzhled.Properties.Settings.Default.DisplayPort;
            // 
            // displayTypComboBox
            // 
            this.displayTypComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "DisplayTyp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.displayTypComboBox.Items.AddRange(new object[] {
            "",
            "VFD-200"});
            this.displayTypComboBox.Name = "displayTypComboBox";
            this.displayTypComboBox.Size = new System.Drawing.Size(400, 23);
            this.displayTypComboBox.TabIndex = 37;
            this.displayTypComboBox.Text = global::PokladnaVzhled.Properties.Settings.Default.DisplayTyp;
            // 
            // barvaPozadiTextBox
            // 
            this.barvaPozadiTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "BarvaPozadiOkna", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.barvaPozadiTextBox.Name = "barvaPozadiTextBox";
            this.barvaPozadiTextBox.Size = new System.Drawing.Size(400, 23);
            this.barvaPozadiTextBox.TabIndex = 38;
            this.barvaPozadiTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.BarvaPozadiOkna;
            // 
            // barvaPozadiButton
            // 
            this.barvaPozadiButton.Text = "Vybrat barvu...";
            this.barvaPozadiButton.Tag = "barvaPozadi|";
            this.barvaPozadiButton.Name = "barvaPozadiButton";
            this.barvaPozadiButton.AutoSize = true;
            this.barvaPozadiButton.Click += new System.EventHandler(this.buttonKlavesnice_Click);
            this.barvaPozadiButton.TabIndex = 39;
            // 
            // slozkaZalohaTextBox
            // 
            this.slozkaZalohaTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "slozkaZaloha", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.slozkaZalohaTextBox.Name = "slozkaZalohaTextBox";
            this.slozkaZalohaTextBox.Size = new System.Drawing.Size(400, 23);
            this.slozkaZalohaTextBox.TabIndex = 40;
            this.slozkaZalohaTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.slozkaZaloha;
            // 
            // slozkaZalohaButton
            // 
            this.slozkaZalohaButton.Text = "Vybrat složku...";
            this.slozkaZalohaButton.Tag = "slozkaZaloha|";
            this.slozkaZalohaButton.Name = "slozkaZalohaButton";
            this.slozkaZalohaButton.AutoSize = true;
            this.slozkaZalohaButton.Click += new System.EventHandler(this.buttonKlavesnice_Click);
            this.slozkaZalohaButton.TabIndex = 41;
            // 
            // FormNastaveni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNastaveni";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení";
            this.Load += new System.EventHandler(this.FormNastaveni_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormNastaveni_Paint);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageFirma.ResumeLayout(false);
            this.tabPageUctenka.ResumeLayout(false);
            this.tabPageEET.ResumeLayout(false);
            this.tabPageOstatni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MPZNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volneRadkyNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IDProvozovnyNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeOutEETNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFirma;
        private System.Windows.Forms.TableLayoutPanel tabulkaFirma;
        private System.Windows.Forms.TabPage tabPageUctenka;
        private System.Windows.Forms.TableLayoutPanel tabulkaUctenka;
        private System.Windows.Forms.TabPage tabPageEET;
        private System.Windows.Forms.TableLayoutPanel tabulkaEET;
        private System.Windows.Forms.TabPage tabPageOstatni;
        private System.Windows.Forms.TableLayoutPanel tabulkaOstatni;
        private System.Windows.Forms.TextBox firmaTextBox;
        private System.Windows.Forms.TextBox firma2TextBox;
        private System.Windows.Forms.TextBox uliceTextBox;
        private System.Windows.Forms.TextBox pscTextBox;
        private System.Windows.Forms.TextBox obecTextBox;
        private System.Windows.Forms.TextBox ICTextBox;
        private System.Windows.Forms.TextBox DICTextBox;
        private System.Windows.Forms.TextBox DICPPTextBox;
        private System.Windows.Forms.CheckBox DICSkrytCheckBox;
        private System.Windows.Forms.CheckBox platceDPHCheckBox;
        private System.Windows.Forms.ComboBox sazbaDPHComboBox;
        private System.Windows.Forms.TextBox provozovnaR1TextBox;
        private System.Windows.Forms.TextBox provozovnaR2TextBox;
        private System.Windows.Forms.TextBox provozovnaR3TextBox;
        private System.Windows.Forms.TextBox provozovnaR4TextBox;
        private System.Windows.Forms.TextBox pata1TextBox;
        private System.Windows.Forms.TextBox pata2TextBox;
        private System.Windows.Forms.TextBox pata3TextBox;
        private System.Windows.Forms.TextBox pata4TextBox;
        private System.Windows.Forms.TextBox pata5TextBox;
        private System.Windows.Forms.NumericUpDown MPZNumericUpDown;
        private System.Windows.Forms.NumericUpDown volneRadkyNumericUpDown;
        private System.Windows.Forms.CheckBox bezTiskuCheckBox;
        private System.Windows.Forms.ComboBox tiskarnaComboBox;
        private System.Windows.Forms.CheckBox vypnoutEETCheckBox;
        private System.Windows.Forms.CheckBox rezimEETCheckBox;
        private System.Windows.Forms.NumericUpDown IDProvozovnyNumericUpDown;
        private System.Windows.Forms.TextBox IDPokladnyTextBox;
        private System.Windows.Forms.NumericUpDown timeOutEETNumericUpDown;
        private System.Windows.Forms.TextBox souborSPodpisemTextBox;
        private System.Windows.Forms.Button souborSPodpisemButton;
        private System.Windows.Forms.TextBox hesloTextBox;
        private System.Windows.Forms.CheckBox kartaNaEETCheckBox;
        private System.Windows.Forms.CheckBox tlacitkaBezEETCheckBox;
        private System.Windows.Forms.CheckBox zakazatPlatbyKartouCheckBox;
        private System.Windows.Forms.CheckBox terminalGPECheckBox;
        private System.Windows.Forms.ComboBox displayPortComboBox;
        private System.Windows.Forms.ComboBox displayTypComboBox;
        private System.Windows.Forms.TextBox barvaPozadiTextBox;
        private System.Windows.Forms.Button barvaPozadiButton;
        private System.Windows.Forms.TextBox slozkaZalohaTextBox;
        private System.Windows.Forms.Button slozkaZalohaButton;
    }
}
