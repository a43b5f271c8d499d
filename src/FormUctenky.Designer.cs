namespace PokladnaVzhled
{
    partial class FormUctenky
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.uctenkyDataGridView = new System.Windows.Forms.DataGridView();
            this.cisloColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celkemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.platbaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fikColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obdobiPanel = new System.Windows.Forms.Panel();
            this.odLabel = new System.Windows.Forms.Label();
            this.odDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.doLabel = new System.Windows.Forms.Label();
            this.doDateTimePicker = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uctenkyDataGridView)).BeginInit();
            this.obdobiPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.uctenkyDataGridView);
            this.splitContainer1.Panel2.Controls.Add(this.obdobiPanel);
            this.splitContainer1.Size = new System.Drawing.Size(784, 661);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 0;
            // 
            // uctenkyDataGridView
            // 
            this.uctenkyDataGridView.AllowUserToAddRows = false;
            this.uctenkyDataGridView.AllowUserToDeleteRows = false;
            this.uctenkyDataGridView.AutoGenerateColumns = false;
            this.uctenkyDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.uctenkyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uctenkyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cisloColumn,
            this.datumColumn,
            this.celkemColumn,
            this.platbaColumn,
            this.fikColumn});
            this.uctenkyDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctenkyDataGridView.MultiSelect = false;
            this.uctenkyDataGridView.Name = "uctenkyDataGridView";
            this.uctenkyDataGridView.ReadOnly = true;
            this.uctenkyDataGridView.RowHeadersVisible = false;
            this.uctenkyDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uctenkyDataGridView.RowTemplate.Height = 40;
            this.uctenkyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uctenkyDataGridView.TabIndex = 1;
            // 
            // cisloColumn
            // 
            this.cisloColumn.DataPropertyName = "IDDoklad";
            this.cisloColumn.HeaderText = "Číslo";
            this.cisloColumn.Name = "cisloColumn";
            this.cisloColumn.ReadOnly = true;
            this.cisloColumn.Width = 140;
            // 
            // datumColumn
            // 
            this.datumColumn.DataPropertyName = "Datum";
            dataGridViewCellStyle2.Format = "G";
            this.datumColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.datumColumn.HeaderText = "Datum a čas";
            this.datumColumn.Name = "datumColumn";
            this.datumColumn.ReadOnly = true;
            this.datumColumn.Width = 200;
            // 
            // celkemColumn
            // 
            this.celkemColumn.DataPropertyName = "Celkem";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.celkemColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.celkemColumn.HeaderText = "Celkem";
            this.celkemColumn.Name = "celkemColumn";
            this.celkemColumn.ReadOnly = true;
            this.celkemColumn.Width = 120;
            // 
            // platbaColumn
            // 
            this.platbaColumn.DataPropertyName = "Platba";
            this.platbaColumn.HeaderText = "Platba";
            this.platbaColumn.Name = "platbaColumn";
            this.platbaColumn.ReadOnly = true;
            this.platbaColumn.Width = 100;
            // 
            // fikColumn
            // 
            this.fikColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fikColumn.DataPropertyName = "FIK";
            this.fikColumn.HeaderText = "FIK";
            this.fikColumn.Name = "fikColumn";
            this.fikColumn.ReadOnly = true;
            // 
            // obdobiPanel
            // 
            this.obdobiPanel.Controls.Add(this.odLabel);
            this.obdobiPanel.Controls.Add(this.odDateTimePicker);
            this.obdobiPanel.Controls.Add(this.doLabel);
            this.obdobiPanel.Controls.Add(this.doDateTimePicker);
            this.obdobiPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdobiPanel.Name = "obdobiPanel";
            this.obdobiPanel.Size = new System.Drawing.Size(784, 50);
            this.obdobiPanel.TabIndex = 0;
            // 
            // odLabel
            // 
            this.odLabel.AutoSize = true;
            this.odLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.odLabel.Location = new System.Drawing.Point(8, 13);
            this.odLabel.Name = "odLabel";
            this.odLabel.Text = "Od:";
            // 
            // odDateTimePicker
            // 
            this.odDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.odDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.odDateTimePicker.Location = new System.Drawing.Point(60, 8);
            this.odDateTimePicker.Name = "odDateTimePicker";
            this.odDateTimePicker.Size = new System.Drawing.Size(180, 34);
            this.odDateTimePicker.TabIndex = 0;
            this.odDateTimePicker.ValueChanged += new System.EventHandler(this.obdobi_ValueChanged);
            // 
            // doLabel
            // 
            this.doLabel.AutoSize = true;
            this.doLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.doLabel.Location = new System.Drawing.Point(260, 13);
            this.doLabel.Name = "doLabel";
            this.doLabel.Text = "Do:";
            // 
            // doDateTimePicker
            // 
            this.doDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.doDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.doDateTimePicker.Location = new System.Drawing.Point(312, 8);
            this.doDateTimePicker.Name = "doDateTimePicker";
            this.doDateTimePicker.Size = new System.Drawing.Size(180, 34);
            this.doDateTimePicker.TabIndex = 1;
            this.doDateTimePicker.ValueChanged += new System.EventHandler(this.obdobi_ValueChanged);
            // 
            // FormUctenky
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUctenky";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Účtenky";
            this.Load += new System.EventHandler(this.FormUctenky_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormUctenky_Paint);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uctenkyDataGridView)).EndInit();
            this.obdobiPanel.ResumeLayout(false);
            this.obdobiPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView uctenkyDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn cisloColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn datumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn celkemColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn platbaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fikColumn;
        private System.Windows.Forms.Panel obdobiPanel;
        private System.Windows.Forms.Label odLabel;
        private System.Windows.Forms.DateTimePicker odDateTimePicker;
        private System.Windows.Forms.Label doLabel;
        private System.Windows.Forms.DateTimePicker doDateTimePicker;
    }
}
