namespace _ZALVENIX
{
    partial class FrmCCDCalibration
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCCDCalibration));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MnuDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSetParam = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuGetBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSubBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TolStart = new System.Windows.Forms.ToolStripButton();
            this.TolStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TolPixOrWavelen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolZoomOut = new System.Windows.Forms.ToolStripButton();
            this.TolAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TolFreeDecrease = new System.Windows.Forms.ToolStripButton();
            this.TolFixSub = new System.Windows.Forms.ToolStripButton();
            this.TxtAddOrSubValue = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.TolFixAdd = new System.Windows.Forms.ToolStripButton();
            this.TolFreeIncrease = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.LblCurrGrating = new System.Windows.Forms.ToolStripLabel();
            this.LblCurrGratingValue = new System.Windows.Forms.ToolStripLabel();
            this.LblWavelen = new System.Windows.Forms.ToolStripLabel();
            this.LblCurrWavelen = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.LblFrames = new System.Windows.Forms.ToolStripLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LblCurrPosi1 = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.TxtBiasCoefficient31 = new System.Windows.Forms.TextBox();
            this.TxtBiasCoefficient32 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.TxtCenterPixel3 = new System.Windows.Forms.TextBox();
            this.TxtBaseline3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.TxtBiasCoefficient21 = new System.Windows.Forms.TextBox();
            this.TxtBiasCoefficient22 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.TxtCenterPixel2 = new System.Windows.Forms.TextBox();
            this.TxtBaseline2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TxtBiasCoefficient11 = new System.Windows.Forms.TextBox();
            this.TxtBiasCoefficient12 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.TxtCenterPixel1 = new System.Windows.Forms.TextBox();
            this.TxtBaseline1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.MnuOperat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BtnSecoCali = new System.Windows.Forms.Button();
            this.TxtDifference = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TxtCalBiasCoefficient2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtCalBiasCoefficient1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.BtnCalDiff = new System.Windows.Forms.Button();
            this.TxtRatio = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtPeakShowWavelength = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtPeakWavelength2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnInit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.BtnSavePara = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.TxtCaliBaseline = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.BtnBaseline = new System.Windows.Forms.Button();
            this.TxtPeakPixel = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TxtPeakWavelength = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.TxtCalCenterPixel = new System.Windows.Forms.TextBox();
            this.LblCalCenterPixel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.MnuOperat.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuDataFile,
            this.MnuSetParam,
            this.MnuBackground});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(977, 27);
            this.menuStrip1.TabIndex = 46;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MnuDataFile
            // 
            this.MnuDataFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuOpen,
            this.MnuSave,
            this.toolStripSeparator2,
            this.MnuExit});
            this.MnuDataFile.Name = "MnuDataFile";
            this.MnuDataFile.Size = new System.Drawing.Size(73, 23);
            this.MnuDataFile.Text = "数据文件";
            // 
            // MnuOpen
            // 
            this.MnuOpen.Name = "MnuOpen";
            this.MnuOpen.Size = new System.Drawing.Size(156, 24);
            this.MnuOpen.Text = "导入数据文件";
            this.MnuOpen.Click += new System.EventHandler(this.MnuOpen_Click);
            // 
            // MnuSave
            // 
            this.MnuSave.Name = "MnuSave";
            this.MnuSave.Size = new System.Drawing.Size(156, 24);
            this.MnuSave.Text = "保存数据文件";
            this.MnuSave.Click += new System.EventHandler(this.MnuSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // MnuExit
            // 
            this.MnuExit.Name = "MnuExit";
            this.MnuExit.Size = new System.Drawing.Size(156, 24);
            this.MnuExit.Text = "退出";
            this.MnuExit.Click += new System.EventHandler(this.MnuExit_Click);
            // 
            // MnuSetParam
            // 
            this.MnuSetParam.Name = "MnuSetParam";
            this.MnuSetParam.Size = new System.Drawing.Size(73, 23);
            this.MnuSetParam.Text = "设置参数";
            this.MnuSetParam.Click += new System.EventHandler(this.MnuSetParam_Click);
            // 
            // MnuBackground
            // 
            this.MnuBackground.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuGetBackground,
            this.MnuSubBackground});
            this.MnuBackground.Name = "MnuBackground";
            this.MnuBackground.Size = new System.Drawing.Size(47, 23);
            this.MnuBackground.Text = "背景";
            // 
            // MnuGetBackground
            // 
            this.MnuGetBackground.Name = "MnuGetBackground";
            this.MnuGetBackground.Size = new System.Drawing.Size(117, 24);
            this.MnuGetBackground.Text = "取背景";
            this.MnuGetBackground.Click += new System.EventHandler(this.MnuGetBackground_Click);
            // 
            // MnuSubBackground
            // 
            this.MnuSubBackground.Name = "MnuSubBackground";
            this.MnuSubBackground.Size = new System.Drawing.Size(117, 24);
            this.MnuSubBackground.Text = "减背景";
            this.MnuSubBackground.Click += new System.EventHandler(this.MnuSubBackground_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolStart,
            this.TolStop,
            this.toolStripSeparator3,
            this.TolPixOrWavelen,
            this.toolStripSeparator1,
            this.TolZoomOut,
            this.TolAuto,
            this.toolStripSeparator4,
            this.TolFreeDecrease,
            this.TolFixSub,
            this.TxtAddOrSubValue,
            this.toolStripLabel2,
            this.TolFixAdd,
            this.TolFreeIncrease,
            this.toolStripSeparator6,
            this.LblCurrGrating,
            this.LblCurrGratingValue,
            this.LblWavelen,
            this.LblCurrWavelen,
            this.toolStripLabel7,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.LblFrames});
            this.toolStrip1.Location = new System.Drawing.Point(0, 27);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(977, 40);
            this.toolStrip1.TabIndex = 47;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TolStart
            // 
            this.TolStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStart.Image = global::_ZALVENIX.Properties.Resources.Start;
            this.TolStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStart.Name = "TolStart";
            this.TolStart.Size = new System.Drawing.Size(36, 37);
            this.TolStart.Text = "开始运行";
            this.TolStart.Click += new System.EventHandler(this.TolStart_Click);
            // 
            // TolStop
            // 
            this.TolStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStop.Image = global::_ZALVENIX.Properties.Resources.Stop;
            this.TolStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStop.Name = "TolStop";
            this.TolStop.Size = new System.Drawing.Size(36, 37);
            this.TolStop.Text = "停止运行";
            this.TolStop.Click += new System.EventHandler(this.TolStop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // TolPixOrWavelen
            // 
            this.TolPixOrWavelen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolPixOrWavelen.Image = global::_ZALVENIX.Properties.Resources.Wavelength;
            this.TolPixOrWavelen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolPixOrWavelen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolPixOrWavelen.Name = "TolPixOrWavelen";
            this.TolPixOrWavelen.Size = new System.Drawing.Size(36, 37);
            this.TolPixOrWavelen.Text = "像素方式显示";
            this.TolPixOrWavelen.Click += new System.EventHandler(this.TolPixOrWavelen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // TolZoomOut
            // 
            this.TolZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("TolZoomOut.Image")));
            this.TolZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolZoomOut.Name = "TolZoomOut";
            this.TolZoomOut.Size = new System.Drawing.Size(36, 37);
            this.TolZoomOut.Text = "缩小显示";
            this.TolZoomOut.Click += new System.EventHandler(this.TolZoomOut_Click);
            // 
            // TolAuto
            // 
            this.TolAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolAuto.Image = ((System.Drawing.Image)(resources.GetObject("TolAuto.Image")));
            this.TolAuto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolAuto.Name = "TolAuto";
            this.TolAuto.Size = new System.Drawing.Size(36, 37);
            this.TolAuto.Text = "自动显示";
            this.TolAuto.Click += new System.EventHandler(this.TolAuto_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            // 
            // TolFreeDecrease
            // 
            this.TolFreeDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolFreeDecrease.Image = global::_ZALVENIX.Properties.Resources.FreeDecrease;
            this.TolFreeDecrease.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolFreeDecrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFreeDecrease.Name = "TolFreeDecrease";
            this.TolFreeDecrease.Size = new System.Drawing.Size(36, 37);
            this.TolFreeDecrease.Text = "自由减少";
            this.TolFreeDecrease.Click += new System.EventHandler(this.TolFreeDecrease_Click);
            // 
            // TolFixSub
            // 
            this.TolFixSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolFixSub.Image = global::_ZALVENIX.Properties.Resources.Sub;
            this.TolFixSub.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolFixSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFixSub.Name = "TolFixSub";
            this.TolFixSub.Size = new System.Drawing.Size(36, 37);
            this.TolFixSub.Text = "定值减少";
            this.TolFixSub.Click += new System.EventHandler(this.TolFixSub_Click);
            // 
            // TxtAddOrSubValue
            // 
            this.TxtAddOrSubValue.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.TxtAddOrSubValue.Name = "TxtAddOrSubValue";
            this.TxtAddOrSubValue.Size = new System.Drawing.Size(70, 40);
            this.TxtAddOrSubValue.Text = "10";
            this.TxtAddOrSubValue.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(29, 37);
            this.toolStripLabel2.Text = "nm";
            // 
            // TolFixAdd
            // 
            this.TolFixAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolFixAdd.Image = ((System.Drawing.Image)(resources.GetObject("TolFixAdd.Image")));
            this.TolFixAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolFixAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFixAdd.Name = "TolFixAdd";
            this.TolFixAdd.Size = new System.Drawing.Size(36, 37);
            this.TolFixAdd.Text = "定值增加";
            this.TolFixAdd.Click += new System.EventHandler(this.TolFixAdd_Click);
            // 
            // TolFreeIncrease
            // 
            this.TolFreeIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolFreeIncrease.Image = global::_ZALVENIX.Properties.Resources.FreeIncrease;
            this.TolFreeIncrease.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolFreeIncrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFreeIncrease.Name = "TolFreeIncrease";
            this.TolFreeIncrease.Size = new System.Drawing.Size(36, 37);
            this.TolFreeIncrease.Text = "自由增加";
            this.TolFreeIncrease.Click += new System.EventHandler(this.TolFreeIncrease_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 40);
            // 
            // LblCurrGrating
            // 
            this.LblCurrGrating.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrGrating.Name = "LblCurrGrating";
            this.LblCurrGrating.Size = new System.Drawing.Size(64, 37);
            this.LblCurrGrating.Text = "当前光栅:";
            // 
            // LblCurrGratingValue
            // 
            this.LblCurrGratingValue.Name = "LblCurrGratingValue";
            this.LblCurrGratingValue.Size = new System.Drawing.Size(17, 37);
            this.LblCurrGratingValue.Text = "1";
            // 
            // LblWavelen
            // 
            this.LblWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblWavelen.Name = "LblWavelen";
            this.LblWavelen.Size = new System.Drawing.Size(74, 37);
            this.LblWavelen.Text = "当前波长：";
            // 
            // LblCurrWavelen
            // 
            this.LblCurrWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrWavelen.Name = "LblCurrWavelen";
            this.LblCurrWavelen.Size = new System.Drawing.Size(17, 37);
            this.LblCurrWavelen.Text = "  ";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(29, 37);
            this.toolStripLabel7.Text = "nm";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(74, 37);
            this.toolStripLabel1.Text = "采集次数：";
            // 
            // LblFrames
            // 
            this.LblFrames.Name = "LblFrames";
            this.LblFrames.Size = new System.Drawing.Size(0, 37);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(3, 70);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(973, 397);
            this.tabControl1.TabIndex = 48;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tabPage1.Controls.Add(this.LblCurrPosi1);
            this.tabPage1.Controls.Add(this.chart1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(965, 365);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "曲线图";
            // 
            // LblCurrPosi1
            // 
            this.LblCurrPosi1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblCurrPosi1.AutoSize = true;
            this.LblCurrPosi1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LblCurrPosi1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrPosi1.Location = new System.Drawing.Point(3, 343);
            this.LblCurrPosi1.Name = "LblCurrPosi1";
            this.LblCurrPosi1.Size = new System.Drawing.Size(84, 19);
            this.LblCurrPosi1.TabIndex = 46;
            this.LblCurrPosi1.Text = "X轴=，Y轴=";
            this.LblCurrPosi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.Center;
            this.chart1.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont;
            chartArea1.AxisX.LabelStyle.Format = "N2";
            chartArea1.AxisX.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.ScrollBar.Size = 17D;
            chartArea1.AxisX.Title = "像素";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.AxisX.ToolTip = "X";
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "N0";
            chartArea1.AxisY.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MinorTickMark.Enabled = true;
            chartArea1.AxisY.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.ScrollBar.Size = 17D;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "信号值";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY2.MinorTickMark.Enabled = true;
            chartArea1.AxisY2.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY2.Title = "功率(uW)";
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.CursorX.Interval = 0D;
            chartArea1.CursorX.IntervalOffset = 1E-06D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.CursorY.Interval = 1E-06D;
            chartArea1.CursorY.IntervalOffset = 1E-06D;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 93F;
            chartArea1.Position.Width = 95F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 7F;
            chartArea1.ShadowColor = System.Drawing.Color.White;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            legend1.BorderWidth = 0;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Enabled = false;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.MaximumAutoSize = 20F;
            legend1.Name = "Legend1";
            legend1.ShadowColor = System.Drawing.Color.White;
            legend1.TitleAlignment = System.Drawing.StringAlignment.Far;
            legend1.TitleFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(965, 364);
            this.chart1.TabIndex = 45;
            this.chart1.Text = "chart1";
            this.chart1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDoubleClick);
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseUp);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(965, 365);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "参数信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Location = new System.Drawing.Point(128, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(687, 273);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "转换参数";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.TxtBiasCoefficient31);
            this.groupBox6.Controls.Add(this.TxtBiasCoefficient32);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.TxtCenterPixel3);
            this.groupBox6.Controls.Add(this.TxtBaseline3);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Location = new System.Drawing.Point(461, 30);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(213, 223);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "3号光栅";
            // 
            // TxtBiasCoefficient31
            // 
            this.TxtBiasCoefficient31.Enabled = false;
            this.TxtBiasCoefficient31.Location = new System.Drawing.Point(83, 124);
            this.TxtBiasCoefficient31.Name = "TxtBiasCoefficient31";
            this.TxtBiasCoefficient31.Size = new System.Drawing.Size(109, 25);
            this.TxtBiasCoefficient31.TabIndex = 11;
            // 
            // TxtBiasCoefficient32
            // 
            this.TxtBiasCoefficient32.Enabled = false;
            this.TxtBiasCoefficient32.Location = new System.Drawing.Point(83, 168);
            this.TxtBiasCoefficient32.Name = "TxtBiasCoefficient32";
            this.TxtBiasCoefficient32.Size = new System.Drawing.Size(109, 25);
            this.TxtBiasCoefficient32.TabIndex = 13;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 127);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(69, 19);
            this.label27.TabIndex = 10;
            this.label27.Text = "偏置系数1";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(16, 171);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(69, 19);
            this.label28.TabIndex = 12;
            this.label28.Text = "偏置系数2";
            // 
            // TxtCenterPixel3
            // 
            this.TxtCenterPixel3.Enabled = false;
            this.TxtCenterPixel3.Location = new System.Drawing.Point(83, 36);
            this.TxtCenterPixel3.Name = "TxtCenterPixel3";
            this.TxtCenterPixel3.Size = new System.Drawing.Size(109, 25);
            this.TxtCenterPixel3.TabIndex = 3;
            // 
            // TxtBaseline3
            // 
            this.TxtBaseline3.Enabled = false;
            this.TxtBaseline3.Location = new System.Drawing.Point(83, 81);
            this.TxtBaseline3.Name = "TxtBaseline3";
            this.TxtBaseline3.Size = new System.Drawing.Size(109, 25);
            this.TxtBaseline3.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 19);
            this.label10.TabIndex = 2;
            this.label10.Text = "中心像素";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 19);
            this.label11.TabIndex = 4;
            this.label11.Text = "基准线";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.TxtBiasCoefficient21);
            this.groupBox5.Controls.Add(this.TxtBiasCoefficient22);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.TxtCenterPixel2);
            this.groupBox5.Controls.Add(this.TxtBaseline2);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Location = new System.Drawing.Point(238, 30);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(213, 223);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "2号光栅";
            // 
            // TxtBiasCoefficient21
            // 
            this.TxtBiasCoefficient21.Enabled = false;
            this.TxtBiasCoefficient21.Location = new System.Drawing.Point(83, 124);
            this.TxtBiasCoefficient21.Name = "TxtBiasCoefficient21";
            this.TxtBiasCoefficient21.Size = new System.Drawing.Size(109, 25);
            this.TxtBiasCoefficient21.TabIndex = 11;
            // 
            // TxtBiasCoefficient22
            // 
            this.TxtBiasCoefficient22.Enabled = false;
            this.TxtBiasCoefficient22.Location = new System.Drawing.Point(83, 168);
            this.TxtBiasCoefficient22.Name = "TxtBiasCoefficient22";
            this.TxtBiasCoefficient22.Size = new System.Drawing.Size(109, 25);
            this.TxtBiasCoefficient22.TabIndex = 13;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 127);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(69, 19);
            this.label25.TabIndex = 10;
            this.label25.Text = "偏置系数1";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 171);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 19);
            this.label26.TabIndex = 12;
            this.label26.Text = "偏置系数2";
            // 
            // TxtCenterPixel2
            // 
            this.TxtCenterPixel2.Enabled = false;
            this.TxtCenterPixel2.Location = new System.Drawing.Point(83, 36);
            this.TxtCenterPixel2.Name = "TxtCenterPixel2";
            this.TxtCenterPixel2.Size = new System.Drawing.Size(109, 25);
            this.TxtCenterPixel2.TabIndex = 3;
            // 
            // TxtBaseline2
            // 
            this.TxtBaseline2.Enabled = false;
            this.TxtBaseline2.Location = new System.Drawing.Point(83, 81);
            this.TxtBaseline2.Name = "TxtBaseline2";
            this.TxtBaseline2.Size = new System.Drawing.Size(109, 25);
            this.TxtBaseline2.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "中心像素";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 19);
            this.label7.TabIndex = 4;
            this.label7.Text = "基准线";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TxtBiasCoefficient11);
            this.groupBox4.Controls.Add(this.TxtBiasCoefficient12);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.TxtCenterPixel1);
            this.groupBox4.Controls.Add(this.TxtBaseline1);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Location = new System.Drawing.Point(15, 30);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(213, 223);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "1号光栅";
            // 
            // TxtBiasCoefficient11
            // 
            this.TxtBiasCoefficient11.Enabled = false;
            this.TxtBiasCoefficient11.Location = new System.Drawing.Point(83, 124);
            this.TxtBiasCoefficient11.Name = "TxtBiasCoefficient11";
            this.TxtBiasCoefficient11.Size = new System.Drawing.Size(109, 25);
            this.TxtBiasCoefficient11.TabIndex = 7;
            // 
            // TxtBiasCoefficient12
            // 
            this.TxtBiasCoefficient12.Enabled = false;
            this.TxtBiasCoefficient12.Location = new System.Drawing.Point(83, 168);
            this.TxtBiasCoefficient12.Name = "TxtBiasCoefficient12";
            this.TxtBiasCoefficient12.Size = new System.Drawing.Size(109, 25);
            this.TxtBiasCoefficient12.TabIndex = 9;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 127);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(69, 19);
            this.label23.TabIndex = 6;
            this.label23.Text = "偏置系数1";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 171);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 19);
            this.label24.TabIndex = 8;
            this.label24.Text = "偏置系数2";
            // 
            // TxtCenterPixel1
            // 
            this.TxtCenterPixel1.Enabled = false;
            this.TxtCenterPixel1.Location = new System.Drawing.Point(83, 36);
            this.TxtCenterPixel1.Name = "TxtCenterPixel1";
            this.TxtCenterPixel1.Size = new System.Drawing.Size(109, 25);
            this.TxtCenterPixel1.TabIndex = 3;
            // 
            // TxtBaseline1
            // 
            this.TxtBaseline1.Enabled = false;
            this.TxtBaseline1.Location = new System.Drawing.Point(83, 80);
            this.TxtBaseline1.Name = "TxtBaseline1";
            this.TxtBaseline1.Size = new System.Drawing.Size(109, 25);
            this.TxtBaseline1.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "中心像素";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 19);
            this.label6.TabIndex = 4;
            this.label6.Text = "基准线";
            // 
            // MnuOperat
            // 
            this.MnuOperat.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MnuOperat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuZoomOut,
            this.MnuAuto});
            this.MnuOperat.Name = "MnuOperater";
            this.MnuOperat.Size = new System.Drawing.Size(131, 52);
            this.MnuOperat.Text = "缩小";
            // 
            // MnuZoomOut
            // 
            this.MnuZoomOut.Name = "MnuZoomOut";
            this.MnuZoomOut.Size = new System.Drawing.Size(130, 24);
            this.MnuZoomOut.Text = "缩小显示";
            this.MnuZoomOut.Click += new System.EventHandler(this.MnuZoomOut_Click);
            // 
            // MnuAuto
            // 
            this.MnuAuto.Name = "MnuAuto";
            this.MnuAuto.Size = new System.Drawing.Size(130, 24);
            this.MnuAuto.Text = "自动显示";
            this.MnuAuto.Click += new System.EventHandler(this.MnuAuto_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BtnSecoCali);
            this.groupBox3.Controls.Add(this.TxtDifference);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.TxtCalBiasCoefficient2);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.TxtCalBiasCoefficient1);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.BtnCalDiff);
            this.groupBox3.Controls.Add(this.TxtRatio);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.TxtPeakShowWavelength);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.TxtPeakWavelength2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.BtnInit);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.BtnSavePara);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.TxtCaliBaseline);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.BtnBaseline);
            this.groupBox3.Controls.Add(this.TxtPeakPixel);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.TxtPeakWavelength);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.TxtCalCenterPixel);
            this.groupBox3.Controls.Add(this.LblCalCenterPixel);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(3, 468);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(971, 271);
            this.groupBox3.TabIndex = 53;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "校正步骤";
            // 
            // BtnSecoCali
            // 
            this.BtnSecoCali.Location = new System.Drawing.Point(785, 202);
            this.BtnSecoCali.Name = "BtnSecoCali";
            this.BtnSecoCali.Size = new System.Drawing.Size(114, 27);
            this.BtnSecoCali.TabIndex = 83;
            this.BtnSecoCali.Text = "校正";
            this.BtnSecoCali.UseVisualStyleBackColor = true;
            this.BtnSecoCali.Click += new System.EventHandler(this.BtnSecoCali_Click);
            // 
            // TxtDifference
            // 
            this.TxtDifference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TxtDifference.Enabled = false;
            this.TxtDifference.Location = new System.Drawing.Point(395, 203);
            this.TxtDifference.Name = "TxtDifference";
            this.TxtDifference.Size = new System.Drawing.Size(114, 25);
            this.TxtDifference.TabIndex = 80;
            this.TxtDifference.Text = "0";
            this.TxtDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(297, 206);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 19);
            this.label20.TabIndex = 79;
            this.label20.Text = "当前差值";
            // 
            // TxtCalBiasCoefficient2
            // 
            this.TxtCalBiasCoefficient2.Location = new System.Drawing.Point(621, 231);
            this.TxtCalBiasCoefficient2.Name = "TxtCalBiasCoefficient2";
            this.TxtCalBiasCoefficient2.Size = new System.Drawing.Size(79, 25);
            this.TxtCalBiasCoefficient2.TabIndex = 77;
            this.TxtCalBiasCoefficient2.Text = "2000";
            this.TxtCalBiasCoefficient2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(552, 234);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 19);
            this.label13.TabIndex = 76;
            this.label13.Text = "偏置系数2";
            // 
            // TxtCalBiasCoefficient1
            // 
            this.TxtCalBiasCoefficient1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TxtCalBiasCoefficient1.Enabled = false;
            this.TxtCalBiasCoefficient1.Location = new System.Drawing.Point(621, 203);
            this.TxtCalBiasCoefficient1.Name = "TxtCalBiasCoefficient1";
            this.TxtCalBiasCoefficient1.Size = new System.Drawing.Size(79, 25);
            this.TxtCalBiasCoefficient1.TabIndex = 75;
            this.TxtCalBiasCoefficient1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(552, 206);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 19);
            this.label12.TabIndex = 74;
            this.label12.Text = "偏置系数1";
            // 
            // BtnCalDiff
            // 
            this.BtnCalDiff.Location = new System.Drawing.Point(215, 202);
            this.BtnCalDiff.Name = "BtnCalDiff";
            this.BtnCalDiff.Size = new System.Drawing.Size(43, 55);
            this.BtnCalDiff.TabIndex = 73;
            this.BtnCalDiff.Text = "计算";
            this.BtnCalDiff.UseVisualStyleBackColor = true;
            this.BtnCalDiff.Click += new System.EventHandler(this.BtnCalDiff_Click);
            // 
            // TxtRatio
            // 
            this.TxtRatio.Location = new System.Drawing.Point(395, 231);
            this.TxtRatio.Name = "TxtRatio";
            this.TxtRatio.Size = new System.Drawing.Size(114, 25);
            this.TxtRatio.TabIndex = 72;
            this.TxtRatio.Text = "1";
            this.TxtRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 234);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 19);
            this.label3.TabIndex = 71;
            this.label3.Text = "比例系数";
            // 
            // TxtPeakShowWavelength
            // 
            this.TxtPeakShowWavelength.Location = new System.Drawing.Point(144, 231);
            this.TxtPeakShowWavelength.Name = "TxtPeakShowWavelength";
            this.TxtPeakShowWavelength.Size = new System.Drawing.Size(67, 25);
            this.TxtPeakShowWavelength.TabIndex = 70;
            this.TxtPeakShowWavelength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 234);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.TabIndex = 69;
            this.label2.Text = "特征峰显示波长";
            // 
            // TxtPeakWavelength2
            // 
            this.TxtPeakWavelength2.Location = new System.Drawing.Point(144, 203);
            this.TxtPeakWavelength2.Name = "TxtPeakWavelength2";
            this.TxtPeakWavelength2.Size = new System.Drawing.Size(67, 25);
            this.TxtPeakWavelength2.TabIndex = 68;
            this.TxtPeakWavelength2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 67;
            this.label1.Text = "特征峰对应波长";
            // 
            // BtnInit
            // 
            this.BtnInit.Location = new System.Drawing.Point(50, 68);
            this.BtnInit.Name = "BtnInit";
            this.BtnInit.Size = new System.Drawing.Size(161, 29);
            this.BtnInit.TabIndex = 58;
            this.BtnInit.Text = "初始化各参数";
            this.BtnInit.UseVisualStyleBackColor = true;
            this.BtnInit.Click += new System.EventHandler(this.BtnInit_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(783, 68);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 55);
            this.button1.TabIndex = 57;
            this.button1.Text = "基准线恢复";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // BtnSavePara
            // 
            this.BtnSavePara.Location = new System.Drawing.Point(785, 230);
            this.BtnSavePara.Name = "BtnSavePara";
            this.BtnSavePara.Size = new System.Drawing.Size(114, 27);
            this.BtnSavePara.TabIndex = 56;
            this.BtnSavePara.Text = "保存参数";
            this.BtnSavePara.UseVisualStyleBackColor = true;
            this.BtnSavePara.Click += new System.EventHandler(this.BtnSavePara_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(554, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(144, 19);
            this.label19.TabIndex = 54;
            this.label19.Text = "基准线";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtCaliBaseline
            // 
            this.TxtCaliBaseline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TxtCaliBaseline.Enabled = false;
            this.TxtCaliBaseline.Location = new System.Drawing.Point(554, 97);
            this.TxtCaliBaseline.Name = "TxtCaliBaseline";
            this.TxtCaliBaseline.Size = new System.Drawing.Size(144, 25);
            this.TxtCaliBaseline.TabIndex = 21;
            this.TxtCaliBaseline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(355, 617);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 19);
            this.label18.TabIndex = 20;
            this.label18.Text = "平均中心像素";
            // 
            // BtnBaseline
            // 
            this.BtnBaseline.Location = new System.Drawing.Point(466, 68);
            this.BtnBaseline.Name = "BtnBaseline";
            this.BtnBaseline.Size = new System.Drawing.Size(43, 55);
            this.BtnBaseline.TabIndex = 19;
            this.BtnBaseline.Text = "计算";
            this.BtnBaseline.UseVisualStyleBackColor = true;
            this.BtnBaseline.Click += new System.EventHandler(this.BtnBaseline_Click);
            // 
            // TxtPeakPixel
            // 
            this.TxtPeakPixel.Location = new System.Drawing.Point(395, 97);
            this.TxtPeakPixel.Name = "TxtPeakPixel";
            this.TxtPeakPixel.Size = new System.Drawing.Size(67, 25);
            this.TxtPeakPixel.TabIndex = 18;
            this.TxtPeakPixel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(297, 100);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 19);
            this.label16.TabIndex = 17;
            this.label16.Text = "特征峰对应像素";
            // 
            // TxtPeakWavelength
            // 
            this.TxtPeakWavelength.Location = new System.Drawing.Point(395, 69);
            this.TxtPeakWavelength.Name = "TxtPeakWavelength";
            this.TxtPeakWavelength.Size = new System.Drawing.Size(67, 25);
            this.TxtPeakWavelength.TabIndex = 16;
            this.TxtPeakWavelength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(297, 72);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 19);
            this.label17.TabIndex = 15;
            this.label17.Text = "特征峰对应波长";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(34, 138);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(905, 57);
            this.label15.TabIndex = 14;
            this.label15.Text = resources.GetString("label15.Text");
            // 
            // TxtCalCenterPixel
            // 
            this.TxtCalCenterPixel.Location = new System.Drawing.Point(144, 97);
            this.TxtCalCenterPixel.Name = "TxtCalCenterPixel";
            this.TxtCalCenterPixel.Size = new System.Drawing.Size(67, 25);
            this.TxtCalCenterPixel.TabIndex = 4;
            this.TxtCalCenterPixel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LblCalCenterPixel
            // 
            this.LblCalCenterPixel.AutoSize = true;
            this.LblCalCenterPixel.Location = new System.Drawing.Point(46, 100);
            this.LblCalCenterPixel.Name = "LblCalCenterPixel";
            this.LblCalCenterPixel.Size = new System.Drawing.Size(61, 19);
            this.LblCalCenterPixel.TabIndex = 3;
            this.LblCalCenterPixel.Text = "中心像素";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(34, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(905, 40);
            this.label8.TabIndex = 0;
            this.label8.Text = "以1号光栅为例，光谱仪移动到0nm位置，从像素曲线框内找到波峰中心点并双击鼠标，会自动填入中心像素框内。移动到435.38nm再将该特征峰移动到像素曲线框的右侧边缘处，填入特征峰波长和显示的像素(像素可双击自动填入)。点击计算，显示新基准线数值。";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(698, 234);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 19);
            this.label21.TabIndex = 81;
            this.label21.Text = "/1000000";
            // 
            // FrmCCDCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(977, 745);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmCCDCalibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CCD校正";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCCDCalibration_FormClosed);
            this.Load += new System.EventHandler(this.FrmCCDCalibration_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.MnuOperat.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem MnuDataFile;
        private System.Windows.Forms.ToolStripMenuItem MnuOpen;
        private System.Windows.Forms.ToolStripMenuItem MnuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MnuExit;
        private System.Windows.Forms.ToolStripMenuItem MnuBackground;
        private System.Windows.Forms.ToolStripMenuItem MnuGetBackground;
        private System.Windows.Forms.ToolStripMenuItem MnuSubBackground;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton TolStart;
        private System.Windows.Forms.ToolStripButton TolStop;
        public System.Windows.Forms.ToolStripLabel LblCurrGrating;
        private System.Windows.Forms.ToolStripLabel LblCurrGratingValue;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox TxtBaseline1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TxtCenterPixel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LblCurrPosi1;
        private System.Windows.Forms.ToolStripButton TolZoomOut;
        private System.Windows.Forms.ToolStripButton TolAuto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox TxtCaliBaseline;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button BtnBaseline;
        private System.Windows.Forms.TextBox TxtPeakPixel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TxtPeakWavelength;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TxtCalCenterPixel;
        private System.Windows.Forms.Label LblCalCenterPixel;
        private System.Windows.Forms.Button BtnSavePara;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel LblFrames;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox TxtCenterPixel3;
        private System.Windows.Forms.TextBox TxtBaseline3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox TxtCenterPixel2;
        private System.Windows.Forms.TextBox TxtBaseline2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton TolPixOrWavelen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ContextMenuStrip MnuOperat;
        private System.Windows.Forms.ToolStripMenuItem MnuZoomOut;
        private System.Windows.Forms.ToolStripMenuItem MnuAuto;
        private System.Windows.Forms.ToolStripMenuItem MnuSetParam;
        public System.Windows.Forms.ToolStripButton TolFreeDecrease;
        public System.Windows.Forms.ToolStripButton TolFixSub;
        private System.Windows.Forms.ToolStripTextBox TxtAddOrSubValue;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        public System.Windows.Forms.ToolStripButton TolFixAdd;
        public System.Windows.Forms.ToolStripButton TolFreeIncrease;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel LblWavelen;
        public System.Windows.Forms.ToolStripLabel LblCurrWavelen;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button BtnInit;
        private System.Windows.Forms.TextBox TxtCalBiasCoefficient2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TxtCalBiasCoefficient1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button BtnCalDiff;
        private System.Windows.Forms.TextBox TxtRatio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtPeakShowWavelength;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtPeakWavelength2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TxtDifference;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button BtnSecoCali;
        private System.Windows.Forms.TextBox TxtBiasCoefficient11;
        private System.Windows.Forms.TextBox TxtBiasCoefficient12;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox TxtBiasCoefficient31;
        private System.Windows.Forms.TextBox TxtBiasCoefficient32;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox TxtBiasCoefficient21;
        private System.Windows.Forms.TextBox TxtBiasCoefficient22;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
    }
}
