using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace PokladnaVzhled
{
    public class FormSortimentDetail : Form
    {
        public DataRow Radek;
        public bool RezimPorizeni;
        private CheckBox slozkaCheckBox;
        private TextBox popisTextBox;
        private Label label1;
        private Label cenaLabel;
        private NumericUpDown cenaNumericUpDown;
        private ComboBox DPHComboBox;
        private Label dphLabel;
        private GroupBox groupBox1;
        private Button OKbutton;
        private Button stornoButton;
        private Label kodLabel;
        private TextBox kodTextBox;
        private CheckBox upravitPopisCheckBox;
        private CheckBox upravitCenuCheckBox;
        private GroupBox groupBox2;
        private RadioButton TypUhradaFakturyRadioButton;
        private RadioButton TypBeznaPolozkaRadioButton;
        private RadioButton TypFinancniPolozkaRadioButton;

        private IContainer components = null;

        public FormSortimentDetail()
        {
            InitializeComponent();
        }

        private void slozkaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (slozkaCheckBox.Checked)
            {
                groupBox1.Text = "Skupina";
                cenaLabel.Visible = false;
                cenaNumericUpDown.Visible = false;
                dphLabel.Visible = false;
                DPHComboBox.Visible = false;
                kodLabel.Visible = false;
                kodTextBox.Visible = false;
                upravitCenuCheckBox.Visible = false;
                upravitPopisCheckBox.Visible = false;
                groupBox2.Visible = false;
            }
            else
            {
                groupBox1.Text = "Položka";
                cenaLabel.Visible = true;
                cenaNumericUpDown.Visible = true;
                dphLabel.Visible = true;
                DPHComboBox.Visible = true;
                kodLabel.Visible = true;
                kodTextBox.Visible = true;
                upravitCenuCheckBox.Visible = true;
                upravitPopisCheckBox.Visible = true;
                groupBox2.Visible = true;
            }
        }

        private void FormSortimentDetail_Load(object sender, EventArgs e)
        {
            if (Globals.verzeDPH2024)
            {
                DPHComboBox.Items.Clear();
                DPHComboBox.Items.Add("0");
                DPHComboBox.Items.Add("12");
                DPHComboBox.Items.Add("21");
            }

            if (RezimPorizeni)
            {
                this.Text = "Pořízení";
                Radek["Poradi"] = tridy.SQLDotazy.vratPosledniIDSortimentu() + 1;
            }
            else
            {
                this.Text = "Úprava";
                slozkaCheckBox.Visible = false;
            }

            popisTextBox.Text = Radek["Popis"].ToString();
            if (Radek["Slozka"] != DBNull.Value)
                slozkaCheckBox.Checked = Convert.ToBoolean(Radek["Slozka"]);
            else
                slozkaCheckBox.Checked = false;

            if (Properties.Settings.Default.PlatceDPH)
            {
                if (Radek["DPH"] != DBNull.Value)
                    DPHComboBox.Text = Convert.ToInt16(Radek["DPH"]).ToString();
                else
                    DPHComboBox.Text = "0";
            }
            else
            {
                DPHComboBox.Text = "0";
                DPHComboBox.Enabled = false;
            }

            kodTextBox.Text = Radek["Kod"].ToString();
            if (Radek["CenaMJ"] != DBNull.Value)
                cenaNumericUpDown.Value = Convert.ToDecimal(Radek["CenaMJ"]);
            else
                cenaNumericUpDown.Value = 0;

            if (Radek["UpravitCenu"] != DBNull.Value)
                upravitCenuCheckBox.Checked = Convert.ToBoolean(Radek["UpravitCenu"]);
            else
                upravitCenuCheckBox.Checked = false;

            if (Radek["UpravitPopis"] != DBNull.Value)
                upravitPopisCheckBox.Checked = Convert.ToBoolean(Radek["UpravitPopis"]);
            else
                upravitPopisCheckBox.Checked = false;

            if (Radek["Typ"] != DBNull.Value)
            {
                if (Convert.ToInt16(Radek["Typ"]) == 1)
                    TypUhradaFakturyRadioButton.Checked = true;
                else
                    if (Convert.ToInt16(Radek["Typ"]) == 2)
                    TypFinancniPolozkaRadioButton.Checked = true;
                else
                    TypBeznaPolozkaRadioButton.Checked = true;
            }
            else
                TypBeznaPolozkaRadioButton.Checked = true;

            slozkaCheckBox_CheckedChanged(new object(), new EventArgs());
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            if (RezimPorizeni && kodTextBox.Text.Trim() != "")
            {
                string nazevPolozky = tridy.SQLDotazy.existujeKodSortiment(kodTextBox.Text.Trim());
                if (nazevPolozky != "")
                {
                    if (MessageBox.Show("Tento kód '" + kodTextBox.Text + "' již obsahuje položka '" + nazevPolozky + "' přesto pokračovat?",
                        "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
            }

            Radek["Popis"] = popisTextBox.Text;
            Radek["Slozka"] = slozkaCheckBox.Checked;
            var dph = 0M;
            if (DPHComboBox.Text != "")
                dph = Convert.ToDecimal(DPHComboBox.Text);
            Radek["DPH"] = dph;
            Radek["Kod"] = kodTextBox.Text;
            Radek["CenaMJ"] = cenaNumericUpDown.Value;
            Radek["UpravitCenu"] = upravitCenuCheckBox.Checked;
            Radek["UpravitPopis"] = upravitPopisCheckBox.Checked;
            if (TypBeznaPolozkaRadioButton.Checked)
                Radek["Typ"] = 0;
            else
                if (TypUhradaFakturyRadioButton.Checked)
                Radek["Typ"] = 1;
            else
                Radek["Typ"] = 2;

            DialogResult = DialogResult.OK;
        }

        private void FormSortimentDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (RezimPorizeni)
            {
                var dph = (short)0;
                if (DPHComboBox.Text != "")
                    dph = Convert.ToInt16(DPHComboBox.Text);
                Properties.Settings.Default.SazbaDPH = dph;
            }
        }

        private void TypFinancniPolozkaRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (TypFinancniPolozkaRadioButton.Checked)
            {
                cenaNumericUpDown.Enabled = false;
                upravitCenuCheckBox.Enabled = false;
                upravitPopisCheckBox.Enabled = false;
                kodTextBox.Enabled = false;
            }
            else
            {
                cenaNumericUpDown.Enabled = true;
                upravitCenuCheckBox.Enabled = true;
                upravitPopisCheckBox.Enabled = true;
                kodTextBox.Enabled = true;
            }
        }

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
            this.slozkaCheckBox = new System.Windows.Forms.CheckBox();
            this.popisTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cenaLabel = new System.Windows.Forms.Label();
            this.cenaNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DPHComboBox = new System.Windows.Forms.ComboBox();
            this.dphLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TypFinancniPolozkaRadioButton = new System.Windows.Forms.RadioButton();
            this.TypUhradaFakturyRadioButton = new System.Windows.Forms.RadioButton();
            this.TypBeznaPolozkaRadioButton = new System.Windows.Forms.RadioButton();
            this.upravitPopisCheckBox = new System.Windows.Forms.CheckBox();
            this.upravitCenuCheckBox = new System.Windows.Forms.CheckBox();
            this.kodLabel = new System.Windows.Forms.Label();
            this.kodTextBox = new System.Windows.Forms.TextBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cenaNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // slozkaCheckBox
            // 
            this.slozkaCheckBox.AutoSize = true;
            this.slozkaCheckBox.Location = new System.Drawing.Point(274, 13);
            this.slozkaCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.slozkaCheckBox.Name = "slozkaCheckBox";
            this.slozkaCheckBox.Size = new System.Drawing.Size(78, 21);
            this.slozkaCheckBox.TabIndex = 1;
            this.slozkaCheckBox.Text = "Skupina";
            this.slozkaCheckBox.UseVisualStyleBackColor = true;
            this.slozkaCheckBox.CheckedChanged += new System.EventHandler(this.slozkaCheckBox_CheckedChanged);
            // 
            // popisTextBox
            // 
            this.popisTextBox.Location = new System.Drawing.Point(57, 22);
            this.popisTextBox.MaxLength = 45;
            this.popisTextBox.Name = "popisTextBox";
            this.popisTextBox.Size = new System.Drawing.Size(256, 23);
            this.popisTextBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Popis";
            // 
            // cenaLabel
            // 
            this.cenaLabel.AutoSize = true;
            this.cenaLabel.Location = new System.Drawing.Point(8, 58);
            this.cenaLabel.Name = "cenaLabel";
            this.cenaLabel.Size = new System.Drawing.Size(41, 17);
            this.cenaLabel.TabIndex = 3;
            this.cenaLabel.Text = "Cena";
            // 
            // cenaNumericUpDown
            // 
            this.cenaNumericUpDown.DecimalPlaces = 2;
            this.cenaNumericUpDown.Location = new System.Drawing.Point(57, 56);
            this.cenaNumericUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.cenaNumericUpDown.Name = "cenaNumericUpDown";
            this.cenaNumericUpDown.Size = new System.Drawing.Size(92, 23);
            this.cenaNumericUpDown.TabIndex = 4;
            this.cenaNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DPHComboBox
            // 
            this.DPHComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DPHComboBox.FormattingEnabled = true;
            this.DPHComboBox.Items.AddRange(new object[] {
            "0",
            "10",
            "15",
            "21"});
            this.DPHComboBox.Location = new System.Drawing.Point(252, 55);
            this.DPHComboBox.Name = "DPHComboBox";
            this.DPHComboBox.Size = new System.Drawing.Size(61, 24);
            this.DPHComboBox.TabIndex = 5;
            // 
            // dphLabel
            // 
            this.dphLabel.AutoSize = true;
            this.dphLabel.Location = new System.Drawing.Point(193, 58);
            this.dphLabel.Name = "dphLabel";
            this.dphLabel.Size = new System.Drawing.Size(53, 17);
            this.dphLabel.TabIndex = 6;
            this.dphLabel.Text = "DPH %";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.upravitPopisCheckBox);
            this.groupBox1.Controls.Add(this.upravitCenuCheckBox);
            this.groupBox1.Controls.Add(this.kodLabel);
            this.groupBox1.Controls.Add(this.kodTextBox);
            this.groupBox1.Controls.Add(this.popisTextBox);
            this.groupBox1.Controls.Add(this.dphLabel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.DPHComboBox);
            this.groupBox1.Controls.Add(this.cenaLabel);
            this.groupBox1.Controls.Add(this.cenaNumericUpDown);
            this.groupBox1.Location = new System.Drawing.Point(24, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 243);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TypFinancniPolozkaRadioButton);
            this.groupBox2.Controls.Add(this.TypUhradaFakturyRadioButton);
            this.groupBox2.Controls.Add(this.TypBeznaPolozkaRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(6, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(316, 81);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Typ položky";
            // 
            // TypFinancniPolozkaRadioButton
            // 
            this.TypFinancniPolozkaRadioButton.AutoSize = true;
            this.TypFinancniPolozkaRadioButton.Location = new System.Drawing.Point(13, 49);
            this.TypFinancniPolozkaRadioButton.Name = "TypFinancniPolozkaRadioButton";
            this.TypFinancniPolozkaRadioButton.Size = new System.Drawing.Size(132, 21);
            this.TypFinancniPolozkaRadioButton.TabIndex = 2;
            this.TypFinancniPolozkaRadioButton.TabStop = true;
            this.TypFinancniPolozkaRadioButton.Text = "Finanční položka";
            this.TypFinancniPolozkaRadioButton.UseVisualStyleBackColor = true;
            this.TypFinancniPolozkaRadioButton.CheckedChanged += new System.EventHandler(this.TypFinancniPolozkaRadioButton_CheckedChanged);
            // 
            // TypUhradaFakturyRadioButton
            // 
            this.TypUhradaFakturyRadioButton.AutoSize = true;
            this.TypUhradaFakturyRadioButton.Location = new System.Drawing.Point(181, 22);
            this.TypUhradaFakturyRadioButton.Name = "TypUhradaFakturyRadioButton";
            this.TypUhradaFakturyRadioButton.Size = new System.Drawing.Size(120, 21);
            this.TypUhradaFakturyRadioButton.TabIndex = 1;
            this.TypUhradaFakturyRadioButton.TabStop = true;
            this.TypUhradaFakturyRadioButton.Text = "Úhrada faktury";
            this.TypUhradaFakturyRadioButton.UseVisualStyleBackColor = true;
            // 
            // TypBeznaPolozkaRadioButton
            // 
            this.TypBeznaPolozkaRadioButton.AutoSize = true;
            this.TypBeznaPolozkaRadioButton.Location = new System.Drawing.Point(13, 22);
            this.TypBeznaPolozkaRadioButton.Name = "TypBeznaPolozkaRadioButton";
            this.TypBeznaPolozkaRadioButton.Size = new System.Drawing.Size(119, 21);
            this.TypBeznaPolozkaRadioButton.TabIndex = 0;
            this.TypBeznaPolozkaRadioButton.TabStop = true;
            this.TypBeznaPolozkaRadioButton.Text = "Běžná položka";
            this.TypBeznaPolozkaRadioButton.UseVisualStyleBackColor = true;
            // 
            // upravitPopisCheckBox
            // 
            this.upravitPopisCheckBox.AutoSize = true;
            this.upravitPopisCheckBox.Location = new System.Drawing.Point(203, 123);
            this.upravitPopisCheckBox.Name = "upravitPopisCheckBox";
            this.upravitPopisCheckBox.Size = new System.Drawing.Size(119, 21);
            this.upravitPopisCheckBox.TabIndex = 10;
            this.upravitPopisCheckBox.Text = "Úprava popisu";
            this.upravitPopisCheckBox.UseVisualStyleBackColor = true;
            // 
            // upravitCenuCheckBox
            // 
            this.upravitCenuCheckBox.AutoSize = true;
            this.upravitCenuCheckBox.Location = new System.Drawing.Point(57, 123);
            this.upravitCenuCheckBox.Name = "upravitCenuCheckBox";
            this.upravitCenuCheckBox.Size = new System.Drawing.Size(107, 21);
            this.upravitCenuCheckBox.TabIndex = 9;
            this.upravitCenuCheckBox.Text = "Úprava ceny";
            this.upravitCenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // kodLabel
            // 
            this.kodLabel.AutoSize = true;
            this.kodLabel.Location = new System.Drawing.Point(10, 92);
            this.kodLabel.Name = "kodLabel";
            this.kodLabel.Size = new System.Drawing.Size(33, 17);
            this.kodLabel.TabIndex = 8;
            this.kodLabel.Text = "Kód";
            // 
            // kodTextBox
            // 
            this.kodTextBox.Location = new System.Drawing.Point(57, 89);
            this.kodTextBox.MaxLength = 20;
            this.kodTextBox.Name = "kodTextBox";
            this.kodTextBox.Size = new System.Drawing.Size(256, 23);
            this.kodTextBox.TabIndex = 7;
            // 
            // OKbutton
            // 
            this.OKbutton.Location = new System.Drawing.Point(24, 290);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(160, 53);
            this.OKbutton.TabIndex = 8;
            this.OKbutton.Text = "&OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(192, 290);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(160, 53);
            this.stornoButton.TabIndex = 9;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // FormSortimentDetail
            // 
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(367, 354);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.slozkaCheckBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSortimentDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSortimentDetail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSortimentDetail_FormClosing);
            this.Load += new System.EventHandler(this.FormSortimentDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cenaNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
