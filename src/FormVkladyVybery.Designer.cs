namespace PokladnaVzhled
{
    partial class FormVkladyVybery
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.vkladyDataGridView = new System.Windows.Forms.DataGridView();
            this.datumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.druhDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.castkaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obdobiLabel = new System.Windows.Forms.Label();
            this.souhrnLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vkladyDataGridView)).BeginInit();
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
            this.splitContainer1.Panel2.Controls.Add(this.vkladyDataGridView);
            this.splitContainer1.Panel2.Controls.Add(this.souhrnLabel);
            this.splitContainer1.Panel2.Controls.Add(this.obdobiLabel);
            this.splitContainer1.Size = new System.Drawing.Size(784, 661);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 0;
            // 
            // vkladyDataGridView
            // 
            this.vkladyDataGridView.AllowUserToAddRows = false;
            this.vkladyDataGridView.AllowUserToDeleteRows = false;
            this.vkladyDataGridView.AutoGenerateColumns = false;
            this.vkladyDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.vkladyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.vkladyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.datumDataGridViewTextBoxColumn,
            this.druhDataGridViewTextBoxColumn,
            this.castkaDataGridViewTextBoxColumn});
            this.vkladyDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vkladyDataGridView.Name = "vkladyDataGridView";
            this.vkladyDataGridView.ReadOnly = true;
            this.vkladyDataGridView.RowHeadersVisible = false;
            this.vkladyDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vkladyDataGridView.RowTemplate.Height = 40;
            this.vkladyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.vkladyDataGridView.TabIndex = 0;
            // 
            // datumDataGridViewTextBoxColumn
            // 
            this.datumDataGridViewTextBoxColumn.DataPropertyName = "Datum";
            dataGridViewCellStyle1.Format = "g";
            this.datumDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.datumDataGridViewTextBoxColumn.HeaderText = "Datum";
            this.datumDataGridViewTextBoxColumn.Name = "datumDataGridViewTextBoxColumn";
            this.datumDataGridViewTextBoxColumn.ReadOnly = true;
            this.datumDataGridViewTextBoxColumn.Width = 220;
            // 
            // druhDataGridViewTextBoxColumn
            // 
            this.druhDataGridViewTextBoxColumn.DataPropertyName = "Druh";
            this.druhDataGridViewTextBoxColumn.HeaderText = "Operace";
            this.druhDataGridViewTextBoxColumn.Name = "druhDataGridViewTextBoxColumn";
            this.druhDataGridViewTextBoxColumn.ReadOnly = true;
            this.druhDataGridViewTextBoxColumn.Width = 150;
            // 
            // castkaDataGridViewTextBoxColumn
            // 
            this.castkaDataGridViewTextBoxColumn.DataPropertyName = "Castka";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.castkaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.castkaDataGridViewTextBoxColumn.HeaderText = "Částka";
            this.castkaDataGridViewTextBoxColumn.Name = "castkaDataGridViewTextBoxColumn";
            this.castkaDataGridViewTextBoxColumn.ReadOnly = true;
            this.castkaDataGridViewTextBoxColumn.Width = 180;
            // 
            // obdobiLabel
            // 
            this.obdobiLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdobiLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.obdobiLabel.Name = "obdobiLabel";
            this.obdobiLabel.Size = new System.Drawing.Size(784, 40);
            this.obdobiLabel.TabIndex = 1;
            this.obdobiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // souhrnLabel
            // 
            this.souhrnLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.souhrnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.souhrnLabel.Name = "souhrnLabel";
            this.souhrnLabel.Size = new System.Drawing.Size(784, 60);
            this.souhrnLabel.TabIndex = 2;
            this.souhrnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormVkladyVybery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVkladyVybery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Vklady a výběry";
            this.Load += new System.EventHandler(this.FormVkladyVybery_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormVkladyVybery_Paint);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vkladyDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView vkladyDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn datumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn druhDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn castkaDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label obdobiLabel;
        private System.Windows.Forms.Label souhrnLabel;
    }
}
