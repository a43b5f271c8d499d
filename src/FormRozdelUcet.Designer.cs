namespace PokladnaVzhled
{
    partial class FormRozdelUcet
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataSetRozdelUcet = new PokladnaVzhled.DataSetRozdelUcet();
            this.polozkyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.polozkyDataGridView = new System.Windows.Forms.DataGridView();
            this.vstupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vstup = new System.Windows.Forms.DataGridViewImageColumn();
            this.popisDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vystup = new System.Windows.Forms.DataGridViewImageColumn();
            this.vystupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetRozdelUcet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polozkyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polozkyDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Vstup";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 80;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Vystup";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 80;
            // 
            // dataSetRozdelUcet
            // 
            this.dataSetRozdelUcet.DataSetName = "DataSetRozdelUcet";
            this.dataSetRozdelUcet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // polozkyBindingSource
            // 
            this.polozkyBindingSource.DataMember = "Polozky";
            this.polozkyBindingSource.DataSource = this.dataSetRozdelUcet;
            // 
            // polozkyDataGridView
            // 
            this.polozkyDataGridView.AllowUserToAddRows = false;
            this.polozkyDataGridView.AllowUserToDeleteRows = false;
            this.polozkyDataGridView.AutoGenerateColumns = false;
            this.polozkyDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.polozkyDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.polozkyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.polozkyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vstupDataGridViewTextBoxColumn,
            this.Vstup,
            this.popisDataGridViewTextBoxColumn,
            this.Vystup,
            this.vystupDataGridViewTextBoxColumn});
            this.polozkyDataGridView.DataSource = this.polozkyBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.polozkyDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.polozkyDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.polozkyDataGridView.Location = new System.Drawing.Point(0, 0);
            this.polozkyDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.polozkyDataGridView.Name = "polozkyDataGridView";
            this.polozkyDataGridView.ReadOnly = true;
            this.polozkyDataGridView.RowHeadersVisible = false;
            this.polozkyDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.polozkyDataGridView.RowTemplate.Height = 60;
            this.polozkyDataGridView.Size = new System.Drawing.Size(645, 574);
            this.polozkyDataGridView.TabIndex = 0;
            this.polozkyDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.polozkyDataGridView_CellClick);
            // 
            // vstupDataGridViewTextBoxColumn
            // 
            this.vstupDataGridViewTextBoxColumn.DataPropertyName = "Vstup";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            this.vstupDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.vstupDataGridViewTextBoxColumn.HeaderText = "Vstup";
            this.vstupDataGridViewTextBoxColumn.Name = "vstupDataGridViewTextBoxColumn";
            this.vstupDataGridViewTextBoxColumn.ReadOnly = true;
            this.vstupDataGridViewTextBoxColumn.Width = 30;
            // 
            // Vstup
            // 
            this.Vstup.HeaderText = "Vstup";
            this.Vstup.Image = global::PokladnaVzhled.Properties.Resources.doprava;
            this.Vstup.Name = "Vstup";
            this.Vstup.ReadOnly = true;
            this.Vstup.Width = 80;
            // 
            // popisDataGridViewTextBoxColumn
            // 
            this.popisDataGridViewTextBoxColumn.DataPropertyName = "Popis";
            this.popisDataGridViewTextBoxColumn.HeaderText = "Popis";
            this.popisDataGridViewTextBoxColumn.Name = "popisDataGridViewTextBoxColumn";
            this.popisDataGridViewTextBoxColumn.ReadOnly = true;
            this.popisDataGridViewTextBoxColumn.Width = 400;
            // 
            // Vystup
            // 
            this.Vystup.HeaderText = "Vystup";
            this.Vystup.Image = global::PokladnaVzhled.Properties.Resources.doleva;
            this.Vystup.Name = "Vystup";
            this.Vystup.ReadOnly = true;
            this.Vystup.Width = 80;
            // 
            // vystupDataGridViewTextBoxColumn
            // 
            this.vystupDataGridViewTextBoxColumn.DataPropertyName = "Vystup";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            this.vystupDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.vystupDataGridViewTextBoxColumn.HeaderText = "Vystup";
            this.vystupDataGridViewTextBoxColumn.Name = "vystupDataGridViewTextBoxColumn";
            this.vystupDataGridViewTextBoxColumn.ReadOnly = true;
            this.vystupDataGridViewTextBoxColumn.Width = 30;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.polozkyDataGridView);
            this.splitContainer1.Size = new System.Drawing.Size(645, 664);
            this.splitContainer1.SplitterDistance = 85;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "Vstup";
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Width = 80;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "Vystup";
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Width = 80;
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.HeaderText = "Vstup";
            this.dataGridViewImageColumn5.Image = global::PokladnaVzhled.Properties.Resources.doprava;
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            this.dataGridViewImageColumn5.Width = 80;
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.HeaderText = "Vystup";
            this.dataGridViewImageColumn6.Image = global::PokladnaVzhled.Properties.Resources.doleva;
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            this.dataGridViewImageColumn6.Width = 80;
            // 
            // FormRozdelUcet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 664);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRozdelUcet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rozdělení účtu";
            this.Load += new System.EventHandler(this.FormRozdelUcet_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormRozdelUcet_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetRozdelUcet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polozkyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polozkyDataGridView)).EndInit();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private DataSetRozdelUcet dataSetRozdelUcet;
        private System.Windows.Forms.BindingSource polozkyBindingSource;
        private System.Windows.Forms.DataGridView polozkyDataGridView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn vstupDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn Vstup;
        private System.Windows.Forms.DataGridViewTextBoxColumn popisDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn Vystup;
        private System.Windows.Forms.DataGridViewTextBoxColumn vystupDataGridViewTextBoxColumn;
    }
}
