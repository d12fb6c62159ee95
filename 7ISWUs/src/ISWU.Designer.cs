namespace _7ISWU
{
    partial class ISWU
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CboPort = new System.Windows.Forms.ComboBox();
            this.BtnConnect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.CboGrating = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CboSpeed = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtWaveLen = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BtnRun = new System.Windows.Forms.Button();
            this.BtnStop = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.LblCurrGrating = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LblCurrWaveLen = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ChkCalibration = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "串  口：";
            // 
            // CboPort
            // 
            this.CboPort.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboPort.Location = new System.Drawing.Point(96, 25);
            this.CboPort.Name = "CboPort";
            this.CboPort.Size = new System.Drawing.Size(60, 27);
            this.CboPort.TabIndex = 1;
            this.CboPort.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.CboPort.Text = "1";
            // 
            // BtnConnect
            // 
            this.BtnConnect.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnConnect.Location = new System.Drawing.Point(170, 23);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(90, 30);
            this.BtnConnect.TabIndex = 2;
            this.BtnConnect.Text = "连接";
            this.BtnConnect.UseVisualStyleBackColor = true;
            this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "光  栅：";
            // 
            // CboGrating
            // 
            this.CboGrating.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboGrating.Location = new System.Drawing.Point(96, 60);
            this.CboGrating.Name = "CboGrating";
            this.CboGrating.Size = new System.Drawing.Size(60, 27);
            this.CboGrating.TabIndex = 4;
            this.CboGrating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboGrating.SelectionChangeCommitted += new System.EventHandler(this.CboGrating_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(170, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "速  度：";
            // 
            // CboSpeed
            // 
            this.CboSpeed.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboSpeed.Location = new System.Drawing.Point(232, 60);
            this.CboSpeed.Name = "CboSpeed";
            this.CboSpeed.Size = new System.Drawing.Size(60, 27);
            this.CboSpeed.TabIndex = 6;
            this.CboSpeed.Items.AddRange(new object[] {
            "1",
            "10",
            "50",
            "100",
            "150",
            "200",
            "224",
            "255"});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(12, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 19);
            this.label4.TabIndex = 7;
            this.label4.Text = "目标波长：";
            // 
            // TxtWaveLen
            // 
            this.TxtWaveLen.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtWaveLen.Location = new System.Drawing.Point(96, 95);
            this.TxtWaveLen.Name = "TxtWaveLen";
            this.TxtWaveLen.Size = new System.Drawing.Size(90, 25);
            this.TxtWaveLen.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(190, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 19);
            this.label5.TabIndex = 9;
            this.label5.Text = "nm";
            // 
            // BtnRun
            // 
            this.BtnRun.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRun.Location = new System.Drawing.Point(12, 132);
            this.BtnRun.Name = "BtnRun";
            this.BtnRun.Size = new System.Drawing.Size(135, 30);
            this.BtnRun.TabIndex = 10;
            this.BtnRun.Text = "运 行";
            this.BtnRun.UseVisualStyleBackColor = true;
            this.BtnRun.Click += new System.EventHandler(this.BtnRun_Click);
            // 
            // BtnStop
            // 
            this.BtnStop.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnStop.Location = new System.Drawing.Point(157, 132);
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(135, 30);
            this.BtnStop.TabIndex = 11;
            this.BtnStop.Text = "停 止";
            this.BtnStop.UseVisualStyleBackColor = true;
            this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(12, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 19);
            this.label6.TabIndex = 12;
            this.label6.Text = "当前光栅：";
            // 
            // LblCurrGrating
            // 
            this.LblCurrGrating.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrGrating.Location = new System.Drawing.Point(104, 175);
            this.LblCurrGrating.Name = "LblCurrGrating";
            this.LblCurrGrating.Size = new System.Drawing.Size(60, 19);
            this.LblCurrGrating.TabIndex = 13;
            this.LblCurrGrating.Text = "";
            this.LblCurrGrating.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(12, 203);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 19);
            this.label7.TabIndex = 14;
            this.label7.Text = "当前波长：";
            // 
            // LblCurrWaveLen
            // 
            this.LblCurrWaveLen.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrWaveLen.Location = new System.Drawing.Point(104, 203);
            this.LblCurrWaveLen.Name = "LblCurrWaveLen";
            this.LblCurrWaveLen.Size = new System.Drawing.Size(90, 19);
            this.LblCurrWaveLen.TabIndex = 15;
            this.LblCurrWaveLen.Text = "";
            this.LblCurrWaveLen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(198, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 19);
            this.label8.TabIndex = 16;
            this.label8.Text = "nm";
            // 
            // ChkCalibration
            // 
            this.ChkCalibration.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChkCalibration.Location = new System.Drawing.Point(12, 231);
            this.ChkCalibration.Name = "ChkCalibration";
            this.ChkCalibration.Size = new System.Drawing.Size(200, 24);
            this.ChkCalibration.TabIndex = 17;
            this.ChkCalibration.Text = "标定";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CboPort);
            this.groupBox1.Controls.Add(this.BtnConnect);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CboGrating);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CboSpeed);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TxtWaveLen);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.BtnRun);
            this.groupBox1.Controls.Add(this.BtnStop);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.LblCurrGrating);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.LblCurrWaveLen);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.ChkCalibration);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(306, 266);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "7ISW手动控制";
            // 
            // ISWU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "ISWU";
            this.Size = new System.Drawing.Size(322, 282);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CboPort;
        private System.Windows.Forms.Button BtnConnect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CboGrating;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CboSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtWaveLen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BtnRun;
        private System.Windows.Forms.Button BtnStop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LblCurrGrating;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LblCurrWaveLen;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ChkCalibration;
    }
}
