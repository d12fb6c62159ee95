namespace SR830810s
{
    partial class SR830810
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GrpCh1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LblCh1Expand = new System.Windows.Forms.Label();
            this.LblCh1Ratio = new System.Windows.Forms.Label();
            this.LblSYNC = new System.Windows.Forms.Label();
            this.LblCh1OffSet = new System.Windows.Forms.Label();
            this.LblCh1Unit = new System.Windows.Forms.Label();
            this.LblCh1Display = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.BtnCh1OffsetModify = new System.Windows.Forms.Button();
            this.BtnCh1OffsetAuto = new System.Windows.Forms.Button();
            this.BtnCh1OffsetOnOff = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.RadCh1RatioIN1 = new System.Windows.Forms.RadioButton();
            this.RadCh1RatioNo = new System.Windows.Forms.RadioButton();
            this.RadCh1RatioIN2 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.RadCh1Expand10 = new System.Windows.Forms.RadioButton();
            this.BtnCh1Expand = new System.Windows.Forms.Button();
            this.RadCh1Expand1 = new System.Windows.Forms.RadioButton();
            this.RadCh1Expand100 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RadCh1OutputX = new System.Windows.Forms.RadioButton();
            this.RadCh1OutputDisplay = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnCh1Display = new System.Windows.Forms.Button();
            this.RadCh1DisplayIN2 = new System.Windows.Forms.RadioButton();
            this.RadCh1DisplayIN1 = new System.Windows.Forms.RadioButton();
            this.RadCh1DisplayXNoise = new System.Windows.Forms.RadioButton();
            this.RadCh1DisplayR = new System.Windows.Forms.RadioButton();
            this.RadCh1DisplayX = new System.Windows.Forms.RadioButton();
            this.GrpCh2 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.BtnCh2OffsetModify = new System.Windows.Forms.Button();
            this.BtnCh2OffsetAuto = new System.Windows.Forms.Button();
            this.BtnCh2OffsetOnOff = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.RadCh2RatioIN3 = new System.Windows.Forms.RadioButton();
            this.RadCh2RatioNo = new System.Windows.Forms.RadioButton();
            this.RadCh2RatioIN4 = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.RadCh2Expand10 = new System.Windows.Forms.RadioButton();
            this.BtnCh2Expand = new System.Windows.Forms.Button();
            this.RadCh2Expand1 = new System.Windows.Forms.RadioButton();
            this.RadCh2Expand100 = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.RadCh2OutputY = new System.Windows.Forms.RadioButton();
            this.RadCh2OutputDisplay = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.BtnCh2Display = new System.Windows.Forms.Button();
            this.RadCh2DisplayIN4 = new System.Windows.Forms.RadioButton();
            this.RadCh2DisplayIN3 = new System.Windows.Forms.RadioButton();
            this.RadCh2DisplayYNoise = new System.Windows.Forms.RadioButton();
            this.RadCh2Displayθ = new System.Windows.Forms.RadioButton();
            this.RadCh2DisplayY = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LblCh2Expand = new System.Windows.Forms.Label();
            this.LblCh2Ratio = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.LblCh2OffSet = new System.Windows.Forms.Label();
            this.LblCh2Unit = new System.Windows.Forms.Label();
            this.LblCh2Display = new System.Windows.Forms.Label();
            this.GrpTime = new System.Windows.Forms.GroupBox();
            this.CboTimeConstant = new System.Windows.Forms.ComboBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.RadSlope24dB = new System.Windows.Forms.RadioButton();
            this.RadSlope12dB = new System.Windows.Forms.RadioButton();
            this.RadSlope6dB = new System.Windows.Forms.RadioButton();
            this.RadSlope18dB = new System.Windows.Forms.RadioButton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.RadSynxFilterOn = new System.Windows.Forms.RadioButton();
            this.RadSynxFilterOff = new System.Windows.Forms.RadioButton();
            this.GrpInput = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.RadGroundG = new System.Windows.Forms.RadioButton();
            this.RadGroundF = new System.Windows.Forms.RadioButton();
            this.RadSignalInput10E8 = new System.Windows.Forms.RadioButton();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.RadCoupleDC = new System.Windows.Forms.RadioButton();
            this.RadCoupleAC = new System.Windows.Forms.RadioButton();
            this.RadSignalInputAB = new System.Windows.Forms.RadioButton();
            this.RadSignalInput10E6 = new System.Windows.Forms.RadioButton();
            this.RadSignalInputA = new System.Windows.Forms.RadioButton();
            this.GrpSensitivity = new System.Windows.Forms.GroupBox();
            this.CboSensitivity = new System.Windows.Forms.ComboBox();
            this.GrpReserve = new System.Windows.Forms.GroupBox();
            this.RadReserveLow = new System.Windows.Forms.RadioButton();
            this.RadReserveHigh = new System.Windows.Forms.RadioButton();
            this.RadReserveNormal = new System.Windows.Forms.RadioButton();
            this.GrpFilters = new System.Windows.Forms.GroupBox();
            this.RadFiltersBoth = new System.Windows.Forms.RadioButton();
            this.RadFilters2X = new System.Windows.Forms.RadioButton();
            this.RadFiltersNo = new System.Windows.Forms.RadioButton();
            this.RadFiltersLine = new System.Windows.Forms.RadioButton();
            this.GrpSetup = new System.Windows.Forms.GroupBox();
            this.BtnSetupAuxOut1 = new System.Windows.Forms.Button();
            this.BtnSetupRecall = new System.Windows.Forms.Button();
            this.BtnSetupSave = new System.Windows.Forms.Button();
            this.BtnSetupAuxOut4 = new System.Windows.Forms.Button();
            this.BtnSetupAuxOut3 = new System.Windows.Forms.Button();
            this.BtnSetupAuxOut2 = new System.Windows.Forms.Button();
            this.GrpAuto = new System.Windows.Forms.GroupBox();
            this.BtnAutoReserve = new System.Windows.Forms.Button();
            this.BtnAutoGain = new System.Windows.Forms.Button();
            this.BtnAutoPhase = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnSub90 = new System.Windows.Forms.Button();
            this.BtnAdd90 = new System.Windows.Forms.Button();
            this.BtnHarm = new System.Windows.Forms.Button();
            this.BtnAmpl = new System.Windows.Forms.Button();
            this.BtnFreq = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.TxtNumInput = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnPhase = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.RadTrigPos = new System.Windows.Forms.RadioButton();
            this.RadTrigSine = new System.Windows.Forms.RadioButton();
            this.RadTrigNeg = new System.Windows.Forms.RadioButton();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.RadSourceInternal = new System.Windows.Forms.RadioButton();
            this.RadSourceExternal = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.LblHarm = new System.Windows.Forms.Label();
            this.LblAmpl = new System.Windows.Forms.Label();
            this.LblFreq = new System.Windows.Forms.Label();
            this.LblPhase = new System.Windows.Forms.Label();
            this.LblAxOut4 = new System.Windows.Forms.Label();
            this.LblAxOut3 = new System.Windows.Forms.Label();
            this.LblAxOut2 = new System.Windows.Forms.Label();
            this.LblAxOut1 = new System.Windows.Forms.Label();
            this.LblRefeUnit = new System.Windows.Forms.Label();
            this.LblReference = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.GrpCh1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.GrpCh2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel2.SuspendLayout();
            this.GrpTime.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.GrpInput.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.GrpSensitivity.SuspendLayout();
            this.GrpReserve.SuspendLayout();
            this.GrpFilters.SuspendLayout();
            this.GrpSetup.SuspendLayout();
            this.GrpAuto.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpCh1
            // 
            this.GrpCh1.Controls.Add(this.groupBox2);
            this.GrpCh1.Controls.Add(this.groupBox3);
            this.GrpCh1.Controls.Add(this.groupBox4);
            this.GrpCh1.Controls.Add(this.groupBox5);
            this.GrpCh1.Controls.Add(this.groupBox6);
            this.GrpCh1.Controls.Add(this.panel1);
            this.GrpCh1.Location = new System.Drawing.Point(5, 5);
            this.GrpCh1.Name = "GrpCh1";
            this.GrpCh1.Size = new System.Drawing.Size(495, 265);
            this.GrpCh1.TabIndex = 0;
            this.GrpCh1.Text = "Channel 1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.LblCh1Display);
            this.panel1.Controls.Add(this.LblCh1Unit);
            this.panel1.Controls.Add(this.LblCh1OffSet);
            this.panel1.Controls.Add(this.LblSYNC);
            this.panel1.Controls.Add(this.LblCh1Ratio);
            this.panel1.Controls.Add(this.LblCh1Expand);
            this.panel1.Location = new System.Drawing.Point(8, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 62);
            this.panel1.TabIndex = 0;
            // 
            // LblCh1Expand
            // 
            this.LblCh1Expand.ForeColor = System.Drawing.Color.White;
            this.LblCh1Expand.Location = new System.Drawing.Point(320, 23);
            this.LblCh1Expand.Name = "LblCh1Expand";
            this.LblCh1Expand.Size = new System.Drawing.Size(70, 16);
            this.LblCh1Expand.TabIndex = 0;
            this.LblCh1Expand.Text = "EXPAND";
            this.LblCh1Expand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCh1Ratio
            // 
            this.LblCh1Ratio.ForeColor = System.Drawing.Color.White;
            this.LblCh1Ratio.Location = new System.Drawing.Point(320, 40);
            this.LblCh1Ratio.Name = "LblCh1Ratio";
            this.LblCh1Ratio.Size = new System.Drawing.Size(70, 16);
            this.LblCh1Ratio.TabIndex = 1;
            this.LblCh1Ratio.Text = "RATIO";
            this.LblCh1Ratio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblSYNC
            // 
            this.LblSYNC.ForeColor = System.Drawing.Color.White;
            this.LblSYNC.Location = new System.Drawing.Point(396, 6);
            this.LblSYNC.Name = "LblSYNC";
            this.LblSYNC.Size = new System.Drawing.Size(70, 16);
            this.LblSYNC.TabIndex = 2;
            this.LblSYNC.Text = "SYNC";
            this.LblSYNC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCh1OffSet
            // 
            this.LblCh1OffSet.ForeColor = System.Drawing.Color.White;
            this.LblCh1OffSet.Location = new System.Drawing.Point(320, 6);
            this.LblCh1OffSet.Name = "LblCh1OffSet";
            this.LblCh1OffSet.Size = new System.Drawing.Size(70, 16);
            this.LblCh1OffSet.TabIndex = 3;
            this.LblCh1OffSet.Text = "OFFSET";
            this.LblCh1OffSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCh1Unit
            // 
            this.LblCh1Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblCh1Unit.ForeColor = System.Drawing.Color.White;
            this.LblCh1Unit.Location = new System.Drawing.Point(262, 18);
            this.LblCh1Unit.Name = "LblCh1Unit";
            this.LblCh1Unit.Size = new System.Drawing.Size(50, 24);
            this.LblCh1Unit.TabIndex = 4;
            this.LblCh1Unit.Text = "V";
            // 
            // LblCh1Display
            // 
            this.LblCh1Display.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.LblCh1Display.ForeColor = System.Drawing.Color.White;
            this.LblCh1Display.Location = new System.Drawing.Point(6, 8);
            this.LblCh1Display.Name = "LblCh1Display";
            this.LblCh1Display.Size = new System.Drawing.Size(250, 44);
            this.LblCh1Display.TabIndex = 5;
            this.LblCh1Display.Text = "0";
            this.LblCh1Display.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.BtnCh1OffsetOnOff);
            this.groupBox6.Controls.Add(this.BtnCh1OffsetAuto);
            this.groupBox6.Controls.Add(this.BtnCh1OffsetModify);
            this.groupBox6.Location = new System.Drawing.Point(376, 163);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(110, 96);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.Text = "Offset";
            // 
            // BtnCh1OffsetModify
            // 
            this.BtnCh1OffsetModify.Location = new System.Drawing.Point(8, 68);
            this.BtnCh1OffsetModify.Name = "BtnCh1OffsetModify";
            this.BtnCh1OffsetModify.Size = new System.Drawing.Size(94, 24);
            this.BtnCh1OffsetModify.TabIndex = 0;
            this.BtnCh1OffsetModify.Text = "Modify";
            this.BtnCh1OffsetModify.UseVisualStyleBackColor = true;
            this.BtnCh1OffsetModify.Click += new System.EventHandler(this.BtnCh1OffsetModify_Click);
            // 
            // BtnCh1OffsetAuto
            // 
            this.BtnCh1OffsetAuto.Location = new System.Drawing.Point(8, 42);
            this.BtnCh1OffsetAuto.Name = "BtnCh1OffsetAuto";
            this.BtnCh1OffsetAuto.Size = new System.Drawing.Size(94, 24);
            this.BtnCh1OffsetAuto.TabIndex = 1;
            this.BtnCh1OffsetAuto.Text = "Auto";
            this.BtnCh1OffsetAuto.UseVisualStyleBackColor = true;
            this.BtnCh1OffsetAuto.Click += new System.EventHandler(this.BtnCh1OffsetAuto_Click);
            // 
            // BtnCh1OffsetOnOff
            // 
            this.BtnCh1OffsetOnOff.Location = new System.Drawing.Point(8, 16);
            this.BtnCh1OffsetOnOff.Name = "BtnCh1OffsetOnOff";
            this.BtnCh1OffsetOnOff.Size = new System.Drawing.Size(94, 24);
            this.BtnCh1OffsetOnOff.TabIndex = 2;
            this.BtnCh1OffsetOnOff.Text = "On/Off";
            this.BtnCh1OffsetOnOff.UseVisualStyleBackColor = true;
            this.BtnCh1OffsetOnOff.Click += new System.EventHandler(this.BtnCh1OffsetOnOff_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.RadCh1RatioIN2);
            this.groupBox5.Controls.Add(this.RadCh1RatioNo);
            this.groupBox5.Controls.Add(this.RadCh1RatioIN1);
            this.groupBox5.Location = new System.Drawing.Point(164, 84);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(100, 100);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.Text = "Ratio";
            // 
            // RadCh1RatioIN1
            // 
            this.RadCh1RatioIN1.Location = new System.Drawing.Point(10, 44);
            this.RadCh1RatioIN1.Name = "RadCh1RatioIN1";
            this.RadCh1RatioIN1.Size = new System.Drawing.Size(85, 22);
            this.RadCh1RatioIN1.TabIndex = 0;
            this.RadCh1RatioIN1.Text = "Aux In 1";
            this.RadCh1RatioIN1.UseVisualStyleBackColor = true;
            this.RadCh1RatioIN1.CheckedChanged += new System.EventHandler(this.RadCh1RatioIN1_CheckedChanged);
            // 
            // RadCh1RatioNo
            // 
            this.RadCh1RatioNo.Location = new System.Drawing.Point(10, 20);
            this.RadCh1RatioNo.Name = "RadCh1RatioNo";
            this.RadCh1RatioNo.Size = new System.Drawing.Size(85, 22);
            this.RadCh1RatioNo.TabIndex = 1;
            this.RadCh1RatioNo.Text = "None";
            this.RadCh1RatioNo.UseVisualStyleBackColor = true;
            this.RadCh1RatioNo.CheckedChanged += new System.EventHandler(this.RadCh1RatioNo_CheckedChanged);
            // 
            // RadCh1RatioIN2
            // 
            this.RadCh1RatioIN2.Location = new System.Drawing.Point(10, 68);
            this.RadCh1RatioIN2.Name = "RadCh1RatioIN2";
            this.RadCh1RatioIN2.Size = new System.Drawing.Size(85, 22);
            this.RadCh1RatioIN2.TabIndex = 2;
            this.RadCh1RatioIN2.Text = "Aux In 2";
            this.RadCh1RatioIN2.UseVisualStyleBackColor = true;
            this.RadCh1RatioIN2.CheckedChanged += new System.EventHandler(this.RadCh1RatioIN2_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.RadCh1Expand100);
            this.groupBox4.Controls.Add(this.RadCh1Expand1);
            this.groupBox4.Controls.Add(this.BtnCh1Expand);
            this.groupBox4.Controls.Add(this.RadCh1Expand10);
            this.groupBox4.Location = new System.Drawing.Point(270, 84);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(100, 125);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.Text = "Expand";
            // 
            // RadCh1Expand10
            // 
            this.RadCh1Expand10.Location = new System.Drawing.Point(12, 72);
            this.RadCh1Expand10.Name = "RadCh1Expand10";
            this.RadCh1Expand10.Size = new System.Drawing.Size(80, 22);
            this.RadCh1Expand10.TabIndex = 0;
            this.RadCh1Expand10.Text = "x10";
            this.RadCh1Expand10.UseVisualStyleBackColor = true;
            this.RadCh1Expand10.CheckedChanged += new System.EventHandler(this.RadCh1Expand10_CheckedChanged);
            // 
            // BtnCh1Expand
            // 
            this.BtnCh1Expand.Location = new System.Drawing.Point(8, 18);
            this.BtnCh1Expand.Name = "BtnCh1Expand";
            this.BtnCh1Expand.Size = new System.Drawing.Size(84, 26);
            this.BtnCh1Expand.TabIndex = 1;
            this.BtnCh1Expand.Text = "Expand";
            this.BtnCh1Expand.UseVisualStyleBackColor = true;
            this.BtnCh1Expand.Click += new System.EventHandler(this.BtnCh1Expand_Click);
            // 
            // RadCh1Expand1
            // 
            this.RadCh1Expand1.Location = new System.Drawing.Point(12, 48);
            this.RadCh1Expand1.Name = "RadCh1Expand1";
            this.RadCh1Expand1.Size = new System.Drawing.Size(80, 22);
            this.RadCh1Expand1.TabIndex = 2;
            this.RadCh1Expand1.Text = "x1";
            this.RadCh1Expand1.UseVisualStyleBackColor = true;
            this.RadCh1Expand1.CheckedChanged += new System.EventHandler(this.RadCh1Expand1_CheckedChanged);
            // 
            // RadCh1Expand100
            // 
            this.RadCh1Expand100.Location = new System.Drawing.Point(12, 96);
            this.RadCh1Expand100.Name = "RadCh1Expand100";
            this.RadCh1Expand100.Size = new System.Drawing.Size(80, 22);
            this.RadCh1Expand100.TabIndex = 3;
            this.RadCh1Expand100.Text = "x100";
            this.RadCh1Expand100.UseVisualStyleBackColor = true;
            this.RadCh1Expand100.CheckedChanged += new System.EventHandler(this.RadCh1Expand100_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RadCh1OutputDisplay);
            this.groupBox3.Controls.Add(this.RadCh1OutputX);
            this.groupBox3.Location = new System.Drawing.Point(376, 84);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(110, 75);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.Text = "Output";
            // 
            // RadCh1OutputX
            // 
            this.RadCh1OutputX.Location = new System.Drawing.Point(10, 44);
            this.RadCh1OutputX.Name = "RadCh1OutputX";
            this.RadCh1OutputX.Size = new System.Drawing.Size(95, 22);
            this.RadCh1OutputX.TabIndex = 0;
            this.RadCh1OutputX.Text = "X";
            this.RadCh1OutputX.UseVisualStyleBackColor = true;
            this.RadCh1OutputX.CheckedChanged += new System.EventHandler(this.RadCh1OutputX_CheckedChanged);
            // 
            // RadCh1OutputDisplay
            // 
            this.RadCh1OutputDisplay.Location = new System.Drawing.Point(10, 20);
            this.RadCh1OutputDisplay.Name = "RadCh1OutputDisplay";
            this.RadCh1OutputDisplay.Size = new System.Drawing.Size(95, 22);
            this.RadCh1OutputDisplay.TabIndex = 1;
            this.RadCh1OutputDisplay.Text = "Display";
            this.RadCh1OutputDisplay.UseVisualStyleBackColor = true;
            this.RadCh1OutputDisplay.CheckedChanged += new System.EventHandler(this.RadCh1OutputDisplay_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RadCh1DisplayX);
            this.groupBox2.Controls.Add(this.RadCh1DisplayR);
            this.groupBox2.Controls.Add(this.RadCh1DisplayXNoise);
            this.groupBox2.Controls.Add(this.RadCh1DisplayIN1);
            this.groupBox2.Controls.Add(this.RadCh1DisplayIN2);
            this.groupBox2.Controls.Add(this.BtnCh1Display);
            this.groupBox2.Location = new System.Drawing.Point(8, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 175);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.Text = "Display";
            // 
            // BtnCh1Display
            // 
            this.BtnCh1Display.Location = new System.Drawing.Point(8, 18);
            this.BtnCh1Display.Name = "BtnCh1Display";
            this.BtnCh1Display.Size = new System.Drawing.Size(134, 26);
            this.BtnCh1Display.TabIndex = 0;
            this.BtnCh1Display.Text = "Display";
            this.BtnCh1Display.UseVisualStyleBackColor = true;
            this.BtnCh1Display.Click += new System.EventHandler(this.BtnCh1Display_Click);
            // 
            // RadCh1DisplayIN2
            // 
            this.RadCh1DisplayIN2.Location = new System.Drawing.Point(12, 144);
            this.RadCh1DisplayIN2.Name = "RadCh1DisplayIN2";
            this.RadCh1DisplayIN2.Size = new System.Drawing.Size(130, 22);
            this.RadCh1DisplayIN2.TabIndex = 1;
            this.RadCh1DisplayIN2.Text = "Aux In 2";
            this.RadCh1DisplayIN2.UseVisualStyleBackColor = true;
            this.RadCh1DisplayIN2.CheckedChanged += new System.EventHandler(this.RadCh1DisplayIN2_CheckedChanged);
            // 
            // RadCh1DisplayIN1
            // 
            this.RadCh1DisplayIN1.Location = new System.Drawing.Point(12, 120);
            this.RadCh1DisplayIN1.Name = "RadCh1DisplayIN1";
            this.RadCh1DisplayIN1.Size = new System.Drawing.Size(130, 22);
            this.RadCh1DisplayIN1.TabIndex = 2;
            this.RadCh1DisplayIN1.Text = "Aux In 1";
            this.RadCh1DisplayIN1.UseVisualStyleBackColor = true;
            this.RadCh1DisplayIN1.CheckedChanged += new System.EventHandler(this.RadCh1DisplayIN1_CheckedChanged);
            // 
            // RadCh1DisplayXNoise
            // 
            this.RadCh1DisplayXNoise.Location = new System.Drawing.Point(12, 96);
            this.RadCh1DisplayXNoise.Name = "RadCh1DisplayXNoise";
            this.RadCh1DisplayXNoise.Size = new System.Drawing.Size(130, 22);
            this.RadCh1DisplayXNoise.TabIndex = 3;
            this.RadCh1DisplayXNoise.Text = "X Noise";
            this.RadCh1DisplayXNoise.UseVisualStyleBackColor = true;
            this.RadCh1DisplayXNoise.CheckedChanged += new System.EventHandler(this.RadCh1DisplayXNoise_CheckedChanged);
            // 
            // RadCh1DisplayR
            // 
            this.RadCh1DisplayR.Location = new System.Drawing.Point(12, 72);
            this.RadCh1DisplayR.Name = "RadCh1DisplayR";
            this.RadCh1DisplayR.Size = new System.Drawing.Size(130, 22);
            this.RadCh1DisplayR.TabIndex = 4;
            this.RadCh1DisplayR.Text = "R";
            this.RadCh1DisplayR.UseVisualStyleBackColor = true;
            this.RadCh1DisplayR.CheckedChanged += new System.EventHandler(this.RadCh1DisplayR_CheckedChanged);
            // 
            // RadCh1DisplayX
            // 
            this.RadCh1DisplayX.Location = new System.Drawing.Point(12, 48);
            this.RadCh1DisplayX.Name = "RadCh1DisplayX";
            this.RadCh1DisplayX.Size = new System.Drawing.Size(130, 22);
            this.RadCh1DisplayX.TabIndex = 5;
            this.RadCh1DisplayX.Text = "X";
            this.RadCh1DisplayX.UseVisualStyleBackColor = true;
            this.RadCh1DisplayX.CheckedChanged += new System.EventHandler(this.RadCh1DisplayX_CheckedChanged);
            // 
            // GrpCh2
            // 
            this.GrpCh2.Controls.Add(this.panel2);
            this.GrpCh2.Controls.Add(this.groupBox12);
            this.GrpCh2.Controls.Add(this.groupBox11);
            this.GrpCh2.Controls.Add(this.groupBox10);
            this.GrpCh2.Controls.Add(this.groupBox9);
            this.GrpCh2.Controls.Add(this.groupBox8);
            this.GrpCh2.Location = new System.Drawing.Point(505, 5);
            this.GrpCh2.Name = "GrpCh2";
            this.GrpCh2.Size = new System.Drawing.Size(495, 265);
            this.GrpCh2.TabIndex = 1;
            this.GrpCh2.Text = "Channel 2";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.BtnCh2OffsetOnOff);
            this.groupBox8.Controls.Add(this.BtnCh2OffsetAuto);
            this.groupBox8.Controls.Add(this.BtnCh2OffsetModify);
            this.groupBox8.Location = new System.Drawing.Point(376, 163);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(110, 96);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.Text = "Offset";
            // 
            // BtnCh2OffsetModify
            // 
            this.BtnCh2OffsetModify.Location = new System.Drawing.Point(8, 68);
            this.BtnCh2OffsetModify.Name = "BtnCh2OffsetModify";
            this.BtnCh2OffsetModify.Size = new System.Drawing.Size(94, 24);
            this.BtnCh2OffsetModify.TabIndex = 0;
            this.BtnCh2OffsetModify.Text = "Modify";
            this.BtnCh2OffsetModify.UseVisualStyleBackColor = true;
            this.BtnCh2OffsetModify.Click += new System.EventHandler(this.BtnCh2OffsetModify_Click);
            // 
            // BtnCh2OffsetAuto
            // 
            this.BtnCh2OffsetAuto.Location = new System.Drawing.Point(8, 42);
            this.BtnCh2OffsetAuto.Name = "BtnCh2OffsetAuto";
            this.BtnCh2OffsetAuto.Size = new System.Drawing.Size(94, 24);
            this.BtnCh2OffsetAuto.TabIndex = 1;
            this.BtnCh2OffsetAuto.Text = "Auto";
            this.BtnCh2OffsetAuto.UseVisualStyleBackColor = true;
            this.BtnCh2OffsetAuto.Click += new System.EventHandler(this.BtnCh2OffsetAuto_Click);
            // 
            // BtnCh2OffsetOnOff
            // 
            this.BtnCh2OffsetOnOff.Location = new System.Drawing.Point(8, 16);
            this.BtnCh2OffsetOnOff.Name = "BtnCh2OffsetOnOff";
            this.BtnCh2OffsetOnOff.Size = new System.Drawing.Size(94, 24);
            this.BtnCh2OffsetOnOff.TabIndex = 2;
            this.BtnCh2OffsetOnOff.Text = "On/Off";
            this.BtnCh2OffsetOnOff.UseVisualStyleBackColor = true;
            this.BtnCh2OffsetOnOff.Click += new System.EventHandler(this.BtnCh2OffsetOnOff_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.RadCh2RatioIN4);
            this.groupBox9.Controls.Add(this.RadCh2RatioNo);
            this.groupBox9.Controls.Add(this.RadCh2RatioIN3);
            this.groupBox9.Location = new System.Drawing.Point(164, 84);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(100, 100);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.Text = "Ratio";
            // 
            // RadCh2RatioIN3
            // 
            this.RadCh2RatioIN3.Location = new System.Drawing.Point(10, 44);
            this.RadCh2RatioIN3.Name = "RadCh2RatioIN3";
            this.RadCh2RatioIN3.Size = new System.Drawing.Size(85, 22);
            this.RadCh2RatioIN3.TabIndex = 0;
            this.RadCh2RatioIN3.Text = "Aux In 3";
            this.RadCh2RatioIN3.UseVisualStyleBackColor = true;
            this.RadCh2RatioIN3.CheckedChanged += new System.EventHandler(this.RadCh2RatioIN3_CheckedChanged);
            // 
            // RadCh2RatioNo
            // 
            this.RadCh2RatioNo.Location = new System.Drawing.Point(10, 20);
            this.RadCh2RatioNo.Name = "RadCh2RatioNo";
            this.RadCh2RatioNo.Size = new System.Drawing.Size(85, 22);
            this.RadCh2RatioNo.TabIndex = 1;
            this.RadCh2RatioNo.Text = "None";
            this.RadCh2RatioNo.UseVisualStyleBackColor = true;
            this.RadCh2RatioNo.CheckedChanged += new System.EventHandler(this.RadCh2RatioNo_CheckedChanged);
            // 
            // RadCh2RatioIN4
            // 
            this.RadCh2RatioIN4.Location = new System.Drawing.Point(10, 68);
            this.RadCh2RatioIN4.Name = "RadCh2RatioIN4";
            this.RadCh2RatioIN4.Size = new System.Drawing.Size(85, 22);
            this.RadCh2RatioIN4.TabIndex = 2;
            this.RadCh2RatioIN4.Text = "Aux In 4";
            this.RadCh2RatioIN4.UseVisualStyleBackColor = true;
            this.RadCh2RatioIN4.CheckedChanged += new System.EventHandler(this.RadCh2RatioIN4_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.RadCh2Expand100);
            this.groupBox10.Controls.Add(this.RadCh2Expand1);
            this.groupBox10.Controls.Add(this.BtnCh2Expand);
            this.groupBox10.Controls.Add(this.RadCh2Expand10);
            this.groupBox10.Location = new System.Drawing.Point(270, 84);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(100, 125);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.Text = "Expand";
            // 
            // RadCh2Expand10
            // 
            this.RadCh2Expand10.Location = new System.Drawing.Point(12, 72);
            this.RadCh2Expand10.Name = "RadCh2Expand10";
            this.RadCh2Expand10.Size = new System.Drawing.Size(80, 22);
            this.RadCh2Expand10.TabIndex = 0;
            this.RadCh2Expand10.Text = "x10";
            this.RadCh2Expand10.UseVisualStyleBackColor = true;
            this.RadCh2Expand10.CheckedChanged += new System.EventHandler(this.RadCh2Expand10_CheckedChanged);
            // 
            // BtnCh2Expand
            // 
            this.BtnCh2Expand.Location = new System.Drawing.Point(8, 18);
            this.BtnCh2Expand.Name = "BtnCh2Expand";
            this.BtnCh2Expand.Size = new System.Drawing.Size(84, 26);
            this.BtnCh2Expand.TabIndex = 1;
            this.BtnCh2Expand.Text = "Expand";
            this.BtnCh2Expand.UseVisualStyleBackColor = true;
            this.BtnCh2Expand.Click += new System.EventHandler(this.BtnCh2Expand_Click);
            // 
            // RadCh2Expand1
            // 
            this.RadCh2Expand1.Location = new System.Drawing.Point(12, 48);
            this.RadCh2Expand1.Name = "RadCh2Expand1";
            this.RadCh2Expand1.Size = new System.Drawing.Size(80, 22);
            this.RadCh2Expand1.TabIndex = 2;
            this.RadCh2Expand1.Text = "x1";
            this.RadCh2Expand1.UseVisualStyleBackColor = true;
            this.RadCh2Expand1.CheckedChanged += new System.EventHandler(this.RadCh2Expand1_CheckedChanged);
            // 
            // RadCh2Expand100
            // 
            this.RadCh2Expand100.Location = new System.Drawing.Point(12, 96);
            this.RadCh2Expand100.Name = "RadCh2Expand100";
            this.RadCh2Expand100.Size = new System.Drawing.Size(80, 22);
            this.RadCh2Expand100.TabIndex = 3;
            this.RadCh2Expand100.Text = "x100";
            this.RadCh2Expand100.UseVisualStyleBackColor = true;
            this.RadCh2Expand100.CheckedChanged += new System.EventHandler(this.RadCh2Expand100_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.RadCh2OutputDisplay);
            this.groupBox11.Controls.Add(this.RadCh2OutputY);
            this.groupBox11.Location = new System.Drawing.Point(376, 84);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(110, 75);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.Text = "Output";
            // 
            // RadCh2OutputY
            // 
            this.RadCh2OutputY.Location = new System.Drawing.Point(10, 44);
            this.RadCh2OutputY.Name = "RadCh2OutputY";
            this.RadCh2OutputY.Size = new System.Drawing.Size(95, 22);
            this.RadCh2OutputY.TabIndex = 0;
            this.RadCh2OutputY.Text = "Y";
            this.RadCh2OutputY.UseVisualStyleBackColor = true;
            this.RadCh2OutputY.CheckedChanged += new System.EventHandler(this.RadCh2OutputY_CheckedChanged);
            // 
            // RadCh2OutputDisplay
            // 
            this.RadCh2OutputDisplay.Location = new System.Drawing.Point(10, 20);
            this.RadCh2OutputDisplay.Name = "RadCh2OutputDisplay";
            this.RadCh2OutputDisplay.Size = new System.Drawing.Size(95, 22);
            this.RadCh2OutputDisplay.TabIndex = 1;
            this.RadCh2OutputDisplay.Text = "Display";
            this.RadCh2OutputDisplay.UseVisualStyleBackColor = true;
            this.RadCh2OutputDisplay.CheckedChanged += new System.EventHandler(this.RadCh2OutputDisplay_CheckedChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.RadCh2DisplayY);
            this.groupBox12.Controls.Add(this.RadCh2Displayθ);
            this.groupBox12.Controls.Add(this.RadCh2DisplayYNoise);
            this.groupBox12.Controls.Add(this.RadCh2DisplayIN3);
            this.groupBox12.Controls.Add(this.RadCh2DisplayIN4);
            this.groupBox12.Controls.Add(this.BtnCh2Display);
            this.groupBox12.Location = new System.Drawing.Point(8, 84);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(150, 175);
            this.groupBox12.TabIndex = 4;
            this.groupBox12.Text = "Display";
            // 
            // BtnCh2Display
            // 
            this.BtnCh2Display.Location = new System.Drawing.Point(8, 18);
            this.BtnCh2Display.Name = "BtnCh2Display";
            this.BtnCh2Display.Size = new System.Drawing.Size(134, 26);
            this.BtnCh2Display.TabIndex = 0;
            this.BtnCh2Display.Text = "Display";
            this.BtnCh2Display.UseVisualStyleBackColor = true;
            this.BtnCh2Display.Click += new System.EventHandler(this.BtnCh2Display_Click);
            // 
            // RadCh2DisplayIN4
            // 
            this.RadCh2DisplayIN4.Location = new System.Drawing.Point(12, 144);
            this.RadCh2DisplayIN4.Name = "RadCh2DisplayIN4";
            this.RadCh2DisplayIN4.Size = new System.Drawing.Size(130, 22);
            this.RadCh2DisplayIN4.TabIndex = 1;
            this.RadCh2DisplayIN4.Text = "Aux In 4";
            this.RadCh2DisplayIN4.UseVisualStyleBackColor = true;
            this.RadCh2DisplayIN4.CheckedChanged += new System.EventHandler(this.RadCh2DisplayIN4_CheckedChanged);
            // 
            // RadCh2DisplayIN3
            // 
            this.RadCh2DisplayIN3.Location = new System.Drawing.Point(12, 120);
            this.RadCh2DisplayIN3.Name = "RadCh2DisplayIN3";
            this.RadCh2DisplayIN3.Size = new System.Drawing.Size(130, 22);
            this.RadCh2DisplayIN3.TabIndex = 2;
            this.RadCh2DisplayIN3.Text = "Aux In 3";
            this.RadCh2DisplayIN3.UseVisualStyleBackColor = true;
            this.RadCh2DisplayIN3.CheckedChanged += new System.EventHandler(this.RadCh2DisplayIN3_CheckedChanged);
            // 
            // RadCh2DisplayYNoise
            // 
            this.RadCh2DisplayYNoise.Location = new System.Drawing.Point(12, 96);
            this.RadCh2DisplayYNoise.Name = "RadCh2DisplayYNoise";
            this.RadCh2DisplayYNoise.Size = new System.Drawing.Size(130, 22);
            this.RadCh2DisplayYNoise.TabIndex = 3;
            this.RadCh2DisplayYNoise.Text = "Y Noise";
            this.RadCh2DisplayYNoise.UseVisualStyleBackColor = true;
            this.RadCh2DisplayYNoise.CheckedChanged += new System.EventHandler(this.RadCh2DisplayYNoise_CheckedChanged);
            // 
            // RadCh2Displayθ
            // 
            this.RadCh2Displayθ.Location = new System.Drawing.Point(12, 72);
            this.RadCh2Displayθ.Name = "RadCh2Displayθ";
            this.RadCh2Displayθ.Size = new System.Drawing.Size(130, 22);
            this.RadCh2Displayθ.TabIndex = 4;
            this.RadCh2Displayθ.Text = "θ";
            this.RadCh2Displayθ.UseVisualStyleBackColor = true;
            this.RadCh2Displayθ.CheckedChanged += new System.EventHandler(this.RadCh2Displayθ_CheckedChanged);
            // 
            // RadCh2DisplayY
            // 
            this.RadCh2DisplayY.Location = new System.Drawing.Point(12, 48);
            this.RadCh2DisplayY.Name = "RadCh2DisplayY";
            this.RadCh2DisplayY.Size = new System.Drawing.Size(130, 22);
            this.RadCh2DisplayY.TabIndex = 5;
            this.RadCh2DisplayY.Text = "Y";
            this.RadCh2DisplayY.UseVisualStyleBackColor = true;
            this.RadCh2DisplayY.CheckedChanged += new System.EventHandler(this.RadCh2DisplayY_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.LblCh2Display);
            this.panel2.Controls.Add(this.LblCh2Unit);
            this.panel2.Controls.Add(this.LblCh2OffSet);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.LblCh2Ratio);
            this.panel2.Controls.Add(this.LblCh2Expand);
            this.panel2.Location = new System.Drawing.Point(8, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(478, 62);
            this.panel2.TabIndex = 5;
            // 
            // LblCh2Expand
            // 
            this.LblCh2Expand.ForeColor = System.Drawing.Color.White;
            this.LblCh2Expand.Location = new System.Drawing.Point(320, 23);
            this.LblCh2Expand.Name = "LblCh2Expand";
            this.LblCh2Expand.Size = new System.Drawing.Size(70, 16);
            this.LblCh2Expand.TabIndex = 0;
            this.LblCh2Expand.Text = "EXPAND";
            this.LblCh2Expand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCh2Ratio
            // 
            this.LblCh2Ratio.ForeColor = System.Drawing.Color.White;
            this.LblCh2Ratio.Location = new System.Drawing.Point(320, 40);
            this.LblCh2Ratio.Name = "LblCh2Ratio";
            this.LblCh2Ratio.Size = new System.Drawing.Size(70, 16);
            this.LblCh2Ratio.TabIndex = 1;
            this.LblCh2Ratio.Text = "RATIO";
            this.LblCh2Ratio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(396, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "CH2";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCh2OffSet
            // 
            this.LblCh2OffSet.ForeColor = System.Drawing.Color.White;
            this.LblCh2OffSet.Location = new System.Drawing.Point(320, 6);
            this.LblCh2OffSet.Name = "LblCh2OffSet";
            this.LblCh2OffSet.Size = new System.Drawing.Size(70, 16);
            this.LblCh2OffSet.TabIndex = 3;
            this.LblCh2OffSet.Text = "OFFSET";
            this.LblCh2OffSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCh2Unit
            // 
            this.LblCh2Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblCh2Unit.ForeColor = System.Drawing.Color.White;
            this.LblCh2Unit.Location = new System.Drawing.Point(262, 18);
            this.LblCh2Unit.Name = "LblCh2Unit";
            this.LblCh2Unit.Size = new System.Drawing.Size(50, 24);
            this.LblCh2Unit.TabIndex = 4;
            this.LblCh2Unit.Text = "V";
            // 
            // LblCh2Display
            // 
            this.LblCh2Display.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.LblCh2Display.ForeColor = System.Drawing.Color.White;
            this.LblCh2Display.Location = new System.Drawing.Point(6, 8);
            this.LblCh2Display.Name = "LblCh2Display";
            this.LblCh2Display.Size = new System.Drawing.Size(250, 44);
            this.LblCh2Display.TabIndex = 5;
            this.LblCh2Display.Text = "0";
            this.LblCh2Display.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GrpTime
            // 
            this.GrpTime.Controls.Add(this.groupBox17);
            this.GrpTime.Controls.Add(this.groupBox16);
            this.GrpTime.Controls.Add(this.CboTimeConstant);
            this.GrpTime.Location = new System.Drawing.Point(5, 275);
            this.GrpTime.Name = "GrpTime";
            this.GrpTime.Size = new System.Drawing.Size(250, 170);
            this.GrpTime.TabIndex = 2;
            this.GrpTime.Text = "Time Constant";
            // 
            // CboTimeConstant
            // 
            this.CboTimeConstant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTimeConstant.FormattingEnabled = true;
            this.CboTimeConstant.Items.AddRange(new object[] {
            "10 µs",
            "30 µs",
            "100 µs",
            "300 µs",
            "1 ms",
            "3 ms",
            "10 ms",
            "30 ms",
            "100 ms",
            "300 ms",
            "1 s",
            "3 s",
            "10 s",
            "30 s",
            "100 s",
            "300 s",
            "1 ks",
            "3 ks",
            "10 ks",
            "30 ks"});
            this.CboTimeConstant.Location = new System.Drawing.Point(8, 20);
            this.CboTimeConstant.Name = "CboTimeConstant";
            this.CboTimeConstant.Size = new System.Drawing.Size(234, 24);
            this.CboTimeConstant.TabIndex = 0;
            this.CboTimeConstant.SelectedIndexChanged += new System.EventHandler(this.CboTimeConstant_SelectedIndexChanged);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.RadSlope18dB);
            this.groupBox16.Controls.Add(this.RadSlope6dB);
            this.groupBox16.Controls.Add(this.RadSlope12dB);
            this.groupBox16.Controls.Add(this.RadSlope24dB);
            this.groupBox16.Location = new System.Drawing.Point(8, 50);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(115, 112);
            this.groupBox16.TabIndex = 1;
            this.groupBox16.Text = "Slope";
            // 
            // RadSlope24dB
            // 
            this.RadSlope24dB.Location = new System.Drawing.Point(10, 87);
            this.RadSlope24dB.Name = "RadSlope24dB";
            this.RadSlope24dB.Size = new System.Drawing.Size(100, 22);
            this.RadSlope24dB.TabIndex = 0;
            this.RadSlope24dB.Text = "24 dB/oct";
            this.RadSlope24dB.UseVisualStyleBackColor = true;
            this.RadSlope24dB.CheckedChanged += new System.EventHandler(this.RadSlope24dB_CheckedChanged);
            // 
            // RadSlope12dB
            // 
            this.RadSlope12dB.Location = new System.Drawing.Point(10, 41);
            this.RadSlope12dB.Name = "RadSlope12dB";
            this.RadSlope12dB.Size = new System.Drawing.Size(100, 22);
            this.RadSlope12dB.TabIndex = 1;
            this.RadSlope12dB.Text = "12 dB/oct";
            this.RadSlope12dB.UseVisualStyleBackColor = true;
            this.RadSlope12dB.CheckedChanged += new System.EventHandler(this.RadSlope12dB_CheckedChanged);
            // 
            // RadSlope6dB
            // 
            this.RadSlope6dB.Location = new System.Drawing.Point(10, 18);
            this.RadSlope6dB.Name = "RadSlope6dB";
            this.RadSlope6dB.Size = new System.Drawing.Size(100, 22);
            this.RadSlope6dB.TabIndex = 2;
            this.RadSlope6dB.Text = "6 dB/oct";
            this.RadSlope6dB.UseVisualStyleBackColor = true;
            this.RadSlope6dB.CheckedChanged += new System.EventHandler(this.RadSlope6dB_CheckedChanged);
            // 
            // RadSlope18dB
            // 
            this.RadSlope18dB.Location = new System.Drawing.Point(10, 64);
            this.RadSlope18dB.Name = "RadSlope18dB";
            this.RadSlope18dB.Size = new System.Drawing.Size(100, 22);
            this.RadSlope18dB.TabIndex = 3;
            this.RadSlope18dB.Text = "18 dB/oct";
            this.RadSlope18dB.UseVisualStyleBackColor = true;
            this.RadSlope18dB.CheckedChanged += new System.EventHandler(this.RadSlope18dB_CheckedChanged);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.RadSynxFilterOff);
            this.groupBox17.Controls.Add(this.RadSynxFilterOn);
            this.groupBox17.Location = new System.Drawing.Point(129, 50);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(113, 70);
            this.groupBox17.TabIndex = 2;
            this.groupBox17.Text = "Sync Filter";
            // 
            // RadSynxFilterOn
            // 
            this.RadSynxFilterOn.Location = new System.Drawing.Point(10, 42);
            this.RadSynxFilterOn.Name = "RadSynxFilterOn";
            this.RadSynxFilterOn.Size = new System.Drawing.Size(95, 22);
            this.RadSynxFilterOn.TabIndex = 0;
            this.RadSynxFilterOn.Text = "On";
            this.RadSynxFilterOn.UseVisualStyleBackColor = true;
            this.RadSynxFilterOn.CheckedChanged += new System.EventHandler(this.RadSynxFilterOn_CheckedChanged);
            // 
            // RadSynxFilterOff
            // 
            this.RadSynxFilterOff.Location = new System.Drawing.Point(10, 18);
            this.RadSynxFilterOff.Name = "RadSynxFilterOff";
            this.RadSynxFilterOff.Size = new System.Drawing.Size(95, 22);
            this.RadSynxFilterOff.TabIndex = 1;
            this.RadSynxFilterOff.Text = "Off";
            this.RadSynxFilterOff.UseVisualStyleBackColor = true;
            this.RadSynxFilterOff.CheckedChanged += new System.EventHandler(this.RadSynxFilterOff_CheckedChanged);
            // 
            // GrpInput
            // 
            this.GrpInput.Controls.Add(this.RadSignalInputA);
            this.GrpInput.Controls.Add(this.RadSignalInput10E6);
            this.GrpInput.Controls.Add(this.RadSignalInputAB);
            this.GrpInput.Controls.Add(this.groupBox18);
            this.GrpInput.Controls.Add(this.RadSignalInput10E8);
            this.GrpInput.Controls.Add(this.groupBox15);
            this.GrpInput.Location = new System.Drawing.Point(260, 275);
            this.GrpInput.Name = "GrpInput";
            this.GrpInput.Size = new System.Drawing.Size(250, 170);
            this.GrpInput.TabIndex = 3;
            this.GrpInput.Text = "Signal Input";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.RadGroundF);
            this.groupBox15.Controls.Add(this.RadGroundG);
            this.groupBox15.Location = new System.Drawing.Point(128, 90);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(114, 70);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.Text = "Ground";
            // 
            // RadGroundG
            // 
            this.RadGroundG.Location = new System.Drawing.Point(10, 42);
            this.RadGroundG.Name = "RadGroundG";
            this.RadGroundG.Size = new System.Drawing.Size(95, 22);
            this.RadGroundG.TabIndex = 0;
            this.RadGroundG.Text = "Ground";
            this.RadGroundG.UseVisualStyleBackColor = true;
            this.RadGroundG.CheckedChanged += new System.EventHandler(this.RadGroundG_CheckedChanged);
            // 
            // RadGroundF
            // 
            this.RadGroundF.Location = new System.Drawing.Point(10, 18);
            this.RadGroundF.Name = "RadGroundF";
            this.RadGroundF.Size = new System.Drawing.Size(95, 22);
            this.RadGroundF.TabIndex = 1;
            this.RadGroundF.Text = "Float";
            this.RadGroundF.UseVisualStyleBackColor = true;
            this.RadGroundF.CheckedChanged += new System.EventHandler(this.RadGroundF_CheckedChanged);
            // 
            // RadSignalInput10E8
            // 
            this.RadSignalInput10E8.Location = new System.Drawing.Point(10, 100);
            this.RadSignalInput10E8.Name = "RadSignalInput10E8";
            this.RadSignalInput10E8.Size = new System.Drawing.Size(110, 22);
            this.RadSignalInput10E8.TabIndex = 1;
            this.RadSignalInput10E8.Text = "I (100 MΩ)";
            this.RadSignalInput10E8.UseVisualStyleBackColor = true;
            this.RadSignalInput10E8.CheckedChanged += new System.EventHandler(this.RadSignalInput10E8_CheckedChanged);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.RadCoupleAC);
            this.groupBox18.Controls.Add(this.RadCoupleDC);
            this.groupBox18.Location = new System.Drawing.Point(128, 15);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(114, 70);
            this.groupBox18.TabIndex = 2;
            this.groupBox18.Text = "Couple";
            // 
            // RadCoupleDC
            // 
            this.RadCoupleDC.Location = new System.Drawing.Point(10, 42);
            this.RadCoupleDC.Name = "RadCoupleDC";
            this.RadCoupleDC.Size = new System.Drawing.Size(95, 22);
            this.RadCoupleDC.TabIndex = 0;
            this.RadCoupleDC.Text = "DC";
            this.RadCoupleDC.UseVisualStyleBackColor = true;
            this.RadCoupleDC.CheckedChanged += new System.EventHandler(this.RadCoupleDC_CheckedChanged);
            // 
            // RadCoupleAC
            // 
            this.RadCoupleAC.Location = new System.Drawing.Point(10, 18);
            this.RadCoupleAC.Name = "RadCoupleAC";
            this.RadCoupleAC.Size = new System.Drawing.Size(95, 22);
            this.RadCoupleAC.TabIndex = 1;
            this.RadCoupleAC.Text = "AC";
            this.RadCoupleAC.UseVisualStyleBackColor = true;
            this.RadCoupleAC.CheckedChanged += new System.EventHandler(this.RadCoupleAC_CheckedChanged);
            // 
            // RadSignalInputAB
            // 
            this.RadSignalInputAB.Location = new System.Drawing.Point(10, 48);
            this.RadSignalInputAB.Name = "RadSignalInputAB";
            this.RadSignalInputAB.Size = new System.Drawing.Size(110, 22);
            this.RadSignalInputAB.TabIndex = 3;
            this.RadSignalInputAB.Text = "A-B";
            this.RadSignalInputAB.UseVisualStyleBackColor = true;
            this.RadSignalInputAB.CheckedChanged += new System.EventHandler(this.RadSignalInputAB_CheckedChanged);
            // 
            // RadSignalInput10E6
            // 
            this.RadSignalInput10E6.Location = new System.Drawing.Point(10, 74);
            this.RadSignalInput10E6.Name = "RadSignalInput10E6";
            this.RadSignalInput10E6.Size = new System.Drawing.Size(110, 22);
            this.RadSignalInput10E6.TabIndex = 4;
            this.RadSignalInput10E6.Text = "I (1 MΩ)";
            this.RadSignalInput10E6.UseVisualStyleBackColor = true;
            this.RadSignalInput10E6.CheckedChanged += new System.EventHandler(this.RadSignalInput10E6_CheckedChanged);
            // 
            // RadSignalInputA
            // 
            this.RadSignalInputA.Location = new System.Drawing.Point(10, 22);
            this.RadSignalInputA.Name = "RadSignalInputA";
            this.RadSignalInputA.Size = new System.Drawing.Size(110, 22);
            this.RadSignalInputA.TabIndex = 5;
            this.RadSignalInputA.Text = "A";
            this.RadSignalInputA.UseVisualStyleBackColor = true;
            this.RadSignalInputA.CheckedChanged += new System.EventHandler(this.RadSignalInputA_CheckedChanged);
            // 
            // GrpSensitivity
            // 
            this.GrpSensitivity.Controls.Add(this.CboSensitivity);
            this.GrpSensitivity.Location = new System.Drawing.Point(515, 275);
            this.GrpSensitivity.Name = "GrpSensitivity";
            this.GrpSensitivity.Size = new System.Drawing.Size(160, 55);
            this.GrpSensitivity.TabIndex = 4;
            this.GrpSensitivity.Text = "Sensitivity";
            // 
            // CboSensitivity
            // 
            this.CboSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSensitivity.FormattingEnabled = true;
            this.CboSensitivity.Items.AddRange(new object[] {
            "2 nV/fA",
            "5 nV/fA",
            "10 nV/fA",
            "20 nV/fA",
            "50 nV/fA",
            "100 nV/fA",
            "200 nV/fA",
            "500 nV/fA",
            "1 µV/pA",
            "2 µV/pA",
            "5 µV/pA",
            "10 µV/pA",
            "20 µV/pA",
            "50 µV/pA",
            "100 µV/pA",
            "200 µV/pA",
            "500 µV/pA",
            "1 mV/nA",
            "2 mV/nA",
            "5 mV/nA",
            "10 mV/nA",
            "20 mV/nA",
            "50 mV/nA",
            "100 mV/nA",
            "200 mV/nA",
            "500 mV/nA",
            "1 V/µA"});
            this.CboSensitivity.Location = new System.Drawing.Point(8, 20);
            this.CboSensitivity.Name = "CboSensitivity";
            this.CboSensitivity.Size = new System.Drawing.Size(144, 24);
            this.CboSensitivity.TabIndex = 0;
            this.CboSensitivity.SelectedIndexChanged += new System.EventHandler(this.CboSensitivity_SelectedIndexChanged);
            // 
            // GrpReserve
            // 
            this.GrpReserve.Controls.Add(this.RadReserveNormal);
            this.GrpReserve.Controls.Add(this.RadReserveHigh);
            this.GrpReserve.Controls.Add(this.RadReserveLow);
            this.GrpReserve.Location = new System.Drawing.Point(515, 335);
            this.GrpReserve.Name = "GrpReserve";
            this.GrpReserve.Size = new System.Drawing.Size(160, 110);
            this.GrpReserve.TabIndex = 5;
            this.GrpReserve.Text = "Reserve";
            // 
            // RadReserveLow
            // 
            this.RadReserveLow.Location = new System.Drawing.Point(10, 74);
            this.RadReserveLow.Name = "RadReserveLow";
            this.RadReserveLow.Size = new System.Drawing.Size(140, 22);
            this.RadReserveLow.TabIndex = 0;
            this.RadReserveLow.Text = "Low Noise";
            this.RadReserveLow.UseVisualStyleBackColor = true;
            this.RadReserveLow.CheckedChanged += new System.EventHandler(this.RadReserveLow_CheckedChanged);
            // 
            // RadReserveHigh
            // 
            this.RadReserveHigh.Location = new System.Drawing.Point(10, 22);
            this.RadReserveHigh.Name = "RadReserveHigh";
            this.RadReserveHigh.Size = new System.Drawing.Size(140, 22);
            this.RadReserveHigh.TabIndex = 1;
            this.RadReserveHigh.Text = "High Reserve";
            this.RadReserveHigh.UseVisualStyleBackColor = true;
            this.RadReserveHigh.CheckedChanged += new System.EventHandler(this.RadReserveHigh_CheckedChanged);
            // 
            // RadReserveNormal
            // 
            this.RadReserveNormal.Location = new System.Drawing.Point(10, 48);
            this.RadReserveNormal.Name = "RadReserveNormal";
            this.RadReserveNormal.Size = new System.Drawing.Size(140, 22);
            this.RadReserveNormal.TabIndex = 2;
            this.RadReserveNormal.Text = "Normal";
            this.RadReserveNormal.UseVisualStyleBackColor = true;
            this.RadReserveNormal.CheckedChanged += new System.EventHandler(this.RadReserveNormal_CheckedChanged);
            // 
            // GrpFilters
            // 
            this.GrpFilters.Controls.Add(this.RadFiltersLine);
            this.GrpFilters.Controls.Add(this.RadFiltersNo);
            this.GrpFilters.Controls.Add(this.RadFilters2X);
            this.GrpFilters.Controls.Add(this.RadFiltersBoth);
            this.GrpFilters.Location = new System.Drawing.Point(680, 275);
            this.GrpFilters.Name = "GrpFilters";
            this.GrpFilters.Size = new System.Drawing.Size(160, 130);
            this.GrpFilters.TabIndex = 6;
            this.GrpFilters.Text = "Line Filters";
            // 
            // RadFiltersBoth
            // 
            this.RadFiltersBoth.Location = new System.Drawing.Point(10, 100);
            this.RadFiltersBoth.Name = "RadFiltersBoth";
            this.RadFiltersBoth.Size = new System.Drawing.Size(140, 22);
            this.RadFiltersBoth.TabIndex = 0;
            this.RadFiltersBoth.Text = "Both";
            this.RadFiltersBoth.UseVisualStyleBackColor = true;
            this.RadFiltersBoth.CheckedChanged += new System.EventHandler(this.RadFiltersBoth_CheckedChanged);
            // 
            // RadFilters2X
            // 
            this.RadFilters2X.Location = new System.Drawing.Point(10, 74);
            this.RadFilters2X.Name = "RadFilters2X";
            this.RadFilters2X.Size = new System.Drawing.Size(140, 22);
            this.RadFilters2X.TabIndex = 1;
            this.RadFilters2X.Text = "2x Line";
            this.RadFilters2X.UseVisualStyleBackColor = true;
            this.RadFilters2X.CheckedChanged += new System.EventHandler(this.RadFilters2X_CheckedChanged);
            // 
            // RadFiltersNo
            // 
            this.RadFiltersNo.Location = new System.Drawing.Point(10, 22);
            this.RadFiltersNo.Name = "RadFiltersNo";
            this.RadFiltersNo.Size = new System.Drawing.Size(140, 22);
            this.RadFiltersNo.TabIndex = 2;
            this.RadFiltersNo.Text = "None";
            this.RadFiltersNo.UseVisualStyleBackColor = true;
            this.RadFiltersNo.CheckedChanged += new System.EventHandler(this.RadFiltersNo_CheckedChanged);
            // 
            // RadFiltersLine
            // 
            this.RadFiltersLine.Location = new System.Drawing.Point(10, 48);
            this.RadFiltersLine.Name = "RadFiltersLine";
            this.RadFiltersLine.Size = new System.Drawing.Size(140, 22);
            this.RadFiltersLine.TabIndex = 3;
            this.RadFiltersLine.Text = "Line";
            this.RadFiltersLine.UseVisualStyleBackColor = true;
            this.RadFiltersLine.CheckedChanged += new System.EventHandler(this.RadFiltersLine_CheckedChanged);
            // 
            // GrpSetup
            // 
            this.GrpSetup.Controls.Add(this.BtnSetupAuxOut2);
            this.GrpSetup.Controls.Add(this.BtnSetupAuxOut3);
            this.GrpSetup.Controls.Add(this.BtnSetupAuxOut4);
            this.GrpSetup.Controls.Add(this.BtnSetupSave);
            this.GrpSetup.Controls.Add(this.BtnSetupRecall);
            this.GrpSetup.Controls.Add(this.BtnSetupAuxOut1);
            this.GrpSetup.Location = new System.Drawing.Point(680, 450);
            this.GrpSetup.Name = "GrpSetup";
            this.GrpSetup.Size = new System.Drawing.Size(325, 100);
            this.GrpSetup.TabIndex = 7;
            this.GrpSetup.Text = "Setup";
            // 
            // BtnSetupAuxOut1
            // 
            this.BtnSetupAuxOut1.Location = new System.Drawing.Point(8, 22);
            this.BtnSetupAuxOut1.Name = "BtnSetupAuxOut1";
            this.BtnSetupAuxOut1.Size = new System.Drawing.Size(74, 28);
            this.BtnSetupAuxOut1.TabIndex = 0;
            this.BtnSetupAuxOut1.Text = "Aux Out 1";
            this.BtnSetupAuxOut1.UseVisualStyleBackColor = true;
            this.BtnSetupAuxOut1.Click += new System.EventHandler(this.BtnSetupAuxOut1_Click);
            // 
            // BtnSetupRecall
            // 
            this.BtnSetupRecall.Location = new System.Drawing.Point(165, 60);
            this.BtnSetupRecall.Name = "BtnSetupRecall";
            this.BtnSetupRecall.Size = new System.Drawing.Size(152, 28);
            this.BtnSetupRecall.TabIndex = 1;
            this.BtnSetupRecall.Text = "Recall";
            this.BtnSetupRecall.UseVisualStyleBackColor = true;
            this.BtnSetupRecall.Click += new System.EventHandler(this.BtnSetupRecall_Click);
            // 
            // BtnSetupSave
            // 
            this.BtnSetupSave.Location = new System.Drawing.Point(8, 60);
            this.BtnSetupSave.Name = "BtnSetupSave";
            this.BtnSetupSave.Size = new System.Drawing.Size(152, 28);
            this.BtnSetupSave.TabIndex = 2;
            this.BtnSetupSave.Text = "Save";
            this.BtnSetupSave.UseVisualStyleBackColor = true;
            this.BtnSetupSave.Click += new System.EventHandler(this.BtnSetupSave_Click);
            // 
            // BtnSetupAuxOut4
            // 
            this.BtnSetupAuxOut4.Location = new System.Drawing.Point(242, 22);
            this.BtnSetupAuxOut4.Name = "BtnSetupAuxOut4";
            this.BtnSetupAuxOut4.Size = new System.Drawing.Size(74, 28);
            this.BtnSetupAuxOut4.TabIndex = 3;
            this.BtnSetupAuxOut4.Text = "Aux Out 4";
            this.BtnSetupAuxOut4.UseVisualStyleBackColor = true;
            this.BtnSetupAuxOut4.Click += new System.EventHandler(this.BtnSetupAuxOut4_Click);
            // 
            // BtnSetupAuxOut3
            // 
            this.BtnSetupAuxOut3.Location = new System.Drawing.Point(164, 22);
            this.BtnSetupAuxOut3.Name = "BtnSetupAuxOut3";
            this.BtnSetupAuxOut3.Size = new System.Drawing.Size(74, 28);
            this.BtnSetupAuxOut3.TabIndex = 4;
            this.BtnSetupAuxOut3.Text = "Aux Out 3";
            this.BtnSetupAuxOut3.UseVisualStyleBackColor = true;
            this.BtnSetupAuxOut3.Click += new System.EventHandler(this.BtnSetupAuxOut3_Click);
            // 
            // BtnSetupAuxOut2
            // 
            this.BtnSetupAuxOut2.Location = new System.Drawing.Point(86, 22);
            this.BtnSetupAuxOut2.Name = "BtnSetupAuxOut2";
            this.BtnSetupAuxOut2.Size = new System.Drawing.Size(74, 28);
            this.BtnSetupAuxOut2.TabIndex = 5;
            this.BtnSetupAuxOut2.Text = "Aux Out 2";
            this.BtnSetupAuxOut2.UseVisualStyleBackColor = true;
            this.BtnSetupAuxOut2.Click += new System.EventHandler(this.BtnSetupAuxOut2_Click);
            // 
            // GrpAuto
            // 
            this.GrpAuto.Controls.Add(this.BtnAutoPhase);
            this.GrpAuto.Controls.Add(this.BtnAutoGain);
            this.GrpAuto.Controls.Add(this.BtnAutoReserve);
            this.GrpAuto.Location = new System.Drawing.Point(845, 275);
            this.GrpAuto.Name = "GrpAuto";
            this.GrpAuto.Size = new System.Drawing.Size(160, 120);
            this.GrpAuto.TabIndex = 8;
            this.GrpAuto.Text = "Auto";
            // 
            // BtnAutoReserve
            // 
            this.BtnAutoReserve.Location = new System.Drawing.Point(10, 82);
            this.BtnAutoReserve.Name = "BtnAutoReserve";
            this.BtnAutoReserve.Size = new System.Drawing.Size(140, 26);
            this.BtnAutoReserve.TabIndex = 0;
            this.BtnAutoReserve.Text = "Auto Reserve";
            this.BtnAutoReserve.UseVisualStyleBackColor = true;
            this.BtnAutoReserve.Click += new System.EventHandler(this.BtnAutoReserve_Click);
            // 
            // BtnAutoGain
            // 
            this.BtnAutoGain.Location = new System.Drawing.Point(10, 52);
            this.BtnAutoGain.Name = "BtnAutoGain";
            this.BtnAutoGain.Size = new System.Drawing.Size(140, 26);
            this.BtnAutoGain.TabIndex = 1;
            this.BtnAutoGain.Text = "Auto Gain";
            this.BtnAutoGain.UseVisualStyleBackColor = true;
            this.BtnAutoGain.Click += new System.EventHandler(this.BtnAutoGain_Click);
            // 
            // BtnAutoPhase
            // 
            this.BtnAutoPhase.Location = new System.Drawing.Point(10, 22);
            this.BtnAutoPhase.Name = "BtnAutoPhase";
            this.BtnAutoPhase.Size = new System.Drawing.Size(140, 26);
            this.BtnAutoPhase.TabIndex = 2;
            this.BtnAutoPhase.Text = "Auto Phase";
            this.BtnAutoPhase.UseVisualStyleBackColor = true;
            this.BtnAutoPhase.Click += new System.EventHandler(this.BtnAutoPhase_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.groupBox19);
            this.groupBox1.Controls.Add(this.groupBox14);
            this.groupBox1.Controls.Add(this.BtnPhase);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.BtnFreq);
            this.groupBox1.Controls.Add(this.BtnAmpl);
            this.groupBox1.Controls.Add(this.BtnHarm);
            this.groupBox1.Controls.Add(this.BtnAdd90);
            this.groupBox1.Controls.Add(this.BtnSub90);
            this.groupBox1.Location = new System.Drawing.Point(5, 450);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(670, 185);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.Text = "Reference";
            // 
            // BtnSub90
            // 
            this.BtnSub90.Location = new System.Drawing.Point(388, 74);
            this.BtnSub90.Name = "BtnSub90";
            this.BtnSub90.Size = new System.Drawing.Size(70, 26);
            this.BtnSub90.TabIndex = 0;
            this.BtnSub90.Text = "-90°";
            this.BtnSub90.UseVisualStyleBackColor = true;
            this.BtnSub90.Click += new System.EventHandler(this.BtnSub90_Click);
            // 
            // BtnAdd90
            // 
            this.BtnAdd90.Location = new System.Drawing.Point(312, 74);
            this.BtnAdd90.Name = "BtnAdd90";
            this.BtnAdd90.Size = new System.Drawing.Size(70, 26);
            this.BtnAdd90.TabIndex = 1;
            this.BtnAdd90.Text = "+90°";
            this.BtnAdd90.UseVisualStyleBackColor = true;
            this.BtnAdd90.Click += new System.EventHandler(this.BtnAdd90_Click);
            // 
            // BtnHarm
            // 
            this.BtnHarm.Location = new System.Drawing.Point(236, 74);
            this.BtnHarm.Name = "BtnHarm";
            this.BtnHarm.Size = new System.Drawing.Size(70, 26);
            this.BtnHarm.TabIndex = 2;
            this.BtnHarm.Text = "Harm";
            this.BtnHarm.UseVisualStyleBackColor = true;
            this.BtnHarm.Click += new System.EventHandler(this.BtnHarm_Click);
            // 
            // BtnAmpl
            // 
            this.BtnAmpl.Location = new System.Drawing.Point(160, 74);
            this.BtnAmpl.Name = "BtnAmpl";
            this.BtnAmpl.Size = new System.Drawing.Size(70, 26);
            this.BtnAmpl.TabIndex = 3;
            this.BtnAmpl.Text = "Ampl";
            this.BtnAmpl.UseVisualStyleBackColor = true;
            this.BtnAmpl.Click += new System.EventHandler(this.BtnAmpl_Click);
            // 
            // BtnFreq
            // 
            this.BtnFreq.Location = new System.Drawing.Point(84, 74);
            this.BtnFreq.Name = "BtnFreq";
            this.BtnFreq.Size = new System.Drawing.Size(70, 26);
            this.BtnFreq.TabIndex = 4;
            this.BtnFreq.Text = "Freq";
            this.BtnFreq.UseVisualStyleBackColor = true;
            this.BtnFreq.Click += new System.EventHandler(this.BtnFreq_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.BtnOK);
            this.groupBox7.Controls.Add(this.TxtNumInput);
            this.groupBox7.Location = new System.Drawing.Point(8, 106);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(200, 70);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.Text = "Value";
            // 
            // TxtNumInput
            // 
            this.TxtNumInput.Location = new System.Drawing.Point(8, 28);
            this.TxtNumInput.Name = "TxtNumInput";
            this.TxtNumInput.Size = new System.Drawing.Size(120, 23);
            this.TxtNumInput.TabIndex = 0;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(134, 26);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(58, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnPhase
            // 
            this.BtnPhase.Location = new System.Drawing.Point(8, 74);
            this.BtnPhase.Name = "BtnPhase";
            this.BtnPhase.Size = new System.Drawing.Size(70, 26);
            this.BtnPhase.TabIndex = 6;
            this.BtnPhase.Text = "Phase";
            this.BtnPhase.UseVisualStyleBackColor = true;
            this.BtnPhase.Click += new System.EventHandler(this.BtnPhase_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.RadTrigNeg);
            this.groupBox14.Controls.Add(this.RadTrigSine);
            this.groupBox14.Controls.Add(this.RadTrigPos);
            this.groupBox14.Location = new System.Drawing.Point(214, 106);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(260, 70);
            this.groupBox14.TabIndex = 7;
            this.groupBox14.Text = "Trigger";
            // 
            // RadTrigPos
            // 
            this.RadTrigPos.Location = new System.Drawing.Point(92, 30);
            this.RadTrigPos.Name = "RadTrigPos";
            this.RadTrigPos.Size = new System.Drawing.Size(80, 22);
            this.RadTrigPos.TabIndex = 0;
            this.RadTrigPos.Text = "TTL Rise";
            this.RadTrigPos.UseVisualStyleBackColor = true;
            this.RadTrigPos.CheckedChanged += new System.EventHandler(this.RadTrigPos_CheckedChanged);
            // 
            // RadTrigSine
            // 
            this.RadTrigSine.Location = new System.Drawing.Point(8, 30);
            this.RadTrigSine.Name = "RadTrigSine";
            this.RadTrigSine.Size = new System.Drawing.Size(80, 22);
            this.RadTrigSine.TabIndex = 1;
            this.RadTrigSine.Text = "Sine";
            this.RadTrigSine.UseVisualStyleBackColor = true;
            this.RadTrigSine.CheckedChanged += new System.EventHandler(this.RadTrigSine_CheckedChanged);
            // 
            // RadTrigNeg
            // 
            this.RadTrigNeg.Location = new System.Drawing.Point(176, 30);
            this.RadTrigNeg.Name = "RadTrigNeg";
            this.RadTrigNeg.Size = new System.Drawing.Size(80, 22);
            this.RadTrigNeg.TabIndex = 2;
            this.RadTrigNeg.Text = "TTL Fall";
            this.RadTrigNeg.UseVisualStyleBackColor = true;
            this.RadTrigNeg.CheckedChanged += new System.EventHandler(this.RadTrigNeg_CheckedChanged);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.RadSourceExternal);
            this.groupBox19.Controls.Add(this.RadSourceInternal);
            this.groupBox19.Location = new System.Drawing.Point(480, 106);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(182, 70);
            this.groupBox19.TabIndex = 8;
            this.groupBox19.Text = "Source";
            // 
            // RadSourceInternal
            // 
            this.RadSourceInternal.Location = new System.Drawing.Point(94, 30);
            this.RadSourceInternal.Name = "RadSourceInternal";
            this.RadSourceInternal.Size = new System.Drawing.Size(84, 22);
            this.RadSourceInternal.TabIndex = 0;
            this.RadSourceInternal.Text = "Internal";
            this.RadSourceInternal.UseVisualStyleBackColor = true;
            this.RadSourceInternal.CheckedChanged += new System.EventHandler(this.RadSourceInternal_CheckedChanged);
            // 
            // RadSourceExternal
            // 
            this.RadSourceExternal.Location = new System.Drawing.Point(8, 30);
            this.RadSourceExternal.Name = "RadSourceExternal";
            this.RadSourceExternal.Size = new System.Drawing.Size(84, 22);
            this.RadSourceExternal.TabIndex = 1;
            this.RadSourceExternal.Text = "External";
            this.RadSourceExternal.UseVisualStyleBackColor = true;
            this.RadSourceExternal.CheckedChanged += new System.EventHandler(this.RadSourceExternal_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Controls.Add(this.LblReference);
            this.panel3.Controls.Add(this.LblRefeUnit);
            this.panel3.Controls.Add(this.LblAxOut1);
            this.panel3.Controls.Add(this.LblAxOut2);
            this.panel3.Controls.Add(this.LblAxOut3);
            this.panel3.Controls.Add(this.LblAxOut4);
            this.panel3.Controls.Add(this.LblPhase);
            this.panel3.Controls.Add(this.LblFreq);
            this.panel3.Controls.Add(this.LblAmpl);
            this.panel3.Controls.Add(this.LblHarm);
            this.panel3.Location = new System.Drawing.Point(8, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(654, 50);
            this.panel3.TabIndex = 9;
            // 
            // LblHarm
            // 
            this.LblHarm.ForeColor = System.Drawing.Color.White;
            this.LblHarm.Location = new System.Drawing.Point(604, 17);
            this.LblHarm.Name = "LblHarm";
            this.LblHarm.Size = new System.Drawing.Size(46, 16);
            this.LblHarm.TabIndex = 0;
            this.LblHarm.Text = "HARM";
            this.LblHarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAmpl
            // 
            this.LblAmpl.ForeColor = System.Drawing.Color.White;
            this.LblAmpl.Location = new System.Drawing.Point(556, 17);
            this.LblAmpl.Name = "LblAmpl";
            this.LblAmpl.Size = new System.Drawing.Size(46, 16);
            this.LblAmpl.TabIndex = 1;
            this.LblAmpl.Text = "AMPL";
            this.LblAmpl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblFreq
            // 
            this.LblFreq.ForeColor = System.Drawing.Color.White;
            this.LblFreq.Location = new System.Drawing.Point(508, 17);
            this.LblFreq.Name = "LblFreq";
            this.LblFreq.Size = new System.Drawing.Size(46, 16);
            this.LblFreq.TabIndex = 2;
            this.LblFreq.Text = "FREQ";
            this.LblFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblPhase
            // 
            this.LblPhase.ForeColor = System.Drawing.Color.White;
            this.LblPhase.Location = new System.Drawing.Point(460, 17);
            this.LblPhase.Name = "LblPhase";
            this.LblPhase.Size = new System.Drawing.Size(46, 16);
            this.LblPhase.TabIndex = 3;
            this.LblPhase.Text = "PHASE";
            this.LblPhase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAxOut4
            // 
            this.LblAxOut4.ForeColor = System.Drawing.Color.White;
            this.LblAxOut4.Location = new System.Drawing.Point(412, 17);
            this.LblAxOut4.Name = "LblAxOut4";
            this.LblAxOut4.Size = new System.Drawing.Size(46, 16);
            this.LblAxOut4.TabIndex = 4;
            this.LblAxOut4.Text = "AUX4";
            this.LblAxOut4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAxOut3
            // 
            this.LblAxOut3.ForeColor = System.Drawing.Color.White;
            this.LblAxOut3.Location = new System.Drawing.Point(364, 17);
            this.LblAxOut3.Name = "LblAxOut3";
            this.LblAxOut3.Size = new System.Drawing.Size(46, 16);
            this.LblAxOut3.TabIndex = 5;
            this.LblAxOut3.Text = "AUX3";
            this.LblAxOut3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAxOut2
            // 
            this.LblAxOut2.ForeColor = System.Drawing.Color.White;
            this.LblAxOut2.Location = new System.Drawing.Point(316, 17);
            this.LblAxOut2.Name = "LblAxOut2";
            this.LblAxOut2.Size = new System.Drawing.Size(46, 16);
            this.LblAxOut2.TabIndex = 6;
            this.LblAxOut2.Text = "AUX2";
            this.LblAxOut2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAxOut1
            // 
            this.LblAxOut1.ForeColor = System.Drawing.Color.White;
            this.LblAxOut1.Location = new System.Drawing.Point(268, 17);
            this.LblAxOut1.Name = "LblAxOut1";
            this.LblAxOut1.Size = new System.Drawing.Size(46, 16);
            this.LblAxOut1.TabIndex = 7;
            this.LblAxOut1.Text = "AUX1";
            this.LblAxOut1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblRefeUnit
            // 
            this.LblRefeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LblRefeUnit.ForeColor = System.Drawing.Color.White;
            this.LblRefeUnit.Location = new System.Drawing.Point(212, 14);
            this.LblRefeUnit.Name = "LblRefeUnit";
            this.LblRefeUnit.Size = new System.Drawing.Size(50, 24);
            this.LblRefeUnit.TabIndex = 8;
            this.LblRefeUnit.Text = "Deg";
            // 
            // LblReference
            // 
            this.LblReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.LblReference.ForeColor = System.Drawing.Color.White;
            this.LblReference.Location = new System.Drawing.Point(6, 6);
            this.LblReference.Name = "LblReference";
            this.LblReference.Size = new System.Drawing.Size(200, 38);
            this.LblReference.TabIndex = 9;
            this.LblReference.Text = "0";
            this.LblReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SR830810
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GrpAuto);
            this.Controls.Add(this.GrpSetup);
            this.Controls.Add(this.GrpFilters);
            this.Controls.Add(this.GrpReserve);
            this.Controls.Add(this.GrpSensitivity);
            this.Controls.Add(this.GrpInput);
            this.Controls.Add(this.GrpTime);
            this.Controls.Add(this.GrpCh2);
            this.Controls.Add(this.GrpCh1);
            this.Name = "SR830810";
            this.Size = new System.Drawing.Size(1010, 640);
            this.panel3.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.GrpAuto.ResumeLayout(false);
            this.GrpSetup.ResumeLayout(false);
            this.GrpFilters.ResumeLayout(false);
            this.GrpReserve.ResumeLayout(false);
            this.GrpSensitivity.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.GrpInput.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.GrpTime.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.GrpCh2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.GrpCh1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
