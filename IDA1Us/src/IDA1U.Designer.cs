namespace IDA1Us
{
    partial class IDA1U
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
            this.label1 = new System.Windows.Forms.Label();
            this.CboIntegral = new System.Windows.Forms.ComboBox();
            this.CboDelayTime = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.OptBateFrq50Hz = new System.Windows.Forms.RadioButton();
            this.OptBateFrq60Hz = new System.Windows.Forms.RadioButton();
            this.OptBateFrqClose = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CboGainA = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.OptInputModACurr = new System.Windows.Forms.RadioButton();
            this.OptInputModAVolt = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.OptTriggerModeSignal = new System.Windows.Forms.RadioButton();
            this.OptTriggerModeComm = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.OptOutputModeBA = new System.Windows.Forms.RadioButton();
            this.OptOutputModeAB = new System.Windows.Forms.RadioButton();
            this.OptOutputModeB = new System.Windows.Forms.RadioButton();
            this.OptOutputModeA = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.TxtDcOutB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtDcOutA = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CboGainB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.OptInputModBCurr = new System.Windows.Forms.RadioButton();
            this.OptInputModBVolt = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(11, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "积  分  次  数：";
            // 
            // CboIntegral
            // 
            this.CboIntegral.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboIntegral.FormattingEnabled = true;
            this.CboIntegral.Items.AddRange(new object[] {
            "1",
            "4",
            "8",
            "16",
            "32"});
            this.CboIntegral.Location = new System.Drawing.Point(125, 22);
            this.CboIntegral.Name = "CboIntegral";
            this.CboIntegral.Size = new System.Drawing.Size(73, 27);
            this.CboIntegral.TabIndex = 1;
            this.CboIntegral.SelectedValueChanged += new System.EventHandler(this.CboIntegral_SelectedValueChanged);
            // 
            // CboDelayTime
            // 
            this.CboDelayTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboDelayTime.FormattingEnabled = true;
            this.CboDelayTime.Items.AddRange(new object[] {
            "010000",
            "020000",
            "050000",
            "100000",
            "200000",
            "300000"});
            this.CboDelayTime.Location = new System.Drawing.Point(125, 55);
            this.CboDelayTime.Name = "CboDelayTime";
            this.CboDelayTime.Size = new System.Drawing.Size(73, 27);
            this.CboDelayTime.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(11, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "采样 稳定 时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(200, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "us";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(200, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 19);
            this.label4.TabIndex = 4;
            this.label4.Text = "次";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.OptBateFrq50Hz);
            this.groupBox1.Controls.Add(this.OptBateFrq60Hz);
            this.groupBox1.Controls.Add(this.OptBateFrqClose);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(259, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 95);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "工频抑制方式";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(12, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(129, 19);
            this.label13.TabIndex = 3;
            this.label13.Text = "积分次数是32时有效";
            // 
            // OptBateFrq50Hz
            // 
            this.OptBateFrq50Hz.AutoSize = true;
            this.OptBateFrq50Hz.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptBateFrq50Hz.Location = new System.Drawing.Point(166, 25);
            this.OptBateFrq50Hz.Name = "OptBateFrq50Hz";
            this.OptBateFrq50Hz.Size = new System.Drawing.Size(63, 23);
            this.OptBateFrq50Hz.TabIndex = 2;
            this.OptBateFrq50Hz.TabStop = true;
            this.OptBateFrq50Hz.Text = "50 Hz";
            this.OptBateFrq50Hz.UseVisualStyleBackColor = true;
            // 
            // OptBateFrq60Hz
            // 
            this.OptBateFrq60Hz.AutoSize = true;
            this.OptBateFrq60Hz.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptBateFrq60Hz.Location = new System.Drawing.Point(91, 25);
            this.OptBateFrq60Hz.Name = "OptBateFrq60Hz";
            this.OptBateFrq60Hz.Size = new System.Drawing.Size(63, 23);
            this.OptBateFrq60Hz.TabIndex = 1;
            this.OptBateFrq60Hz.TabStop = true;
            this.OptBateFrq60Hz.Text = "60 Hz";
            this.OptBateFrq60Hz.UseVisualStyleBackColor = true;
            // 
            // OptBateFrqClose
            // 
            this.OptBateFrqClose.AutoSize = true;
            this.OptBateFrqClose.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptBateFrqClose.Location = new System.Drawing.Point(16, 25);
            this.OptBateFrqClose.Name = "OptBateFrqClose";
            this.OptBateFrqClose.Size = new System.Drawing.Size(57, 23);
            this.OptBateFrqClose.TabIndex = 0;
            this.OptBateFrqClose.TabStop = true;
            this.OptBateFrqClose.Text = "关 闭";
            this.OptBateFrqClose.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CboGainA);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.OptInputModACurr);
            this.groupBox2.Controls.Add(this.OptInputModAVolt);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(0, 98);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(253, 95);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "输入通道A";
            // 
            // CboGainA
            // 
            this.CboGainA.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboGainA.FormattingEnabled = true;
            this.CboGainA.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "256"});
            this.CboGainA.Location = new System.Drawing.Point(125, 55);
            this.CboGainA.Name = "CboGainA";
            this.CboGainA.Size = new System.Drawing.Size(73, 27);
            this.CboGainA.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(13, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 19);
            this.label5.TabIndex = 5;
            this.label5.Text = "增益选择：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(13, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 19);
            this.label6.TabIndex = 4;
            this.label6.Text = "输入模式：";
            // 
            // OptInputModACurr
            // 
            this.OptInputModACurr.AutoSize = true;
            this.OptInputModACurr.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptInputModACurr.Location = new System.Drawing.Point(181, 23);
            this.OptInputModACurr.Name = "OptInputModACurr";
            this.OptInputModACurr.Size = new System.Drawing.Size(61, 23);
            this.OptInputModACurr.TabIndex = 1;
            this.OptInputModACurr.TabStop = true;
            this.OptInputModACurr.Text = "电  流";
            this.OptInputModACurr.UseVisualStyleBackColor = true;
            // 
            // OptInputModAVolt
            // 
            this.OptInputModAVolt.AutoSize = true;
            this.OptInputModAVolt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptInputModAVolt.Location = new System.Drawing.Point(107, 23);
            this.OptInputModAVolt.Name = "OptInputModAVolt";
            this.OptInputModAVolt.Size = new System.Drawing.Size(61, 23);
            this.OptInputModAVolt.TabIndex = 0;
            this.OptInputModAVolt.TabStop = true;
            this.OptInputModAVolt.Text = "电  压";
            this.OptInputModAVolt.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.OptTriggerModeSignal);
            this.groupBox4.Controls.Add(this.OptTriggerModeComm);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(259, 98);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(253, 95);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "采样触发方式";
            // 
            // OptTriggerModeSignal
            // 
            this.OptTriggerModeSignal.AutoSize = true;
            this.OptTriggerModeSignal.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptTriggerModeSignal.Location = new System.Drawing.Point(16, 59);
            this.OptTriggerModeSignal.Name = "OptTriggerModeSignal";
            this.OptTriggerModeSignal.Size = new System.Drawing.Size(108, 23);
            this.OptTriggerModeSignal.TabIndex = 1;
            this.OptTriggerModeSignal.TabStop = true;
            this.OptTriggerModeSignal.Text = "外 信 号 触 发";
            this.OptTriggerModeSignal.UseVisualStyleBackColor = true;
            // 
            // OptTriggerModeComm
            // 
            this.OptTriggerModeComm.AutoSize = true;
            this.OptTriggerModeComm.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptTriggerModeComm.Location = new System.Drawing.Point(16, 25);
            this.OptTriggerModeComm.Name = "OptTriggerModeComm";
            this.OptTriggerModeComm.Size = new System.Drawing.Size(91, 23);
            this.OptTriggerModeComm.TabIndex = 0;
            this.OptTriggerModeComm.TabStop = true;
            this.OptTriggerModeComm.Text = "命 令 触 发";
            this.OptTriggerModeComm.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.OptOutputModeBA);
            this.groupBox5.Controls.Add(this.OptOutputModeAB);
            this.groupBox5.Controls.Add(this.OptOutputModeB);
            this.groupBox5.Controls.Add(this.OptOutputModeA);
            this.groupBox5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.Location = new System.Drawing.Point(259, 195);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(253, 95);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "采样通道选择";
            // 
            // OptOutputModeBA
            // 
            this.OptOutputModeBA.AutoSize = true;
            this.OptOutputModeBA.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptOutputModeBA.Location = new System.Drawing.Point(114, 59);
            this.OptOutputModeBA.Name = "OptOutputModeBA";
            this.OptOutputModeBA.Size = new System.Drawing.Size(82, 23);
            this.OptOutputModeBA.TabIndex = 3;
            this.OptOutputModeBA.TabStop = true;
            this.OptOutputModeBA.Text = "先 B 后 A";
            this.OptOutputModeBA.UseVisualStyleBackColor = true;
            // 
            // OptOutputModeAB
            // 
            this.OptOutputModeAB.AutoSize = true;
            this.OptOutputModeAB.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptOutputModeAB.Location = new System.Drawing.Point(114, 25);
            this.OptOutputModeAB.Name = "OptOutputModeAB";
            this.OptOutputModeAB.Size = new System.Drawing.Size(94, 23);
            this.OptOutputModeAB.TabIndex = 2;
            this.OptOutputModeAB.TabStop = true;
            this.OptOutputModeAB.Text = "先  A  后  B";
            this.OptOutputModeAB.UseVisualStyleBackColor = true;
            // 
            // OptOutputModeB
            // 
            this.OptOutputModeB.AutoSize = true;
            this.OptOutputModeB.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptOutputModeB.Location = new System.Drawing.Point(16, 59);
            this.OptOutputModeB.Name = "OptOutputModeB";
            this.OptOutputModeB.Size = new System.Drawing.Size(77, 23);
            this.OptOutputModeB.TabIndex = 1;
            this.OptOutputModeB.TabStop = true;
            this.OptOutputModeB.Text = "通  道  B";
            this.OptOutputModeB.UseVisualStyleBackColor = true;
            // 
            // OptOutputModeA
            // 
            this.OptOutputModeA.AutoSize = true;
            this.OptOutputModeA.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptOutputModeA.Location = new System.Drawing.Point(16, 25);
            this.OptOutputModeA.Name = "OptOutputModeA";
            this.OptOutputModeA.Size = new System.Drawing.Size(78, 23);
            this.OptOutputModeA.TabIndex = 0;
            this.OptOutputModeA.TabStop = true;
            this.OptOutputModeA.Text = "通  道  A";
            this.OptOutputModeA.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.TxtDcOutB);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.TxtDcOutA);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox6.Location = new System.Drawing.Point(0, 293);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(512, 60);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "直流输出设置";
            // 
            // TxtDcOutB
            // 
            this.TxtDcOutB.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtDcOutB.Location = new System.Drawing.Point(385, 22);
            this.TxtDcOutB.Name = "TxtDcOutB";
            this.TxtDcOutB.Size = new System.Drawing.Size(73, 25);
            this.TxtDcOutB.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(460, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 19);
            this.label11.TabIndex = 9;
            this.label11.Text = "V";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(271, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 19);
            this.label12.TabIndex = 8;
            this.label12.Text = "通  道  II：";
            // 
            // TxtDcOutA
            // 
            this.TxtDcOutA.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtDcOutA.Location = new System.Drawing.Point(125, 22);
            this.TxtDcOutA.Name = "TxtDcOutA";
            this.TxtDcOutA.Size = new System.Drawing.Size(73, 25);
            this.TxtDcOutA.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(200, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 19);
            this.label9.TabIndex = 6;
            this.label9.Text = "V";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(13, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 19);
            this.label10.TabIndex = 5;
            this.label10.Text = "通  道  I：";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.CboDelayTime);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.CboIntegral);
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox7.Location = new System.Drawing.Point(0, 1);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(253, 95);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            // 
            // BtnOk
            // 
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOk.Location = new System.Drawing.Point(204, 374);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(102, 34);
            this.BtnOk.TabIndex = 13;
            this.BtnOk.Text = "确  定";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CboGainB);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.OptInputModBCurr);
            this.groupBox3.Controls.Add(this.OptInputModBVolt);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(0, 195);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(253, 95);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "输入通道B";
            // 
            // CboGainB
            // 
            this.CboGainB.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboGainB.FormattingEnabled = true;
            this.CboGainB.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "256"});
            this.CboGainB.Location = new System.Drawing.Point(125, 55);
            this.CboGainB.Name = "CboGainB";
            this.CboGainB.Size = new System.Drawing.Size(73, 27);
            this.CboGainB.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(13, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 19);
            this.label7.TabIndex = 5;
            this.label7.Text = "增益选择：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(13, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 19);
            this.label8.TabIndex = 4;
            this.label8.Text = "输入模式：";
            // 
            // OptInputModBCurr
            // 
            this.OptInputModBCurr.AutoSize = true;
            this.OptInputModBCurr.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptInputModBCurr.Location = new System.Drawing.Point(181, 23);
            this.OptInputModBCurr.Name = "OptInputModBCurr";
            this.OptInputModBCurr.Size = new System.Drawing.Size(61, 23);
            this.OptInputModBCurr.TabIndex = 1;
            this.OptInputModBCurr.TabStop = true;
            this.OptInputModBCurr.Text = "电  流";
            this.OptInputModBCurr.UseVisualStyleBackColor = true;
            // 
            // OptInputModBVolt
            // 
            this.OptInputModBVolt.AutoSize = true;
            this.OptInputModBVolt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OptInputModBVolt.Location = new System.Drawing.Point(107, 23);
            this.OptInputModBVolt.Name = "OptInputModBVolt";
            this.OptInputModBVolt.Size = new System.Drawing.Size(61, 23);
            this.OptInputModBVolt.TabIndex = 0;
            this.OptInputModBVolt.TabStop = true;
            this.OptInputModBVolt.Text = "电  压";
            this.OptInputModBVolt.UseVisualStyleBackColor = true;
            // 
            // IDA1U
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox6);
            this.Name = "IDAU";
            this.Size = new System.Drawing.Size(517, 418);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CboIntegral;
        private System.Windows.Forms.ComboBox CboDelayTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton OptBateFrq50Hz;
        private System.Windows.Forms.RadioButton OptBateFrq60Hz;
        private System.Windows.Forms.RadioButton OptBateFrqClose;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox CboGainA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton OptInputModACurr;
        private System.Windows.Forms.RadioButton OptInputModAVolt;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton OptTriggerModeSignal;
        private System.Windows.Forms.RadioButton OptTriggerModeComm;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton OptOutputModeBA;
        private System.Windows.Forms.RadioButton OptOutputModeAB;
        private System.Windows.Forms.RadioButton OptOutputModeB;
        private System.Windows.Forms.RadioButton OptOutputModeA;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox TxtDcOutB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtDcOutA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox CboGainB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton OptInputModBCurr;
        private System.Windows.Forms.RadioButton OptInputModBVolt;
        private System.Windows.Forms.Label label13;
    }
}
