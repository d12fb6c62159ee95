namespace _ZALVENIX
{
    partial class FrmCalibration
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton TolStart;
        private System.Windows.Forms.ToolStripButton TolStop;
        public System.Windows.Forms.DataGridView GrdScan;
        public System.Windows.Forms.Label LblScan;
        public System.Windows.Forms.ComboBox CboUseGrating;
        public System.Windows.Forms.ComboBox CboSpeed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel LblCurrWavelen;
        private System.Windows.Forms.ToolStripTextBox TxtCurrWavelen;
        private System.Windows.Forms.ToolStripLabel LblCaliWavelen;
        private System.Windows.Forms.ToolStripTextBox TxtCaliWavelen;
        public System.Windows.Forms.ToolStripButton TolCalibration;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton TolZoomOut;
        private System.Windows.Forms.ToolStripButton TolAuto;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label LblCurrPosi;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.DataGridView GrdData;
        public System.Windows.Forms.ToolStripButton TolSave;
        public System.Windows.Forms.ToolStripButton TolOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.ContextMenuStrip MnuOperat;
        private System.Windows.Forms.ToolStripMenuItem MnuZoomOut;
        private System.Windows.Forms.ToolStripMenuItem MnuAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.ToolStripLabel LblInfo;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalibration));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TolOpen = new System.Windows.Forms.ToolStripButton();
            this.TolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TolStart = new System.Windows.Forms.ToolStripButton();
            this.TolStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TolZoomOut = new System.Windows.Forms.ToolStripButton();
            this.TolAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.LblCurrWavelen = new System.Windows.Forms.ToolStripLabel();
            this.TxtCurrWavelen = new System.Windows.Forms.ToolStripTextBox();
            this.LblCaliWavelen = new System.Windows.Forms.ToolStripLabel();
            this.TxtCaliWavelen = new System.Windows.Forms.ToolStripTextBox();
            this.TolCalibration = new System.Windows.Forms.ToolStripButton();
            this.LblInfo = new System.Windows.Forms.ToolStripLabel();
            this.GrdScan = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblScan = new System.Windows.Forms.Label();
            this.CboUseGrating = new System.Windows.Forms.ComboBox();
            this.CboSpeed = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LblCurrPosi = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.MnuOperat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.GrdData = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdScan)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.MnuOperat.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Location = new System.Drawing.Point(0, 45);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(237, 608);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolOpen,
            this.TolSave,
            this.toolStripSeparator6,
            this.TolStart,
            this.TolStop,
            this.toolStripSeparator5,
            this.TolZoomOut,
            this.TolAuto,
            this.toolStripSeparator1,
            this.LblCurrWavelen,
            this.TxtCurrWavelen,
            this.LblCaliWavelen,
            this.TxtCaliWavelen,
            this.TolCalibration,
            this.LblInfo});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1207, 40);
            this.toolStrip1.TabIndex = 42;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TolOpen
            // 
            this.TolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolOpen.Image = global::_ZALVENIX.Properties.Resources.Open;
            this.TolOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolOpen.Name = "TolOpen";
            this.TolOpen.Size = new System.Drawing.Size(36, 37);
            this.TolOpen.Text = "打开数据文件";
            this.TolOpen.Click += new System.EventHandler(this.TolOpen_Click);
            // 
            // TolSave
            // 
            this.TolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolSave.Image = global::_ZALVENIX.Properties.Resources.Save;
            this.TolSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolSave.Name = "TolSave";
            this.TolSave.Size = new System.Drawing.Size(36, 37);
            this.TolSave.Text = "保存数据文件";
            this.TolSave.Click += new System.EventHandler(this.TolSave_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 40);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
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
            this.TolAuto.Image = global::_ZALVENIX.Properties.Resources.Auto;
            this.TolAuto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolAuto.Name = "TolAuto";
            this.TolAuto.Size = new System.Drawing.Size(36, 37);
            this.TolAuto.Text = "自动显示";
            this.TolAuto.Click += new System.EventHandler(this.TolAuto_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // LblCurrWavelen
            // 
            this.LblCurrWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrWavelen.Name = "LblCurrWavelen";
            this.LblCurrWavelen.Size = new System.Drawing.Size(102, 37);
            this.LblCurrWavelen.Text = "标准波长(nm)：";
            // 
            // TxtCurrWavelen
            // 
            this.TxtCurrWavelen.AutoSize = false;
            this.TxtCurrWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCurrWavelen.Name = "TxtCurrWavelen";
            this.TxtCurrWavelen.Size = new System.Drawing.Size(69, 24);
            this.TxtCurrWavelen.TextBox.MinimumSize = new System.Drawing.Size(69, 0);
            this.TxtCurrWavelen.Text = "0";
            this.TxtCurrWavelen.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LblCaliWavelen
            // 
            this.LblCaliWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCaliWavelen.Name = "LblCaliWavelen";
            this.LblCaliWavelen.Size = new System.Drawing.Size(102, 37);
            this.LblCaliWavelen.Text = "校正波长(nm)：";
            // 
            // TxtCaliWavelen
            // 
            this.TxtCaliWavelen.AutoSize = false;
            this.TxtCaliWavelen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCaliWavelen.Name = "TxtCaliWavelen";
            this.TxtCaliWavelen.Size = new System.Drawing.Size(69, 24);
            this.TxtCaliWavelen.TextBox.MinimumSize = new System.Drawing.Size(69, 0);
            this.TxtCaliWavelen.Text = "0";
            this.TxtCaliWavelen.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TolCalibration
            // 
            this.TolCalibration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolCalibration.Image = ((System.Drawing.Image)(resources.GetObject("TolCalibration.Image")));
            this.TolCalibration.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TolCalibration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolCalibration.Name = "TolCalibration";
            this.TolCalibration.Size = new System.Drawing.Size(36, 37);
            this.TolCalibration.ToolTipText = "校正";
            this.TolCalibration.Click += new System.EventHandler(this.TolCalibration_Click);
            // 
            // LblInfo
            // 
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(29, 37);
            this.LblInfo.Text = "     ";
            // 
            // GrdScan
            // 
            this.GrdScan.AllowUserToAddRows = false;
            this.GrdScan.AllowUserToDeleteRows = false;
            this.GrdScan.AllowUserToOrderColumns = true;
            this.GrdScan.AllowUserToResizeColumns = false;
            this.GrdScan.AllowUserToResizeRows = false;
            this.GrdScan.BackgroundColor = System.Drawing.Color.White;
            this.GrdScan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GrdScan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdScan.ColumnHeadersVisible = false;
            this.GrdScan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.GrdScan.GridColor = System.Drawing.Color.Gainsboro;
            this.GrdScan.Location = new System.Drawing.Point(17, 71);
            this.GrdScan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GrdScan.Name = "GrdScan";
            this.GrdScan.RowHeadersVisible = false;
            this.GrdScan.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrdScan.RowTemplate.Height = 30;
            this.GrdScan.Size = new System.Drawing.Size(218, 181);
            this.GrdScan.TabIndex = 44;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Width = 67;
            // 
            // LblScan
            // 
            this.LblScan.AutoSize = true;
            this.LblScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.LblScan.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblScan.Location = new System.Drawing.Point(13, 48);
            this.LblScan.Name = "LblScan";
            this.LblScan.Size = new System.Drawing.Size(61, 19);
            this.LblScan.TabIndex = 47;
            this.LblScan.Text = "扫描设置";
            // 
            // CboUseGrating
            // 
            this.CboUseGrating.BackColor = System.Drawing.Color.White;
            this.CboUseGrating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboUseGrating.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CboUseGrating.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboUseGrating.FormattingEnabled = true;
            this.CboUseGrating.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CboUseGrating.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.CboUseGrating.Location = new System.Drawing.Point(169, 73);
            this.CboUseGrating.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CboUseGrating.Name = "CboUseGrating";
            this.CboUseGrating.Size = new System.Drawing.Size(65, 27);
            this.CboUseGrating.TabIndex = 50;
            // 
            // CboSpeed
            // 
            this.CboSpeed.BackColor = System.Drawing.Color.White;
            this.CboSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CboSpeed.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CboSpeed.FormattingEnabled = true;
            this.CboSpeed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CboSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.CboSpeed.Location = new System.Drawing.Point(169, 223);
            this.CboSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CboSpeed.Name = "CboSpeed";
            this.CboSpeed.Size = new System.Drawing.Size(65, 27);
            this.CboSpeed.TabIndex = 53;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(65, 373);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 47);
            this.button1.TabIndex = 54;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(241, 43);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(966, 610);
            this.tabControl1.TabIndex = 56;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.LblCurrPosi);
            this.tabPage1.Controls.Add(this.chart1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(958, 578);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "曲线图";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // LblCurrPosi
            // 
            this.LblCurrPosi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCurrPosi.AutoSize = true;
            this.LblCurrPosi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LblCurrPosi.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCurrPosi.Location = new System.Drawing.Point(4, 555);
            this.LblCurrPosi.Name = "LblCurrPosi";
            this.LblCurrPosi.Size = new System.Drawing.Size(84, 19);
            this.LblCurrPosi.TabIndex = 56;
            this.LblCurrPosi.Text = "X轴=，Y轴=";
            this.LblCurrPosi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            chartArea1.AxisX.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.ScrollBar.Size = 17D;
            chartArea1.AxisX.Title = "波长(nm)";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chartArea1.AxisX.ToolTip = "X";
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "N2";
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
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 93F;
            chartArea1.Position.Width = 95F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 7F;
            chartArea1.ShadowColor = System.Drawing.Color.White;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.MnuOperat;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BorderWidth = 0;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.IsDockedInsideChartArea = false;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.MaximumAutoSize = 20F;
            legend1.Name = "Legend1";
            legend1.ShadowColor = System.Drawing.Color.White;
            legend1.TitleAlignment = System.Drawing.StringAlignment.Far;
            legend1.TitleFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(2, 1);
            this.chart1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Transparent;
            series2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new System.Drawing.Size(954, 574);
            this.chart1.TabIndex = 44;
            this.chart1.Text = "chart1";
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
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
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.GrdData);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(958, 578);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "测试数据";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // GrdData
            // 
            this.GrdData.AllowUserToAddRows = false;
            this.GrdData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GrdData.ColumnHeadersHeight = 30;
            this.GrdData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column3,
            this.Column4});
            this.GrdData.Location = new System.Drawing.Point(1, 1);
            this.GrdData.Name = "GrdData";
            this.GrdData.RowHeadersWidth = 20;
            this.GrdData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GrdData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GrdData.RowTemplate.Height = 23;
            this.GrdData.Size = new System.Drawing.Size(837, 524);
            this.GrdData.TabIndex = 31;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Index";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 50;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Wavelength(nm)";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 120;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Signal value";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 120;
            // 
            // FrmCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(1207, 657);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.CboSpeed);
            this.Controls.Add(this.CboUseGrating);
            this.Controls.Add(this.GrdScan);
            this.Controls.Add(this.LblScan);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmCalibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "波长校正";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCalibration_FormClosed);
            this.Load += new System.EventHandler(this.FrmCalibration_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdScan)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.MnuOperat.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
