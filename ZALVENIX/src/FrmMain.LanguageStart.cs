/*
 * Switches the main window's visible text between Chinese and English, and runs the start-button
 * sequence that checks devices and grid input before a measurement begins. ChangeLanguage reads
 * ShrLanguage and rewrites menus, tooltips, labels, grid row titles, axis titles and series names,
 * then passes the switch on to each sub-window whose shown flag is set. TolStart_Click reads the
 * same ShrLanguage for every prompt. It refuses to start while a calibration window is scanning or
 * a needed device is disconnected, checks the frequency grid against per-grating wavelength
 * limits, and then calls FreqDomaMeas, StabDomaMeas or CCDMeas. The grid rows titled in
 * ChangeLanguage are the same rows the start checks index, and their titles are quoted in the
 * start prompts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using Microsoft.VisualBasic;
using IDA1Us;
using IDA4Us;
using _7ISWU;
using SR830810s;

namespace _ZALVENIX
{
    public partial class FrmMain : Form
    {
        #region 窗体声明和定义

        /// <summary>
        /// 更换语言
        /// </summary>
        private void ChangeLanguage()
        {
            // Any exception here is swallowed, and the controls updated before the failing line
            // keep their new text. The grids must have at least 11, 10 and 2 rows respectively,
            // otherwise a row index throws and the rest of the labels are skipped.
            try
            {
                // 主窗口
                if (ShrLanguage == 0)
                {
                    // 中文
                    this.Text = "7ISWSC光谱仪控制软件";
                    // ShrLanguage 0 selects this Chinese branch, and every other value, not only
                    // 1, falls to the English branch below. Each text here is a fixed string, so
                    // running the method twice in a row with the same language changes nothing.
                    MnuFile.Text = "文件";
                    MnuOpen.Text = "打开数据文件";
                    MnuSave.Text = "保存数据文件";
                    MnuImpoPara.Text = "导入参数";
                    MnuExpoPara.Text = "导出参数";
                    MnuImpoOldPara.Text = "导入老版参数";
                    MnuExpoOldPara.Text = "导出老版参数";
                    MnuExit.Text = "退出";
                    MnuConnect.Text = "连接设置";
                    MnuSysParam.Text = "系统参数";
                    MnuDevice.Text = "设备";
                    Mnu7ISW.Text = "7ISW窗口";
                    Mnu7IDA1.Text = "7IDA1窗口";
                    MnuSR830or810.Text = "SR830窗口";
                    Mnu7IDA4.Text = "7IDA4窗口";
                    MnuCalibration.Text = "光栅校正";
                    MnuCCDCalibration.Text = "CCD校正";
                    MnuBackground.Text = "背景";
                    MnuGetBackground.Text = "取背景";
                    MnuSubBackground.Text = "减背景";
                    MnuLanguage.Text = "语言选择";
                    MnuChinese.Text = "简体中文";
                    MnuEnglish.Text = "英文";
                    MnuAboutUs.Text = "关于我们";

                    // Toolbar buttons get tooltips rather than Text, so their captions stay as
                    // they are and only the hover hints change language.
                    TolOpen.ToolTipText = "打开数据文件";
                    TolSave.ToolTipText = "保存数据文件";
                    TolConnect.ToolTipText = "连接设置";
                    Tol7ISW.ToolTipText = "7ISW手动控制";
                    TolStart.ToolTipText = "开始运行";
                    TolStop.ToolTipText = "停止运行";
                    TolZoomOut.ToolTipText = "缩小显示";
                    TolAuto.ToolTipText = "自动显示";
                    TolAboutUs.ToolTipText = "关于我们";

                    // Labels ending in a colon, like this one, are captions placed before values
                    // that are shown elsewhere; only the caption changes here.
                    LblSpeed.Text = "速度等级：";
                    LblCurrGrating.Text = "当前光栅：";
                    TolFreeDecrease.Text = "自由减少";
                    TolFixSub.Text = "定值减少";
                    TolFixAdd.Text = "定值增加";
                    TolFreeIncrease.Text = "自由增加";
                    LblWavelen.Text = "当前波长：";
                    LblScanTimeName.Text = "扫描时间：";
                    LblCollNumbName.Text = "采集次数：";
                    LblFreqDomain.Text = "频域测量";
                    LblStability.Text = "稳定度测量";
                    LblCCD.Text = "CCD测量";
                    // Row 0 is the grating choice. Rows 1-9 come in groups of three (start, end,
                    // interval) for gratings No.1 to No.3, and row 10 is the delay. TolStart_Click
                    // relies on this order when it maps a row to a grating with (row-1)/3.
                    GrdFreqDomain.Rows[0].Cells[0].Value = "选择使用光栅";
                    GrdFreqDomain.Rows[1].Cells[0].Value = "No.1 起始波长(nm)";
                    GrdFreqDomain.Rows[2].Cells[0].Value = "No.1 终止波长(nm)";
                    GrdFreqDomain.Rows[3].Cells[0].Value = "No.1 扫描间隔(nm)";
                    GrdFreqDomain.Rows[4].Cells[0].Value = "No.2 起始波长(nm)";
                    GrdFreqDomain.Rows[5].Cells[0].Value = "No.2 终止波长(nm)";
                    GrdFreqDomain.Rows[6].Cells[0].Value = "No.2 扫描间隔(nm)";
                    GrdFreqDomain.Rows[7].Cells[0].Value = "No.3 起始波长(nm)";
                    GrdFreqDomain.Rows[8].Cells[0].Value = "No.3 终止波长(nm)";
                    GrdFreqDomain.Rows[9].Cells[0].Value = "No.3 扫描间隔(nm)";
                    GrdFreqDomain.Rows[10].Cells[0].Value = "延迟时间(ms)";
                    // Rows 0-4 belong to channel A and rows 5-9 to channel B, in the same order of
                    // max, min, average, current and stability for both channels.
                    GrdStability.Rows[0].Cells[0].Value = "通道A--最 大 值";
                    GrdStability.Rows[1].Cells[0].Value = "通道A--最 小 值";
                    GrdStability.Rows[2].Cells[0].Value = "通道A--平 均 值";
                    GrdStability.Rows[3].Cells[0].Value = "通道A--当 前 值";
                    GrdStability.Rows[4].Cells[0].Value = "通道A--稳 定 度";
                    GrdStability.Rows[5].Cells[0].Value = "通道B--最 大 值";
                    GrdStability.Rows[6].Cells[0].Value = "通道B--最 小 值";
                    GrdStability.Rows[7].Cells[0].Value = "通道B--平 均 值";
                    GrdStability.Rows[8].Cells[0].Value = "通道B--当 前 值";
                    GrdStability.Rows[9].Cells[0].Value = "通道B--稳 定 度";
                    // The exposure label shows ShrExposureTime times 0.2 ms, with at most two
                    // decimals. For example, 7 gives "1.4ms" and 10 gives "2ms".
                    GrdCCD.Rows[0].Cells[0].Value = "曝  光  时  间(" + (ShrExposureTime * 0.2).ToString("0.##") +"ms)";
                    // GrdCCD only needs two rows here: row 0 for exposure and row 1 for the number
                    // of averages.
                    GrdCCD.Rows[1].Cells[0].Value = "平  均  次  数";

                    // 坐标轴和曲线等名称
                    if (GrdFreqDomain.Visible == true)
                    {
                        // The X title depends on which grid is visible at the moment. It has to be
                        // re-run when the mode changes for the title to follow the mode.
                        chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                    }
                    else
                    {
                        // The sample-count title is used whenever the frequency grid is hidden,
                        // which covers both stability and CCD modes.
                        chart1.ChartAreas[0].AxisX.Title = "采样数";
                    }
                    // The Y title is the same in every mode. TolStart_Click writes the same text
                    // again when it creates the CCD series.
                    chart1.ChartAreas[0].AxisY.Title = "信号值";

                    // The index is a short, and the loop goes over every series present at the
                    // time of the call, so a series added later keeps whatever name it was given.
                    for (short ShrHeadCount = 0; ShrHeadCount < chart1.Series.Count; ShrHeadCount++)
                    {
                        // Series are renamed by replacing the text, so only default names
                        // containing "Series" change. For example, "Series1" becomes "曲线1", and
                        // the English branch reverses this. A user name without that word stays as
                        // it is.
                        chart1.Series[ShrHeadCount].Name = chart1.Series[ShrHeadCount].Name.Replace("Series", "曲线");
                    }
                    // LblCurrPosi switches language by a text replace, which only works if it
                    // already holds the other language's word.
                    LblCurrPosi.Text = LblCurrPosi.Text.Replace(" axis", "轴");

                    // 右键菜单
                    MnuZoomOut.Text = "缩小显示";
                    // These items belong to the chart's right-click menu, separate from the main
                    // menu set at the top of the branch.
                    MnuAuto.Text = "自动显示";
                    MnuDelete.Text = "删除曲线";
                    MnuReverse.Text = "翻转曲线";
                    MnuChangeColor.Text = "修改颜色";
                    MnuDeleteAll.Text = "删除所有曲线";
                }
                else
                {
                    // 英文
                    this.Text = "ZALVENIX Spectrometer Control Software";
                    // The English texts match the Chinese ones control for control. A control
                    // named in only one branch keeps the text of the last language that set it.
                    MnuFile.Text = "File";
                    MnuOpen.Text = "Open Data File";
                    MnuSave.Text = "Save Data File";
                    MnuImpoPara.Text = "Restore Parameters";
                    MnuExpoPara.Text = "Backup Parameters";
                    MnuImpoOldPara.Text = "Restore Old Version Parameters";
                    MnuExpoOldPara.Text = "Backup Old Version Parameters";
                    MnuExit.Text = "Exit";
                    MnuConnect.Text = "Connection";
                    MnuSysParam.Text = "System Parameters";
                    MnuDevice.Text = "Device";
                    Mnu7ISW.Text = "7ISW window";
                    Mnu7IDA1.Text = "7IDA1 window";
                    MnuSR830or810.Text = "SR830 window";
                    Mnu7IDA4.Text = "7IDA4 window";
                    MnuCalibration.Text = "Grating Calibration";
                    MnuCCDCalibration.Text = "CCD Calibration";
                    MnuBackground.Text = "Background";
                    MnuGetBackground.Text = "Capture Background";
                    MnuSubBackground.Text = "Subtract Background";
                    MnuLanguage.Text = "Language";
                    // Both language entries are shown in each language's own wording of the other,
                    // so the Chinese item reads "Chinese(Simplified)" here and "简体中文" in the other
                    // branch.
                    MnuChinese.Text = "Chinese(Simplified)";
                    MnuEnglish.Text = "English";
                    MnuAboutUs.Text = "About us";

                    // These tooltip strings line up one-to-one with the Chinese ones above. Two of
                    // them reuse the menu wording set earlier in this branch.
                    TolOpen.ToolTipText = "Open Data File";
                    TolSave.ToolTipText = "Save Data File";
                    TolConnect.ToolTipText = "Connection";
                    Tol7ISW.ToolTipText = "7ISW manual control";
                    TolStart.ToolTipText = "Start Run";
                    TolStop.ToolTipText = "Stop Run";
                    TolZoomOut.ToolTipText = "Narrow display";
                    TolAuto.ToolTipText = "Automatic display";
                    TolAboutUs.ToolTipText = "About us";

                    // The four toolbar captions after this line are short verbs, so their buttons
                    // can stay narrow in English.
                    LblSpeed.Text = "Speed:";
                    LblCurrGrating.Text = "Current grating:";
                    TolFreeDecrease.Text = "Backward";
                    TolFixSub.Text = "Decrease";
                    TolFixAdd.Text = "Increase";
                    TolFreeIncrease.Text = "Forward";
                    LblWavelen.Text = "Current wavelength:";
                    LblScanTimeName.Text = "Scan Time:";
                    LblCollNumbName.Text = "Collection times:";
                    LblFreqDomain.Text = "Scan Measure";
                    LblStability.Text = "Stability Measure";
                    LblCCD.Text = "CCD Measure";
                    // These row titles are quoted in the start-button prompts (for example
                    // "No.2:End(nm) out of range"). A prompt therefore shows whichever language
                    // was last written into Cells[0].
                    GrdFreqDomain.Rows[0].Cells[0].Value = "Select Grating";
                    GrdFreqDomain.Rows[1].Cells[0].Value = "No.1:Start(nm)";
                    GrdFreqDomain.Rows[2].Cells[0].Value = "No.1:End(nm)";
                    GrdFreqDomain.Rows[3].Cells[0].Value = "No.1:Interval(nm)";
                    GrdFreqDomain.Rows[4].Cells[0].Value = "No.2:Start(nm)";
                    GrdFreqDomain.Rows[5].Cells[0].Value = "No.2:End(nm)";
                    GrdFreqDomain.Rows[6].Cells[0].Value = "No.2:Interval(nm)";
                    GrdFreqDomain.Rows[7].Cells[0].Value = "No.3:Start(nm)";
                    GrdFreqDomain.Rows[8].Cells[0].Value = "No.3:End(nm)";
                    GrdFreqDomain.Rows[9].Cells[0].Value = "No.3:Interval(nm)";
                    GrdFreqDomain.Rows[10].Cells[0].Value = "Delay Time(ms)";
                    // The channel is shortened to "A:" or "B:" here, while the Chinese branch
                    // writes it out as "通道A--".
                    GrdStability.Rows[0].Cells[0].Value = "A:Max value";
                    GrdStability.Rows[1].Cells[0].Value = "A:Min value";
                    GrdStability.Rows[2].Cells[0].Value = "A:Average";
                    GrdStability.Rows[3].Cells[0].Value = "A:Current value";
                    GrdStability.Rows[4].Cells[0].Value = "A:Stability";
                    GrdStability.Rows[5].Cells[0].Value = "B:Max value";
                    GrdStability.Rows[6].Cells[0].Value = "B:Min value";
                    GrdStability.Rows[7].Cells[0].Value = "B:Average";
                    GrdStability.Rows[8].Cells[0].Value = "B:Current value";
                    GrdStability.Rows[9].Cells[0].Value = "B:Stability";
                    // ShrExposureTime is read only once, at this call, so the label shows the
                    // exposure that was set when the language last changed. For example, 5 gives
                    // "Exposure time(1ms)".
                    GrdCCD.Rows[0].Cells[0].Value = "Exposure time(" + (ShrExposureTime * 0.2).ToString("0.##") + "ms)";
                    // Only the title cell (column 0) is written in any grid. The value cells in
                    // column 1 are never touched by the language switch.
                    GrdCCD.Rows[1].Cells[0].Value = "Average number";


                    // 坐标轴和曲线等名称
                    if (GrdFreqDomain.Visible == true)
                    {
                        // This picks the same visibility test as the Chinese branch, so both
                        // languages choose the X title by the same rule.
                        chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    }
                    else
                    {
                        // This title is also used in the CCD data names, because TolStart_Click
                        // joins the series name and the X title into StrXDataName[0].
                        chart1.ChartAreas[0].AxisX.Title = "Sampling Counts";
                    }
                    // This must match the text that TolStart_Click writes when it adds the CCD
                    // series, so the Y title does not change wording when a CCD run starts.
                    chart1.ChartAreas[0].AxisY.Title = "Signal value";

                    for (short ShrHeadCount = 0; ShrHeadCount < chart1.Series.Count; ShrHeadCount++)
                    {
                        // Only the "曲线" part is replaced, so a name such as "曲线3" becomes
                        // "Series3" while its number stays the same.
                        chart1.Series[ShrHeadCount].Name = chart1.Series[ShrHeadCount].Name.Replace("曲线", "Series");
                    }

                    // The replacement adds a leading space, so that, for example, "X轴" reads "X
                    // axis". The Chinese branch removes that space again.
                    LblCurrPosi.Text = LblCurrPosi.Text.Replace("轴", " axis");
                    // 右键菜单
                    MnuZoomOut.Text = "Narrow display";
                    MnuAuto.Text = "Automatic display";
                    MnuDelete.Text = "Delete a curve";
                    MnuReverse.Text = "Reverse a curve";
                    MnuChangeColor.Text = "Change the color";
                    MnuDeleteAll.Text = "Delete all curves";
                }
                // 子窗口
                if (frm7ISWShow == true)
                {
                    // Sub-windows are only told about the switch when their shown flag is true. A
                    // window that is not shown at this moment keeps its old language until
                    // something else updates it.
                    frm7ISW.ChangeLanguage();
                }
                if (frm7IDA1Show == true)
                {
                    // Each sub-window applies the change through its own ChangeLanguage. An
                    // exception thrown inside it is caught by the catch below, which skips the
                    // remaining sub-windows.
                    frm7IDA1.ChangeLanguage();
                }
                if (frm7IDA4Show == true)
                {
                    // The order of the sub-window calls matters only when one fails, since every
                    // call after the failing one is skipped.
                    frm7IDA4.ChangeLanguage();
                }
                if (frmSR830or810Show == true)
                {
                    // One form object, frmSR830or810, serves both SR830 and SR810, so a single
                    // call covers both.
                    frmSR830or810.ChangeLanguage();
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region 工具栏事件函数
        /// <summary>
        /// 开始按钮点击
        /// </summary>
        private void TolStart_Click(object sender, EventArgs e)
        {
            // 各光栅有效波长
            double[] DblEffWaveLen = new double[3];
            // Any exception during the checks or the scan ends up in the catch below. That path
            // re-enables the toolbar and marks the scan as stopped.
            try
            {
                #region 各项检查
                #region 校正窗口检查
                // 光栅校正窗口是否打开
                if (frmCalibrationShow == true)
                {
                    // 光栅校正窗口工作中
                    if (frmCalibration.BlnISWStopCommand == false)
                    {
                        // A shown calibration window whose BlnISWStopCommand is false counts as
                        // scanning. In that case the start is refused before any grid or chart is
                        // touched.
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show("光栅校正窗口正在扫描中，请扫描结束后再使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Grating Calibration window is being scanned, please use it after scanning!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Returning here leaves BlnISWStopCommand, the chart and the grids
                        // unchanged, because no state has been changed before these checks.
                        return;
                    }
                }
                // CCD校正窗口是否打开
                if (frmCCDCalibrationShow == true)
                {
                    // CCD校正窗口工作中
                    if (frmCCDCalibration.BlnStopCommand == false)
                    {
                        // The CCD calibration window uses its own flag, BlnStopCommand, and the
                        // same rule: shown and not stopped means busy.
                        if (ShrLanguage == 0)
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
                #endregion
                // Exactly one of the three grids being visible picks the mode. When several are
                // visible, the scan modes take priority over CCD, and the frequency scan takes
                // priority over stability.
                if (GrdFreqDomain.Visible == false && GrdStability.Visible == false && GrdCCD.Visible == false)
                {
                    // 没选择测试模式
                    if (ShrLanguage == 0)
                    {
                        // This only happens when all three grids are hidden, so no scan mode is
                        // selected.
                        MessageBox.Show("请选择一种测试扫描模式再点击开始！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Please select a test scan mode and click start!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // 光谱仪相关检测
                if (frm7ISW.ISWU.ConnectStatus == false)
                {
                    // 光谱仪未连接
                    if (ShrLanguage == 0)
                    {
                        // Like every prompt in these checks, this one is Chinese for ShrLanguage 0
                        // and English otherwise. Each one returns at once, so at most one prompt
                        // appears for each click.
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer not connected, please try again after connection!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // Busy is checked after ConnectStatus, so a disconnected spectrometer reports "not
                // connected" and never reaches this check.
                if (frm7ISW.ISWU.Busy == true)
                {
                    // 光谱仪通讯中
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("光谱仪通讯中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer communication, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                // CCD或者采集器相关的检测
                if (GrdCCD.Visible == true)
                {
                    // In CCD mode only BlnCCDConnect is checked. The data-collector switch in the
                    // else branch is skipped, so an unconnected collector does not block a CCD
                    // run.
                    if (BlnCCDConnect == false)
                    {
                        // CCD未连接
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show("CCD未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("CCD is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                }
                else
                {
                    // Collector numbers not listed here (including 0) are not checked at all
                    // before measuring.
                    switch (ShrDataCollector)
                    {
                        // ShrDataCollector chooses which acquisition device must be connected.
                        // Values 1 to 4 map to the cases below.
                        case 1:// 7IDA1
                            if (frm7IDA1.IDAU1.ConnectStatus == false)
                            {
                                // 采集器未连接
                                if (ShrLanguage == 0)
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
                        // Cases 2 and 3 both check the same shared object, sR830810, and differ
                        // only in the SRType they require before blocking.
                        case 2:// SR830
                            // This case only blocks when the instrument reports type "830". If the
                            // lock-in is disconnected but reports another type, the check passes.
                            if (frmSR830or810.sR830810.ConnectStatus == false && frmSR830or810.sR830810.SRType == "830")
                            {
                                // 采集器未连接
                                if (ShrLanguage == 0)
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
                        // With ShrDataCollector 3, a device reporting "830" passes this check even
                        // when it is disconnected, because only type "810" blocks.
                        case 3:// SR810
                            // This is the same rule as above, for type "810".
                            if (frmSR830or810.sR830810.ConnectStatus == false && frmSR830or810.sR830810.SRType == "810")
                            {
                                // 采集器未连接
                                if (ShrLanguage == 0)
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
                        // 7IDA4 is the only collector that the start sequence below also drives
                        // directly, through DownParam and StartSample.
                        case 4:// 7IDA4
                            if (frm7IDA4.IDAU4.ConnectStatus == false)
                            {
                                // 采集器未连接
                                if (ShrLanguage == 0)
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
                }
                #endregion
                // Ending the edit first commits any cell still being typed in, so the checks below
                // read the entered values and not stale ones.
                GrdFreqDomain.EndEdit();
                // All three grids are ended, including hidden ones. That costs nothing and means
                // no grid is left mid-edit.
                GrdStability.EndEdit();
                GrdCCD.EndEdit();

                // Moving focus to the chart takes the focus away from the grids before the scan.
                chart1.Focus();
                // 如果频域测量和稳定度测量的曲线没设置过就直接清除所有以前设置过的曲线
                if ((GrdFreqDomain.Visible == true && Array.IndexOf(BlnFreqCurvName, true) == -1) ||
                    (GrdStability.Visible == true && Array.IndexOf(BlnStabCurvName, true) == -1) || (GrdCCD.Visible == true))
                {
                    // The chart is cleared in two cases: in CCD mode, or when the current scan
                    // mode has no entry set to true in its name array (IndexOf returns -1). In the
                    // other cases, earlier curves stay so a new scan can be added to them.
                    chart1.Series.Clear();
                    // Both name arrays are reset to ten false entries, even when only one mode
                    // caused the clear, because the series they tracked have just been removed.
                    BlnFreqCurvName = new bool[10];
                    BlnStabCurvName = new bool[10];
                }

                // 如果是CCD测量，先创建一条曲线（放在读开始读条面之前，以免数据突然出来显示问题）
                if (GrdCCD.Visible == true)
                {
                    if (ShrLanguage == 0)
                    {
                        // The CCD branch above always clears the chart first, so this name cannot
                        // clash with an existing series. Its "曲线"/"Series" prefix lets
                        // ChangeLanguage rename it later.
                        chart1.Series.Add("曲线1");
                        chart1.ChartAreas[0].AxisY.Title = "信号值";
                    }
                    else
                    {
                        chart1.Series.Add("Series1");
                        chart1.ChartAreas[0].AxisY.Title = "Signal value";
                    }
                    // Count-1 is the series just added. In CCD mode it is the only one, so index 0
                    // and Count-1 point to the same series.
                    chart1.Series[chart1.Series.Count - 1].Color = Color.Red;
                    chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                    // The family and size become 微软雅黑 at 9, while the style is copied from the
                    // series' current font so bold or italic settings stay.
                    chart1.Series[chart1.Series.Count - 1].Font = new Font("微软雅黑", 9, chart1.Series[chart1.Series.Count - 1].Font.Style);
                    // 赋值数据名称
                    StrXDataName[0] = chart1.Series[chart1.Series.Count - 1].Name + "-" + chart1.ChartAreas[0].AxisX.Title;
                    // Slot 0 of both name arrays describes this single CCD curve. The X name joins
                    // the series name and the current X title with a dash, for example
                    // "Series1-Sampling Counts".
                    StrYDataName[0] = chart1.ChartAreas[0].AxisY.Title;
                }

                #region 进行频域测量或稳定度测量
                // Both scan modes share this path. Since the earlier check guarantees that some
                // grid is visible, the else branch here only runs for CCD.
                if (GrdFreqDomain.Visible == true || GrdStability.Visible == true)
                {
                    #region 扫描数据检查和设置
                    // 取出光栅有效波长（能获取到光栅数目）
                    for (short ShrGratingHead = 1; ShrGratingHead <= frm7ISW.ISWU.GratingCount; ShrGratingHead++)
                    {
                        // Only the first GratingCount entries are filled. A grating beyond that
                        // count keeps its limit at 0, so any positive value typed for it fails the
                        // range check below.
                        frm7ISW.ISWU.GetMaxEffiWaveLen(ShrGratingHead, ref DblEffWaveLen[ShrGratingHead - 1]);
                    }
                    // Only the frequency grid is checked. Stability mode goes straight to sampling
                    // with no grid checks, although the grating limits above are still read.
                    if (GrdFreqDomain.Visible == true)
                    {
                        #region 判断数据是否异常
                        // 是否超范围
                        for (short ShrRowHead = 1; ShrRowHead < 11; ShrRowHead++)
                        {
                            // Read-only rows are skipped by every check here, so a read-only row
                            // may hold any value without blocking the start.
                            if (GrdFreqDomain.Rows[ShrRowHead].Cells[1].ReadOnly != true)
                            {
                                // Cells[1].Value.ToString() throws if the cell is null. The
                                // exception is then caught below and reported as an abnormal scan
                                // exit, not as an empty-field prompt.
                                if (IsNumber(GrdFreqDomain.Rows[ShrRowHead].Cells[1].Value.ToString()) == false)
                                {
                                    if (ShrLanguage == 0)
                                    {
                                        // The prompt quotes the row's title cell, so it names the
                                        // field in whatever language ChangeLanguage last wrote.
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead].Cells[0].Value.ToString() + "的数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead].Cells[0].Value.ToString() + " is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    // Selecting the bad cell before returning shows the user which
                                    // entry to change. The scan flag is not touched because
                                    // sampling has not started.
                                    GrdFreqDomain.Rows[ShrRowHead].Cells[1].Selected = true;
                                    return;
                                }
                                // Rows 1-9 are checked against the limit of their grating:
                                // (row-1)/3 maps rows 1-3 to grating 1, rows 4-6 to grating 2 and
                                // rows 7-9 to grating 3. For example, row 5 gives (5-1)/3 = 1, so
                                // it uses DblEffWaveLen[1]. Row 10 is the delay time in ms and
                                // only has to be numeric.
                                if (ShrRowHead != 10 && (Conversion.Val(GrdFreqDomain.Rows[ShrRowHead].Cells[1].Value) < 0 || Conversion.Val(GrdFreqDomain.Rows[ShrRowHead].Cells[1].Value) > DblEffWaveLen[Convert.ToInt16((ShrRowHead - 1) / 3)]))
                                {
                                    // An example: if grating 1 reports 1200, then a value of 1300
                                    // in row 2 fails, and so does -5. Both 0 and 1200 are
                                    // accepted.
                                    if (ShrLanguage == 0)
                                    {
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead].Cells[0].Value.ToString() + "的数据超范围（0-" + DblEffWaveLen[Convert.ToInt16((ShrRowHead - 1) / 3)] + "）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead].Cells[0].Value.ToString() + " out of range (0-" + DblEffWaveLen[Convert.ToInt16((ShrRowHead - 1) / 3)] + ")!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    GrdFreqDomain.Rows[ShrRowHead].Cells[1].Selected = true;
                                    return;
                                }
                            }
                        }
                        // 起始是否比终止大
                        for (short ShrRowHead = 1; ShrRowHead < 10; ShrRowHead = Convert.ToInt16(ShrRowHead + 3))
                        {
                            // The loop visits rows 1, 4 and 7, meaning the start row of each
                            // grating, with its end at +1 and interval at +2. A pair is only
                            // checked when both the start and end cells can be edited.
                            if (GrdFreqDomain.Rows[ShrRowHead].Cells[1].ReadOnly != true && GrdFreqDomain.Rows[ShrRowHead + 1].Cells[1].ReadOnly != true)
                            {
                                // A start equal to the end is allowed here.
                                if (Conversion.Val(GrdFreqDomain.Rows[ShrRowHead].Cells[1].Value) > Conversion.Val(GrdFreqDomain.Rows[ShrRowHead + 1].Cells[1].Value))
                                {
                                    // For example, a start of 600 with an end of 500 stops here,
                                    // while 500 and 500 go on to the interval check.
                                    if (ShrLanguage == 0)
                                    {
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead].Cells[0].Value.ToString() + "大于" + GrdFreqDomain.Rows[ShrRowHead + 1].Cells[0].Value.ToString() + "!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead].Cells[0].Value.ToString() + " is greater than " + GrdFreqDomain.Rows[ShrRowHead + 1].Cells[0].Value.ToString() + "!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    GrdFreqDomain.Rows[ShrRowHead].Cells[1].Selected = true;
                                    return;
                                }
                                // 设置的间隔是否过大
                                if (Conversion.Val(GrdFreqDomain.Rows[ShrRowHead + 2].Cells[1].Value) > (Conversion.Val(GrdFreqDomain.Rows[ShrRowHead + 1].Cells[1].Value) - Conversion.Val(GrdFreqDomain.Rows[ShrRowHead].Cells[1].Value)))
                                {
                                    // The interval may not be larger than the span. With a start
                                    // of 400 and an end of 500 the span is 100, so 120 fails and
                                    // 100 passes. When the start equals the end, only an interval
                                    // of 0 passes.
                                    if (ShrLanguage == 0)
                                    {
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead + 2].Cells[0].Value.ToString() + "设置过大!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show(GrdFreqDomain.Rows[ShrRowHead + 2].Cells[0].Value.ToString() + " setting too large!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    // The interval cell is selected here, not the start cell,
                                    // because the interval is the value that failed.
                                    GrdFreqDomain.Rows[ShrRowHead + 2].Cells[1].Selected = true;
                                    return;
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                    #region 开始扫描或采样
                    // 扫描开始
                    BlnISWStopCommand = false;
                    // 参数下载
                    if (ShrDataCollector == 4)
                    {
                        // The parameters are downloaded twice before continuous sampling is
                        // started, and both calls stay ahead of StartSample.
                        frm7IDA4.IDAU4.DownParam();// 下载采样参数
                        // These collector calls happen only after BlnISWStopCommand is set to
                        // false, so an exception here goes to the catch, which sets the flag back
                        // to true.
                        frm7IDA4.IDAU4.DownParam();
                        // 启动连续采样
                        frm7IDA4.IDAU4.StartSample();
                    }
                    // Frequency mode wins when both scan grids are visible, because the stability
                    // call sits in the else branch.
                    if (GrdFreqDomain.Visible == true)
                    {
                        // BlnISWStopCommand stays false until this call returns, and it is only
                        // set back to true afterwards, or in the catch if the call throws.
                        FreqDomaMeas();// 频域测量
                    }
                    else if (GrdStability.Visible == true)
                    {
                        // This runs only when the frequency grid is hidden and the stability grid
                        // is visible.
                        StabDomaMeas(); // 稳定度测量
                    }
                    // 扫描结束
                    BlnISWStopCommand = true;
                    #endregion
                }
                #endregion
                else
                {
                    // The CCD path never changes BlnISWStopCommand. After it returns, BlnDataSave
                    // is cleared just as it is after a scan.
                    CCDMeas();
                }
                // 重置标记
                BlnDataSave = false;
            }
            catch (Exception)
            {
                // Any exception thrown after the checks ends here, including one from a
                // measurement call, a null grid cell or a missing device object. The prompt does
                // not tell these causes apart.
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("扫描采样异常退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Scan sampling abnormal exit!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // 恢复扫描工具栏限制状态
                RunningLimit(true);
                // Setting the flag here matches the normal end of a scan, so code that waits on
                // BlnISWStopCommand sees the scan as stopped after a failure too. BlnDataSave is
                // left as it was on this path.
                BlnISWStopCommand = true;
            }
        }
        #endregion
    }
}
