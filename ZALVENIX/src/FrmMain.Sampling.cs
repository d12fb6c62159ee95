/*
 * Runs a wavelength scan for one grating and keeps the chart scaled to it, alongside the main
 * form's menu and toolbar handlers. Sampling reads start, end and step from rows of GrdFreqDomain
 * and builds the list of wavelengths. At each point it moves the monochromator, waits, reads the
 * selected collector, and writes to the newest chart series, to DblXAllData/DblYAllData, and to
 * IntDataCount. It then calls FitToRange. BlnISWStopCommand is the shared run flag: TolStop sets
 * it, Sampling checks it, and most dialog-opening handlers return while it is false. Delay pumps
 * Windows messages, so these handlers can run during a scan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;

namespace _ZALVENIX
{
    public partial class FrmMain : Form
    {
       
        #region 自定义方法
        /// <summary>
        /// Enables or disables, as a group, the controls that could start or change a scan on this
        /// form. It does the same on the calibration and CCD calibration forms, but only while
        /// their show flags are set. When frmMainClose is true it changes nothing.
        /// </summary>
        public void RunningLimit(bool iEnabled)
        {
            //当对"软件控制"不利时，不起作用
            if (frmMainClose == true)
                return;

            TolStart.Enabled = iEnabled;
            GrdFreqDomain.Enabled = iEnabled;
            MnuSysParam.Enabled = iEnabled;
            CboCurrGrating.Enabled = iEnabled;
            CboSpeed.Enabled = iEnabled;
            CboUseGrating.Enabled = iEnabled;
            TolFreeDecrease.Enabled = iEnabled;
            TolFixSub.Enabled = iEnabled;
            TolFixAdd.Enabled = iEnabled;
            TolFreeIncrease.Enabled = iEnabled;
            MnuCalibration.Enabled = iEnabled;
            MnuCCDCalibration.Enabled = iEnabled;
            //标定界面禁用限制
            if (frmCalibrationShow)
            {
                // Only the calibration form's start, open, save, grid, calibrate, grating and
                // speed controls are switched here. Its other controls keep their state.
                frmCalibration.TolStart.Enabled = iEnabled;
                frmCalibration.TolOpen.Enabled = iEnabled;
                frmCalibration.TolSave.Enabled = iEnabled;
                frmCalibration.GrdScan.Enabled = iEnabled;
                frmCalibration.TolCalibration.Enabled = iEnabled;
                frmCalibration.CboUseGrating.Enabled = iEnabled;
                frmCalibration.CboSpeed.Enabled = iEnabled;
            }
            //针对defaultCCD
            if (frmCCDCalibrationShow)
            {
                // Same pattern for the CCD calibration form: its start, data-file menu and the
                // four step buttons follow iEnabled.
                frmCCDCalibration.TolStart.Enabled = iEnabled;
                frmCCDCalibration.MnuDataFile.Enabled = iEnabled;
                frmCCDCalibration.TolFreeDecrease.Enabled = iEnabled;
                frmCCDCalibration.TolFixSub.Enabled = iEnabled;
                frmCCDCalibration.TolFixAdd.Enabled = iEnabled;
                frmCCDCalibration.TolFreeIncrease.Enabled = iEnabled;
            }
        }
        /// <summary>
        /// Scans one grating's range and appends every reading to the newest curve (two curves for
        /// dual-channel output). It returns early when BlnISWStopCommand is set, which is checked
        /// before each move, after each move and after each point. Any exception ends the scan and is
        /// passed on to FreqDomaMeas, which reports the abnormal exit; points already stored are kept.
        /// </summary>
        private void Sampling(short sCurrGrating)
        {
            // Holds iWavelenCount + 1 wavelengths, index 0 to iWavelenCount inclusive. These are
            // the X values visited in order.
            double[] pData; //在该过程中临时缓存波长的实际数据容器
            double dblStartWavelen = 0, dblEndWavelen = 0, dblStepWavelen = 0;
            int iWavelenCount;
            // Both channel readings are passed by reference to IDAU1.Sampling. SignalOutput
            // decides whether one or both are plotted and stored.
            long lnPC = 0, lnUSB = 0;
            // The speed in use before the scan; it is put back on later steps once the instrument
            // runs at another speed (the first point's 224).
            short sLastSpeed = frm7ISW.ISWU.CurrentSpeed;
            // Input type reported by the SR830/810 unit. It selects the scale factor applied to
            // its reading: 1e3 for types up to 1, 1e9 otherwise.
            short ShrInputType = 0;
            // Scratch value reused by both the SR830/810 branch and the IDAU4 branch.
            double tempSRS830810 = 0;
            // The catch rethrows with a bare throw, so the caller sees the original exception and
            // stack. Points written before the failure stay in the arrays and chart.
            try
            {
                //取得当前光栅对应的范围设置
                switch (sCurrGrating)
                {
                    // Each grating owns three consecutive grid rows: grating n uses rows 3(n-1)+1
                    // to 3(n-1)+3, for start, end and step. CboUseGrating_SelectedIndexChanged
                    // uses the same layout. Conversion.Val turns non-numeric text into 0. Any
                    // grating number other than 1 to 3 leaves all three values at 0.
                    case 1:
                        dblStartWavelen = Conversion.Val(GrdFreqDomain.Rows[1].Cells[1].Value);
                        dblEndWavelen = Conversion.Val(GrdFreqDomain.Rows[2].Cells[1].Value);
                        dblStepWavelen = Conversion.Val(GrdFreqDomain.Rows[3].Cells[1].Value);
                        break;
                    case 2:
                        dblStartWavelen = Conversion.Val(GrdFreqDomain.Rows[4].Cells[1].Value);
                        dblEndWavelen = Conversion.Val(GrdFreqDomain.Rows[5].Cells[1].Value);
                        dblStepWavelen = Conversion.Val(GrdFreqDomain.Rows[6].Cells[1].Value);
                        break;
                    case 3:
                        dblStartWavelen = Conversion.Val(GrdFreqDomain.Rows[7].Cells[1].Value);
                        dblEndWavelen = Conversion.Val(GrdFreqDomain.Rows[8].Cells[1].Value);
                        dblStepWavelen = Conversion.Val(GrdFreqDomain.Rows[9].Cells[1].Value);
                        break;
                }

                //计算将要进行数据记录的波长数
                if (Math.Round((dblEndWavelen - dblStartWavelen) / dblStepWavelen, 9) == Convert.ToInt32((dblEndWavelen - dblStartWavelen) / dblStepWavelen))
                {
                    // The range divides evenly into steps, so the count is the number of
                    // intervals. Example: 400 to 700 in steps of 10 gives 30, so 31 points from
                    // 400 to 700. The quotient is rounded to 9 decimals first, so 0.1 to 0.4 in
                    // steps of 0.1 (3.0000000000000004) counts as 3 whole steps.
                    iWavelenCount = Convert.ToInt32((dblEndWavelen - dblStartWavelen) / dblStepWavelen);
                }
                else
                {
                    // The range is not a whole number of steps, so one extra point is added for
                    // the partial interval at the end. Example: 400 to 705 in steps of 10 gives
                    // 30.5, floored to 30, plus 1 = 31. pData is then 400, 410, …, 700, 705. A
                    // zero step makes the quotient infinite or NaN, which Convert.ToInt32 rejects
                    // with an OverflowException.
                    iWavelenCount = Convert.ToInt32(Math.Floor((dblEndWavelen - dblStartWavelen) / dblStepWavelen)) + 1;
                }
                //创建临时容器存储每个波长的值
                pData = new double[iWavelenCount + 1];
                //将范围参数存储到地址
                pData[0] = dblStartWavelen;
                // Intermediate points are built by repeated addition, so each carries the
                // accumulated rounding of the step. Only the final point is set exactly.
                for (int i = 1; i <= iWavelenCount - 1; i++)
                {
                    pData[i] = pData[i - 1] + dblStepWavelen;
                }
                // The last slot is set from dblEndWavelen itself, not from the running sum, so the
                // scan always ends exactly on the requested end. When start equals end,
                // iWavelenCount is 0 and this single element is the whole scan.
                pData[iWavelenCount] = dblEndWavelen;
                //读取准备好的各个波长数据并存储到指定地址
                for (int i = 0; i <= iWavelenCount; i++)
                {
                    //设置合适的速度开始单色仪的转动
                    if (i == 0)
                    {
                        // The first point is approached at speed 224. The instrument first runs to
                        // 100 below pData[0], and the move on the following lines then goes up to
                        // pData[0]. So the first target is always reached moving upward by 100.
                        frm7ISW.ISWU.CurrentSpeed = 224;
                        CboSpeed.Text = Convert.ToString(frm7ISW.ISWU.CurrentSpeed);
                        frm7ISW.ISWU.RunToWaveLen(pData[i] - 100);
                        LblCurrWavelen.Text = Convert.ToString(frm7ISW.ISWU.CurrentWaveLen);
                    }
                    else if (sLastSpeed != frm7ISW.ISWU.CurrentSpeed)
                    {
                        //在采集界面更改速度在其他界面有用到转动的无法扫描
                        frm7ISW.ISWU.CurrentSpeed = sLastSpeed;
                        CboSpeed.Text = Convert.ToString(frm7ISW.ISWU.CurrentSpeed);
                    }
                    //停止工作
                    if (BlnISWStopCommand == true)
                        return;
                    //转到该波长，并显示转到的波长
                    frm7ISW.ISWU.RunToWaveLen(pData[i]);
                    // The label shows the wavelength the instrument reports after the move, which
                    // may differ from pData[i].
                    LblCurrWavelen.Text = Convert.ToString(frm7ISW.ISWU.CurrentWaveLen);
                   
                    
                    //停止工作
                    if (BlnISWStopCommand == true)
                        return;
                    //第一个数据采集时多延长时间
                    if (i == 0)
                    {
                        // The first point waits three times the row-10 delay in total: these two
                        // calls plus the common one below. Example: with 200 in row 10, the first
                        // reading comes after about 600 ms and later ones after 200 ms.
                        // Convert.ToInt64 throws on non-numeric text, which ends the scan through
                        // the catch.
                        Delay(Convert.ToInt64(GrdFreqDomain.Rows[10].Cells[1].Value));
                        Delay(Convert.ToInt64(GrdFreqDomain.Rows[10].Cells[1].Value));
                    }
                    //延长时间再记录数据
                    Delay(Convert.ToInt64(GrdFreqDomain.Rows[10].Cells[1].Value));
                    //将横坐标数据记录到数组中
                    DblXAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = pData[i];
                    
                    //记录数据及过程也是通过临时变量来缓冲数据的
                    switch (ShrDataCollector)
                    {
                        // Collectors 0 and 1 share this branch. Only 1 refreshes lnPC and lnUSB
                        // through IDAU1.Sampling. The X value for curve ShrCurrCurvIndex was
                        // already written before the switch, at the same IntDataCount index the Y
                        // value gets here.
                        case 0:
                        case 1:
                            if (ShrDataCollector == 1)//同时记录两个通道
                            {
                                // Fills both channel values by reference. The stored Y values
                                // below always come from these two variables.
                                frm7IDA1.IDAU1.Sampling(ref lnPC, ref lnUSB);
                            }
                            //仅有一个信号
                            if (frm7IDA1.IDAU1.SignalOutput == 0 || frm7IDA1.IDAU1.SignalOutput == 1)
                            {
                                // Output 0 plots and stores the lnPC channel, output 1 the lnUSB
                                // channel. Either way only the last chart series and curve
                                // ShrCurrCurvIndex are written.
                                if (frm7IDA1.IDAU1.SignalOutput == 0)
                                {
                                    //最新增加的曲线处理，绘图，保存数据
                                    chart1.Series[(chart1.Series.Count - 1)].Points.AddXY(pData[i], Conversion.Val(lnPC));
                                    // The counter for this curve is advanced only after the
                                    // if/else, so X and Y for the point share one index.
                                    DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = lnPC;
                                }
                                else
                                {
                                    //最新增加的曲线处理，绘图，保存数据
                                    chart1.Series[(chart1.Series.Count - 1)].Points.AddXY(pData[i], Conversion.Val(lnUSB));
                                    DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = lnUSB;
                                }
                            }
                            else
                            {
                                //锁相放大器锁相双通道
                                if (frm7IDA1.IDAU1.SignalOutput == 2)
                                {
                                    //新增曲线处理，画图，保存
                                    chart1.Series[(chart1.Series.Count - 2)].Points.AddXY(pData[i], Conversion.Val(lnPC));
                                    // Dual-channel output pairs series Count-2 with curve
                                    // ShrCurrCurvIndex and series Count-1 with curve
                                    // ShrCurrCurvIndex+1. The chart therefore needs at least two
                                    // series. IntDataCount has 10 entries after
                                    // MnuDeleteAll_Click, so ShrCurrCurvIndex+1 must stay below
                                    // 10.
                                    chart1.Series[(chart1.Series.Count - 1)].Points.AddXY(pData[i], Conversion.Val(lnUSB));
                                    DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = lnPC;
                                    // The second curve gets its own copy of the X value, since the
                                    // line before the switch only wrote X for the first curve.
                                    DblXAllData[(ShrCurrCurvIndex + 1), IntDataCount[(ShrCurrCurvIndex + 1)]] = pData[i];
                                    DblYAllData[(ShrCurrCurvIndex + 1), IntDataCount[(ShrCurrCurvIndex + 1)]] = lnUSB;
                                }
                                else
                                {
                                    //新增曲线处理，画图，保存
                                    chart1.Series[(chart1.Series.Count - 2)].Points.AddXY(pData[i], Conversion.Val(lnUSB));
                                    // Any SignalOutput other than 0, 1 or 2 swaps the channel
                                    // order: lnUSB goes to the first curve and lnPC to the second.
                                    chart1.Series[(chart1.Series.Count - 1)].Points.AddXY(pData[i], Conversion.Val(lnPC));
                                    DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = lnUSB;
                                    DblXAllData[(ShrCurrCurvIndex + 1), IntDataCount[(ShrCurrCurvIndex + 1)]] = pData[i];
                                    DblYAllData[(ShrCurrCurvIndex + 1), IntDataCount[(ShrCurrCurvIndex + 1)]] = lnPC;
                                }
                                //双曲线处理
                                IntDataCount[(ShrCurrCurvIndex + 1)]++;
                            }
                            //数据处理
                            IntDataCount[ShrCurrCurvIndex]++;
                            break;
                        // Collectors 2 and 3 read one value from the SR830/810 unit, then its
                        // input type. Example: a reading of 0.0025 becomes 2.5 when the input type
                        // is 0 or 1, and 2500000 otherwise.
                        case 2:
                        case 3:
                            // The value is read before the input type is queried. The scale factor
                            // is therefore the one in effect just after the read.
                            frmSR830or810.sR830810.ReadOneValue(3, ref tempSRS830810);
                            frmSR830or810.sR830810.GetInputType(ref ShrInputType);
                            if (ShrInputType <= 1)
                                tempSRS830810 = tempSRS830810 * System.Math.Pow(10, 3);
                            else
                                tempSRS830810 = tempSRS830810 * System.Math.Pow(10, 9);
                            chart1.Series[(chart1.Series.Count - 1)].Points.AddXY(pData[i], tempSRS830810);
                            DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = tempSRS830810;
                            IntDataCount[ShrCurrCurvIndex]++;
                            break;
                        // Collector 4 takes one value from IDAU4 and stores it unscaled. For any
                        // collector value without a case, the X written before the switch sits at
                        // an index the counter does not pass, so the next point writes over it.
                        case 4:
                            frm7IDA4.IDAU4.ReadOneData(ref tempSRS830810);
                            chart1.Series[(chart1.Series.Count - 1)].Points.AddXY(pData[i], tempSRS830810);
                            DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = tempSRS830810;
                            IntDataCount[ShrCurrCurvIndex]++;
                            break;
                    }

                    //合适的时间范围显示
                    FitToRange();
                    //停止工作
                    if (BlnISWStopCommand == true)
                        return;
                }
            }
            catch (System.Exception excep)
            { throw; }
        }
        /// <summary>
        /// Busy-waits for the given number of milliseconds, measured with Environment.TickCount. It
        /// calls Application.DoEvents on every pass so the form keeps handling clicks, which is how
        /// TolStop can set the stop flag mid-scan. Zero or negative values return at once.
        /// </summary>
        public void Delay(long milliSecond)
        {
            int Start = Environment.TickCount;
            while( Environment.TickCount - Start < milliSecond)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Recomputes the chart's X and Y axis limits from every point of every series whose colour
        /// is not Transparent. The ±9.9999999999E10 starting values mean that with no visible
        /// points the max stays below the min. In that case neither axis is changed in the normal
        /// branch.
        /// </summary>
        private void FitToRange()
        {
            double iFitXAxisMaxValue; 
            double iFitXAxisMinValue; 
            double iFitYAxisMaxValue; 
            double iFitYAxisMinValue;
            iFitXAxisMaxValue = -9.9999999999E10;
            iFitXAxisMinValue = 9.9999999999E10;
            iFitYAxisMaxValue = -9.9999999999E10;
            iFitYAxisMinValue = 9.9999999999E10;

            try
            {
                    for (int j = 0; j < chart1.Series.Count; j++)
                    {
                        if (chart1.Series[j].Color != Color.Transparent)
                        {
                            for (int i = 0; i < chart1.Series[j].Points.Count; i++)
                            {
                                if (iFitXAxisMaxValue < chart1.Series[j].Points[i].XValue)
                                {
                                    iFitXAxisMaxValue = chart1.Series[j].Points[i].XValue;
                                }
                                if (iFitXAxisMinValue > chart1.Series[j].Points[i].XValue)
                                {
                                    iFitXAxisMinValue = chart1.Series[j].Points[i].XValue;
                                }
                                if (iFitYAxisMaxValue < chart1.Series[j].Points[i].YValues[0])
                                {
                                    iFitYAxisMaxValue = chart1.Series[j].Points[i].YValues[0];
                                }
                                if (iFitYAxisMinValue > chart1.Series[j].Points[i].YValues[0])
                                {
                                    iFitYAxisMinValue = chart1.Series[j].Points[i].YValues[0];
                                }
                            }
                        }
                    }
                // The X axis is padded by 10% of the span on each side: min − 0.1(max − min) to
                // max + 0.1(max − min). Example: points from 400 to 700 give an axis from 370 to
                // 730. A single distinct X value leaves the X axis unchanged.
                if (iFitXAxisMaxValue != iFitXAxisMinValue && iFitXAxisMaxValue > iFitXAxisMinValue)
                {
                    if (iFitXAxisMinValue * 1.1 - iFitXAxisMaxValue * 0.1 < iFitXAxisMaxValue * 1.1 - iFitXAxisMinValue * 0.1)
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = iFitXAxisMinValue * 1.1 - iFitXAxisMaxValue * 0.1;
                        chart1.ChartAreas[0].AxisX.Maximum = iFitXAxisMaxValue * 1.1 - iFitXAxisMinValue * 0.1;
                    }
                    else if (iFitXAxisMinValue * 1.1 - iFitXAxisMaxValue * 0.1 > iFitXAxisMaxValue * 1.1 - iFitXAxisMinValue * 0.1)
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = iFitXAxisMaxValue * 1.1 - iFitXAxisMinValue * 0.1;
                        chart1.ChartAreas[0].AxisX.Maximum = iFitXAxisMinValue * 1.1 - iFitXAxisMaxValue * 0.1;
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Minimum = iFitXAxisMinValue * 0.9;
                        chart1.ChartAreas[0].AxisX.Maximum = iFitXAxisMaxValue * 1.1;
                    }
                }
                //CCD专用
                if (GrdCCD.Visible)
                {
                    // In CCD mode the Y limits are kept in DblCCDYAxisMaxValue/MinValue across
                    // calls and are only ever widened here. So the Y axis grows to fit new data
                    // but never shrinks.
                    if (DblCCDYAxisMaxValue < iFitYAxisMaxValue)
                        DblCCDYAxisMaxValue = iFitYAxisMaxValue;
                    if (DblCCDYAxisMinValue > iFitYAxisMinValue)
                        DblCCDYAxisMinValue = iFitYAxisMinValue;
                    // Same 10%-of-span padding as the X axis, applied to the accumulated CCD
                    // limits rather than to this call's values.
                    if (DblCCDYAxisMaxValue != DblCCDYAxisMinValue && DblCCDYAxisMaxValue > DblCCDYAxisMinValue)
                    {
                        if (DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1 < DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1;
                        }
                        else if (DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1 > DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1;
                        }
                        else
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMaxValue * 1.1;
                        }
                    }
                    else if (DblCCDYAxisMaxValue == DblCCDYAxisMinValue)
                    {
                        // All CCD values are equal. Zero gives an axis of −1 to 1. A positive
                        // value v gives 0.1v to 1.1v, e.g. 5 gives 0.5 to 5.5. A negative value
                        // gives 1.1v to 0.1v.
                        if (DblCCDYAxisMinValue == 0)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue - 1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue + 1;
                        }
                        else if (DblCCDYAxisMinValue > 0)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue * 1.1;
                        }
                        else
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * 1.1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue * 0.1;
                        }
                    }
                }
                else//普通采样
                {
                    // Normal sampling uses only the values found in this call, padded by 10% of
                    // the span on each side. Example: Y from 2 to 12 gives 1 to 13.
                    if (iFitYAxisMaxValue != iFitYAxisMinValue && iFitYAxisMaxValue > iFitYAxisMinValue)
                    {
                        if (iFitYAxisMinValue * 1.1 - iFitYAxisMaxValue * 0.1 < iFitYAxisMaxValue * 1.1 - iFitYAxisMinValue * 0.1)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = iFitYAxisMinValue * 1.1 - iFitYAxisMaxValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = iFitYAxisMaxValue * 1.1 - iFitYAxisMinValue * 0.1;
                        }
                        else if (iFitYAxisMinValue * 1.1 - iFitYAxisMaxValue * 0.1 > iFitYAxisMaxValue * 1.1 - iFitYAxisMinValue * 0.1)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = iFitYAxisMaxValue * 1.1 - iFitYAxisMinValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = iFitYAxisMinValue * 1.1 - iFitYAxisMaxValue * 0.1;
                        }
                        else
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = iFitYAxisMinValue * 0.9;
                            chart1.ChartAreas[0].AxisY.Maximum = iFitYAxisMaxValue * 1.1;
                        }
                    }
                    else if (iFitYAxisMaxValue == iFitYAxisMinValue)
                    {
                        // All values are equal. Zero gives −1 to 1. A positive v gives 0.9v to
                        // 1.1v, e.g. 5 gives 4.5 to 5.5. A negative v gives 1.1v to 0.9v, e.g. −5
                        // gives −5.5 to −4.5.
                        if (iFitYAxisMinValue == 0)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = iFitYAxisMinValue - 1;
                            chart1.ChartAreas[0].AxisY.Maximum = iFitYAxisMaxValue + 1;
                        }
                        else if (iFitYAxisMinValue > 0)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = iFitYAxisMinValue * 0.9;
                            chart1.ChartAreas[0].AxisY.Maximum = iFitYAxisMinValue * 1.1;
                        }
                        else
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = iFitYAxisMinValue * 1.1;
                            chart1.ChartAreas[0].AxisY.Maximum = iFitYAxisMinValue * 0.9;
                        }
                    }
                }
            }
            catch (System.Exception excep)
            { }
        }
       
        #endregion

        #region 窗体_Load,关闭
        private void FrmMain_Resize(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Resets series 0 to five placeholder points at Y = 1 and hides them with a Transparent
        /// colour. It fixes both axes to 0 to 6. Because FitToRange skips Transparent series, these
        /// points never affect automatic scaling.
        /// </summary>
        public void ChartNewShow(Chart chart)  
        {
            chart.Series[0].Points.Clear();
            List<double> xValue = new List<double> { 1d, 2d, 3d, 4d, 5d };
            List<double> yValue = new List<double> { 1, 1, 1, 1, 1 };
            chart.Series[0].Points.DataBindXY(xValue, yValue);
            chart.Series[0].Color = Color.Transparent;
            chart.ChartAreas[0].AxisX.Minimum = 0;
            chart.ChartAreas[0].AxisX.Maximum = 6;
            chart.ChartAreas[0].AxisY.Minimum = 0;
            chart.ChartAreas[0].AxisY.Maximum = 6;
        }
        #endregion

        #region 菜单删除,RG2000,窗口,语言改变,选择光栅
        /// <summary>
        /// Opens the IDA1 settings dialog modally, only while the stop flag is set. During Sampling
        /// the flag is false, since the scan returns as soon as it is set, so this handler cannot
        /// open the dialog mid-scan.
        /// </summary>
        private void Mnu7IDA1_Click(object sender, EventArgs e)
        {
            try
            {
                //停止工作
                if (BlnISWStopCommand == false)
                    return;
                frm7IDA1.ShowDialog();
            }
            catch (System.Exception excep)
            { }
        }

        /// <summary>
        /// A new FrmConnect is built each time frmConnectShow is false and shown modally. When the
        /// flag is true, nothing happens.
        /// </summary>
        private void MnuConnect_Click(object sender, EventArgs e)
        {
            try
            {
                //停止工作
                if (BlnISWStopCommand == false)
                    return;
                //判断是否已经显示了连接窗体
                if (frmConnectShow == false)
                {
                    //赋值
                    frmConnect = new FrmConnect(this);
                    frmConnect.ShowDialog();
                }
            }
            catch (System.Exception excep)
            { }
        }
        /// <summary>
        /// Sets ShrLanguage to 0 and swaps the menu check marks. It then relabels the form and
        /// stores the choice under SystemSet/Language in SysParam.ini. If ChangeLanguage throws,
        /// the in-memory choice is already changed but the ini is not written.
        /// </summary>
        private void MnuChinese_Click(object sender, EventArgs e)
        {
            try
            {
                ShrLanguage = 0;
                MnuChinese.Checked = true;
                MnuEnglish.Checked = false;
                ChangeLanguage();
                //记录
                MainClass.WriteToIni("SystemSet", "Language", ShrLanguage.ToString(), "SysParam.ini");
            }
            catch (System.Exception excep)
            { }
        }

        /// <summary>
        /// Mirror of MnuChinese_Click with ShrLanguage = 1. The same ini key is written after
        /// relabelling.
        /// </summary>
        private void MnuEnglish_Click(object sender, EventArgs e)
        {
            try
            {
                ShrLanguage = 1;
                MnuEnglish.Checked = true;
                MnuChinese.Checked = false;
                ChangeLanguage();
                //记录
                MainClass.WriteToIni("SystemSet", "Language", ShrLanguage.ToString(), "SysParam.ini");
            }
            catch (System.Exception excep)
            { }
        }

        #endregion

        #region 工具条事件
        /// <summary>
        /// Toolbar buttons forward to the matching menu handlers, so each action keeps one
        /// implementation and the same stop-flag gating.
        /// </summary>
        private void TolConnect_Click(object sender, EventArgs e)
        {
            MnuConnect_Click(sender, e);
        }
        private void TolOpen_Click(object sender, EventArgs e)
        {
            MnuOpen_Click(sender, e);
        }
        private void TolSave_Click(object sender, EventArgs e)
        {
            MnuSave_Click(sender, e);
        }
        /// <summary>
        /// Sets both stop flags before asking the instrument to stop, so the flags are set even if
        /// StopRun throws. Sampling sees the flag at its next check, after the current move or
        /// after the current point.
        /// </summary>
        private void TolStop_Click(object sender, EventArgs e)
        {
            try
            {
                BlnISWStopCommand = true;
                BlnCCDStopCommand = true;
                frm7ISW.ISWU.StopRun();
            }
            catch (System.Exception excep)
            { }
        }

        #endregion

        #region 菜单标定，参数
        /// <summary>
        /// The calibration form is shown modelessly and stays open beside the main form. While
        /// frmCalibrationShow is set, RunningLimit also enables and disables its controls. A second
        /// click only focuses the existing instance.
        /// </summary>
        private void MnuCalibration_Click(object sender, EventArgs e)
        {
            try
            {
                //停止工作
                if (BlnISWStopCommand == false)
                    return;
                //判断是否已经显示了标定窗体
                if (frmCalibrationShow == false)
                {
                    //赋值
                    frmCalibration = new FrmCalibration(this);
                    frmCalibration.Show();
                    
                }
                else
                {
                    frmCalibration.Focus();
                }
            }
            catch (System.Exception excep)
            { }
        }

        /// <summary>
        /// Loads a .bak file into the instrument. Nothing happens while a scan holds the stop flag
        /// false or while the instrument reports Busy. The warning box offers only OK, so
        /// cancelling the file dialog is the only way to back out. Any exception, including one
        /// from LoadAllParameter, is swallowed.
        /// </summary>
        private void MnuImpoPara_Click(object sender, EventArgs e)
        {
            //停止工作
            if (BlnISWStopCommand == false)
                return;
            string strFileName;
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            if (frm7ISW.ISWU.Busy == true)
                return; 
            try
            {
                 if(ShrLanguage==0)
                    {
                        MessageBox.Show("警告！单色仪内已有的参数将被覆盖，请慎用！真的要继续吗？", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dlgOpenFile.Filter = "备份文件|*.bak";
                        dlgOpenFile.Title = "打开备份文件";
                    }
                 else
                 {
                     MessageBox.Show("Warning! The existing parameters in the monochromator or spectrometer will be overwritten. Are you sure to continue?", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     dlgOpenFile.Filter = "Bak Files|*.bak";
                     dlgOpenFile.Title = "Open backup file";
                 }
                //不允许同时选中超过一个文件
                dlgOpenFile.Multiselect = false;
                //默认设置的目录为当前目录
                dlgOpenFile.InitialDirectory = Application.StartupPath;
                //启动dialog
                if (dlgOpenFile.ShowDialog(this) == DialogResult.OK)
                {
                    //获取文件
                    strFileName = dlgOpenFile.FileName;
                    // An empty name shows a message in the current language and returns without
                    // touching the instrument.
                    if (strFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    //打开设备文件
                    frm7ISW.ISWU.LoadAllParameter(strFileName);
                }
            }
            catch (System.Exception excep)
            { }
        }

        /// <summary>
        /// Writes all instrument parameters to a .bak file. The suggested name is SpectrometerType
        /// and SpectrometerNo joined by a hyphen. RestoreDirectory puts the process's current
        /// directory back after the dialog closes.
        /// </summary>
        private void MnuExpoPara_Click(object sender, EventArgs e)
        {
            //停止工作
            if (BlnISWStopCommand == false)
                return;
            string strFileName;
            SaveFileDialog dlgSaveFile = new SaveFileDialog();
            try
            {
                if (ShrLanguage == 0)
                {
                    dlgSaveFile.Filter = "备份文件|*.bak";
                    dlgSaveFile.Title = "保存备份文件";
                }
                else
                {
                    dlgSaveFile.Filter = "Bak Files|*.bak";
                    dlgSaveFile.Title = "Save backup file";
                }
                //默认设管理信息为默认文件名
                dlgSaveFile.FileName = frm7ISW.ISWU.SpectrometerType + "-" + frm7ISW.ISWU.SpectrometerNo;
                //关闭对话框前还原当前目录
                dlgSaveFile.RestoreDirectory = true;
                //默认设置的目录为当前目录
                dlgSaveFile.InitialDirectory = Application.StartupPath;
                //启动dialog
                if (dlgSaveFile.ShowDialog(this) == DialogResult.OK)
                {
                    //获取文件
                    strFileName = dlgSaveFile.FileName;
                    // As in the import handler, an empty name is reported in the current language
                    // and nothing is saved.
                    if (strFileName == "")
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    //保存备份文件
                    frm7ISW.ISWU.SaveAllParameter(strFileName); //保存到文件
                }
            }
            catch (System.Exception excep)
            { }
        }

        

        #endregion

        #region 定时器事件,zoomout，auto
        /// <summary>
        /// Shows elapsed scan time as hh:mm:ss. The TimeSpan text is cut to its first 8 characters,
        /// so 00:01:05.1234567 displays as 00:01:05.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DatEndTime = System.DateTime.Now;//结束记录扫描时间
            LblScanTime.Text = Convert.ToString((DatEndTime - DatStartTime)).Substring(0, 8);//显示扫描时间
        }

        private void TolZoomOut_Click(object sender, EventArgs e)
        {
            MnuZoomOut_Click(sender, e);
        }

        private void TolAuto_Click(object sender, EventArgs e)
        {
            MnuAuto_Click(sender, e);
        }

        #endregion
        #region 帮助——关于
        /// <summary>
        /// Opens a new FrmAbout modally when frmAboutShow is false. This handler has no stop-flag
        /// check.
        /// </summary>
        private void MnuAboutUs_Click(object sender, EventArgs e)
        {
            //判断是否已经显示了关于窗体
            if (frmAboutShow == false)
            {
                //赋值
                frmAbout = new FrmAbout(this);
                frmAbout.ShowDialog();
            }
        }
        private void TolAboutUs_Click(object sender, EventArgs e)
        {
            MnuAboutUs_Click(sender, e);
        }
        #endregion
        #region 菜单SR830

        /// <summary>
        /// Opens the SR830/810 dialog modally, with the same stop-flag gating as the other
        /// instrument dialogs.
        /// </summary>
        private void MnuSR830or810_Click(object sender, EventArgs e)
        {
            try
            {
                //停止工作
                if (BlnISWStopCommand == false) return;
                frmSR830or810.ShowDialog();
            }
            catch (System.Exception excep)
            { }
        }

        #endregion

        #region 光栅选择下拉框，对界面参数的影响
        /// <summary>
        /// For each grating 1 to 3, its three grid rows are editable and black when the combo text
        /// contains that digit, otherwise read-only and silver. Example: the text 1,3 unlocks rows
        /// 1 to 3 and 7 to 9 and greys rows 4 to 6.
        /// </summary>
        private void CboUseGrating_SelectedIndexChanged(object sender, EventArgs e)
        {
            //参数配置
            try
            {
                for (int i = 0; i <= 2; i++)
                {
                    // Row of the grating's start value: 1, 4 or 7. The end and step rows follow at
                    // j + 1 and j + 2, matching the rows Sampling reads.
                    short j = Convert.ToInt16(i * 3 + 1);
                    if (CboUseGrating.Text.Contains((i + 1).ToString()))
                    {
                        GrdFreqDomain.Rows[j].Cells[1].ReadOnly = false;
                        GrdFreqDomain.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                        GrdFreqDomain.Rows[j].Cells[0].Style.ForeColor = Color.Black;
                        GrdFreqDomain.Rows[j + 1].Cells[1].ReadOnly = false;
                        GrdFreqDomain.Rows[j + 2].Cells[1].ReadOnly = false;
                        GrdFreqDomain.Rows[j + 1].Cells[1].Style.ForeColor = Color.Black;
                        GrdFreqDomain.Rows[j + 1].Cells[0].Style.ForeColor = Color.Black;
                        GrdFreqDomain.Rows[j + 2].Cells[1].Style.ForeColor = Color.Black;
                        GrdFreqDomain.Rows[j + 2].Cells[0].Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        GrdFreqDomain.Rows[j].Cells[1].ReadOnly = true;
                        GrdFreqDomain.Rows[j].Cells[1].Style.ForeColor = Color.Silver;
                        GrdFreqDomain.Rows[j].Cells[0].Style.ForeColor = Color.Silver;
                        GrdFreqDomain.Rows[j + 1].Cells[1].ReadOnly = true;
                        GrdFreqDomain.Rows[j + 2].Cells[1].ReadOnly = true;
                        GrdFreqDomain.Rows[j + 1].Cells[1].Style.ForeColor = Color.Silver;
                        GrdFreqDomain.Rows[j + 1].Cells[0].Style.ForeColor = Color.Silver;
                        GrdFreqDomain.Rows[j + 2].Cells[1].Style.ForeColor = Color.Silver;
                        GrdFreqDomain.Rows[j + 2].Cells[0].Style.ForeColor = Color.Silver;
                    }
                }
            }
            catch (System.Exception excep)
            { }
        }
        #endregion

        /// <summary>
        /// Removes every chart series, including the placeholder, and replaces the curve-name flags
        /// and per-curve counters with new 10-element arrays. DblXAllData and DblYAllData are not
        /// cleared, but with all counters at 0 the next points overwrite them from index 0.
        /// </summary>
        private void MnuDeleteAll_Click(object sender, EventArgs e)
        {
            chart1.Series.Clear();
            BlnFreqCurvName = new bool[10];
            BlnStabCurvName = new bool[10];
            IntDataCount = new int[10];
        }
    }
}
