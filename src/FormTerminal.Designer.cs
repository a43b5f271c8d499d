namespace PokladnaVzhled
{
    partial class FormTerminal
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
            this.labelStav = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelStav
            // 
            this.labelStav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStav.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelStav.Location = new System.Drawing.Point(0, 0);
            this.labelStav.Name = "labelStav";
            this.labelStav.Size = new System.Drawing.Size(484, 161);
            this.labelStav.TabIndex = 0;
            this.labelStav.Text = "Platba kartou";
            this.labelStav.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 161);
            this.ControlBox = false;
            this.Controls.Add(this.labelStav);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTerminal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Platba kartou";
            this.Shown += new System.EventHandler(this.FormTerminal_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelStav;
    }
}
