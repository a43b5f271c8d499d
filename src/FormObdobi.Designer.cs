namespace PokladnaVzhled
{
    partial class FormObdobi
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.soupisDataGridView = new System.Windows.Forms.DataGridView();
            this.popisColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnozstviColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celkemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sazbyDataGridView = new System.Windows.Forms.DataGridView();
            this.sazbaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zakladColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dphColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celkemSazbaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obdobiPanel = new System.Windows.Forms.Panel();
            this.odLabel = new System.Windows.Forms.Label();
            this.odDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.doLabel = new System.Windows.Forms.Label();
            this.doDateTimePicker = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.soupisDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sazbyDataGridView)).BeginInit();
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
            this.splitContainer1.Panel2.Controls.Add(this.soupisDataGridView);
            this.splitContainer1.Panel2.Controls.Add(this.sazbyDataGridView);
            this.splitContainer1.Panel2.Controls.Add(this.obdobiPanel);
            this.splitContainer1.Size = new System.Drawing.Size(784, 661);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 0;
            // 
            // soupisDataGridView
            // 
            this.soupisDataGridView.AllowUserToAddRows = false;
            this.soupisDataGridView.AllowUserToDeleteRows = false;
            this.soupisDataGridView.AutoGenerateColumns = false;
            this.soupisDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.soupisDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.soupisDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.popisColumn,
            this.mnozstviColumn,
            this.celkemColumn});
            this.soupisDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.soupisDataGridView.Name = "soupisDataGridView";
            this.soupisDataGridView.ReadOnly = true;
            this.soupisDataGridView.RowHeadersVisible = false;
            this.soupisDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.soupisDataGridView.RowTemplate.Height = 30;
            this.soupisDataGridView.TabIndex = 1;
            // 
            // popisColumn
            // 
            this.popisColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.popisColumn.DataPropertyName = "Popis";
            this.popisColumn.HeaderText = "Položka";
            this.popisColumn.Name = "popisColumn";
            this.popisColumn.ReadOnly = true;
            // 
            // mnozstviColumn
            // 
            this.mnozstviColumn.DataPropertyName = "Mnozstvi";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N3";
            this.mnozstviColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.mnozstviColumn.HeaderText = "Množství";
            this.mnozstviColumn.Name = "mnozstviColumn";
            this.mnozstviColumn.ReadOnly = true;
            this.mnozstviColumn.Width = 120;
            // 
            // celkemColumn
            // 
            this.celkemColumn.DataPropertyName = "Celkem";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.celkemColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.celkemColumn.HeaderText = "Celkem";
            this.celkemColumn.Name = "celkemColumn";
            this.celkemColumn.ReadOnly = true;
            this.celkemColumn.Width = 140;
            // 
            // sazbyDataGridView
            // 
            this.sazbyDataGridView.AllowUserToAddRows = false;
            this.sazbyDataGridView.AllowUserToDeleteRows = false;
            this.sazbyDataGridView.AutoGenerateColumns = false;
            this.sazbyDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.sazbyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sazbyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sazbaColumn,
            this.zakladColumn,
            this.dphColumn,
            this.celkemSazbaColumn});
            this.sazbyDataGridView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sazbyDataGridView.Name = "sazbyDataGridView";
            this.sazbyDataGridView.ReadOnly = true;
            this.sazbyDataGridView.RowHeadersVisible = false;
            this.sazbyDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.sazbyDataGridView.RowTemplate.Height = 30;
            this.sazbyDataGridView.Size = new System.Drawing.Size(784, 160);
            this.sazbyDataGridView.TabIndex = 2;
            // 
            // sazbaColumn
            // 
            this.sazbaColumn.DataPropertyName = "DPH";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0 \\%";
            this.sazbaColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.sazbaColumn.HeaderText = "Sazba DPH";
            this.sazbaColumn.Name = "sazbaColumn";
            this.sazbaColumn.ReadOnly = true;
            this.sazbaColumn.Width = 120;
            // 
            // zakladColumn
            // 
            this.zakladColumn.DataPropertyName = "Zaklad";
            this.zakladColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.zakladColumn.HeaderText = "Základ";
            this.zakladColumn.Name = "zakladColumn";
            this.zakladColumn.ReadOnly = true;
            this.zakladColumn.Width = 140;
            // 
            // dphColumn
            // 
            this.dphColumn.DataPropertyName = "DPHC";
            this.dphColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.dphColumn.HeaderText = "DPH";
            this.dphColumn.Name = "dphColumn";
            this.dphColumn.ReadOnly = true;
            this.dphColumn.Width = 140;
            // 
            // celkemSazbaColumn
            // 
            this.celkemSazbaColumn.DataPropertyName = "Celkem";
            this.celkemSazbaColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.celkemSazbaColumn.HeaderText = "Celkem";
            this.celkemSazbaColumn.Name = "celkemSazbaColumn";
            this.celkemSazbaColumn.ReadOnly = true;
            this.celkemSazbaColumn.Width = 140;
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
            // FormObdobi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormObdobi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tržba za období";
            this.Load += new System.EventHandler(this.FormObdobi_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormObdobi_Paint);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.soupisDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sazbyDataGridView)).EndInit();
            this.obdobiPanel.ResumeLayout(false);
            this.obdobiPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView soupisDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn popisColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mnozstviColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn celkemColumn;
        private System.Windows.Forms.DataGridView sazbyDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn sazbaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zakladColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dphColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn celkemSazbaColumn;
        private System.Windows.Forms.Panel obdobiPanel;
        private System.Windows.Forms.Label odLabel;
        private System.Windows.Forms.DateTimePicker odDateTimePicker;
        private System.Windows.Forms.Label doLabel;
        private System.Windows.Forms.DateTimePicker doDateTimePicker;
    }
}
