namespace PokladnaVzhled
{
    partial class FormFree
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

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.emailUpozorniLabel = new System.Windows.Forms.Label();
            this.podporaLabel = new System.Windows.Forms.Label();
            this.IDtextBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.akceLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.PoznTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.telefonTextBox = new System.Windows.Forms.TextBox();
            this.firmaTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.IDProvozovnyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IDPokladnyTextBox = new System.Windows.Forms.TextBox();
            this.pscTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.DICTextBox = new System.Windows.Forms.TextBox();
            this.obecTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.uliceTextBox = new System.Windows.Forms.TextBox();
            this.firma2TextBox = new System.Windows.Forms.TextBox();
            this.ICTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.PoukazButton = new System.Windows.Forms.Button();
            this.emailPoukazTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.poukazTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IDProvozovnyNumericUpDown)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(684, 561);
            this.splitContainer1.SplitterDistance = 115;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.emailUpozorniLabel);
            this.groupBox1.Controls.Add(this.podporaLabel);
            this.groupBox1.Controls.Add(this.IDtextBox);
            this.groupBox1.Controls.Add(this.emailLabel);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.PoznTextBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.EmailTextBox);
            this.groupBox1.Controls.Add(this.telefonTextBox);
            this.groupBox1.Controls.Add(this.firmaTextBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.IDProvozovnyNumericUpDown);
            this.groupBox1.Controls.Add(this.IDPokladnyTextBox);
            this.groupBox1.Controls.Add(this.pscTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.DICTextBox);
            this.groupBox1.Controls.Add(this.obecTextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.uliceTextBox);
            this.groupBox1.Controls.Add(this.firma2TextBox);
            this.groupBox1.Controls.Add(this.ICTextBox);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(684, 442);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Objednávka fakturační údaje";
            // 
            // emailUpozorniLabel
            // 
            this.emailUpozorniLabel.AutoSize = true;
            this.emailUpozorniLabel.ForeColor = System.Drawing.Color.Red;
            this.emailUpozorniLabel.Location = new System.Drawing.Point(525, 328);
            this.emailUpozorniLabel.Name = "emailUpozorniLabel";
            this.emailUpozorniLabel.Size = new System.Drawing.Size(92, 17);
            this.emailUpozorniLabel.TabIndex = 67;
            this.emailUpozorniLabel.Text = "Vyplňte email";
            // 
            // podporaLabel
            // 
            this.podporaLabel.AutoSize = true;
            this.podporaLabel.Location = new System.Drawing.Point(19, 405);
            this.podporaLabel.Name = "podporaLabel";
            this.podporaLabel.Size = new System.Drawing.Size(61, 17);
            this.podporaLabel.TabIndex = 66;
            this.podporaLabel.Text = "podpora";
            // 
            // IDtextBox
            // 
            this.IDtextBox.Location = new System.Drawing.Point(307, 379);
            this.IDtextBox.Name = "IDtextBox";
            this.IDtextBox.Size = new System.Drawing.Size(212, 23);
            this.IDtextBox.TabIndex = 65;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(19, 382);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(282, 17);
            this.emailLabel.TabIndex = 64;
            this.emailLabel.Text = "objednavky@partner.example a připište ID programu";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 360);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(490, 17);
            this.label11.TabIndex = 63;
            this.label11.Text = "V případě problému s odesláním objednávky odešlete objednávku na adresu";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(265, 315);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(254, 42);
            this.button1.TabIndex = 62;
            this.button1.Text = "Odeslat objednávku";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.akceLabel);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(21, 305);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(238, 52);
            this.groupBox2.TabIndex = 61;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cena";
            // 
            // akceLabel
            // 
            this.akceLabel.Location = new System.Drawing.Point(162, 26);
            this.akceLabel.Name = "akceLabel";
            this.akceLabel.Size = new System.Drawing.Size(70, 20);
            this.akceLabel.TabIndex = 2;
            this.akceLabel.Text = " Kč";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(157, 17);
            this.label14.TabIndex = 1;
            this.label14.Text = "Licence na 12 měsíců : ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 279);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 17);
            this.label10.TabIndex = 60;
            this.label10.Text = "Poznámka";
            // 
            // PoznTextBox
            // 
            this.PoznTextBox.Location = new System.Drawing.Point(138, 276);
            this.PoznTextBox.Name = "PoznTextBox";
            this.PoznTextBox.Size = new System.Drawing.Size(381, 23);
            this.PoznTextBox.TabIndex = 59;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(19, 250);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 17);
            this.label9.TabIndex = 58;
            this.label9.Text = "Email";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 221);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 57;
            this.label4.Text = "Telefon";
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(138, 247);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(381, 23);
            this.EmailTextBox.TabIndex = 56;
            this.EmailTextBox.TextChanged += new System.EventHandler(this.EmailTextBox_TextChanged);
            // 
            // telefonTextBox
            // 
            this.telefonTextBox.Location = new System.Drawing.Point(138, 218);
            this.telefonTextBox.Name = "telefonTextBox";
            this.telefonTextBox.Size = new System.Drawing.Size(381, 23);
            this.telefonTextBox.TabIndex = 55;
            // 
            // firmaTextBox
            // 
            this.firmaTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "Firma", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.firmaTextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.firmaTextBox.Location = new System.Drawing.Point(138, 94);
            this.firmaTextBox.MaxLength = 45;
            this.firmaTextBox.Name = "firmaTextBox";
            this.firmaTextBox.Size = new System.Drawing.Size(381, 25);
            this.firmaTextBox.TabIndex = 47;
            this.firmaTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.Firma;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 17);
            this.label1.TabIndex = 37;
            this.label1.Text = "ID provozovny";
            // 
            // IDProvozovnyNumericUpDown
            // 
            this.IDProvozovnyNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::PokladnaVzhled.Properties.Settings.Default, "IDProvozovny", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.IDProvozovnyNumericUpDown.Location = new System.Drawing.Point(138, 34);
            this.IDProvozovnyNumericUpDown.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.IDProvozovnyNumericUpDown.Name = "IDProvozovnyNumericUpDown";
            this.IDProvozovnyNumericUpDown.Size = new System.Drawing.Size(76, 23);
            this.IDProvozovnyNumericUpDown.TabIndex = 38;
            this.IDProvozovnyNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.IDProvozovnyNumericUpDown.Value = global::PokladnaVzhled.Properties.Settings.Default.IDProvozovny;
            // 
            // IDPokladnyTextBox
            // 
            this.IDPokladnyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "IDPokladny", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.IDPokladnyTextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.IDPokladnyTextBox.Location = new System.Drawing.Point(322, 32);
            this.IDPokladnyTextBox.MaxLength = 20;
            this.IDPokladnyTextBox.Name = "IDPokladnyTextBox";
            this.IDPokladnyTextBox.Size = new System.Drawing.Size(197, 25);
            this.IDPokladnyTextBox.TabIndex = 39;
            this.IDPokladnyTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.IDPokladny;
            // 
            // pscTextBox
            // 
            this.pscTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaPSC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pscTextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pscTextBox.Location = new System.Drawing.Point(138, 187);
            this.pscTextBox.MaxLength = 6;
            this.pscTextBox.Name = "pscTextBox";
            this.pscTextBox.Size = new System.Drawing.Size(76, 25);
            this.pscTextBox.TabIndex = 52;
            this.pscTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaPSC;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(234, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 17);
            this.label2.TabIndex = 40;
            this.label2.Text = "ID pokladny";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 191);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 17);
            this.label8.TabIndex = 53;
            this.label8.Text = "Obec";
            // 
            // DICTextBox
            // 
            this.DICTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "DIC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DICTextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DICTextBox.Location = new System.Drawing.Point(138, 63);
            this.DICTextBox.MaxLength = 20;
            this.DICTextBox.Name = "DICTextBox";
            this.DICTextBox.Size = new System.Drawing.Size(150, 25);
            this.DICTextBox.TabIndex = 41;
            this.DICTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.DIC;
            // 
            // obecTextBox
            // 
            this.obecTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaObec", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.obecTextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.obecTextBox.Location = new System.Drawing.Point(220, 187);
            this.obecTextBox.MaxLength = 40;
            this.obecTextBox.Name = "obecTextBox";
            this.obecTextBox.Size = new System.Drawing.Size(299, 25);
            this.obecTextBox.TabIndex = 54;
            this.obecTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaObec;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 17);
            this.label3.TabIndex = 42;
            this.label3.Text = "DIČ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 17);
            this.label7.TabIndex = 51;
            this.label7.Text = "Ulice";
            // 
            // uliceTextBox
            // 
            this.uliceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaUlice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uliceTextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uliceTextBox.Location = new System.Drawing.Point(138, 156);
            this.uliceTextBox.MaxLength = 45;
            this.uliceTextBox.Name = "uliceTextBox";
            this.uliceTextBox.Size = new System.Drawing.Size(381, 25);
            this.uliceTextBox.TabIndex = 50;
            this.uliceTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaUlice;
            // 
            // firma2TextBox
            // 
            this.firma2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "FirmaNazev2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.firma2TextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.firma2TextBox.Location = new System.Drawing.Point(138, 125);
            this.firma2TextBox.MaxLength = 45;
            this.firma2TextBox.Name = "firma2TextBox";
            this.firma2TextBox.Size = new System.Drawing.Size(381, 25);
            this.firma2TextBox.TabIndex = 49;
            this.firma2TextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.FirmaNazev2;
            // 
            // ICTextBox
            // 
            this.ICTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PokladnaVzhled.Properties.Settings.Default, "ICO", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ICTextBox.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ICTextBox.Location = new System.Drawing.Point(369, 63);
            this.ICTextBox.MaxLength = 20;
            this.ICTextBox.Name = "ICTextBox";
            this.ICTextBox.Size = new System.Drawing.Size(150, 25);
            this.ICTextBox.TabIndex = 45;
            this.ICTextBox.Text = global::PokladnaVzhled.Properties.Settings.Default.ICO;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 17);
            this.label6.TabIndex = 48;
            this.label6.Text = "Firma";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(343, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 17);
            this.label5.TabIndex = 46;
            this.label5.Text = "IČ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.PoukazButton);
            this.groupBox3.Controls.Add(this.emailPoukazTextBox);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.poukazTextBox);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Location = new System.Drawing.Point(12, 448);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(595, 84);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            // 
            // PoukazButton
            // 
            this.PoukazButton.Location = new System.Drawing.Point(439, 36);
            this.PoukazButton.Name = "PoukazButton";
            this.PoukazButton.Size = new System.Drawing.Size(150, 32);
            this.PoukazButton.TabIndex = 13;
            this.PoukazButton.Text = "Odeslat žádost";
            this.PoukazButton.UseVisualStyleBackColor = true;
            this.PoukazButton.Click += new System.EventHandler(this.PoukazButton_Click);
            // 
            // emailPoukazTextBox
            // 
            this.emailPoukazTextBox.Location = new System.Drawing.Point(126, 45);
            this.emailPoukazTextBox.Name = "emailPoukazTextBox";
            this.emailPoukazTextBox.Size = new System.Drawing.Size(281, 23);
            this.emailPoukazTextBox.TabIndex = 5;
            this.emailPoukazTextBox.TextChanged += new System.EventHandler(this.poukazTextBox_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(51, 17);
            this.label18.TabIndex = 4;
            this.label18.Text = "E-mail:";
            // 
            // poukazTextBox
            // 
            this.poukazTextBox.Location = new System.Drawing.Point(126, 19);
            this.poukazTextBox.Name = "poukazTextBox";
            this.poukazTextBox.Size = new System.Drawing.Size(281, 23);
            this.poukazTextBox.TabIndex = 3;
            this.poukazTextBox.TextChanged += new System.EventHandler(this.poukazTextBox_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(95, 17);
            this.label17.TabIndex = 2;
            this.label17.Text = "Kód poukazu:";
            // 
            // FormFree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFree";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Informace";
            this.Load += new System.EventHandler(this.FormFree_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormFree_Paint);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IDProvozovnyNumericUpDown)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label akceLabel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox PoznTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox EmailTextBox;
        private System.Windows.Forms.TextBox telefonTextBox;
        private System.Windows.Forms.TextBox firmaTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown IDProvozovnyNumericUpDown;
        private System.Windows.Forms.TextBox IDPokladnyTextBox;
        private System.Windows.Forms.TextBox pscTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox DICTextBox;
        private System.Windows.Forms.TextBox obecTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox uliceTextBox;
        private System.Windows.Forms.TextBox firma2TextBox;
        private System.Windows.Forms.TextBox ICTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox IDtextBox;
        private System.Windows.Forms.Label podporaLabel;
        private System.Windows.Forms.Label emailUpozorniLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button PoukazButton;
        private System.Windows.Forms.TextBox emailPoukazTextBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox poukazTextBox;
        private System.Windows.Forms.Label label17;
    }
}
