namespace _ZALVENIX
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuImpoPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuExpoPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuImpoOldPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuExpoOldPara = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSysParam = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCalibration = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCCDCalibration = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu7ISW = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu7IDA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSR830or810 = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu7IDA4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuGetBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSubBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAboutUs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TolOpen = new System.Windows.Forms.ToolStripButton();
            this.TolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TolConnect = new System.Windows.Forms.ToolStripButton();
            this.Tol7ISW = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TolStart = new System.Windows.Forms.ToolStripButton();
            this.TolStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TolZoomOut = new System.Windows.Forms.ToolStripButton();
            this.TolAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.LblSpeed = new System.Windows.Forms.ToolStripLabel();
            this.CboSpeed = new System.Windows.Forms.ComboBox();
            this.LblCurrGrating = new System.Windows.Forms.ToolStripLabel();
            this.CboCurrGrating = new System.Windows.Forms.ComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TolFreeDecrease = new System.Windows.Forms.ToolStripButton();
            this.TolFixSub = new System.Windows.Forms.ToolStripButton();
            this.TxtAddOrSubValue = new System.Windows.Forms.ToolStripTextBox();
            this.TolFixAdd = new System.Windows.Forms.ToolStripButton();
            this.TolFreeIncrease = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.LblWavelen = new System.Windows.Forms.ToolStripLabel();
            this.LblCurrWavelen = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.TolAboutUs = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.LblScanTimeName = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblScanTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.LblCollNumbName = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblCollNumb = new System.Windows.Forms.ToolStripStatusLabel();
            this.PicFreqDomain = new System.Windows.Forms.PictureBox();
            this.LblFreqDomain = new System.Windows.Forms.Label();
            this.GrdFreqDomain = new System.Windows.Forms.DataGridView();
            this.GrdFreqDomainName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrdFreqDomainValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PicStability = new System.Windows.Forms.PictureBox();
            this.LblStability = new System.Windows.Forms.Label();
            this.GrdStability = new System.Windows.Forms.DataGridView();
            this.GrdStabilityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrdStabilityValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PicCCD = new System.Windows.Forms.PictureBox();
            this.LblCCD = new System.Windows.Forms.Label();
            this.GrdCCD = new System.Windows.Forms.DataGridView();
            this.GrdCCDName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrdCCDValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CboUseGrating = new System.Windows.Forms.ComboBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LblCurrPosi = new System.Windows.Forms.Label();
            this.MnuOperat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuChangeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.MnuOperat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdFreqDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdStability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFreqDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicStability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuFile,
            this.MnuSysParam,
            this.MnuDevice,
            this.MnuBackground,
            this.MnuLanguage,
            this.MnuAboutUs});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // MnuFile
            // 
            this.MnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuOpen,
            this.MnuSave,
            this.toolStripSeparator1,
            this.MnuImpoPara,
            this.MnuExpoPara,
            this.MnuImpoOldPara,
            this.MnuExpoOldPara,
            this.toolStripSeparator2,
            this.MnuExit});
            this.MnuFile.Name = "MnuFile";
            this.MnuFile.Text = "文件";
            // 
            // MnuOpen
            // 
            this.MnuOpen.Name = "MnuOpen";
            this.MnuOpen.Size = new System.Drawing.Size(250, 24);
            this.MnuOpen.Text = "打开数据文件";
            this.MnuOpen.Click += new System.EventHandler(this.MnuOpen_Click);
            // 
            // MnuSave
            // 
            this.MnuSave.Name = "MnuSave";
            this.MnuSave.Size = new System.Drawing.Size(250, 24);
            this.MnuSave.Text = "保存数据文件";
            this.MnuSave.Click += new System.EventHandler(this.MnuSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(247, 6);
            // 
            // MnuImpoPara
            // 
            this.MnuImpoPara.Name = "MnuImpoPara";
            this.MnuImpoPara.Size = new System.Drawing.Size(250, 24);
            this.MnuImpoPara.Text = "导入参数";
            this.MnuImpoPara.Click += new System.EventHandler(this.MnuImpoPara_Click);
            // 
            // MnuExpoPara
            // 
            this.MnuExpoPara.Name = "MnuExpoPara";
            this.MnuExpoPara.Size = new System.Drawing.Size(250, 24);
            this.MnuExpoPara.Text = "导出参数";
            this.MnuExpoPara.Click += new System.EventHandler(this.MnuExpoPara_Click);
            // 
            // MnuImpoOldPara
            // 
            this.MnuImpoOldPara.Name = "MnuImpoOldPara";
            this.MnuImpoOldPara.Size = new System.Drawing.Size(250, 24);
            this.MnuImpoOldPara.Text = "导入老版参数";
            this.MnuImpoOldPara.Click += new System.EventHandler(this.MnuImpoOldPara_Click);
            // 
            // MnuExpoOldPara
            // 
            this.MnuExpoOldPara.Name = "MnuExpoOldPara";
            this.MnuExpoOldPara.Size = new System.Drawing.Size(250, 24);
            this.MnuExpoOldPara.Text = "导出老版参数";
            this.MnuExpoOldPara.Click += new System.EventHandler(this.MnuExpoOldPara_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(247, 6);
            // 
            // MnuExit
            // 
            this.MnuExit.Name = "MnuExit";
            this.MnuExit.Size = new System.Drawing.Size(250, 24);
            this.MnuExit.Text = "退出";
            this.MnuExit.Click += new System.EventHandler(this.MnuExit_Click);
            // 
            // MnuSysParam
            // 
            this.MnuSysParam.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuConnect,
            this.MnuCalibration,
            this.MnuCCDCalibration});
            this.MnuSysParam.Name = "MnuSysParam";
            this.MnuSysParam.Text = "系统参数";
            // 
            // MnuConnect
            // 
            this.MnuConnect.Name = "MnuConnect";
            this.MnuConnect.Size = new System.Drawing.Size(250, 24);
            this.MnuConnect.Text = "连接设置";
            this.MnuConnect.Click += new System.EventHandler(this.MnuConnect_Click);
            // 
            // MnuCalibration
            // 
            this.MnuCalibration.Name = "MnuCalibration";
            this.MnuCalibration.Size = new System.Drawing.Size(250, 24);
            this.MnuCalibration.Text = "光栅校正";
            this.MnuCalibration.Click += new System.EventHandler(this.MnuCalibration_Click);
            // 
            // MnuCCDCalibration
            // 
            this.MnuCCDCalibration.Name = "MnuCCDCalibration";
            this.MnuCCDCalibration.Size = new System.Drawing.Size(250, 24);
            this.MnuCCDCalibration.Text = "CCD校正";
            this.MnuCCDCalibration.Click += new System.EventHandler(this.MnuCCDCalibration_Click);
            // 
            // MnuDevice
            // 
            this.MnuDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu7ISW,
            this.Mnu7IDA1,
            this.MnuSR830or810,
            this.Mnu7IDA4});
            this.MnuDevice.Name = "MnuDevice";
            this.MnuDevice.Text = "设备";
            // 
            // Mnu7ISW
            // 
            this.Mnu7ISW.Name = "Mnu7ISW";
            this.Mnu7ISW.Size = new System.Drawing.Size(250, 24);
            this.Mnu7ISW.Text = "7ISW窗口";
            this.Mnu7ISW.Click += new System.EventHandler(this.Mnu7ISW_Click);
            // 
            // Mnu7IDA1
            // 
            this.Mnu7IDA1.Name = "Mnu7IDA1";
            this.Mnu7IDA1.Size = new System.Drawing.Size(250, 24);
            this.Mnu7IDA1.Text = "7IDA1窗口";
            this.Mnu7IDA1.Click += new System.EventHandler(this.Mnu7IDA1_Click);
            // 
            // MnuSR830or810
            // 
            this.MnuSR830or810.Name = "MnuSR830or810";
            this.MnuSR830or810.Size = new System.Drawing.Size(250, 24);
            this.MnuSR830or810.Text = "SR830窗口";
            this.MnuSR830or810.Click += new System.EventHandler(this.MnuSR830or810_Click);
            // 
            // Mnu7IDA4
            // 
            this.Mnu7IDA4.Name = "Mnu7IDA4";
            this.Mnu7IDA4.Size = new System.Drawing.Size(250, 24);
            this.Mnu7IDA4.Text = "7IDA4窗口";
            this.Mnu7IDA4.Click += new System.EventHandler(this.Mnu7IDA4_Click);
            // 
            // MnuBackground
            // 
            this.MnuBackground.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuGetBackground,
            this.MnuSubBackground});
            this.MnuBackground.Name = "MnuBackground";
            this.MnuBackground.Text = "背景";
            this.MnuBackground.Visible = false;
            // 
            // MnuGetBackground
            // 
            this.MnuGetBackground.Name = "MnuGetBackground";
            this.MnuGetBackground.Size = new System.Drawing.Size(250, 24);
            this.MnuGetBackground.Text = "取背景";
            this.MnuGetBackground.Click += new System.EventHandler(this.MnuGetBackground_Click);
            // 
            // MnuSubBackground
            // 
            this.MnuSubBackground.Name = "MnuSubBackground";
            this.MnuSubBackground.Size = new System.Drawing.Size(250, 24);
            this.MnuSubBackground.Text = "减背景";
            this.MnuSubBackground.Click += new System.EventHandler(this.MnuSubBackground_Click);
            // 
            // MnuLanguage
            // 
            this.MnuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuChinese,
            this.MnuEnglish});
            this.MnuLanguage.Name = "MnuLanguage";
            this.MnuLanguage.Text = "语言选择";
            // 
            // MnuChinese
            // 
            this.MnuChinese.Name = "MnuChinese";
            this.MnuChinese.Size = new System.Drawing.Size(250, 24);
            this.MnuChinese.Text = "简体中文";
            this.MnuChinese.Checked = true;
            this.MnuChinese.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MnuChinese.Click += new System.EventHandler(this.MnuChinese_Click);
            // 
            // MnuEnglish
            // 
            this.MnuEnglish.Name = "MnuEnglish";
            this.MnuEnglish.Size = new System.Drawing.Size(250, 24);
            this.MnuEnglish.Text = "英文";
            this.MnuEnglish.Click += new System.EventHandler(this.MnuEnglish_Click);
            // 
            // MnuAboutUs
            // 
            this.MnuAboutUs.Name = "MnuAboutUs";
            this.MnuAboutUs.Text = "关于我们";
            this.MnuAboutUs.Click += new System.EventHandler(this.MnuAboutUs_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolOpen,
            this.TolSave,
            this.toolStripSeparator4,
            this.TolConnect,
            this.Tol7ISW,
            this.toolStripSeparator5,
            this.TolStart,
            this.TolStop,
            this.toolStripSeparator6,
            this.TolZoomOut,
            this.TolAuto,
            this.toolStripSeparator7,
            this.LblSpeed,
            new System.Windows.Forms.ToolStripControlHost(this.CboSpeed),
            this.LblCurrGrating,
            new System.Windows.Forms.ToolStripControlHost(this.CboCurrGrating),
            this.toolStripSeparator8,
            this.TolFreeDecrease,
            this.TolFixSub,
            this.TxtAddOrSubValue,
            this.TolFixAdd,
            this.TolFreeIncrease,
            this.toolStripSeparator10,
            this.LblWavelen,
            this.LblCurrWavelen,
            this.toolStripSeparator11,
            this.TolAboutUs});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1264, 40);
            this.toolStrip1.TabIndex = 1;
            // 
            // TolOpen
            // 
            this.TolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolOpen.Image = global::_ZALVENIX.Properties.Resources.Open;
            this.TolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolOpen.Name = "TolOpen";
            this.TolOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolOpen.Size = new System.Drawing.Size(36, 37);
            this.TolOpen.ToolTipText = "打开数据文件";
            this.TolOpen.Click += new System.EventHandler(this.TolOpen_Click);
            // 
            // TolSave
            // 
            this.TolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolSave.Image = global::_ZALVENIX.Properties.Resources.Save;
            this.TolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolSave.Name = "TolSave";
            this.TolSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolSave.Size = new System.Drawing.Size(36, 37);
            this.TolSave.ToolTipText = "保存数据文件";
            this.TolSave.Click += new System.EventHandler(this.TolSave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            // 
            // TolConnect
            // 
            this.TolConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolConnect.Image = ((System.Drawing.Image)(resources.GetObject("TolConnect.Image")));
            this.TolConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolConnect.Name = "TolConnect";
            this.TolConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolConnect.Size = new System.Drawing.Size(36, 37);
            this.TolConnect.ToolTipText = "连接设置";
            this.TolConnect.Click += new System.EventHandler(this.TolConnect_Click);
            // 
            // Tol7ISW
            // 
            this.Tol7ISW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tol7ISW.Image = ((System.Drawing.Image)(resources.GetObject("Tol7ISW.Image")));
            this.Tol7ISW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tol7ISW.Name = "Tol7ISW";
            this.Tol7ISW.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Tol7ISW.Size = new System.Drawing.Size(36, 37);
            this.Tol7ISW.ToolTipText = "7ISW手动控制";
            this.Tol7ISW.Click += new System.EventHandler(this.Tol7ISW_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            // 
            // TolStart
            // 
            this.TolStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStart.Image = global::_ZALVENIX.Properties.Resources.Start;
            this.TolStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStart.Name = "TolStart";
            this.TolStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolStart.Size = new System.Drawing.Size(36, 37);
            this.TolStart.ToolTipText = "开始运行";
            this.TolStart.Click += new System.EventHandler(this.TolStart_Click);
            // 
            // TolStop
            // 
            this.TolStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStop.Image = global::_ZALVENIX.Properties.Resources.Stop;
            this.TolStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStop.Name = "TolStop";
            this.TolStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolStop.Size = new System.Drawing.Size(36, 37);
            this.TolStop.ToolTipText = "停止运行";
            this.TolStop.Click += new System.EventHandler(this.TolStop_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 40);
            // 
            // TolZoomOut
            // 
            this.TolZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("TolZoomOut.Image")));
            this.TolZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolZoomOut.Name = "TolZoomOut";
            this.TolZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolZoomOut.Size = new System.Drawing.Size(36, 37);
            this.TolZoomOut.ToolTipText = "缩小显示";
            this.TolZoomOut.Click += new System.EventHandler(this.TolZoomOut_Click);
            // 
            // TolAuto
            // 
            this.TolAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolAuto.Image = global::_ZALVENIX.Properties.Resources.Auto;
            this.TolAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolAuto.Name = "TolAuto";
            this.TolAuto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolAuto.Size = new System.Drawing.Size(36, 37);
            this.TolAuto.ToolTipText = "自动显示";
            this.TolAuto.Click += new System.EventHandler(this.TolAuto_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 40);
            // 
            // LblSpeed
            // 
            this.LblSpeed.Name = "LblSpeed";
            this.LblSpeed.Size = new System.Drawing.Size(60, 37);
            this.LblSpeed.Text = "速度等级：";
            // 
            // CboSpeed
            // 
            this.CboSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CboSpeed.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboSpeed.Name = "CboSpeed";
            this.CboSpeed.Size = new System.Drawing.Size(60, 40);
            this.CboSpeed.TextChanged += new System.EventHandler(this.CboSpeed_TextChanged);
            // 
            // LblCurrGrating
            // 
            this.LblCurrGrating.Name = "LblCurrGrating";
            this.LblCurrGrating.Size = new System.Drawing.Size(60, 37);
            this.LblCurrGrating.Text = "当前光栅：";
            // 
            // CboCurrGrating
            // 
            this.CboCurrGrating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CboCurrGrating.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboCurrGrating.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.CboCurrGrating.Name = "CboCurrGrating";
            this.CboCurrGrating.Size = new System.Drawing.Size(45, 40);
            this.CboCurrGrating.TextChanged += new System.EventHandler(this.CboCurrGrating_TextChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 40);
            // 
            // TolFreeDecrease
            // 
            this.TolFreeDecrease.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TolFreeDecrease.Image = global::_ZALVENIX.Properties.Resources.FreeDecrease;
            this.TolFreeDecrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFreeDecrease.Name = "TolFreeDecrease";
            this.TolFreeDecrease.Size = new System.Drawing.Size(60, 37);
            this.TolFreeDecrease.Text = "自由减少";
            this.TolFreeDecrease.Click += new System.EventHandler(this.TolFreeDecrease_Click);
            // 
            // TolFixSub
            // 
            this.TolFixSub.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TolFixSub.Image = global::_ZALVENIX.Properties.Resources.Sub;
            this.TolFixSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFixSub.Name = "TolFixSub";
            this.TolFixSub.Size = new System.Drawing.Size(60, 37);
            this.TolFixSub.Text = "定值减少";
            this.TolFixSub.Click += new System.EventHandler(this.TolFixSub_Click);
            // 
            // TxtAddOrSubValue
            // 
            this.TxtAddOrSubValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtAddOrSubValue.Name = "TxtAddOrSubValue";
            this.TxtAddOrSubValue.Size = new System.Drawing.Size(50, 40);
            this.TxtAddOrSubValue.Text = "10";
            this.TxtAddOrSubValue.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TolFixAdd
            // 
            this.TolFixAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TolFixAdd.Image = ((System.Drawing.Image)(resources.GetObject("TolFixAdd.Image")));
            this.TolFixAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFixAdd.Name = "TolFixAdd";
            this.TolFixAdd.Size = new System.Drawing.Size(60, 37);
            this.TolFixAdd.Text = "定值增加";
            this.TolFixAdd.Click += new System.EventHandler(this.TolFixAdd_Click);
            // 
            // TolFreeIncrease
            // 
            this.TolFreeIncrease.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TolFreeIncrease.Image = global::_ZALVENIX.Properties.Resources.FreeIncrease;
            this.TolFreeIncrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolFreeIncrease.Name = "TolFreeIncrease";
            this.TolFreeIncrease.Size = new System.Drawing.Size(60, 37);
            this.TolFreeIncrease.Text = "自由增加";
            this.TolFreeIncrease.Click += new System.EventHandler(this.TolFreeIncrease_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 40);
            // 
            // LblWavelen
            // 
            this.LblWavelen.Name = "LblWavelen";
            this.LblWavelen.Size = new System.Drawing.Size(60, 37);
            this.LblWavelen.Text = "当前波长：";
            // 
            // LblCurrWavelen
            // 
            this.LblCurrWavelen.Name = "LblCurrWavelen";
            this.LblCurrWavelen.Size = new System.Drawing.Size(50, 37);
            this.LblCurrWavelen.Text = "0";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 40);
            // 
            // TolAboutUs
            // 
            this.TolAboutUs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolAboutUs.Image = ((System.Drawing.Image)(resources.GetObject("TolAboutUs.Image")));
            this.TolAboutUs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolAboutUs.Name = "TolAboutUs";
            this.TolAboutUs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolAboutUs.Size = new System.Drawing.Size(36, 37);
            this.TolAboutUs.ToolTipText = "关于我们";
            this.TolAboutUs.Click += new System.EventHandler(this.TolAboutUs_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.LblScanTimeName,
            this.LblScanTime,
            this.toolStripSeparator9,
            this.LblCollNumbName,
            this.LblCollNumb});
            this.statusStrip1.Location = new System.Drawing.Point(0, 739);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 22);
            // 
            // LblScanTimeName
            // 
            this.LblScanTimeName.Name = "LblScanTimeName";
            this.LblScanTimeName.Size = new System.Drawing.Size(70, 17);
            this.LblScanTimeName.Text = "扫描时间：";
            // 
            // LblScanTime
            // 
            this.LblScanTime.Name = "LblScanTime";
            this.LblScanTime.Size = new System.Drawing.Size(70, 17);
            this.LblScanTime.Text = "00:00:00";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 22);
            this.toolStripSeparator9.Visible = false;
            // 
            // LblCollNumbName
            // 
            this.LblCollNumbName.Name = "LblCollNumbName";
            this.LblCollNumbName.Size = new System.Drawing.Size(70, 17);
            this.LblCollNumbName.Text = "采集次数：";
            this.LblCollNumbName.Visible = false;
            // 
            // LblCollNumb
            // 
            this.LblCollNumb.Name = "LblCollNumb";
            this.LblCollNumb.Size = new System.Drawing.Size(70, 17);
            this.LblCollNumb.Text = "0";
            this.LblCollNumb.Visible = false;
            // 
            // PicFreqDomain
            // 
            this.PicFreqDomain.Image = global::_ZALVENIX.Properties.Resources.Expand;
            this.PicFreqDomain.Location = new System.Drawing.Point(8, 75);
            this.PicFreqDomain.Name = "PicFreqDomain";
            this.PicFreqDomain.Size = new System.Drawing.Size(16, 16);
            this.PicFreqDomain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicFreqDomain.TabStop = false;
            this.PicFreqDomain.Click += new System.EventHandler(this.PicFreqDomain_Click);
            // 
            // LblFreqDomain
            // 
            this.LblFreqDomain.AutoSize = true;
            this.LblFreqDomain.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblFreqDomain.Location = new System.Drawing.Point(28, 72);
            this.LblFreqDomain.Name = "LblFreqDomain";
            this.LblFreqDomain.Size = new System.Drawing.Size(61, 19);
            this.LblFreqDomain.Text = "频域测量";
            // 
            // GrdFreqDomain
            // 
            this.GrdFreqDomain.AllowUserToAddRows = false;
            this.GrdFreqDomain.AllowUserToDeleteRows = false;
            this.GrdFreqDomain.AllowUserToResizeColumns = false;
            this.GrdFreqDomain.AllowUserToResizeRows = false;
            this.GrdFreqDomain.ColumnHeadersVisible = false;
            this.GrdFreqDomain.RowHeadersVisible = false;
            this.GrdFreqDomain.BackgroundColor = System.Drawing.Color.White;
            this.GrdFreqDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GrdFreqDomain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GrdFreqDomainName,
            this.GrdFreqDomainValue});
            this.GrdFreqDomain.GridColor = System.Drawing.Color.Gainsboro;
            this.GrdFreqDomain.Location = new System.Drawing.Point(8, 99);
            this.GrdFreqDomain.Name = "GrdFreqDomain";
            this.GrdFreqDomain.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrdFreqDomain.RowTemplate.Height = 25;
            this.GrdFreqDomain.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GrdFreqDomain.Size = new System.Drawing.Size(237, 277);
            this.GrdFreqDomain.Visible = true;
            // 
            // GrdFreqDomainName
            // 
            this.GrdFreqDomainName.HeaderText = "Name";
            this.GrdFreqDomainName.Name = "GrdFreqDomainName";
            this.GrdFreqDomainName.ReadOnly = true;
            this.GrdFreqDomainName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GrdFreqDomainName.Width = 150;
            // 
            // GrdFreqDomainValue
            // 
            this.GrdFreqDomainValue.HeaderText = "Value";
            this.GrdFreqDomainValue.Name = "GrdFreqDomainValue";
            this.GrdFreqDomainValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GrdFreqDomainValue.Width = 84;
            // 
            // CboUseGrating
            // 
            this.CboUseGrating.BackColor = System.Drawing.Color.White;
            this.CboUseGrating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboUseGrating.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CboUseGrating.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboUseGrating.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "12",
            "13",
            "23",
            "123"});
            this.CboUseGrating.Location = new System.Drawing.Point(159, 100);
            this.CboUseGrating.Name = "CboUseGrating";
            this.CboUseGrating.Size = new System.Drawing.Size(84, 27);
            this.CboUseGrating.SelectedIndexChanged += new System.EventHandler(this.CboUseGrating_SelectedIndexChanged);
            // 
            // PicStability
            // 
            this.PicStability.Image = global::_ZALVENIX.Properties.Resources.Fold;
            this.PicStability.Location = new System.Drawing.Point(8, 384);
            this.PicStability.Name = "PicStability";
            this.PicStability.Size = new System.Drawing.Size(16, 16);
            this.PicStability.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicStability.TabStop = false;
            this.PicStability.Click += new System.EventHandler(this.PicStability_Click);
            // 
            // LblStability
            // 
            this.LblStability.AutoSize = true;
            this.LblStability.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblStability.Location = new System.Drawing.Point(28, 381);
            this.LblStability.Name = "LblStability";
            this.LblStability.Size = new System.Drawing.Size(61, 19);
            this.LblStability.Text = "稳定度测量";
            // 
            // GrdStability
            // 
            this.GrdStability.AllowUserToAddRows = false;
            this.GrdStability.AllowUserToDeleteRows = false;
            this.GrdStability.AllowUserToResizeColumns = false;
            this.GrdStability.AllowUserToResizeRows = false;
            this.GrdStability.ColumnHeadersVisible = false;
            this.GrdStability.RowHeadersVisible = false;
            this.GrdStability.BackgroundColor = System.Drawing.Color.White;
            this.GrdStability.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GrdStability.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GrdStabilityName,
            this.GrdStabilityValue});
            this.GrdStability.GridColor = System.Drawing.Color.Gainsboro;
            this.GrdStability.Location = new System.Drawing.Point(8, 408);
            this.GrdStability.Name = "GrdStability";
            this.GrdStability.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrdStability.RowTemplate.Height = 25;
            this.GrdStability.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GrdStability.Size = new System.Drawing.Size(237, 252);
            this.GrdStability.Visible = false;
            // 
            // GrdStabilityName
            // 
            this.GrdStabilityName.HeaderText = "Name";
            this.GrdStabilityName.Name = "GrdStabilityName";
            this.GrdStabilityName.ReadOnly = true;
            this.GrdStabilityName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GrdStabilityName.Width = 150;
            // 
            // GrdStabilityValue
            // 
            this.GrdStabilityValue.HeaderText = "Value";
            this.GrdStabilityValue.Name = "GrdStabilityValue";
            this.GrdStabilityValue.ReadOnly = true;
            this.GrdStabilityValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GrdStabilityValue.Width = 84;
            // 
            // PicCCD
            // 
            this.PicCCD.Image = global::_ZALVENIX.Properties.Resources.Fold;
            this.PicCCD.Location = new System.Drawing.Point(8, 408);
            this.PicCCD.Name = "PicCCD";
            this.PicCCD.Size = new System.Drawing.Size(16, 16);
            this.PicCCD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicCCD.TabStop = false;
            this.PicCCD.Click += new System.EventHandler(this.PicCCD_Click);
            // 
            // LblCCD
            // 
            this.LblCCD.AutoSize = true;
            this.LblCCD.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCCD.Location = new System.Drawing.Point(28, 405);
            this.LblCCD.Name = "LblCCD";
            this.LblCCD.Size = new System.Drawing.Size(61, 19);
            this.LblCCD.Text = "CCD测量";
            // 
            // GrdCCD
            // 
            this.GrdCCD.AllowUserToAddRows = false;
            this.GrdCCD.AllowUserToDeleteRows = false;
            this.GrdCCD.AllowUserToResizeColumns = false;
            this.GrdCCD.AllowUserToResizeRows = false;
            this.GrdCCD.ColumnHeadersVisible = false;
            this.GrdCCD.RowHeadersVisible = false;
            this.GrdCCD.BackgroundColor = System.Drawing.Color.White;
            this.GrdCCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GrdCCD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GrdCCDName,
            this.GrdCCDValue});
            this.GrdCCD.GridColor = System.Drawing.Color.Gainsboro;
            this.GrdCCD.Location = new System.Drawing.Point(8, 432);
            this.GrdCCD.Name = "GrdCCD";
            this.GrdCCD.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrdCCD.RowTemplate.Height = 25;
            this.GrdCCD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GrdCCD.Size = new System.Drawing.Size(237, 52);
            this.GrdCCD.Visible = false;
            this.GrdCCD.Validating += new System.ComponentModel.CancelEventHandler(this.GrdCCD_Validating);
            // 
            // GrdCCDName
            // 
            this.GrdCCDName.HeaderText = "Name";
            this.GrdCCDName.Name = "GrdCCDName";
            this.GrdCCDName.ReadOnly = true;
            this.GrdCCDName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GrdCCDName.Width = 150;
            // 
            // GrdCCDValue
            // 
            this.GrdCCDValue.HeaderText = "Value";
            this.GrdCCDValue.Name = "GrdCCDValue";
            this.GrdCCDValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GrdCCDValue.Width = 84;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.Title = "波长(nm)";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "N2";
            chartArea1.AxisY.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "信号值";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.CursorX.Interval = 1E-06D;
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
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.MnuOperat;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(252, 68);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(1006, 668);
            this.chart1.TabIndex = 10;
            this.chart1.Text = "chart1";
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseUp);
            // 
            // LblCurrPosi
            // 
            this.LblCurrPosi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCurrPosi.AutoSize = true;
            this.LblCurrPosi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LblCurrPosi.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrPosi.Location = new System.Drawing.Point(256, 712);
            this.LblCurrPosi.Name = "LblCurrPosi";
            this.LblCurrPosi.Size = new System.Drawing.Size(84, 19);
            this.LblCurrPosi.Text = "X轴=，Y轴=";
            // 
            // MnuOperat
            // 
            this.MnuOperat.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MnuOperat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuZoomOut,
            this.MnuAuto,
            this.MnuDelete,
            this.MnuReverse,
            this.MnuChangeColor,
            this.MnuDeleteAll});
            this.MnuOperat.Name = "MnuOperat";
            this.MnuOperat.Size = new System.Drawing.Size(169, 148);
            // 
            // MnuZoomOut
            // 
            this.MnuZoomOut.Name = "MnuZoomOut";
            this.MnuZoomOut.Size = new System.Drawing.Size(168, 24);
            this.MnuZoomOut.Text = "缩小显示";
            this.MnuZoomOut.Click += new System.EventHandler(this.MnuZoomOut_Click);
            // 
            // MnuAuto
            // 
            this.MnuAuto.Name = "MnuAuto";
            this.MnuAuto.Size = new System.Drawing.Size(168, 24);
            this.MnuAuto.Text = "自动显示";
            this.MnuAuto.Click += new System.EventHandler(this.MnuAuto_Click);
            // 
            // MnuDelete
            // 
            this.MnuDelete.Name = "MnuDelete";
            this.MnuDelete.Size = new System.Drawing.Size(168, 24);
            this.MnuDelete.Text = "删除曲线";
            this.MnuDelete.Click += new System.EventHandler(this.MnuDelete_Click);
            // 
            // MnuReverse
            // 
            this.MnuReverse.Name = "MnuReverse";
            this.MnuReverse.Size = new System.Drawing.Size(168, 24);
            this.MnuReverse.Text = "翻转曲线";
            this.MnuReverse.Click += new System.EventHandler(this.MnuReverse_Click);
            // 
            // MnuChangeColor
            // 
            this.MnuChangeColor.Name = "MnuChangeColor";
            this.MnuChangeColor.Size = new System.Drawing.Size(168, 24);
            this.MnuChangeColor.Text = "修改颜色";
            this.MnuChangeColor.Click += new System.EventHandler(this.MnuChangeColor_Click);
            // 
            // MnuDeleteAll
            // 
            this.MnuDeleteAll.Name = "MnuDeleteAll";
            this.MnuDeleteAll.Size = new System.Drawing.Size(168, 24);
            this.MnuDeleteAll.Text = "删除所有曲线";
            this.MnuDeleteAll.Click += new System.EventHandler(this.MnuDeleteAll_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(90, 600);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 47);
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.LblCurrPosi);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.CboUseGrating);
            this.Controls.Add(this.PicFreqDomain);
            this.Controls.Add(this.LblFreqDomain);
            this.Controls.Add(this.GrdFreqDomain);
            this.Controls.Add(this.PicStability);
            this.Controls.Add(this.LblStability);
            this.Controls.Add(this.GrdStability);
            this.Controls.Add(this.PicCCD);
            this.Controls.Add(this.LblCCD);
            this.Controls.Add(this.GrdCCD);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "7ISWSC光谱仪控制软件";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.MnuOperat.ResumeLayout(false);
            this.MnuOperat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdFreqDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFreqDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MnuFile;
        private System.Windows.Forms.ToolStripMenuItem MnuOpen;
        private System.Windows.Forms.ToolStripMenuItem MnuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MnuImpoPara;
        private System.Windows.Forms.ToolStripMenuItem MnuExpoPara;
        private System.Windows.Forms.ToolStripMenuItem MnuImpoOldPara;
        private System.Windows.Forms.ToolStripMenuItem MnuExpoOldPara;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MnuExit;
        public System.Windows.Forms.ToolStripMenuItem MnuSysParam;
        private System.Windows.Forms.ToolStripMenuItem MnuConnect;
        private System.Windows.Forms.ToolStripMenuItem MnuCalibration;
        public System.Windows.Forms.ToolStripMenuItem MnuCCDCalibration;
        private System.Windows.Forms.ToolStripMenuItem MnuDevice;
        private System.Windows.Forms.ToolStripMenuItem Mnu7ISW;
        private System.Windows.Forms.ToolStripMenuItem Mnu7IDA1;
        private System.Windows.Forms.ToolStripMenuItem MnuSR830or810;
        private System.Windows.Forms.ToolStripMenuItem Mnu7IDA4;
        private System.Windows.Forms.ToolStripMenuItem MnuBackground;
        private System.Windows.Forms.ToolStripMenuItem MnuGetBackground;
        private System.Windows.Forms.ToolStripMenuItem MnuSubBackground;
        private System.Windows.Forms.ToolStripMenuItem MnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem MnuChinese;
        private System.Windows.Forms.ToolStripMenuItem MnuEnglish;
        private System.Windows.Forms.ToolStripMenuItem MnuAboutUs;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TolOpen;
        private System.Windows.Forms.ToolStripButton TolSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton TolConnect;
        private System.Windows.Forms.ToolStripButton Tol7ISW;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripButton TolStart;
        private System.Windows.Forms.ToolStripButton TolStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton TolZoomOut;
        private System.Windows.Forms.ToolStripButton TolAuto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel LblSpeed;
        public System.Windows.Forms.ComboBox CboSpeed;
        private System.Windows.Forms.ToolStripLabel LblCurrGrating;
        public System.Windows.Forms.ComboBox CboCurrGrating;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        public System.Windows.Forms.ToolStripButton TolFreeDecrease;
        public System.Windows.Forms.ToolStripButton TolFixSub;
        private System.Windows.Forms.ToolStripTextBox TxtAddOrSubValue;
        public System.Windows.Forms.ToolStripButton TolFixAdd;
        public System.Windows.Forms.ToolStripButton TolFreeIncrease;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel LblWavelen;
        public System.Windows.Forms.ToolStripLabel LblCurrWavelen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton TolAboutUs;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel LblScanTimeName;
        private System.Windows.Forms.ToolStripStatusLabel LblScanTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripStatusLabel LblCollNumbName;
        private System.Windows.Forms.ToolStripStatusLabel LblCollNumb;
        private System.Windows.Forms.PictureBox PicFreqDomain;
        private System.Windows.Forms.Label LblFreqDomain;
        public System.Windows.Forms.DataGridView GrdFreqDomain;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrdFreqDomainName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrdFreqDomainValue;
        private System.Windows.Forms.PictureBox PicStability;
        private System.Windows.Forms.Label LblStability;
        private System.Windows.Forms.DataGridView GrdStability;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrdStabilityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrdStabilityValue;
        private System.Windows.Forms.PictureBox PicCCD;
        private System.Windows.Forms.Label LblCCD;
        private System.Windows.Forms.DataGridView GrdCCD;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrdCCDName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrdCCDValue;
        public System.Windows.Forms.ComboBox CboUseGrating;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label LblCurrPosi;
        private System.Windows.Forms.ContextMenuStrip MnuOperat;
        private System.Windows.Forms.ToolStripMenuItem MnuZoomOut;
        private System.Windows.Forms.ToolStripMenuItem MnuAuto;
        private System.Windows.Forms.ToolStripMenuItem MnuDelete;
        private System.Windows.Forms.ToolStripMenuItem MnuReverse;
        private System.Windows.Forms.ToolStripMenuItem MnuChangeColor;
        private System.Windows.Forms.ToolStripMenuItem MnuDeleteAll;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
    }
}
