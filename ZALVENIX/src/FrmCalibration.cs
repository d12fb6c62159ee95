using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace _ZALVENIX
{
    public partial class FrmCalibration : Form
    {
        /// <summary>
        /// Main form passed in by the constructor. Every device object (spectrometer, 7IDA1,
        /// SR830/810, 7IDA4), the language switch ShrLanguage, the collector choice
        /// ShrDataCollector and the open and stop flags of other windows are reached through it, so
        /// it must be set before Load runs.
        /// </summary>
        private FrmMain frmMain;
        /// <summary>
        /// True while no scan runs in this form. TolStart_Click sets it false for the length of a
        /// run and back to true at the end, and TolStop_Click sets it true to ask Sampling to stop.
        /// TolOpen_Click and TolSave_Click do nothing while it is false. It starts true, so the
        /// form opens idle.
        /// </summary>
        public bool BlnISWStopCommand = true;

        /// <summary>
        /// The designer layout is built first and the main form stored second; Load, not the
        /// constructor, fills the controls with values.
        /// </summary>
        public FrmCalibration(FrmMain fMain)
        {
            InitializeComponent();
            frmMain = fMain;
        }

        /// <summary>
        /// 窗体建立时，显示窗体
        /// </summary>
        private void FrmCalibration_Load(object sender, EventArgs e)
        {
            // Any exception in the setup below is swallowed, so a failure leaves the remaining
            // steps, such as the language texts or the centring, undone without a message.
            try
            {
                // Marks this window as open on the main form; FormClosed clears the flag again, so
                // the two must stay paired.
                frmMain.frmCalibrationShow = true;

                //读数速度
                CboSpeed.Items.Clear();
                // Fills the speed list with 1 through 224; the short counter stops before 225.
                for (short i = 1; i < 225; i++)
                {
                    CboSpeed.Items.Add(i.ToString());
                }
                // Selects the last item, speed 224, as the default until the INI value read
                // further down replaces it.
                CboSpeed.SelectedIndex = CboSpeed.Items.Count - 1;

                // Six setting rows: 0 grating, 1 start wavelength, 2 end wavelength, 3 interval, 4
                // delay, 5 speed. In the designer layout the grid starts at y 71 with 30-pixel
                // rows, so CboUseGrating at y 73 lies over row 0 and CboSpeed at y 223 over row 5.
                // That is why those two value cells hold only a blank or a zero while the combos
                // take the real input.
                GrdScan.RowCount = 6;
                GrdScan.Rows[0].Cells[1].Value = "";
                GrdScan.Rows[0].Cells[0].Selected = false;
                // Defaults of -10 to 10 nm with a 1 nm interval and no delay; the INI reads below
                // overwrite them.
                GrdScan.Rows[1].Cells[1].Value = "-10";
                GrdScan.Rows[2].Cells[1].Value = "10";
                GrdScan.Rows[3].Cells[1].Value = "1";
                GrdScan.Rows[4].Cells[1].Value = "0";
                GrdScan.Rows[5].Cells[1].Value = "0";


                //选择光栅
                if (frmMain.frm7ISW.ISWU.ConnectStatus)
                {
                    // With the spectrometer connected, the grating list is rebuilt from the
                    // device: 1 and 2 always, and 3 only when GratingCount is 3. Otherwise the
                    // designer's 1, 2, 3 stay.
                    CboUseGrating.Items.Clear();
                    CboUseGrating.Items.Add("1");
                    CboUseGrating.Items.Add("2");
                    if (frmMain.frm7ISW.ISWU.GratingCount == 3)
                    {
                        CboUseGrating.Items.Add("3");
                    }
                }
                // Selects the item equal to the spectrometer's current grating. The items are
                // still plain digits here, because ComboboxMiddle pads them only at the end of
                // Load.
                for (short i = 0; i < CboUseGrating.Items.Count; i++)
                {
                    if (Convert.ToInt16(CboUseGrating.Items[i]) == frmMain.frm7ISW.ISWU.CurrentGrating)
                    {
                        CboUseGrating.SelectedIndex = i;
                        break;
                    }
                }
                // With no match, for example current grating 3 on a list of 1 and 2, the first
                // item is taken.
                if (CboUseGrating.SelectedIndex == -1)
                {
                    CboUseGrating.SelectedIndex = 0;
                }
                // The grating saved by the last scan then takes precedence over the device's
                // current grating.
                CboUseGrating.Text = MainClass.GetFromIni("CaliScan", "GratingSelect", "SysParam.ini");

                //起始波长
                GrdScan.Rows[1].Cells[1].Value = MainClass.GetFromIni("CaliScan", "StartWavelen", "SysParam.ini");
                //终止波长
                GrdScan.Rows[2].Cells[1].Value = MainClass.GetFromIni("CaliScan", "EndWavelen", "SysParam.ini");
                //扫描间隔
                GrdScan.Rows[3].Cells[1].Value = MainClass.GetFromIni("CaliScan", "Interval", "SysParam.ini");
                //延迟时间
                GrdScan.Rows[4].Cells[1].Value = MainClass.GetFromIni("CaliScan", "DelayTime", "SysParam.ini");
                //采样速度
                CboSpeed.Text = MainClass.GetFromIni("CaliScan", "Speed", "SysParam.ini");

                //选择语言
                ChangeLanguage();

                //新的坐标值
                frmMain.ChartNewShow(chart1);

                //居中对齐
                ComboboxMiddle(ref CboUseGrating);
                // Centring runs last so the selection above compares against unpadded item text.
                // After it, both combo texts carry leading spaces that every reader of Text must
                // tolerate.
                ComboboxMiddle(ref CboSpeed);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Combox下拉框内容居中
        /// </summary>
        /// <param name="CBox"></param>
        private void ComboboxMiddle(ref ComboBox CBox)
        {
            short i;
            // Room for the text is the box width less 18 pixels; the 65-pixel boxes from the
            // designer give 47.
            float fCboWidth = CBox.Width - 18;
            // Created once for all items and disposed after the loop, even when the loop fails,
            // because the catch only swallows the exception.
            System.Drawing.Graphics g = this.CreateGraphics();
            SizeF fWid = g.MeasureString(" ", CBox.Font);
            try
            {
                for (i = 0; i < CBox.Items.Count; i++)
                {
                    SizeF fStrWid = g.MeasureString(CBox.Items[i].ToString().Trim(), CBox.Font);
                    // Number of space widths that fill half of the leftover room. Example: 47
                    // pixels of room, a digit 9 pixels wide and a space 4 pixels wide give (47 -
                    // 9) / 2 / 4 = 4.75, which the int cast cuts to 4.
                    int iLength = (int)((fCboWidth - fStrWid.Width) / 2.0F / fWid.Width);
                    StringBuilder sb = new StringBuilder();
                    // Appends iLength - 1 spaces, so the example above gets 3. An iLength of 1 or
                    // less adds none, and a text wider than the box stays unpadded.
                    for (int j = 0; j < iLength - 1; j++)
                    {
                        sb.Append(" ");
                    }
                    sb.Append(CBox.Items[i].ToString());
                    // The item itself is replaced by the padded text. Padding is measured on the
                    // trimmed text but added to the untrimmed one, so a second call on the same
                    // box pads the items again.
                    CBox.Items[i] = sb.ToString();
                }
            }
            catch (Exception) { }
            g.Dispose();
        }

        /// <summary>
        /// 窗体关闭后
        /// </summary>
        private void FrmCalibration_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the open flag that Load set, telling the main form this window is gone.
            frmMain.frmCalibrationShow = false;
        }
        
        /// <summary>
        /// 选择语言
        /// </summary>
        private void ChangeLanguage()
        {
            // Input type read from the SR830/810. Only the SR cases below fill it: 1 or less
            // selects the voltage title, anything larger the current title.
            short iSignalInput = 0;
            try
            {
                // Language 0 uses the Chinese texts and any other value the English ones; both
                // branches set the same controls.
                if (frmMain.ShrLanguage == 0)
                {
                    this.Text = "光栅校正";
                    //工具条
                    TolOpen.ToolTipText = "打开数据文件";
                    TolSave.ToolTipText = "保存数据文件";
                    TolStart.Text = "开始运行";
                    TolStop.Text = "停止运行";
                    TolZoomOut.ToolTipText = "缩小显示";
                    TolAuto.ToolTipText = "自动显示";

                    MnuZoomOut.Text = "缩小显示";
                    MnuAuto.Text = "自动显示";
                    //设置
                    LblScan.Text = "扫描设置";
                    GrdScan.Rows[0].Cells[0].Value = "选  择  使  用  光  栅";
                    GrdScan.Rows[1].Cells[0].Value = "起  始  波  长(nm)";
                    GrdScan.Rows[2].Cells[0].Value = "终  止  波  长(nm)";
                    GrdScan.Rows[3].Cells[0].Value = "扫  描  间  隔(nm)";
                    GrdScan.Rows[4].Cells[0].Value = "延  迟  时  间(ms)";
                    GrdScan.Rows[5].Cells[0].Value = "扫  描  速  度";
                    LblCurrWavelen.Text = "标  准  波  长(nm)";
                    LblCaliWavelen.Text = "校  正  波  长(nm)";
                    TolCalibration.ToolTipText = "校正";
                    //曲线
                    chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                    // The Y title follows the data collector: 0 and 1 get a plain signal value, 2
                    // and 3 the SR input type, and 4 the 7IDA4 display mode and signal settings.
                    switch (frmMain.ShrDataCollector)
                    {
                        case 0: case 1:
                            chart1.ChartAreas[0].AxisY.Title = "信号值";
                            break;
                        case 2: case 3:
                            // When the SR830/810 is not connected no title is set, so the axis
                            // keeps whatever title it had from the designer or an earlier call.
                            if (frmMain.frmSR830or810.sR830810.ConnectStatus)
                            {
                                frmMain.frmSR830or810.sR830810.GetInputType(ref iSignalInput);
                                if (iSignalInput <= 1)
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "电压(mV)";
                                }
                                else
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "电流(nA)";
                                }
                            }
                            break;
                        case 4:
                            // DisplayMode 0 gives the plain signal title; otherwise the
                            // SignalOutput and input-channel pair picks voltage (V) or current
                            // (uA).
                            if (frmMain.frm7IDA4.IDAU4.DisplayMode == 0)
                            {
                                chart1.ChartAreas[0].AxisY.Title = "信号值";
                            }
                            else if ((frmMain.frm7IDA4.IDAU4.SignalOutput == 14 && frmMain.frm7IDA4.IDAU4.ASignalInput == 0) 
                                || (frmMain.frm7IDA4.IDAU4.SignalOutput == 15 && frmMain.frm7IDA4.IDAU4.BSignalInput == 0))
                            {
                                chart1.ChartAreas[0].AxisY.Title = "电压(V)";
                            }
                            else
                            {
                                chart1.ChartAreas[0].AxisY.Title = "电流(uA)";
                            }
                            break;
                    }
                    //数据
                    tabPage1.Text = "曲线图";
                    tabPage2.Text = "数据";
                    GrdData.Columns[0].HeaderText = "序号";
                }
                else
                {
                    this.Text = "Grating Calibration";
                    //工具条
                    TolOpen.ToolTipText = "Open Data File";
                    TolSave.ToolTipText = "Save Data File";
                    TolStart.Text = "Run";
                    TolStop.Text = "Stop";
                    TolZoomOut.ToolTipText = "Narrow display";
                    TolAuto.ToolTipText = "Automatic display";
                    MnuZoomOut.Text = "Narrow display";
                    MnuAuto.Text = "Automatic display";
                    //设置
                    LblScan.Text = "Scan Settings";
                    GrdScan.Rows[0].Cells[0].Value = "Grating Select";
                    GrdScan.Rows[1].Cells[0].Value = "Start wavelength(nm)";
                    GrdScan.Rows[2].Cells[0].Value = "End wavelength(nm)";
                    GrdScan.Rows[3].Cells[0].Value = "Scanning interval(nm)";
                    GrdScan.Rows[4].Cells[0].Value = "Delay Time(ms)";
                    GrdScan.Rows[5].Cells[0].Value = "Scanning speed";
                    LblCurrWavelen.Text = "Standard wavelength(nm)";
                    LblCaliWavelen.Text = "Calibration wavelength(nm)";
                    TolCalibration.ToolTipText = "Calibrate";
                    //曲线图
                    chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    switch (frmMain.ShrDataCollector)
                    {
                        case 0: case 1:
                            chart1.ChartAreas[0].AxisY.Title = "Signal value";
                            break;
                        case 2: case 3:
                            if (frmMain.frmSR830or810.sR830810.ConnectStatus)
                            {
                                frmMain.frmSR830or810.sR830810.GetInputType(ref iSignalInput);
                                if (iSignalInput <= 1)
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "Voltage(mV)";
                                }
                                else
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "Current(nA)";
                                }
                            }
                            break;
                        case 4:
                            if (frmMain.frm7IDA4.IDAU4.DisplayMode == 0)
                            {
                                chart1.ChartAreas[0].AxisY.Title = "Signal value";
                            }
                            else if ((frmMain.frm7IDA4.IDAU4.SignalOutput == 14 && frmMain.frm7IDA4.IDAU4.ASignalInput == 0) 
                                || (frmMain.frm7IDA4.IDAU4.SignalOutput == 15 && frmMain.frm7IDA4.IDAU4.BSignalInput == 0))
                            {
                                chart1.ChartAreas[0].AxisY.Title = "Voltage(V)";
                            }
                            else
                            {
                                chart1.ChartAreas[0].AxisY.Title = "Current(uA)";
                            }
                            break;
                    }
                    //数据
                    tabPage1.Text = "Graph";
                    tabPage2.Text = "Test data";
                    GrdData.Columns[0].HeaderText = "No.";
                }
                // Copies the axis titles into the data grid headers after either branch, so the
                // table columns and the chart axes carry the same names.
                GrdData.Columns[1].HeaderText = chart1.ChartAreas[0].AxisX.Title;
                GrdData.Columns[2].HeaderText = chart1.ChartAreas[0].AxisY.Title;
            }

            catch (Exception) { }
        }

        /// <summary>
        /// 运行
        /// </summary>
        private void TolStart_Click(object sender, EventArgs e)
        {
            try
            {
                // The main form keeps its own stop flag, and false there means its scan is
                // running, so this scan is refused.
                if (!frmMain.BlnISWStopCommand)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("主窗口正在扫描中，请扫描结束后再使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Main  window is being scanned, please use it after scanning!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // The CCD calibration window's stop flag is read only while its open flag says the
                // window is shown.
                if (frmMain.frmCCDCalibrationShow)
                {
                    if (!frmMain.frmCCDCalibration.BlnStopCommand)
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show("CCD校正窗口正在扫描中，请扫描结束后再使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("CCD Calibration window is being scanned, please use it after scanning!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                }
                // This and the following checks return before anything is cleared or locked, so a
                // refused start leaves the previous data on screen.
                if (!frmMain.frm7ISW.ISWU.ConnectStatus)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer not connected, please try again after connection!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // Busy is checked separately from the connection, so a spectrometer that is
                // connected but still communicating is also refused.
                if (frmMain.frm7ISW.ISWU.Busy)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪通讯中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer communication, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // Collector codes, as the messages name them: 0 none, 1 7IDA1, 2 SR830, 3 SR810, 4
                // 7IDA4. Code 0 always refuses, so Sampling is never entered from here without a
                // collector.
                switch (frmMain.ShrDataCollector)
                {
                    case 0:
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show("未连接数采设备，不能扫描！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Not connected to data acquisition equipment, cannot scan!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    case 1:
                        if (!frmMain.frm7IDA1.IDAU1.ConnectStatus)
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                MessageBox.Show("7IDA1未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("7IDA1 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                    case 2:
                        // The start is blocked when the SR unit reports no connection and its
                        // SRType is "830"; case 3 does the same for "810".
                        if (!frmMain.frmSR830or810.sR830810.ConnectStatus && frmMain.frmSR830or810.sR830810.SRType == "830")
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                MessageBox.Show("SR830未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("SR830 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                    case 3:
                        if (!frmMain.frmSR830or810.sR830810.ConnectStatus && frmMain.frmSR830or810.sR830810.SRType == "810")
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                MessageBox.Show("SR810未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("SR810 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                    case 4:
                        if (!frmMain.frm7IDA4.IDAU4.ConnectStatus)
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                MessageBox.Show("7IDA4未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("7IDA4 is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        break;
                }
                // Commits any cell still in edit mode, so the checks and Sampling read the value
                // the user typed rather than the one from before the edit.
                GrdScan.EndEdit();

                //画布
                chart1.Focus();
                // From here on, a start that fails validation still leaves the table and both
                // chart series empty.
                GrdData.Rows.Clear();

                chart1.Series[0].Points.Clear();
                // Channel B of a two-channel 7IDA1 is drawn in the last series.
                chart1.Series[chart1.Series.Count - 1].Points.Clear();
                // Series 0 is set red on every start. FitToRange counts only series whose colour
                // is not Transparent, so this keeps the main curve in the range fit.
                chart1.Series[0].Color = Color.Red;

                // Conversion.Val reads the leading number and ignores leading spaces, so the
                // padded combo text still validates. The speed text is checked itself, trimmed,
                // because Val turns an empty text into 0.
                if (!frmMain.IsNumber(Conversion.Val(CboUseGrating.Text).ToString()))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(GrdScan.Rows[0].Cells[0].Value.ToString() + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(GrdScan.Rows[0].Cells[0].Value.ToString() + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    CboUseGrating.Focus();
                    return;
                }
                // The speed is checked after trimming the centring spaces; Sampling later parses
                // the same text with Convert.ToInt16.
                if (!frmMain.IsNumber(CboSpeed.Text.Trim()))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(GrdScan.Rows[5].Cells[0].Value.ToString() + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(GrdScan.Rows[5].Cells[0].Value.ToString() + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    CboSpeed.Focus();
                    return;
                }
                // Rows 1 to 4 are start, end, interval and delay. A cell whose Value is null makes
                // ToString throw, which lands in the catch and ends with the abnormal-exit message
                // instead of this prompt.
                for (short i = 1; i < 5; i++)
                {
                    if (!frmMain.IsNumber(GrdScan.Rows[i].Cells[1].Value.ToString()))
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show(GrdScan.Rows[i].Cells[0].Value.ToString() + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(GrdScan.Rows[i].Cells[0].Value.ToString() + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        GrdScan.Rows[i].Cells[1].Selected = true;
                        return;
                    }
                }
                // Only gratings 1 to 3 pass. A non-numeric text was already refused above, so this
                // test always sees a number.
                if (Conversion.Val(CboUseGrating.Text) > 3 || Conversion.Val(CboUseGrating.Text) < 1)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(GrdScan.Rows[0].Cells[0].Value.ToString() + "的有效范围（1-3）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(GrdScan.Rows[0].Cells[0].Value.ToString() + " effective range (1-3)!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    CboUseGrating.Focus();
                    return;
                }
                // Only a start above the end is refused here. Equal start and end pass, but then
                // the span is 0 and the interval check below refuses any step: for 500 to 500 nm
                // with a 1 nm step, 1 >= 0 fails.
                if (Conversion.Val(GrdScan.Rows[1].Cells[1].Value) > Conversion.Val(GrdScan.Rows[2].Cells[1].Value))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("起始波长不能大于或者等于终止波长！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Starting wavelength cannot be greater than or equal to the ending wavelength!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    GrdScan.Rows[1].Cells[1].Selected = true;
                    return;
                }
                // The step must be above 0 and smaller than the span. For the default -10 to 10
                // nm, 19.5 passes and 20 fails.
                if ((Conversion.Val(GrdScan.Rows[3].Cells[1].Value) >= (Conversion.Val(GrdScan.Rows[2].Cells[1].Value) - Conversion.Val(GrdScan.Rows[1].Cells[1].Value))) || (Conversion.Val(GrdScan.Rows[3].Cells[1].Value) <= 0))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("扫描间隔输入有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Scan interval entered is incorrect!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    GrdScan.Rows[3].Cells[1].Selected = true;
                    return;
                }
                // The run flag is cleared before the controls are locked. From here until the end
                // or the catch, Open and Save in this form do nothing, and Sampling polls this
                // flag for a stop.
                BlnISWStopCommand = false;
                // For the length of the run, locks the settings here and the scanning and grating
                // controls of the main form and of an open CCD calibration window.
                RunningLimit(false);

                //当前光栅标号
                if (frmMain.frm7ISW.ISWU.CurrentGrating != Convert.ToInt16(CboUseGrating.Text))
                {
                    // The grating is assigned only when it differs from the device's current one.
                    // Convert.ToInt16 accepts the leading spaces from centring, because integer
                    // parsing allows surrounding white space.
                    frmMain.frm7ISW.ISWU.CurrentGrating = Convert.ToInt16(CboUseGrating.Text);
                }

                //采集开始
                if (frmMain.ShrDataCollector == 4)
                {
                    // The 7IDA4 parameters are downloaded before sampling starts. Sampling stops
                    // it however the run ends.
                    frmMain.frm7IDA4.IDAU4.DownParam();
                    frmMain.frm7IDA4.IDAU4.DownParam();
                    frmMain.frm7IDA4.IDAU4.StartSample();
                }

                // Sampling runs to the end, returns early on a stop, or throws; only a throw skips
                // the steps below.
                Sampling(frmMain.frm7ISW.ISWU.CurrentGrating);
                RunningLimit(true);

                //保存参数
                MainClass.WriteToIni("CaliScan", "GratingSelect", CboUseGrating.Text, "SysParam.ini");
                // Settings are written only after Sampling returns, a stopped run included, so
                // Load restores them next time; a refused or failed start writes nothing. The
                // combo texts are written with their centring spaces.
                MainClass.WriteToIni("CaliScan", "StartWavelen", GrdScan.Rows[1].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("CaliScan", "EndWavelen", GrdScan.Rows[2].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("CaliScan", "Interval", GrdScan.Rows[3].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("CaliScan", "DelayTime", GrdScan.Rows[4].Cells[1].Value.ToString(), "SysParam.ini");
                MainClass.WriteToIni("CaliScan", "Speed", CboSpeed.Text, "SysParam.ini");
                // Back to idle. The completion message then appears for a finished run and a
                // stopped run alike.
                BlnISWStopCommand = true;
                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("扫描采样结束！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Scanning sampling is complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Any exception ends the run as a normal finish does, controls unlocked and flag
                // set, but the settings are not saved and the message says the scan failed.
                RunningLimit(true);
                BlnISWStopCommand = true;
                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("扫描采样异常退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Scan sampling abnormal exit!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 采样过程
        /// </summary>
        private void Sampling(short sCurrGrating)
        {
            // Holds every target wavelength, both endpoints included, so it gets i + 1 entries
            // once i, the number of steps, is known.
            double[] fWavelen;
            double fWavelen_Start = 0, fWavelen_End = 0, fWavelen_Step = 0;
            // Both minimum trackers start at a very large value, so the first reading always
            // replaces them. fYMinWavelen is the wavelength where the smallest 7IDA4 reading
            // occurred.
            double fBestWavelenAll = 0, fYMaxValue = 0, fYMinWavelen = 9.99999999999999E+14, fBestWavelenAll_YMinValue = 9.99999999999999E+14;
            int j, i;
            short iSignalInput = 0;
            // lICCa and lICCb receive channels A and B from the 7IDA1 at each point. lIntegral is
            // the single value written to column 2 and used for the extremes.
            long lICCa = 0, lICCb = 0, lIntegral = 0;
            // Parsed once per run; the centring spaces are allowed by integer parsing.
            short iSpeed = Convert.ToInt16(CboSpeed.Text);
            double fPower = 0;
            try 
            {
                // Five columns (index, then wavelength and value for channel A and for channel B)
                // only for collector 0 or 1 with a 7IDA1 SignalOutput above 1. Every other case
                // uses index, wavelength and value.
                GrdData.ColumnCount = frmMain.ShrDataCollector <= 1 && frmMain.frm7IDA1.IDAU1.SignalOutput > 1 ? 5 : 3;
                //表格中间名称
                if (frmMain.ShrLanguage == 0)
                {
                    GrdData.Columns[0].HeaderText = "索引";
                    chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                    GrdData.Columns[1].HeaderText = "波长(nm)";
                    GrdData.Columns[1].Width = 100;
                }
                else
                {
                    GrdData.Columns[0].HeaderText = "Index";
                    chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    GrdData.Columns[1].HeaderText = "Wavelength(nm)";
                    GrdData.Columns[1].Width = 100;
                }

                // The column 2 header and the Y title are set again for the run, following the
                // same choices as ChangeLanguage but using the device state at run time.
                switch (frmMain.ShrDataCollector)
                {
                    case 0:
                    case 1:
                        if (frmMain.ShrLanguage == 0)
                        {
                            GrdData.Columns[2].HeaderText = "信号值";
                            chart1.ChartAreas[0].AxisY.Title = "信号值";
                            GrdData.Columns[2].Width = 80;

                            // Columns 3 and 4 exist only under the same SignalOutput test that
                            // made ColumnCount 5 above, so these indexes are in range.
                            if (frmMain.frm7IDA1.IDAU1.SignalOutput > 1)
                            {
                                GrdData.Columns[3].HeaderText = "波长(nm)";
                                GrdData.Columns[3].Width = 100;
                                GrdData.Columns[4].HeaderText = "信号值";
                                GrdData.Columns[4].Width = 80;
                            }
                        }
                        else
                        {
                            GrdData.Columns[2].HeaderText = "Signal value";
                            chart1.ChartAreas[0].AxisY.Title = "Signal value";
                            GrdData.Columns[2].Width = 100;

                            if (frmMain.frm7IDA1.IDAU1.SignalOutput > 1)
                            {
                                GrdData.Columns[3].HeaderText = "Wavelength(nm)";
                                GrdData.Columns[3].Width = 100;
                                GrdData.Columns[4].HeaderText = "Signal value";
                                GrdData.Columns[4].Width = 80;
                            }
                        }
                        break;
                    case 2:
                    case 3:
                        // The input type is read at the start of the run to pick the column and
                        // axis unit; it is read again at each point before scaling.
                        frmMain.frmSR830or810.sR830810.GetInputType(ref iSignalInput);
                        if (iSignalInput <= 1)
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                GrdData.Columns[2].HeaderText = "电压(mV)";
                                chart1.ChartAreas[0].AxisY.Title = "电压(mV)";
                                GrdData.Columns[2].Width = 100;
                            }
                            else
                            {
                                GrdData.Columns[2].HeaderText = "Voltage(mV)";
                                chart1.ChartAreas[0].AxisY.Title = "Voltage(mV)";
                                GrdData.Columns[2].Width = 100;
                            }
                        }
                        else
                        {
                            if (frmMain.ShrLanguage == 0)
                            {
                                GrdData.Columns[2].HeaderText = "电流(nA)";
                                chart1.ChartAreas[0].AxisY.Title = "电流(nA)";
                                GrdData.Columns[2].Width = 100;
                            }
                            else
                            {
                                GrdData.Columns[2].HeaderText = "Current(nA)";
                                chart1.ChartAreas[0].AxisY.Title = "Current(nA)";
                                GrdData.Columns[2].Width = 100;
                            }
                        }
                        break;
                    case 4:
                        switch (frmMain.frm7IDA4.IDAU4.DisplayMode)
                        {
                            case 0:
                                if (frmMain.ShrLanguage == 0)
                                {
                                    GrdData.Columns[2].HeaderText = "信号值";
                                    chart1.ChartAreas[0].AxisY.Title = "信号值";
                                    GrdData.Columns[2].Width = 100;
                                }
                                else
                                {
                                    GrdData.Columns[2].HeaderText = "Signal value";
                                    chart1.ChartAreas[0].AxisY.Title = "Signal value";
                                    GrdData.Columns[2].Width = 100;
                                }
                                break;
                            case 1: case 2:
                                if ((frmMain.frm7IDA4.IDAU4.SignalOutput == 14 && frmMain.frm7IDA4.IDAU4.ASignalInput == 0) 
                                    || (frmMain.frm7IDA4.IDAU4.SignalOutput == 15 && frmMain.frm7IDA4.IDAU4.BSignalInput == 0))
                                {
                                    if (frmMain.ShrLanguage == 0)
                                    {
                                        GrdData.Columns[2].HeaderText = "电压(V)";
                                        chart1.ChartAreas[0].AxisY.Title = "电压(V)";
                                        GrdData.Columns[2].Width = 100;
                                    }
                                    else
                                    {
                                        GrdData.Columns[2].HeaderText = "Voltage(V)";
                                        chart1.ChartAreas[0].AxisY.Title = "Voltage(V)";
                                        GrdData.Columns[2].Width = 100;
                                    }
                                }
                                else
                                {
                                    if (frmMain.ShrLanguage == 0)
                                    {
                                        GrdData.Columns[2].HeaderText = "电流(uA)";
                                        chart1.ChartAreas[0].AxisY.Title = "电流(uA)";
                                        GrdData.Columns[2].Width = 100;
                                    }
                                    else
                                    {
                                        GrdData.Columns[2].HeaderText = "Current(uA)";
                                        chart1.ChartAreas[0].AxisY.Title = "Current(uA)";
                                        GrdData.Columns[2].Width = 100;
                                    }
                                }
                                break;
                        }
                        break;
                }

                //X轴坐标
                fWavelen_Start = Conversion.Val(GrdScan.Rows[1].Cells[1].Value);
                fWavelen_End = Conversion.Val(GrdScan.Rows[2].Cells[1].Value);
                fWavelen_Step = Conversion.Val(GrdScan.Rows[3].Cells[1].Value);
                // When the step does not divide the span, the whole steps are kept and one extra
                // step is added. For example, 0 to 10 nm in 3 nm steps gives 3.33, so i becomes 4.
                // The quotient is rounded to 9 decimals first, so 0.1 to 0.4 nm in 0.1 nm steps
                // (3.0000000000000004) counts as 3 whole steps.
                if (Math.Round((fWavelen_End - fWavelen_Start) / fWavelen_Step, 9) == Convert.ToInt32((fWavelen_End - fWavelen_Start) / fWavelen_Step))
                {
                    i = Convert.ToInt32((fWavelen_End - fWavelen_Start) / fWavelen_Step);
                }
                else
                {
                    i = (int)((fWavelen_End - fWavelen_Start) / fWavelen_Step) + 1;
                }
                // Example: 0 to 10 nm in 3 nm steps gives i = 4 and the wavelengths 0, 3, 6, 9,
                // 10; -10 to 10 nm in 1 nm steps gives i = 20 and 21 points.
                fWavelen = new double[i + 1];
                fWavelen[0] = fWavelen_Start;
                // Inner points are built by adding the step to the previous point, and the last
                // slot is then set to the end value itself. The final point is therefore exactly
                // the end, even when the sums drift or the last step is shorter.
                for (j = 1; j < i; j++)
                {
                    fWavelen[j] = (fWavelen[j - 1] + fWavelen_Step);
                }
                fWavelen[i] = fWavelen_End;


                //测试区间用分界曲线绘制
                chart1.Series[chart1.Series.Count - 1].Color = Color.Transparent;
                chart1.Series[chart1.Series.Count - 1].IsVisibleInLegend = false;//取消曲线名称显示
                if (frmMain.ShrDataCollector == 0 || frmMain.ShrDataCollector == 1)
                {
                    if (frmMain.frm7IDA1.IDAU1.SignalOutput > 1)
                    {
                        chart1.Series[chart1.Series.Count - 1].Color = Color.Blue;
                        chart1.Series[chart1.Series.Count - 1].IsVisibleInLegend = true;
                    }
                }

                //采样开始
                for (j = 0; j <= i; j++)
                {
                    //单步运动、测试
                    if (j == 0)
                    {
                        // The first point is approached at speed 224, the top of the speed list,
                        // starting from 100 nm below the first wavelength. For a start of 390 nm,
                        // the grating goes to 290 nm and then to 390 nm.
                        frmMain.frm7ISW.ISWU.CurrentSpeed = 224;
                        frmMain.frm7ISW.ISWU.RunToWaveLen(fWavelen[j] - 100.0);
                    }
                    else if (iSpeed != frmMain.frm7ISW.ISWU.CurrentSpeed)
                    {
                        // From the second point on, the chosen speed applies. It is written only
                        // when it differs from the current speed, so after the first change no
                        // further speed writes follow; the first point itself is still reached at
                        // 224.
                        frmMain.frm7ISW.ISWU.CurrentSpeed = iSpeed;
                    }

                    frmMain.frm7ISW.ISWU.RunToWaveLen(fWavelen[j]);

                    if (j == 0)
                    {
                        // The first point waits three delay periods and every later point one.
                        // With 100 ms in the delay row, that is 300 ms before the first reading
                        // and 100 ms before each of the others.
                        frmMain.Delay(Convert.ToInt64(GrdScan.Rows[4].Cells[1].Value));
                        frmMain.Delay(Convert.ToInt64(GrdScan.Rows[4].Cells[1].Value));
                    }
                    frmMain.Delay(Convert.ToInt64(GrdScan.Rows[4].Cells[1].Value));
                    // First stop check, after the move and the wait but before reading, so a stop
                    // here records nothing for the current point.
                    if (BlnISWStopCommand)
                    {
                        // A stop reports the extremes found so far; a stop before any reading
                        // passes the starting values unchanged.
                        ShowNewCaliWavelen(fYMinWavelen, fBestWavelenAll, fBestWavelenAll_YMinValue, fYMaxValue);
                        if (frmMain.ShrDataCollector == 4)
                        {
                            frmMain.frm7IDA4.IDAU4.StopSample();
                        }
                        return;
                    }
                    switch (frmMain.ShrDataCollector)
                    {
                        case 0: case 1:
                            // Reads both 7IDA1 channels for this point into lICCa and lICCb.
                            frmMain.frm7IDA1.IDAU1.Sampling(ref lICCa, ref lICCb);
                            // SignalOutput 0 plots and records channel A, and 1 channel B. Any
                            // other value plots A in the first series and B in the last, with A
                            // taken as lIntegral.
                            if (frmMain.frm7IDA1.IDAU1.SignalOutput == 0 || frmMain.frm7IDA1.IDAU1.SignalOutput == 1)
                            {
                                if (frmMain.frm7IDA1.IDAU1.SignalOutput == 0)
                                {
                                    // With the two designer series, Series.Count - 2 is series 0,
                                    // the red curve. X is rounded to 2 decimals for the plot and
                                    // the table, while the move used the unrounded value.
                                    chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(fWavelen[j], 2), Conversion.Val(lICCa));
                                    lIntegral = lICCa;
                                }
                                else
                                {
                                    chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(fWavelen[j], 2), Conversion.Val(lICCb));
                                    lIntegral = lICCb;
                                }
                            }
                            else
                            {
                                chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(fWavelen[j], 2), Conversion.Val(lICCa));
                                lIntegral = lICCa;
                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(Math.Round(fWavelen[j], 2), Conversion.Val(lICCb));
                            }
                            // TolStart_Click cleared the grid, so exactly one row is added per
                            // point and row j matches point j.
                            if (GrdData.Rows.Count <= j)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[j].Cells[0].Value = (j + 1).ToString();
                            // Wavelength and value go to columns 1 and 2; with two channels these hold A
                            // and columns 3 and 4 hold the wavelength and B.
                            GrdData.Rows[j].Cells[1].Value = Math.Round(fWavelen[j], 2).ToString();
                            GrdData.Rows[j].Cells[2].Value = lIntegral.ToString();
                            if (GrdData.ColumnCount == 5)
                            {
                                GrdData.Rows[j].Cells[3].Value = Math.Round(fWavelen[j], 2).ToString();
                                GrdData.Rows[j].Cells[4].Value = lICCb.ToString();
                            }
                            // fYMaxValue holds the running maximum, which ShowNewCaliWavelen shows.
                            // It starts at 0, so the best wavelength only moves for readings above 0.
                            if (fYMaxValue < lIntegral)
                            {
                                fYMaxValue = lIntegral;
                                fBestWavelenAll = fWavelen[j];
                            }
                            // Running minimum of the readings. No wavelength is kept for it here;
                            // it only feeds the minimum and half-height shown by
                            // ShowNewCaliWavelen.
                            if (fBestWavelenAll_YMinValue > lIntegral)
                            {
                                fBestWavelenAll_YMinValue = lIntegral;
                            }
                            break;
                        case 2: case 3:
                            // One value is read from the SR830/810 into fPower, and the input type
                            // is read again for the scaling.
                            frmMain.frmSR830or810.sR830810.ReadOneValue(3, ref fPower);
                            frmMain.frmSR830or810.sR830810.GetInputType(ref iSignalInput);
                            if (iSignalInput <= 1)
                            {
                                // Scales by 1000 when the input type is 1 or less and by 10^9
                                // otherwise, matching the mV and nA units in the column and axis
                                // titles set at the start of the run.
                                fPower = fPower * Math.Pow(10, 3);
                            }
                            else
                            {
                                fPower = fPower * Math.Pow(10, 9);
                            }
                            chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(fWavelen[j], 2), fPower);

                            if (GrdData.Rows.Count <= j)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[j].Cells[0].Value = (j + 1).ToString();
                            // With three columns, ColumnCount - 2 and ColumnCount - 1 are columns
                            // 1 and 2.
                            GrdData.Rows[j].Cells[GrdData.ColumnCount - 2].Value = Math.Round(fWavelen[j], 2).ToString();
                            GrdData.Rows[j].Cells[GrdData.ColumnCount - 1].Value = fPower.ToString();
                            if (fYMaxValue < fPower)
                            {
                                fYMaxValue = fPower;
                                fBestWavelenAll = fWavelen[j];
                            }
                            if (fBestWavelenAll_YMinValue > fPower)
                            {
                                fBestWavelenAll_YMinValue = fPower;
                            }
                            break;
                        case 4:
                            // One 7IDA4 value for this point; TolStart_Click started sampling on
                            // the device before calling Sampling.
                            frmMain.frm7IDA4.IDAU4.ReadOneData(ref fPower);
                            chart1.Series[chart1.Series.Count - 2].Points.AddXY(Math.Round(fWavelen[j], 2), fPower);
                            if (GrdData.Rows.Count <= j)
                            {
                                GrdData.Rows.Add();
                            }
                            GrdData.Rows[j].Cells[0].Value = (j + 1).ToString();
                            GrdData.Rows[j].Cells[GrdData.ColumnCount - 2].Value = Math.Round(fWavelen[j], 2).ToString();
                            GrdData.Rows[j].Cells[GrdData.ColumnCount - 1].Value = fPower.ToString();

                            // Display mode 0 tracks extremes as the other collectors do: the
                            // wavelength of the largest value, plus the minimum value.
                            if (frmMain.frm7IDA4.IDAU4.DisplayMode == 0)
                            {
                                if (fYMaxValue < fPower)
                                {
                                    fYMaxValue = fPower;
                                    fBestWavelenAll = fWavelen[j];
                                }
                                if (fBestWavelenAll_YMinValue > fPower)
                                {
                                    fBestWavelenAll_YMinValue = fPower;
                                }
                            }
                            else
                            {
                                // In display modes other than 0 the wavelengths of both the
                                // smallest and the largest reading are tracked. ShowNewCaliWavelen
                                // reports the first when DisplayMode is 1, the second otherwise.
                                if (fBestWavelenAll_YMinValue > fPower)
                                {
                                    fBestWavelenAll_YMinValue = fPower;
                                    fYMinWavelen = fWavelen[j];
                                }
                                if (fYMaxValue < fPower)
                                {
                                    fYMaxValue = fPower;
                                    fBestWavelenAll = fWavelen[j];
                                }
                            }
                            break;
                    }
                    // Rescales the axes after every point, so the growing curve stays in view.
                    FitToRange();
                    // Second stop check, after the point has been drawn and recorded, so the point
                    // just read is kept.
                    if (BlnISWStopCommand)
                    {
                        ShowNewCaliWavelen(fYMinWavelen, fBestWavelenAll, fBestWavelenAll_YMinValue, fYMaxValue);
                        if (frmMain.ShrDataCollector == 4)
                        {
                            frmMain.frm7IDA4.IDAU4.StopSample();
                        }
                        return;
                    }
                }
                // Normal end: the extremes over all points are shown, then 7IDA4 sampling is
                // stopped.
                ShowNewCaliWavelen(fYMinWavelen, fBestWavelenAll, fBestWavelenAll_YMinValue, fYMaxValue);
                if (frmMain.ShrDataCollector == 4)
                {
                    frmMain.frm7IDA4.IDAU4.StopSample();
                }
            }
            catch (Exception)
            {
                // A failed move, reading or conversion also stops 7IDA4 sampling, and TolStart
                // reports the failure.
                if (frmMain.ShrDataCollector == 4)
                {
                    frmMain.frm7IDA4.IDAU4.StopSample();
                }
                throw;
            }
        }

        /// <summary>
        /// 将最大值和半高值显示出来
        /// </summary>
        /// <param name="dXMinValue"></param>
        /// <param name="dXMaxValue"></param>
        /// <param name="dYMinValue"></param>
        /// <param name="dYMaxValue"></param>
        private void ShowNewCaliWavelen(double dXMinValue, double dXMaxValue, double dYMinValue, double dYMaxValue)
        {
            // Only a 7IDA4 in display mode 1 reports the wavelength of the smallest reading; every
            // other case reports the wavelength of the largest. Either is shown with at most two
            // decimals, so 512.3456 shows as 512.35 and 512 as 512.
            if (frmMain.ShrDataCollector == 4 && frmMain.frm7IDA4.IDAU4.DisplayMode == 1)
            {
                TxtCaliWavelen.Text = dXMinValue.ToString("0.##");
            }
            else
            {
                TxtCaliWavelen.Text = dXMaxValue.ToString("0.##");
            }
            // The value summary is shown only when the spectrometer's Calibration flag is set.
            // Half height lies midway between minimum and maximum: a minimum of 200 and a maximum
            // of 1000 give 600.
            if (frmMain.frm7ISW.ISWU.Calibration)
            {
                double dHalfHigh = (dYMaxValue - dYMinValue) / 2 + dYMinValue;
                LblInfo.Text = "最大值：" + dYMaxValue.ToString("0.##") + " 最小值：" + dYMinValue.ToString("0.##") + " 半高：" + dHalfHigh.ToString("0.##");
            }
        }

        /// <summary>
        /// 运行限制
        /// </summary>
        private void RunningLimit(bool iEnabled)
        {
            // Enables or disables, from one flag, every control that could change settings or
            // start another scan. TolStop and the zoom buttons are not touched, so a run can still
            // be stopped and the chart zoomed while it goes.
            TolStart.Enabled = iEnabled;

            TolOpen.Enabled = iEnabled;
            TolSave.Enabled = iEnabled;
            GrdScan.Enabled = iEnabled;

            TxtCurrWavelen.Enabled = iEnabled;
            TxtCaliWavelen.Enabled = iEnabled;
            TolCalibration.Enabled = iEnabled;

            CboUseGrating.Enabled = iEnabled;
            CboSpeed.Enabled = iEnabled;

            //主窗口中光栅校正及光栅校正
            frmMain.TolStart.Enabled = iEnabled;
            frmMain.GrdFreqDomain.Enabled = iEnabled;
            frmMain.MnuSysParam.Enabled = iEnabled;

            frmMain.CboCurrGrating.Enabled = iEnabled;
            frmMain.CboSpeed.Enabled = iEnabled;
            frmMain.CboUseGrating.Enabled = iEnabled;

            frmMain.TolFreeDecrease.Enabled = iEnabled;
            frmMain.TolFixSub.Enabled = iEnabled;
            frmMain.TolFixAdd.Enabled = iEnabled;
            frmMain.TolFreeIncrease.Enabled = iEnabled;

            frmMain.MnuCCDCalibration.Enabled = iEnabled;
            frmMain.TolStart.Enabled = iEnabled;
            // The CCD calibration window's controls are reached only while its open flag says the
            // window is shown.
            if (frmMain.frmCCDCalibrationShow)
            {
                frmMain.frmCCDCalibration.TolStart.Enabled = iEnabled;
                frmMain.frmCCDCalibration.MnuDataFile.Enabled = iEnabled;

                frmMain.frmCCDCalibration.TolFreeDecrease.Enabled = iEnabled;
                frmMain.frmCCDCalibration.TolFixSub.Enabled = iEnabled;
                frmMain.frmCCDCalibration.TolFixAdd.Enabled = iEnabled;
                frmMain.frmCCDCalibration.TolFreeIncrease.Enabled = iEnabled;
            }
        }

        /// <summary>
        /// 停止按钮
        /// </summary>
        private void TolStop_Click(object sender, EventArgs e)
        {
            // Only sets the flag. Sampling notices it at its next check, either after a wait or
            // after a point, and TolStart_Click then restores the controls and the message.
            BlnISWStopCommand = true;
        }

        /// <summary>
        /// 校正
        /// </summary>
        private void TolCalibration_Click(object sender, EventArgs e)
        {
            // Writes a wavelength correction for the spectrometer's current grating, using the two
            // toolbar boxes: the standard wavelength and the calibration wavelength, which a scan
            // or a chart click fills. Any exception re-enables the button and is otherwise
            // swallowed.
            try
            {
                if (!frmMain.frm7ISW.ISWU.ConnectStatus)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer not connected, please try again after connection!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                if (frmMain.frm7ISW.ISWU.Busy)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪通讯中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer communication, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // Both boxes must hold numbers before conversion; a failing box gets the focus and
                // nothing is sent.
                if (!frmMain.IsNumber(TxtCurrWavelen.Text))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(LblCurrWavelen.Text + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(LblCurrWavelen.Text + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    TxtCurrWavelen.Focus();
                    return;
                }
                if (!frmMain.IsNumber(TxtCaliWavelen.Text))
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show(LblCaliWavelen.Text + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(LblCaliWavelen.Text + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    TxtCaliWavelen.Focus();
                    return;
                }

                float fWavelen, fWavelen_Emendation;
                fWavelen = Convert.ToSingle(TxtCurrWavelen.Text);
                fWavelen_Emendation = Convert.ToSingle(TxtCaliWavelen.Text);

                // A nonzero standard wavelength needs a nonzero calibration wavelength: 500 with 0
                // is refused, while a standard of 0 with any calibration value goes on to the
                // zero-order branch.
                if (fWavelen != 0 && fWavelen_Emendation == 0)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("标准波长不为零时，校准波长也不能为零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("When the standard wavelength is not zero, the calibration wavelength cannot be zero either!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // The button stays disabled through the confirmation and the device calls; each
                // return path below, and the catch, enables it again.
                TolCalibration.Enabled = false;
                System.Windows.Forms.DialogResult ret;
                // A standard wavelength of 0 selects zero-order calibration, which sends only the
                // calibration value, for example 0.3. Otherwise the standard and calibration pair
                // is sent, for example 500 and 500.4.
                if (fWavelen == 0)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        ret = MessageBox.Show("真的要校正" + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅的零级位置吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        ret = MessageBox.Show("Are you sure to calibrate the zero-order position of NO." + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + " grating?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    }
                    if (ret == DialogResult.Yes)
                    {
                        // Zero-order correction of the current grating, using the calibration
                        // wavelength.
                        frmMain.frm7ISW.ISWU.SetSpecZeroPosition(frmMain.frm7ISW.ISWU.CurrentGrating, fWavelen_Emendation);
                    }
                    else
                    {
                        TolCalibration.Enabled = true;
                        return;
                    }
                }
                else
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        ret = MessageBox.Show("真的要校正" + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅" + TxtCaliWavelen.Text + "处的波长吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        ret = MessageBox.Show("Are you sure to calibrate the wavelength at " + TxtCaliWavelen.Text + "nm of No." + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + " grating?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    }
                    if (ret == DialogResult.Yes)
                    {
                        // Sends the grating number, the standard wavelength and the calibration
                        // wavelength together.
                        frmMain.frm7ISW.ISWU.SetSpecEmendation(frmMain.frm7ISW.ISWU.CurrentGrating, fWavelen, fWavelen_Emendation);
                    }
                    else
                    {
                        TolCalibration.Enabled = true;
                        return;
                    }
                }
                // After a confirmed correction, the spectrometer port is closed and reopened on
                // the main form's ISW port before the success message appears.
                frmMain.frm7ISW.ISWU.ClosePort();
                frmMain.frm7ISW.ISWU.ConnectPort(frmMain.ShrISWPort);
                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("校正完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Calibration completed.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                TolCalibration.Enabled = true;
            }
            catch (Exception)
            {
                TolCalibration.Enabled = true;
            }
        }

        /// <summary>
        /// Fits both chart axes to the points of every series whose colour is not Transparent,
        /// adding 10% of the span as a margin on each side. Sampling calls it after each point and
        /// OpenTestData after loading.
        /// </summary>
        public void FitToRange()
        {
            // The extremes start at opposite huge values. With no visible points the minimum stays
            // above the maximum, so neither axis branch below applies and the axes keep their
            // limits.
            double fXMinValueTol = 0, fXMaxValueTol = 0, fYMaxValueTol = 0, fYMinValueTol = 0;
            fXMaxValueTol = -9.9999999999E+10;
            fXMinValueTol = 9.9999999999E+10;
            fYMaxValueTol = -9.9999999999E+10;
            fYMinValueTol = 9.9999999999E+10;
            try
            {
                int i, j;
                for (i = 0; i < chart1.Series.Count; i++)
                {
                    // Transparent series, such as the hidden channel B curve, are left out of the
                    // range.
                    if (chart1.Series[i].Color != Color.Transparent)
                    {
                        for (j = 0; j < chart1.Series[i].Points.Count; j++)
                        {
                            if (fXMaxValueTol < chart1.Series[i].Points[j].XValue)
                            {
                                fXMaxValueTol = chart1.Series[i].Points[j].XValue;
                            }

                            if (fXMinValueTol > chart1.Series[i].Points[j].XValue)
                            {
                                fXMinValueTol = chart1.Series[i].Points[j].XValue;
                            }

                            if (fYMaxValueTol < chart1.Series[i].Points[j].YValues[0])
                            {
                                fYMaxValueTol = chart1.Series[i].Points[j].YValues[0];
                            }

                            if (fYMinValueTol > chart1.Series[i].Points[j].YValues[0])
                            {
                                fYMinValueTol = chart1.Series[i].Points[j].YValues[0];
                            }
                        }
                    }
                }
                //横向坐标轴
                if ((fXMinValueTol != fXMaxValueTol) && (fXMaxValueTol > fXMinValueTol))
                {
                    //拉伸多的一侧是安全侧
                    if (fXMinValueTol * 1.1 - fXMaxValueTol * 0.1 < fXMaxValueTol * 1.1 - fXMinValueTol * 0.1)
                    {
                        // Minimum less 10% of the span, and maximum plus 10% of the span. Example:
                        // X from 400 to 500 nm gives 400 × 1.1 - 500 × 0.1 = 390 and 500 × 1.1 -
                        // 400 × 0.1 = 510.
                        chart1.ChartAreas[0].AxisX.Minimum = (fXMinValueTol * 1.1 - fXMaxValueTol * 0.1);
                        chart1.ChartAreas[0].AxisX.Maximum = (fXMaxValueTol * 1.1 - fXMinValueTol * 0.1);
                    }
                    else if (fXMinValueTol * 1.1 - fXMaxValueTol * 0.1 > fXMaxValueTol * 1.1 - fXMinValueTol * 0.1)
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = (fXMaxValueTol * 1.1 - fXMinValueTol * 0.1);
                        chart1.ChartAreas[0].AxisX.Maximum = (fXMinValueTol * 1.1 - fXMaxValueTol * 0.1);
                    }
                    //x轴变化范围二边都不超界
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = (fXMinValueTol * 0.9);
                        chart1.ChartAreas[0].AxisX.Maximum = (fXMaxValueTol * 1.1);
                    }
                }

                //纵向坐标轴
                if ((fYMinValueTol != fYMaxValueTol) && (fYMaxValueTol > fYMinValueTol))
                {
                    if (fYMinValueTol * 1.1 - fYMaxValueTol * 0.1 < fYMaxValueTol * 1.1 - fYMinValueTol * 0.1)
                    {
                        // The same margin applies to Y: readings from 200 to 1000 give an axis
                        // from 120 to 1080.
                        chart1.ChartAreas[0].AxisY.Minimum = (fYMinValueTol * 1.1 - fYMaxValueTol * 0.1);
                        chart1.ChartAreas[0].AxisY.Maximum = (fYMaxValueTol * 1.1 - fYMinValueTol * 0.1);
                    }
                    else if (fYMinValueTol * 1.1 - fYMaxValueTol * 0.1 > fYMaxValueTol * 1.1 - fYMinValueTol * 0.1)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = (fYMaxValueTol * 1.1 - fYMinValueTol * 0.1);
                        chart1.ChartAreas[0].AxisY.Maximum = (fYMinValueTol * 1.1 - fYMaxValueTol * 0.1);
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = (fYMinValueTol * 0.9);
                        chart1.ChartAreas[0].AxisY.Maximum = (fYMaxValueTol * 1.1);
                    }
                }
                else if (fYMinValueTol == fYMaxValueTol)
                {
                    //一个点或各点数值相等
                    if (fYMinValueTol == 0)
                    {
                        // A flat curve has no span, so the range is built from the value itself: 0
                        // gives -1 to 1, 50 gives 45 to 55, and -50 gives -55 to -45, which keeps
                        // the minimum below the maximum for negatives too.
                        chart1.ChartAreas[0].AxisY.Minimum = (fYMinValueTol - 1);
                        chart1.ChartAreas[0].AxisY.Maximum = (fYMinValueTol + 1);
                    }
                    else if (fYMinValueTol > 0)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = (fYMinValueTol * 0.9);
                        chart1.ChartAreas[0].AxisY.Maximum = (fYMinValueTol * 1.1);
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = (fYMinValueTol * 1.1);
                        chart1.ChartAreas[0].AxisY.Maximum = (fYMinValueTol * 0.9);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 恢复扫描设置的显示
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Puts the settings grid, its label column and the grating box back to the sizes and
            // position set in the designer.
            GrdScan.Width = 218;
            GrdScan.Columns[0].Width = 150;
            CboUseGrating.Left = 169;
        }

        /// <summary>
        /// 鼠标在曲线图中滑动时
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.DataVisualization.Charting.ChartArea ca = chart1.ChartAreas[0];
                // Converts the mouse pixel position into axis values, so the cursors and the label
                // show chart units.
                double XValue = ca.AxisX.PixelPositionToValue(e.X);
                double YValue = ca.AxisY.PixelPositionToValue(e.Y);

                // Moves both cursor lines to the pointer; the 1E-06 cursor interval from the
                // designer keeps them close to the exact value.
                chart1.ChartAreas[0].CursorX.SetCursorPosition(XValue);
                chart1.ChartAreas[0].CursorY.SetCursorPosition(YValue);

                //查找当前点中的数据序列（曲线）   
                System.Windows.Forms.DataVisualization.Charting.HitTestResult result = new System.Windows.Forms.DataVisualization.Charting.HitTestResult();
                result = this.chart1.HitTest(e.X, e.Y);
                // Whether or not the pointer is over a series, the label gets the same text.
                // chart1_Click parses this text, so the "= " before each value and the separator
                // comma (full-width in Chinese) must stay as they are.
                if (result.Series != null)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        LblCurrPosi.Text = "X轴= " + XValue.ToString("0.##") + "，Y轴= " + YValue.ToString("0.##");
                    }
                    else
                    {
                        LblCurrPosi.Text = "X axis= " + XValue.ToString("0.##") + ",Y axis= " + YValue.ToString("0.##");
                    }
                }
                else
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        LblCurrPosi.Text = "X轴= " + XValue.ToString("0.##") + "，Y轴= " + YValue.ToString("0.##");
                    }
                    else
                    {
                        LblCurrPosi.Text = "X axis= " + XValue.ToString("0.##") + ",Y axis= " + YValue.ToString("0.##");
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 缩小范围显示
        /// </summary>
        private void TolZoomOut_Click(object sender, EventArgs e)
        {
            // ZoomReset with no argument undoes the last zoom step on each axis.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        }

        /// <summary>
        /// 自动显示范围
        /// </summary>
        private void TolAuto_Click(object sender, EventArgs e)
        {
            // ZoomReset(0) undoes every zoom step at once, returning each axis to its full view.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
        }

        /// <summary>
        /// 打开
        /// </summary>
        private void TolOpen_Click(object sender, EventArgs e)
        {
            // No file is opened while this form's scan runs.
            if (!BlnISWStopCommand)
            {
                return;
            }
            String sFilePath;
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            try
            {
                if (frmMain.ShrLanguage == 0)
                {
                    openFileDialog1.Filter = "数据文件|*.txt";
                    openFileDialog1.Title = "打开数据文件";
                }
                else
                {
                    openFileDialog1.Filter = "Data Files|*.txt";
                    openFileDialog1.Title = "Open data file";
                }

                openFileDialog1.Multiselect = false;

                // The dialog starts in the application folder, and an empty file name is refused
                // before any reading.
                openFileDialog1.InitialDirectory = Application.StartupPath;
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    sFilePath = openFileDialog1.FileName;
                    if (sFilePath == "")
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    OpenTestData(sFilePath);
                    return;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 打开测试数据表格文件
        /// </summary>
        private void OpenTestData(string sFilePath)
        {
            StreamReader sr = null;
            int i, j;
            String sData;
            String[] strArray;
            double fXValue = 0.0;
            try
            {
                // Reads the layout that SaveTestData writes: a first line with the row and column
                // counts separated by a comma, a line of tab-separated header names, then one
                // tab-separated line per row. Any error ends the reading silently, keeping
                // whatever was loaded so far.
                sr = File.OpenText(sFilePath);
                GrdData.Rows.Clear();
                chart1.Series[0].Points.Clear();

                sData = sr.ReadLine();
                strArray = sData.Split(',');

                // Rows are created up front from the count line so the loop below can index them;
                // the column count includes the index column.
                GrdData.RowCount = Convert.ToInt32(strArray[0]);
                GrdData.ColumnCount = Convert.ToInt32(strArray[1]);

                // In Chinese mode, the English header words that SaveTestData writes are turned
                // back into Chinese. Replace is case sensitive, so both "Signal value" and "signal
                // value" are listed.
                sData = sr.ReadLine();
                if (frmMain.ShrLanguage == 0)
                {
                    sData = sData.Replace("wavelength", "波长");
                    sData = sData.Replace("Signal value", "信号值");
                    sData = sData.Replace("signal value", "信号值");
                    sData = sData.Replace("Voltage", "电压");
                    sData = sData.Replace("Current", "电流");
                }
                // The first two header names become the X and Y axis titles and the headers of
                // grid columns 1 and 2.
                strArray = sData.Split('\t');
                chart1.ChartAreas[0].AxisX.Title = strArray[0];

                chart1.ChartAreas[0].AxisY.Title = strArray[1];
                GrdData.Columns[1].HeaderText = strArray[0];
                GrdData.Columns[2].HeaderText = strArray[1];

                i = 0;
                sData = sr.ReadLine();
                // Reading stops at the first empty line or at the end of the file.
                while (sData != "" && sData != null)
                {
                    strArray = sData.Split('\t');
                    for (j = 0; j < GrdData.ColumnCount; j++)
                    {
                        // Column 0 is numbered from 1 rather than read, since the file holds no
                        // index; file field j - 1 goes to grid column j.
                        if (j == 0)
                        {
                            GrdData.Rows[i].Cells[j].Value = (i + 1).ToString();
                        }
                        else
                        {
                            GrdData.Rows[i].Cells[j].Value = strArray[j - 1];
                            if (strArray[j - 1] != "")
                            {
                                if (j % 2 != 0)
                                {
                                    fXValue = Convert.ToDouble(strArray[j - 1]);
                                }
                                else
                                {
                                    double fYValue = Convert.ToDouble(strArray[j - 1]);
                                    chart1.Series[0].Points.AddXY(fXValue, fYValue);
                                }
                            }
                        }
                    }
                    i = i + 1;
                    sData = sr.ReadLine();
                }
                // The loaded curve is drawn in red and the axes are fitted to it.
                chart1.Series[0].Color = Color.Red;
                FitToRange();
            }
            catch (Exception) { }
            finally
            {
                // The file is closed however the reading ends, a malformed file included.
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void TolSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved while this form's scan runs.
            if (!BlnISWStopCommand)
            {
                return;
            }
            String sFilePath;
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            try
            {
                if (frmMain.ShrLanguage == 0)
                {
                    saveFileDialog1.Filter = "数据文件|*.txt|图像文件(*.jpeg)|*.jpeg|图像文件(*.png)|*.png";
                    saveFileDialog1.Title = "保存数据文件";
                }
                else
                {
                    saveFileDialog1.Filter = "Data Files|*.txt|Image File(*.jpeg)|*.jpeg|Image File(*.png)|*.png";
                    saveFileDialog1.Title = "Save data file";
                }

                saveFileDialog1.RestoreDirectory = true;

                saveFileDialog1.InitialDirectory = Application.StartupPath;
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    sFilePath = saveFileDialog1.FileName;
                    if (sFilePath == "")
                    {
                        if (frmMain.ShrLanguage == 0)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    // The last four characters choose the format: "data.txt" saves the table and
                    // "plot.png" a PNG image. Anything else, including "plot.jpeg", whose last
                    // four characters are "jpeg", saves a JPEG image.
                    if (sFilePath.Substring(sFilePath.Length - 4) == ".txt")
                    {
                        SaveTestData(sFilePath);
                    }
                    else if (sFilePath.Substring(sFilePath.Length - 4) == ".png")
                    {
                        chart1.SaveImage(sFilePath, ImageFormat.Png);
                    }
                    else
                    {
                        chart1.SaveImage(sFilePath, ImageFormat.Jpeg);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 保存测试数据表格文件
        /// </summary>
        private void SaveTestData(string sFilePath)
        {
            int i, j;
            // FileMode.Create replaces an existing file of the same name, and the text is written
            // with Encoding.Default.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(new FileStream(sFilePath, FileMode.Create), Encoding.Default);
            try
            {
                // One string per file line: the count line, the header line and one line per grid
                // row.
                String[] sData = new String[GrdData.RowCount + 2];

                // The count line holds RowCount and ColumnCount, the index column included, which
                // OpenTestData uses to size the grid.
                sData[0] = GrdData.RowCount.ToString() + "," + GrdData.ColumnCount.ToString();
                // Headers from column 1 on, each followed by a tab, so the index column is left
                // out. sData[1] starts as null, and string concatenation treats it as empty.
                for (i = 1; i < GrdData.ColumnCount; i++)
                {
                    sData[1] = sData[1] + GrdData.Columns[i].HeaderText + "\t";
                }
                // Chinese header words are stored in English, so "波长(nm)\t信号值\t" is written as
                // "wavelength(nm)\tSignal value\t".
                sData[1] = sData[1].Replace("信号值", "Signal value");
                sData[1] = sData[1].Replace("波长", "wavelength");
                sData[1] = sData[1].Replace("电压", "Voltage");
                sData[1] = sData[1].Replace("电流", "Current");

                for (j = 0; j < GrdData.RowCount; j++)
                {
                    for (i = 1; i < GrdData.ColumnCount; i++)
                    {
                        // A null cell adds nothing before its tab, so blank cells keep the column
                        // positions; a typical row is "400\t120\t".
                        sData[j + 2] = sData[j + 2] + GrdData.Rows[j].Cells[i].Value + "\t";
                    }
                }
                foreach (String sa in sData)
                {
                    sw.WriteLine(sa);
                }
                sw.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 缩小显示
        /// </summary>
        private void MnuZoomOut_Click(object sender, EventArgs e)
        {
            // The context menu item runs the same zoom undo as the toolbar button.
            TolZoomOut_Click(sender, e);
        }

        /// <summary>
        /// 自动显示
        /// </summary>
        private void MnuAuto_Click(object sender, EventArgs e)
        {
            // The context menu item runs the same full zoom reset as the toolbar button.
            TolAuto_Click(sender, e);
        }

        /// <summary>
        /// 以更改的方式填写数值
        /// </summary>
        private void chart1_Click(object sender, EventArgs e)
        {
            // Copies the X value from the position label into the calibration box. Example: "X
            // axis= 512.34,Y axis= 88.1" has '=' at 6 and ',' at 14, so Substring(8, 6) gives
            // "512.34"; the Chinese label is parsed the same way, with the full-width comma as
            // separator.
            if (LblCurrPosi.Text != "")
            {
                int i = LblCurrPosi.Text.IndexOf('=');

                int j;
                if (frmMain.ShrLanguage == 0)
                {
                    j = LblCurrPosi.Text.IndexOf('，');
                }
                else
                {
                    j = LblCurrPosi.Text.IndexOf(',');
                }
                TxtCaliWavelen.Text = LblCurrPosi.Text.Substring(i + 2, j - i - 2);
            }
        }
    }
}
