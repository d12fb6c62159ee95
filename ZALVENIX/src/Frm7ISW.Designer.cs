namespace _ZALVENIX
{
    partial class Frm7ISW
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
            this.ISWU = new _7ISWU.ISWU();
            this.SuspendLayout();
            // 
            // ISWU
            // 
            this.ISWU.Location = new System.Drawing.Point(0, 0);
            this.ISWU.Name = "ISWU";
            this.ISWU.Size = new System.Drawing.Size(322, 282);
            this.ISWU.TabIndex = 0;
            // 
            // Frm7ISW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(322, 282);
            this.Controls.Add(this.ISWU);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm7ISW";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "7ISW单色仪";
            this.ResumeLayout(false);

        }

        public _7ISWU.ISWU ISWU;
    }
}
