/*
 * Runs one stability measurement on the chart and the ten-row statistics grid. It first picks a
 * free curve slot, or reuses the last series once the chart holds ten. It then loops, reading one
 * sample every 250 ms from the selected collector (ShrDataCollector 0–1, 2–3 or 4). Each sample is
 * plotted, stored in DblXAllData and DblYAllData, and used to recompute max, min, average and
 * (max−min)/(max+min) over every point of its series. The slot, per-slot sample counts and names
 * live in shared fields: ShrCurrCurvIndex, IntDataCount, BlnStabCurvName, StrXDataName and
 * StrYDataName. The run ends when BlnISWStopCommand or BlnStabStop is found true, or when any
 * exception occurs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.IO.Ports;
using System.Threading;
using Microsoft.VisualBasic;

namespace _ZALVENIX
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Everything after the label reset runs inside one try block. Each way out calls
        /// RunningLimit(true) to undo the RunningLimit(false) made at the start, and refreshes
        /// LblScanTime. An exception from chart, grid or instrument calls shows the abnormal-exit
        /// message. For collector 4 it also stops sampling first.
        /// </summary>
        private void StabDomaMeas()
        {
            // Only element 0 is used; GetInputType writes the SR830/810 input type into it by ref.
            short[] ShrInputType = new short[6];
            short ShrParamIndex;
            // These hold the channel A and B readings from Sampling. If the 7IDA1 is not
            // connected, Sampling is skipped and the previous values, or 0 on the first sample,
            // are plotted again.
            long LngVol8AData = 0;
            long LngVol8BData = 0;
            // Receives readings from both the SR830/810 and the 7IDA4 collectors.
            double DblSR830810Data = 0;
            int i;
            // These are declared outside the loop, so CV carries over between samples when the
            // zero-divisor guard skips its update.
            double Max, Min, Average, Sum, CV;

            Sum = 0;
            CV = 0;

            try
            {
                if (ShrLanguage == 0)
                {
                    chart1.ChartAreas[0].AxisX.Title = "采样数";
                }
                else
                {
                    chart1.ChartAreas[0].AxisX.Title = "Sampling Counts";
                }

                // Empties the value column of all ten grid rows. Rows 0–4 take max, min, average,
                // latest value and CV for channel A (or the single channel). Rows 5–9 take the
                // same five for channel B.
                for (ShrParamIndex = 0; ShrParamIndex < 10; ShrParamIndex++)
                {
                    GrdStability.Rows[ShrParamIndex].Cells[1].Value = "";
                }

                // Paired with RunningLimit(true) on every exit path: the three stop checks, the
                // BlnStabStop break and the catch block.
                RunningLimit(false);

                // LblScanTime shows the first eight characters of the elapsed TimeSpan. For
                // example, 00:01:05.1234567 is shown as "00:01:05".
                DatStartTime = System.DateTime.Now;

                // Cleared before the loop; otherwise a stop request left from an earlier run would
                // end this run right after its first sample.
                BlnStabStop = false;

                // Picks the first curve slot not yet in use. If all ten slots are taken, the loop
                // finds nothing and the reuse below takes the slot of the series it refills.
                for (ShrParamIndex = 0; ShrParamIndex < 10; ShrParamIndex++)
                {
                    if (!BlnStabCurvName[ShrParamIndex])
                    {
                        ShrCurrCurvIndex = ShrParamIndex;
                        break;
                    }
                }

                // A stop request already pending returns here, before any series is created or any
                // sample is read.
                if (BlnISWStopCommand == true)
                {
                    RunningLimit(true);

                    DatEndTime = System.DateTime.Now;

                    LblScanTime.Text = DatEndTime.Subtract(DatStartTime).ToString().Substring(0, 8);
                    if (ShrDataCollector == 4)
                    {
                        frm7IDA4.IDAU4.StopSample();
                    }
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("扫描采样结束！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Scanning sampling is complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }

                // Once ten series exist (nine when the 7IDA1 gives both channels, which take two), no
                // new one is added. The last series (the last two for both channels) are cleared,
                // the last recoloured, and refilled; the slot is the one the reused series is named
                // after, and the sample counts of its slots restart at zero.
                short ShrChannels = (short)(ShrDataCollector <= 1 && (frm7IDA1.IDAU1.SignalOutput == 2 || frm7IDA1.IDAU1.SignalOutput == 3) ? 2 : 1);
                // With one channel, 9 existing series plus 1 makes 10, so a tenth series is still
                // added; 10 plus 1 makes 11 and triggers reuse. With two channels, 9 plus 2
                // already triggers reuse.
                if (chart1.Series.Count + ShrChannels > 10)
                {
                    // Recovers the slot from the reused series' name by stripping either
                    // language's prefix, so reuse still works after a language switch. For
                    // example, "Series7" gives 7, which becomes slot 6.
                    ShrCurrCurvIndex = (short)(Convert.ToInt16(chart1.Series[chart1.Series.Count - ShrChannels].Name.Replace("曲线", "").Replace("Series", "")) - 1);
                    // Only the last series is recoloured, and its colour is taken from
                    // IntCurvColor by series position, not by slot.
                    chart1.Series[chart1.Series.Count - 1].Color = Color.FromArgb(IntCurvColor[chart1.Series.Count - 1]);
                    chart1.Series[chart1.Series.Count - 1].Points.Clear();
                    chart1.Series[chart1.Series.Count - ShrChannels].Points.Clear();
                    // For one channel both statements reset the same slot; for two they reset the
                    // slot and the slot after it.
                    IntDataCount[ShrCurrCurvIndex] = 0;
                    IntDataCount[ShrCurrCurvIndex + ShrChannels - 1] = 0;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        // The slot number plus one becomes the name suffix, e.g. slot 2 gives
                        // "曲线3". The reuse parse above depends on this format.
                        chart1.Series.Add("曲线" + (ShrCurrCurvIndex + 1).ToString());
                    }
                    else
                    {
                        chart1.Series.Add("Series" + (ShrCurrCurvIndex + 1).ToString());
                    }
                    chart1.Series[chart1.Series.Count - 1].Color = Color.FromArgb(IntCurvColor[ShrCurrCurvIndex]);
                    chart1.Series[chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    IntDataCount[ShrCurrCurvIndex] = 0;
                    // The X data name joins series name and axis title, e.g. "Series3-Sampling
                    // Counts".
                    StrXDataName[ShrCurrCurvIndex] = chart1.Series[chart1.Series.Count - 1].Name + "-" + chart1.ChartAreas[0].AxisX.Title;

                    // The Y axis title is shared by all series, so each new run overwrites the
                    // title set by earlier runs.
                    switch (ShrDataCollector)
                    {
                        case 0:
                        case 1:
                            if (ShrLanguage == 0)
                            {
                                chart1.ChartAreas[0].AxisY.Title = "信号值";
                            }
                            else
                            {
                                chart1.ChartAreas[0].AxisY.Title = "Signal value";
                            }
                            BlnStabCurvName[ShrCurrCurvIndex] = true;
                            // SignalOutput 2 or 3 means both channels are shown. The second series
                            // takes slot ShrCurrCurvIndex+1 and is named one higher than the
                            // first.
                            if (frm7IDA1.IDAU1.SignalOutput == 2 || frm7IDA1.IDAU1.SignalOutput == 3)
                            {
                                if (ShrLanguage == 0)
                                {
                                    chart1.Series.Add("曲线" + (ShrCurrCurvIndex + 2).ToString());
                                }
                                else
                                {
                                    chart1.Series.Add("Series" + (ShrCurrCurvIndex + 2).ToString());
                                }
                                BlnStabCurvName[ShrCurrCurvIndex + 1] = true;
                                IntDataCount[ShrCurrCurvIndex + 1] = 0;
                                StrXDataName[ShrCurrCurvIndex + 1] = chart1.Series[chart1.Series.Count - 1].Name + "-" + chart1.ChartAreas[0].AxisX.Title;
                                StrYDataName[ShrCurrCurvIndex + 1] = chart1.ChartAreas[0].AxisY.Title;
                                chart1.Series[chart1.Series.Count - 1].Color = Color.FromArgb(IntCurvColor[ShrCurrCurvIndex + 1]);
                                chart1.Series[chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                            }
                            break;
                        case 2:
                        case 3:
                            // Input types 0 and 1 get a millivolt title and any other type a
                            // nanoampere title. The loop scales readings by 10^3 and 10^9 on the
                            // same test.
                            frmSR830or810.sR830810.GetInputType(ref ShrInputType[0]);
                            if (ShrInputType[0] <= 1)
                            {
                                if (ShrLanguage == 0)
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "电压(mV)";
                                }
                                else
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "Voltage(mV)";
                                }
                            }
                            else
                            {
                                if (ShrLanguage == 0)
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "电流(nA)";
                                }
                                else
                                {
                                    chart1.ChartAreas[0].AxisY.Title = "Current(nA)";
                                }
                            }
                            BlnStabCurvName[ShrCurrCurvIndex] = true;
                            break;
                        case 4:
                            // DisplayMode 0 shows raw signal values. Modes 1 and 2 show volts when
                            // the selected output's input setting is 0 and microamps otherwise.
                            // Any other mode leaves the previous Y title in place.
                            switch (frm7IDA4.IDAU4.DisplayMode)
                            {
                                case 0:
                                    if (ShrLanguage == 0)
                                    {
                                        chart1.ChartAreas[0].AxisY.Title = "信号值";
                                    }
                                    else
                                    {
                                        chart1.ChartAreas[0].AxisY.Title = "Signal value";
                                    }
                                    break;
                                case 1:
                                case 2:
                                    if ((frm7IDA4.IDAU4.SignalOutput == 14 && frm7IDA4.IDAU4.ASignalInput == 0) || (frm7IDA4.IDAU4.SignalOutput == 15 && frm7IDA4.IDAU4.BSignalInput == 0))
                                    {
                                        if (ShrLanguage == 0)
                                        {
                                            chart1.ChartAreas[0].AxisY.Title = "电压(V)";
                                        }
                                        else
                                        {
                                            chart1.ChartAreas[0].AxisY.Title = "Voltage(V)";
                                        }
                                    }
                                    else
                                    {
                                        if (ShrLanguage == 0)
                                        {
                                            chart1.ChartAreas[0].AxisY.Title = "电流(uA)";
                                        }
                                        else
                                        {
                                            chart1.ChartAreas[0].AxisY.Title = "Current(uA)";
                                        }
                                    }
                                    break;
                            }
                            BlnStabCurvName[ShrCurrCurvIndex] = true;
                            break;
                    }
                    // Records the Y title for the main slot. A second channel's slot already got
                    // the same title inside the collector 0/1 case.
                    StrYDataName[ShrCurrCurvIndex] = chart1.ChartAreas[0].AxisY.Title;
                }
                // Each pass updates the elapsed time, waits, checks for stop, takes one sample,
                // updates the statistics, calls FitToRange, and then checks both stop flags again.
                while (true)
                {
                    DatEndTime = System.DateTime.Now;

                    LblScanTime.Text = DatEndTime.Subtract(DatStartTime).ToString().Substring(0, 8);

                    Delay(250);

                    if (BlnISWStopCommand == true)
                    {
                        RunningLimit(true);

                        DatEndTime = System.DateTime.Now;

                        LblScanTime.Text = DatEndTime.Subtract(DatStartTime).ToString().Substring(0, 8);
                        if (ShrDataCollector == 4)
                        {
                            frm7IDA4.IDAU4.StopSample();
                        }
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show("扫描采样结束！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Scanning sampling is complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    // The X value is the 1-based sample number, stored at the 0-based count: with
                    // count 0 the entry is X=1.
                    DblXAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = IntDataCount[ShrCurrCurvIndex] + 1;
                    if (ShrDataCollector == 1 || ShrDataCollector == 0)
                    {
                        if (frm7IDA1.IDAU1.ConnectStatus)
                        {
                            frm7IDA1.IDAU1.Sampling(ref LngVol8AData, ref LngVol8BData);
                        }
                        // Outputs 0 and 1 plot a single channel (A or B) into the last series.
                        // Outputs 2 and 3 plot both channels and differ only in which series gets
                        // A.
                        if (frm7IDA1.IDAU1.SignalOutput == 0 || frm7IDA1.IDAU1.SignalOutput == 1)
                        {
                            if (frm7IDA1.IDAU1.SignalOutput == 0)
                            {
                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(IntDataCount[ShrCurrCurvIndex] + 1, Conversion.Val(LngVol8AData));
                                DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = LngVol8AData;
                            }
                            else
                            {
                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(IntDataCount[ShrCurrCurvIndex] + 1, Conversion.Val(LngVol8BData));
                                DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = LngVol8BData;
                            }

                            Sum = 0;
                            // Max, min and average are computed over every point in the series.
                            // They cover the whole run, and after a reuse they cover only points
                            // since its Points.Clear.
                            Max = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                            Min = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];
                            for (i = 0; i < chart1.Series[chart1.Series.Count - 1].Points.Count; i++)
                            {
                                Sum += chart1.Series[chart1.Series.Count - 1].Points[i].YValues[0];
                            }
                            // The series has just gained a point, so the divisor is at least 1.
                            Average = Sum / chart1.Series[chart1.Series.Count - 1].Points.Count;
                            // When max and min cancel out (their sum, the divisor, is zero), CV is not
                            // recomputed. It keeps the value from the previous sample, or the 0 set
                            // before the loop.
                            if (Max + Min != 0)
                            {
                                // Example: Max 105 and Min 95 give 10/200 = 0.05, which the grid
                                // shows as "5.000%".
                                CV = (Max - Min) / (Max + Min);
                            }
                            // Grid rows follow the channel that was read: output 0 (A) fills rows
                            // 0–4 and output 1 (B) fills rows 5–9.
                            if (frm7IDA1.IDAU1.SignalOutput == 0)
                            {
                                // Max and Min are shown unformatted here because the plotted
                                // values come from whole-number readings; the other collectors use
                                // "0.000".
                                GrdStability.Rows[0].Cells[1].Value = Max.ToString();
                                GrdStability.Rows[1].Cells[1].Value = Min.ToString();
                                GrdStability.Rows[2].Cells[1].Value = Average.ToString("0.000");
                                GrdStability.Rows[3].Cells[1].Value = LngVol8AData.ToString();
                                GrdStability.Rows[4].Cells[1].Value = CV.ToString("0.000%");
                            }
                            else
                            {
                                GrdStability.Rows[5].Cells[1].Value = Max.ToString();
                                GrdStability.Rows[6].Cells[1].Value = Min.ToString();
                                GrdStability.Rows[7].Cells[1].Value = Average.ToString("0.000");
                                GrdStability.Rows[8].Cells[1].Value = LngVol8BData.ToString();
                                GrdStability.Rows[9].Cells[1].Value = CV.ToString("0.000%");
                            }
                            // The count is raised only after the value is stored, so the next
                            // sample writes the next array index.
                            IntDataCount[ShrCurrCurvIndex]++;
                        }
                        else
                        {
                            // Output 2 puts A into the second-to-last series (slot
                            // ShrCurrCurvIndex) and B into the last (slot+1). The other branch,
                            // output 3, swaps them.
                            if (frm7IDA1.IDAU1.SignalOutput == 2)
                            {
                                chart1.Series[chart1.Series.Count - 2].Points.AddXY(IntDataCount[ShrCurrCurvIndex] + 1, Conversion.Val(LngVol8AData));
                                DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = LngVol8AData;
                                // The second slot keeps its own count and X array row. Both counts
                                // are raised together after this branch, so they stay equal.
                                DblXAllData[ShrCurrCurvIndex + 1, IntDataCount[ShrCurrCurvIndex + 1]] = IntDataCount[ShrCurrCurvIndex + 1] + 1;
                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(IntDataCount[ShrCurrCurvIndex + 1] + 1, Conversion.Val(LngVol8BData));
                                DblYAllData[ShrCurrCurvIndex + 1, IntDataCount[ShrCurrCurvIndex + 1]] = LngVol8BData;

                                Sum = 0;
                                Max = chart1.Series[chart1.Series.Count - 2].Points.FindMaxByValue().YValues[0];
                                Min = chart1.Series[chart1.Series.Count - 2].Points.FindMinByValue().YValues[0];
                                for (i = 0; i < chart1.Series[chart1.Series.Count - 2].Points.Count; i++)
                                {
                                    Sum += chart1.Series[chart1.Series.Count - 2].Points[i].YValues[0];
                                }
                                Average = Sum / chart1.Series[chart1.Series.Count - 2].Points.Count;
                                if (Max + Min != 0)
                                {
                                    CV = (Max - Min) / (Max + Min);
                                }
                                // A's statistics come from the second-to-last series and go to
                                // rows 0–4; B's come from the last series and go to rows 5–9.
                                GrdStability.Rows[0].Cells[1].Value = Max.ToString();
                                GrdStability.Rows[1].Cells[1].Value = Min.ToString();
                                GrdStability.Rows[2].Cells[1].Value = Average.ToString("0.000");
                                GrdStability.Rows[3].Cells[1].Value = LngVol8AData.ToString();
                                GrdStability.Rows[4].Cells[1].Value = CV.ToString("0.000%");

                                Sum = 0;
                                Max = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                                Min = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];
                                for (i = 0; i < chart1.Series[chart1.Series.Count - 1].Points.Count; i++)
                                {
                                    Sum += chart1.Series[chart1.Series.Count - 1].Points[i].YValues[0];
                                }
                                Average = Sum / chart1.Series[chart1.Series.Count - 1].Points.Count;
                                if (Max + Min != 0)
                                {
                                    CV = (Max - Min) / (Max + Min);
                                }
                                GrdStability.Rows[5].Cells[1].Value = Max.ToString();
                                GrdStability.Rows[6].Cells[1].Value = Min.ToString();
                                GrdStability.Rows[7].Cells[1].Value = Average.ToString("0.000");
                                GrdStability.Rows[8].Cells[1].Value = LngVol8BData.ToString();
                                GrdStability.Rows[9].Cells[1].Value = CV.ToString("0.000%");
                            }
                            else 
                            {
                                // Output 3: B goes into the second-to-last series and A into the
                                // last. The grid rows below still keep A in rows 0–4 and B in rows
                                // 5–9.
                                chart1.Series[chart1.Series.Count - 2].Points.AddXY(IntDataCount[ShrCurrCurvIndex] + 1, Conversion.Val(LngVol8BData));
                                DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = LngVol8BData;
                                DblXAllData[ShrCurrCurvIndex + 1, IntDataCount[ShrCurrCurvIndex + 1]] = IntDataCount[ShrCurrCurvIndex + 1] + 1;
                                chart1.Series[chart1.Series.Count - 1].Points.AddXY(IntDataCount[ShrCurrCurvIndex + 1] + 1, Conversion.Val(LngVol8AData));
                                DblYAllData[ShrCurrCurvIndex + 1, IntDataCount[ShrCurrCurvIndex + 1]] = LngVol8AData;

                                Sum = 0;
                                Max = chart1.Series[chart1.Series.Count - 2].Points.FindMaxByValue().YValues[0];
                                Min = chart1.Series[chart1.Series.Count - 2].Points.FindMinByValue().YValues[0];
                                for (i = 0; i < chart1.Series[chart1.Series.Count - 2].Points.Count; i++)
                                {
                                    Sum += chart1.Series[chart1.Series.Count - 2].Points[i].YValues[0];
                                }
                                Average = Sum / chart1.Series[chart1.Series.Count - 2].Points.Count;
                                if (Max + Min != 0)
                                {
                                    CV = (Max - Min) / (Max + Min);
                                }
                                // Rows 5–9 are filled from the second-to-last series because, with
                                // output 3, it holds channel B.
                                GrdStability.Rows[5].Cells[1].Value = Max.ToString();
                                GrdStability.Rows[6].Cells[1].Value = Min.ToString();
                                GrdStability.Rows[7].Cells[1].Value = Average.ToString("0.000");
                                GrdStability.Rows[8].Cells[1].Value = LngVol8BData.ToString();
                                GrdStability.Rows[9].Cells[1].Value = CV.ToString("0.000%");

                                Sum = 0;
                                Max = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                                Min = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];
                                for (i = 0; i < chart1.Series[chart1.Series.Count - 1].Points.Count; i++)
                                {
                                    Sum += chart1.Series[chart1.Series.Count - 1].Points[i].YValues[0];
                                }
                                Average = Sum / chart1.Series[chart1.Series.Count - 1].Points.Count;
                                if (Max + Min != 0)
                                {
                                    CV = (Max - Min) / (Max + Min);
                                }
                                // Rows 0–4 come from the last series, which holds channel A for
                                // output 3.
                                GrdStability.Rows[0].Cells[1].Value = Max.ToString();
                                GrdStability.Rows[1].Cells[1].Value = Min.ToString();
                                GrdStability.Rows[2].Cells[1].Value = Average.ToString("0.000");
                                GrdStability.Rows[3].Cells[1].Value = LngVol8AData.ToString();
                                GrdStability.Rows[4].Cells[1].Value = CV.ToString("0.000%");
                            }
                            // Both slots advance in step, so sample n of A and B share the same X
                            // value.
                            IntDataCount[ShrCurrCurvIndex]++;
                            IntDataCount[ShrCurrCurvIndex+1]++;
                        }
                    }
                    else if (ShrDataCollector == 2 || ShrDataCollector == 3)
                    {
                        // The input type is read again for every sample, so the scale factor
                        // follows the instrument setting sample by sample.
                        frmSR830or810.sR830810.ReadOneValue(3, ref DblSR830810Data);
                        frmSR830or810.sR830810.GetInputType(ref ShrInputType[0]);
                        if (ShrInputType[0] <= 1)
                        {
                            // Input types 0 and 1 multiply the reading by 1000, e.g. 0.0012
                            // becomes 1.2. Other types multiply by 10^9, e.g. 2.5E-9 becomes 2.5.
                            DblSR830810Data *= Math.Pow(10, 3);
                        }
                        else
                        {
                            DblSR830810Data *= Math.Pow(10, 09);
                        }
                        chart1.Series[chart1.Series.Count - 1].Points.AddXY(IntDataCount[ShrCurrCurvIndex] + 1,DblSR830810Data);
                        DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = DblSR830810Data;

                        Sum = 0;
                        Max = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                        Min = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];
                        for (i = 0; i < chart1.Series[chart1.Series.Count - 1].Points.Count; i++)
                        {
                            Sum += chart1.Series[chart1.Series.Count - 1].Points[i].YValues[0];
                        }
                        Average = Sum / chart1.Series[chart1.Series.Count - 1].Points.Count;
                        if (Max + Min != 0)
                        {
                            CV = (Max - Min) / (Max + Min);
                        }
                        // SR830/810 values are fractional, so every grid value is shown with three
                        // decimals.
                        GrdStability.Rows[0].Cells[1].Value = Max.ToString("0.000");
                        GrdStability.Rows[1].Cells[1].Value = Min.ToString("0.000");
                        GrdStability.Rows[2].Cells[1].Value = Average.ToString("0.000");
                        GrdStability.Rows[3].Cells[1].Value = DblSR830810Data.ToString("0.000");
                        GrdStability.Rows[4].Cells[1].Value = CV.ToString("0.000%");
                        IntDataCount[ShrCurrCurvIndex]++;
                    }
                    else if (ShrDataCollector == 4)
                    {
                        // Collector 4 always uses one series. Its readings are plotted without any
                        // scaling.
                        frm7IDA4.IDAU4.ReadOneData(ref DblSR830810Data);
                        chart1.Series[chart1.Series.Count - 1].Points.AddXY(IntDataCount[ShrCurrCurvIndex] + 1, DblSR830810Data);
                        DblYAllData[ShrCurrCurvIndex, IntDataCount[ShrCurrCurvIndex]] = DblSR830810Data;

                        Sum = 0;
                        Max = chart1.Series[chart1.Series.Count - 1].Points.FindMaxByValue().YValues[0];
                        Min = chart1.Series[chart1.Series.Count - 1].Points.FindMinByValue().YValues[0];
                        for (i = 0; i < chart1.Series[chart1.Series.Count - 1].Points.Count; i++)
                        {
                            Sum += chart1.Series[chart1.Series.Count - 1].Points[i].YValues[0];
                        }
                        Average = Sum / chart1.Series[chart1.Series.Count - 1].Points.Count;
                        if (Max + Min != 0)
                        {
                            CV = (Max - Min) / (Max + Min);
                        }
                        // SignalOutput 14 sends the statistics to rows 0–4; any other output sends
                        // them to rows 5–9.
                        if (frm7IDA4.IDAU4.SignalOutput == 14)
                        {
                            GrdStability.Rows[0].Cells[1].Value = Max.ToString("0.000");
                            GrdStability.Rows[1].Cells[1].Value = Min.ToString("0.000");
                            GrdStability.Rows[2].Cells[1].Value = Average.ToString("0.000");
                            GrdStability.Rows[3].Cells[1].Value = DblSR830810Data.ToString("0.000");
                            GrdStability.Rows[4].Cells[1].Value = CV.ToString("0.000%");
                        }
                        else
                        {
                            GrdStability.Rows[5].Cells[1].Value = Max.ToString("0.000");
                            GrdStability.Rows[6].Cells[1].Value = Min.ToString("0.000");
                            GrdStability.Rows[7].Cells[1].Value = Average.ToString("0.000");
                            GrdStability.Rows[8].Cells[1].Value = DblSR830810Data.ToString("0.000");
                            GrdStability.Rows[9].Cells[1].Value = CV.ToString("0.000%");
                        }
                        IntDataCount[ShrCurrCurvIndex]++;
                    }
                    // Called after every sample so the axes follow the data gathered so far.
                    FitToRange();

                    // Checked again after sampling, so a stop request raised during the read ends
                    // the run without waiting another 250 ms.
                    if (BlnISWStopCommand == true)
                    {
                        RunningLimit(true);

                        DatEndTime = System.DateTime.Now;

                        LblScanTime.Text = DatEndTime.Subtract(DatStartTime).ToString().Substring(0, 8);
                        if (ShrDataCollector == 4)
                        {
                            frm7IDA4.IDAU4.StopSample();
                        }
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show("扫描采样结束！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Scanning sampling is complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    // Unlike the stop command, this flag leaves by break after the same cleanup,
                    // and here the 7IDA4 is stopped before RunningLimit(true).
                    if (BlnStabStop == true)
                    {
                        if (ShrDataCollector == 4)
                        {
                            frm7IDA4.IDAU4.StopSample();
                        }
                        RunningLimit(true);

                        DatEndTime = System.DateTime.Now;

                        LblScanTime.Text = DatEndTime.Subtract(DatStartTime).ToString().Substring(0, 8);

                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show("扫描采样结束！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Scanning sampling is complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // On error, the 7IDA4 is stopped before the message box, so it does not keep
                // sampling while the dialog is open.
                if (ShrDataCollector == 4)
                {
                    frm7IDA4.IDAU4.StopSample();
                }
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("扫描采样异常退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Scan sampling abnormal exit!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                RunningLimit(true);

                DatEndTime = System.DateTime.Now;

                LblScanTime.Text = DatEndTime.Subtract(DatStartTime).ToString().Substring(0, 8);
            }
        }

        /// <summary>
        /// Builds a colour from three separately seeded Random instances. Next(255) yields 0–254
        /// for each component. When red plus green exceeds 380, blue becomes their excess over 380.
        /// For example, red 200 and green 250 give blue 70. Thread.Sleep(Next(1)) always sleeps 0
        /// ms, because Next(1) can only return 0.
        /// </summary>
        private System.Drawing.Color GetRandomColor()
        {
            System.Random RandomNum_First = new System.Random(Guid.NewGuid().GetHashCode());
            System.Threading.Thread.Sleep(RandomNum_First.Next(1));
            int int_Red = RandomNum_First.Next(255);
            // Green's Random is seeded from the low bits of DateTime.Now.Ticks cast to int. Red
            // and blue are seeded from Guid hash codes.
            int int_Green = new System.Random((int)DateTime.Now.Ticks).Next(255);
            int int_Blue = new System.Random(Guid.NewGuid().GetHashCode()).Next(255);
            int_Blue = (int_Red + int_Green > 380) ? int_Red + int_Green - 380 : int_Blue;
            int_Blue = (int_Blue > 255) ? 255 : int_Blue;
            return System.Drawing.Color.FromArgb(int_Red, int_Green, int_Blue);
        }
    }
}
