namespace _ZALVENIX
{
    partial class FrmCCDParam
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCCDParam));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnSetPara = new System.Windows.Forms.Button();
            this.NudExposureTime = new System.Windows.Forms.NumericUpDown();
            this.NudAverageNumber = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LblExposureTime = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudExposureTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudAverageNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtnSetPara);
            this.groupBox1.Controls.Add(this.NudExposureTime);
            this.groupBox1.Controls.Add(this.NudAverageNumber);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.LblExposureTime);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(23, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 203);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础参数";
            // 
            // BtnSetPara
            // 
            this.BtnSetPara.Location = new System.Drawing.Point(76, 142);
            this.BtnSetPara.Name = "BtnSetPara";
            this.BtnSetPara.Size = new System.Drawing.Size(113, 31);
            this.BtnSetPara.TabIndex = 34;
            this.BtnSetPara.Text = "确定";
            this.BtnSetPara.UseVisualStyleBackColor = true;
            this.BtnSetPara.Click += new System.EventHandler(this.BtnSetPara_Click);
            // 
            // NudExposureTime
            // 
            this.NudExposureTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NudExposureTime.Location = new System.Drawing.Point(108, 45);
            this.NudExposureTime.Name = "NudExposureTime";
            this.NudExposureTime.Size = new System.Drawing.Size(113, 25);
            this.NudExposureTime.TabIndex = 28;
            // 
            // NudAverageNumber
            // 
            this.NudAverageNumber.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NudAverageNumber.Location = new System.Drawing.Point(108, 91);
            this.NudAverageNumber.Name = "NudAverageNumber";
            this.NudAverageNumber.Size = new System.Drawing.Size(113, 25);
            this.NudAverageNumber.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "曝  光  时  间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 19);
            this.label3.TabIndex = 30;
            this.label3.Text = "平  均  次  数";
            // 
            // LblExposureTime
            // 
            this.LblExposureTime.AutoSize = true;
            this.LblExposureTime.Location = new System.Drawing.Point(218, 47);
            this.LblExposureTime.Name = "LblExposureTime";
            this.LblExposureTime.Size = new System.Drawing.Size(35, 19);
            this.LblExposureTime.TabIndex = 29;
            this.LblExposureTime.Text = "(ms)";
            // 
            // FrmCCDParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(321, 253);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCCDParam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置参数";
            this.Load += new System.EventHandler(this.FrmCCDParam_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudExposureTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudAverageNumber)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnSetPara;
        private System.Windows.Forms.NumericUpDown NudExposureTime;
        private System.Windows.Forms.NumericUpDown NudAverageNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblExposureTime;
    }
}
