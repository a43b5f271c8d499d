namespace PokladnaVzhled
{
    partial class FormOpravaEET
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
            this.datumLabel = new System.Windows.Forms.Label();
            this.datumDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.dokladLabel = new System.Windows.Forms.Label();
            this.dokladTextBox = new System.Windows.Forms.TextBox();
            this.celkemLabel = new System.Windows.Forms.Label();
            this.celkemNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.z0Label = new System.Windows.Forms.Label();
            this.z0NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.z10Label = new System.Windows.Forms.Label();
            this.z10NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.z15Label = new System.Windows.Forms.Label();
            this.z15NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.z21Label = new System.Windows.Forms.Label();
            this.z21NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.d10Label = new System.Windows.Forms.Label();
            this.d10NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.d15Label = new System.Windows.Forms.Label();
            this.d15NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.d21Label = new System.Windows.Forms.Label();
            this.d21NumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.celkemNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.z0NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.z10NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.z15NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.z21NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d10NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d15NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d21NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.datumLabel);
            this.splitContainer1.Panel2.Controls.Add(this.datumDateTimePicker);
            this.splitContainer1.Panel2.Controls.Add(this.dokladLabel);
            this.splitContainer1.Panel2.Controls.Add(this.dokladTextBox);
            this.splitContainer1.Panel2.Controls.Add(this.celkemLabel);
            this.splitContainer1.Panel2.Controls.Add(this.celkemNumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.z0Label);
            this.splitContainer1.Panel2.Controls.Add(this.z0NumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.z10Label);
            this.splitContainer1.Panel2.Controls.Add(this.z10NumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.z15Label);
            this.splitContainer1.Panel2.Controls.Add(this.z15NumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.z21Label);
            this.splitContainer1.Panel2.Controls.Add(this.z21NumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.d10Label);
            this.splitContainer1.Panel2.Controls.Add(this.d10NumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.d15Label);
            this.splitContainer1.Panel2.Controls.Add(this.d15NumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.d21Label);
            this.splitContainer1.Panel2.Controls.Add(this.d21NumericUpDown);
            this.splitContainer1.Size = new System.Drawing.Size(440, 460);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 0;
            // 
            // datumLabel
            // 
            this.datumLabel.Location = new System.Drawing.Point(10, 13);
            this.datumLabel.Name = "datumLabel";
            this.datumLabel.Size = new System.Drawing.Size(150, 24);
            this.datumLabel.Text = "Datum a čas";
            // 
            // datumDateTimePicker
            // 
            this.datumDateTimePicker.Location = new System.Drawing.Point(170, 10);
            this.datumDateTimePicker.Name = "datumDateTimePicker";
            this.datumDateTimePicker.Size = new System.Drawing.Size(250, 26);
            this.datumDateTimePicker.TabIndex = 1;
            this.datumDateTimePicker.CustomFormat = "d.M.yyyy HH:mm:ss";
            this.datumDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // dokladLabel
            // 
            this.dokladLabel.Location = new System.Drawing.Point(10, 49);
            this.dokladLabel.Name = "dokladLabel";
            this.dokladLabel.Size = new System.Drawing.Size(150, 24);
            this.dokladLabel.Text = "Číslo dokladu";
            // 
            // dokladTextBox
            // 
            this.dokladTextBox.Location = new System.Drawing.Point(170, 46);
            this.dokladTextBox.Name = "dokladTextBox";
            this.dokladTextBox.Size = new System.Drawing.Size(250, 26);
            this.dokladTextBox.TabIndex = 2;
            // 
            // celkemLabel
            // 
            this.celkemLabel.Location = new System.Drawing.Point(10, 85);
            this.celkemLabel.Name = "celkemLabel";
            this.celkemLabel.Size = new System.Drawing.Size(150, 24);
            this.celkemLabel.Text = "Celkem";
            // 
            // celkemNumericUpDown
            // 
            this.celkemNumericUpDown.Location = new System.Drawing.Point(170, 82);
            this.celkemNumericUpDown.Name = "celkemNumericUpDown";
            this.celkemNumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.celkemNumericUpDown.TabIndex = 3;
            this.celkemNumericUpDown.DecimalPlaces = 2;
            this.celkemNumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.celkemNumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // z0Label
            // 
            this.z0Label.Location = new System.Drawing.Point(10, 121);
            this.z0Label.Name = "z0Label";
            this.z0Label.Size = new System.Drawing.Size(150, 24);
            this.z0Label.Text = "Základ 0 %";
            // 
            // z0NumericUpDown
            // 
            this.z0NumericUpDown.Location = new System.Drawing.Point(170, 118);
            this.z0NumericUpDown.Name = "z0NumericUpDown";
            this.z0NumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.z0NumericUpDown.TabIndex = 4;
            this.z0NumericUpDown.DecimalPlaces = 2;
            this.z0NumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.z0NumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // z10Label
            // 
            this.z10Label.Location = new System.Drawing.Point(10, 157);
            this.z10Label.Name = "z10Label";
            this.z10Label.Size = new System.Drawing.Size(150, 24);
            this.z10Label.Text = "Základ 10 %";
            // 
            // z10NumericUpDown
            // 
            this.z10NumericUpDown.Location = new System.Drawing.Point(170, 154);
            this.z10NumericUpDown.Name = "z10NumericUpDown";
            this.z10NumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.z10NumericUpDown.TabIndex = 5;
            this.z10NumericUpDown.DecimalPlaces = 2;
            this.z10NumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.z10NumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // z15Label
            // 
            this.z15Label.Location = new System.Drawing.Point(10, 193);
            this.z15Label.Name = "z15Label";
            this.z15Label.Size = new System.Drawing.Size(150, 24);
            this.z15Label.Text = "Základ 15 %";
            // 
            // z15NumericUpDown
            // 
            this.z15NumericUpDown.Location = new System.Drawing.Point(170, 190);
            this.z15NumericUpDown.Name = "z15NumericUpDown";
            this.z15NumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.z15NumericUpDown.TabIndex = 6;
            this.z15NumericUpDown.DecimalPlaces = 2;
            this.z15NumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.z15NumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // z21Label
            // 
            this.z21Label.Location = new System.Drawing.Point(10, 229);
            this.z21Label.Name = "z21Label";
            this.z21Label.Size = new System.Drawing.Size(150, 24);
            this.z21Label.Text = "Základ 21 %";
            // 
            // z21NumericUpDown
            // 
            this.z21NumericUpDown.Location = new System.Drawing.Point(170, 226);
            this.z21NumericUpDown.Name = "z21NumericUpDown";
            this.z21NumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.z21NumericUpDown.TabIndex = 7;
            this.z21NumericUpDown.DecimalPlaces = 2;
            this.z21NumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.z21NumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // d10Label
            // 
            this.d10Label.Location = new System.Drawing.Point(10, 265);
            this.d10Label.Name = "d10Label";
            this.d10Label.Size = new System.Drawing.Size(150, 24);
            this.d10Label.Text = "DPH 10 %";
            // 
            // d10NumericUpDown
            // 
            this.d10NumericUpDown.Location = new System.Drawing.Point(170, 262);
            this.d10NumericUpDown.Name = "d10NumericUpDown";
            this.d10NumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.d10NumericUpDown.TabIndex = 8;
            this.d10NumericUpDown.DecimalPlaces = 2;
            this.d10NumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.d10NumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // d15Label
            // 
            this.d15Label.Location = new System.Drawing.Point(10, 301);
            this.d15Label.Name = "d15Label";
            this.d15Label.Size = new System.Drawing.Size(150, 24);
            this.d15Label.Text = "DPH 15 %";
            // 
            // d15NumericUpDown
            // 
            this.d15NumericUpDown.Location = new System.Drawing.Point(170, 298);
            this.d15NumericUpDown.Name = "d15NumericUpDown";
            this.d15NumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.d15NumericUpDown.TabIndex = 9;
            this.d15NumericUpDown.DecimalPlaces = 2;
            this.d15NumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.d15NumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // d21Label
            // 
            this.d21Label.Location = new System.Drawing.Point(10, 337);
            this.d21Label.Name = "d21Label";
            this.d21Label.Size = new System.Drawing.Size(150, 24);
            this.d21Label.Text = "DPH 21 %";
            // 
            // d21NumericUpDown
            // 
            this.d21NumericUpDown.Location = new System.Drawing.Point(170, 334);
            this.d21NumericUpDown.Name = "d21NumericUpDown";
            this.d21NumericUpDown.Size = new System.Drawing.Size(250, 26);
            this.d21NumericUpDown.TabIndex = 10;
            this.d21NumericUpDown.DecimalPlaces = 2;
            this.d21NumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.d21NumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            // 
            // FormOpravaEET
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 460);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOpravaEET";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Korekce EET";
            this.Load += new System.EventHandler(this.FormOpravaEET_Load);
            ((System.ComponentModel.ISupportInitialize)(this.celkemNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.z0NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.z10NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.z15NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.z21NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d10NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d15NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d21NumericUpDown)).EndInit();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label datumLabel;
        private System.Windows.Forms.DateTimePicker datumDateTimePicker;
        private System.Windows.Forms.Label dokladLabel;
        private System.Windows.Forms.TextBox dokladTextBox;
        private System.Windows.Forms.Label celkemLabel;
        private System.Windows.Forms.NumericUpDown celkemNumericUpDown;
        private System.Windows.Forms.Label z0Label;
        private System.Windows.Forms.NumericUpDown z0NumericUpDown;
        private System.Windows.Forms.Label z10Label;
        private System.Windows.Forms.NumericUpDown z10NumericUpDown;
        private System.Windows.Forms.Label z15Label;
        private System.Windows.Forms.NumericUpDown z15NumericUpDown;
        private System.Windows.Forms.Label z21Label;
        private System.Windows.Forms.NumericUpDown z21NumericUpDown;
        private System.Windows.Forms.Label d10Label;
        private System.Windows.Forms.NumericUpDown d10NumericUpDown;
        private System.Windows.Forms.Label d15Label;
        private System.Windows.Forms.NumericUpDown d15NumericUpDown;
        private System.Windows.Forms.Label d21Label;
        private System.Windows.Forms.NumericUpDown d21NumericUpDown;
    }
}
