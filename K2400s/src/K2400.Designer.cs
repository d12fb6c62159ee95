namespace K2400s
{
    partial class K2400
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                ClosePort();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GrpConnect = new System.Windows.Forms.GroupBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.BtnConnect = new System.Windows.Forms.Button();
            this.LblInfo = new System.Windows.Forms.Label();
            this.GrpConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpConnect
            // 
            this.GrpConnect.Controls.Add(this.LblPort);
            this.GrpConnect.Controls.Add(this.TxtPort);
            this.GrpConnect.Controls.Add(this.BtnConnect);
            this.GrpConnect.Controls.Add(this.LblInfo);
            this.GrpConnect.Location = new System.Drawing.Point(10, 10);
            this.GrpConnect.Name = "GrpConnect";
            this.GrpConnect.Size = new System.Drawing.Size(300, 100);
            this.GrpConnect.TabIndex = 0;
            this.GrpConnect.TabStop = false;
            this.GrpConnect.Text = "串口连接";
            // 
            // LblPort
            // 
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(15, 30);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(56, 14);
            this.LblPort.TabIndex = 0;
            this.LblPort.Text = "串口号:COM";
            // 
            // TxtPort
            // 
            this.TxtPort.Location = new System.Drawing.Point(100, 26);
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(50, 23);
            this.TxtPort.TabIndex = 1;
            this.TxtPort.Text = "1";
            // 
            // BtnConnect
            // 
            this.BtnConnect.Location = new System.Drawing.Point(170, 24);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(80, 28);
            this.BtnConnect.TabIndex = 2;
            this.BtnConnect.Text = "连接";
            this.BtnConnect.UseVisualStyleBackColor = true;
            this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            // 
            // LblInfo
            // 
            this.LblInfo.AutoSize = true;
            this.LblInfo.Location = new System.Drawing.Point(15, 65);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(49, 14);
            this.LblInfo.TabIndex = 3;
            this.LblInfo.Text = "未连接";
            // 
            // K2400
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GrpConnect);
            this.Name = "K2400";
            this.Size = new System.Drawing.Size(475, 337);
            this.GrpConnect.ResumeLayout(false);
            this.GrpConnect.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GrpConnect;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.TextBox TxtPort;
        private System.Windows.Forms.Button BtnConnect;
        private System.Windows.Forms.Label LblInfo;
    }
}
