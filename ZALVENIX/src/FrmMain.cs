/*
 * Saves and reloads measurement curves as tab-separated text files, and handles the chart's
 * context-menu and mouse actions for the main form. The visible panel chooses what is saved. For
 * the frequency-domain or stability panel, the code writes a title, per-curve point counts, a
 * header and paired X/Y columns from the shared DblXAllData/DblYAllData arrays. Otherwise it
 * writes the first chart series as CCD data. Loading reads the title line to pick the panel, then
 * restores the shown-curve flags, counts, names and data arrays, rebuilds the chart series and
 * calls FitToRange. Mouse-down stores the event used by the delete and color menu items, plus the
 * start position that mouse-move uses to pan the CCD view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using System.IO;
namespace _ZALVENIX
{
    public partial class FrmMain
    {
        #region "Script to other"
        /// <summary>
        /// 将当前界面所有测试结果保存为文本:文件名、文件路径
        /// </summary>
        /// <param name="sFilePath">测试文件路径</param>
        private void SaveTestData(string sFilePath) // 保存数据方法
        {
            // j is shared by the loops; m becomes the largest point count among shown curves and n
            // the number of shown curves.
            int j;
            int m = 0;
            int n = 0;
            // SeriesName stays empty in the CCD branch, so nothing is prepended to that branch's
            // first point row.
            String SeriesName = "";
            String DataCount = "";
            // The file is truncated on open, so an exception before Close leaves a partial file;
            // the catch below closes it and says that the save failed.
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(new FileStream(sFilePath, FileMode.Create), System.Text.Encoding.Default);
                // The visible panel selects the file format; if the frequency-domain panel is
                // visible, it wins over the stability panel.
                if (GrdFreqDomain.Visible == true)
                {
                    for (j = 0; j < 10; j++)
                    {
                        // Only curves flagged as shown are written, in slot order, so OpenTestData
                        // renumbers them from 1 in that order and closes any gaps.
                        if (BlnFreqCurvName[j])
                        {
                            if (m < IntDataCount[j])
                            {
                                m = IntDataCount[j];
                            }
                            DataCount = DataCount + IntDataCount[j] + "\t";
                            n = n + 1;
                            SeriesName = SeriesName + StrXDataName[j] + "\t" + StrYDataName[j] + "\t";
                        }
                    }
                    // The layout is row 0 title, row 1 counts, row 2 header, then m data rows for
                    // the longest curve. Two shown curves with 5 and 3 points give m = 5 and 8
                    // rows.
                    string[] s = new string[m + 3];
                    s[0] = "Frequency domain measurement";
                    // The total column count n*2 plus a trailing tab follows the per-curve counts.
                    // For the example above, row 1 is "5\t3\t4\t", which splits into four parts on
                    // load; OpenTestData therefore reads Length-2 counts.
                    s[1] = DataCount + (n * 2) + "\t";
                    s[2] = SeriesName;
                    // Chinese header words are translated to English, so the saved file is English
                    // whatever the UI language; OpenTestData translates them back when ShrLanguage
                    // is 0.
                    s[2] = s[2].Replace("信号值", "Signal value");
                    s[2] = s[2].Replace("曲线", "Series");
                    s[2] = s[2].Replace("波长", "wavelength");
                    s[2] = s[2].Replace("电压", "Voltage");
                    s[2] = s[2].Replace("电流", "Current");

                    // Each s[i + 3] starts as null, which string concatenation treats as empty
                    // text.
                    for (int i = 0; i < m; i++)
                    {
                        for (j = 0; j < 10; j++)
                        {
                            if (BlnFreqCurvName[j])
                            {
                                if (i < IntDataCount[j])
                                {
                                        s[i + 3] = s[i + 3] + DblXAllData[j, i] + "\t" + DblYAllData[j, i] + "\t";
                                }
                                else
                                {
                                    // A curve shorter than m is padded with two empty cells so
                                    // later columns stay aligned; OpenTestData skips pairs whose X
                                    // cell is empty.
                                    s[i + 3] = s[i + 3] + "\t\t";
                                }
                            }
                        }
                    }
                    foreach (String c in s)
                    {
                        sw.WriteLine(c);
                    }
                    // Close flushes the buffered text to disk before the completion message is
                    // shown.
                    sw.Close();
                }
                else if (GrdStability.Visible == true)
                {
                    for (j = 0; j < 10; j++)
                    {
                        if (BlnStabCurvName[j])
                        {
                            if (m < IntDataCount[j])
                            {
                                m = IntDataCount[j];
                            }
                            DataCount = DataCount + IntDataCount[j] + "\t";
                            n = n + 1;
                            SeriesName = SeriesName + StrXDataName[j] + "\t" + StrYDataName[j] + "\t";
                        }
                    }
                    string[] s = new string[m + 3];
                    // This branch has the same layout as the frequency-domain branch, with its own
                    // title and the stability flags.
                    s[0] = "Stability measurement";
                    s[1] = DataCount + (n * 2) + "\t";
                    s[2] = SeriesName;
                    s[2] = s[2].Replace("信号值", "Signal value");
                    s[2] = s[2].Replace("曲线", "Series");
                    // The stability X axis is a sample count, so that word is translated here
                    // instead of wavelength.
                    s[2] = s[2].Replace("采样数", "Sampling Counts");
                    s[2] = s[2].Replace("电压", "Voltage");
                    s[2] = s[2].Replace("电流", "Current");

                    for (int i = 0; i < m; i++)
                    {
                        for (j = 0; j < 10; j++)
                        {
                            if (BlnStabCurvName[j])
                            {
                                if (i < IntDataCount[j])
                                {
                                        s[i + 3] = s[i + 3] + DblXAllData[j, i] + "\t" + DblYAllData[j, i] + "\t";
                                }
                                else
                                {
                                    s[i + 3] = s[i + 3] + "\t\t";
                                }
                            }
                        }
                    }
                    foreach (String c in s)
                    {
                        sw.WriteLine(c);
                    }
                    sw.Close();
                }
                else
                {
                    // Row 2 is written even without points, as an empty line after the count 0.
                    string[] s = new string[Math.Max(chart1.Series[0].Points.Count + 2, 3)];
                    s[0] = "CCD measurement";
                    s[1] = chart1.Series[0].Points.Count.ToString();
                    s[2] = SeriesName;
                    for (int i = 0; i < chart1.Series[0].Points.Count; i++)
                    {
                        // The first point lands in row 2 appended to the empty SeriesName; 100
                        // points give 102 rows, and OpenTestData reads exactly the counted number
                        // of lines after row 1.
                        s[i + 2] = s[i + 2] + chart1.Series[0].Points[i].XValue + "\t" + chart1.Series[0].Points[i].YValues[0];
                    }
                    foreach (String c in s)
                    {
                        sw.WriteLine(c);
                    }
                    sw.Close();
                }
                // ShrLanguage 0 selects the Chinese messages and any other value the English ones.
                if (ShrLanguage == 0)
                    MessageBox.Show("数据保存完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Data saving complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                // Closing here releases the file handle on the failure path.
                if (sw != null) sw.Close();
                if (ShrLanguage == 0)
                    MessageBox.Show("数据保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Data saving failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 打开保存的测试数据
        /// </summary>
        /// <param name="sFilePath">打开的测试数据文件路径</param>
        private void OpenTestData(string sFilePath)//打开数据方法
        {
            // k first records the file kind (0 frequency, 1 stability, 2 CCD), then serves as the
            // data row index or the CCD point count.
            int i, k;
            StreamReader sr = null;
            try
            {
                sr = File.OpenText(sFilePath);
                // These resets happen before the format is checked, so even an invalid file clears
                // the chart and both flag arrays.
                chart1.Series.Clear();
                BlnFreqCurvName = new bool[10];
                BlnStabCurvName = new bool[10];
                string Yline = sr.ReadLine();
                //读取第一行，若读取到“Frequency domain measurement”表示是频域测试，“Stability measurement”表示是稳定性测试，否则是CCD测试
                if (Yline == "Frequency domain measurement")
                {
                    k = 0;
                    if (GrdFreqDomain.Visible == false)
                    {
                        // Calling the panel's click handler switches the view, so later saves and
                        // deletes use the flag array matching the loaded data.
                        PicFreqDomain_Click(null, null);
                    }
                    Yline = sr.ReadLine();
                    string[] XSeries = Yline.Split('\t');
                    // A Length other than 1 means the line contains at least one tab.
                    if (XSeries.Length - 1 != 0)
                    {
                        // Length-2 skips the total column and the empty string after the trailing
                        // tab: "5\t3\t4\t" sets slots 0 and 1.
                        for (i = 0; i < XSeries.Length - 2; i++)
                        {
                            BlnFreqCurvName[i] = true;
                            IntDataCount[i] = Convert.ToInt32(XSeries[i]);
                        }
                    }
                    if (ShrLanguage == 0)
                    {
                        chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    }
                }
                else if (Yline == "Stability measurement")
                {
                    k = 1;
                    if (GrdStability.Visible == false)
                    {
                        PicStability_Click(null, null);
                    }
                    Yline = sr.ReadLine();
                    string[] XSeries = Yline.Split('\t');
                    if (XSeries.Length - 1 != 0)
                    {
                        for (i = 0; i < XSeries.Length - 2; i++)
                        {
                            BlnStabCurvName[i] = true;
                            IntDataCount[i] = Convert.ToInt32(XSeries[i]);
                        }
                    }
                    if (ShrLanguage == 0)
                    {
                        chart1.ChartAreas[0].AxisX.Title = "采样数";
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Title = "Sampling Counts";
                    }
                }
                else
                {
                    k = 2;
                    if (GrdCCD.Visible == false)
                    {
                        PicCCD_Click(null, null);
                    }
                }

                // Frequency-domain and stability files share this path: a header line, then data
                // rows until a blank line or end of file.
                if (k != 2)
                {
                    Yline = sr.ReadLine();
                    if (ShrLanguage == 0)
                    {
                        // This reverses SaveTestData's translation for the Chinese UI; lowercase
                        // variants are also accepted.
                        Yline = Yline.Replace("Series", "曲线");
                        Yline = Yline.Replace("Sampling Counts", "采样数");
                        Yline = Yline.Replace("sampling Counts", "采样数");
                        Yline = Yline.Replace("Signal value", "信号值");
                        Yline = Yline.Replace("signal value", "信号值");
                        Yline = Yline.Replace("Voltage", "电压");
                        Yline = Yline.Replace("Current", "电流");
                    }

                    string[] XSeries = Yline.Split('\t');
                    if (XSeries.Length - 1 != 0)
                    {
                        // Each column pair is one curve, and slot i/2 receives it; stopping at
                        // Length-1 ignores the empty string after the trailing tab.
                        for (i = 0; i < XSeries.Length - 1; i += 2)
                        {
                            // The curve is renamed after the slot it fills, keeping the header text
                            // from the first "-"; a header without "-" makes IndexOf return -1 and
                            // Substring throw, which aborts the load through the catch.
                            StrXDataName[i / 2] = (ShrLanguage == 0 ? "曲线" : "Series") + (i / 2 + 1) + XSeries[i].Substring(XSeries[i].IndexOf("-"));
                            StrYDataName[i / 2] = XSeries[i + 1];
                            chart1.Series.Add(StrXDataName[i / 2].Substring(0, StrXDataName[i / 2].IndexOf("-")));
                            // The curve colour comes from IntCurvColor by slot as an ARGB integer,
                            // not from the colour the curve had when saved.
                            chart1.Series[chart1.Series.Count - 1].Color = Color.FromArgb(IntCurvColor[i / 2]);
                            //设置线性模式
                            chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                        }
                        // The Y-axis title is taken from the first curve's Y name only.
                        chart1.ChartAreas[0].AxisY.Title = StrYDataName[0];
                    }

                    // k now counts data rows and indexes the second dimension of the data arrays.
                    k = 0;
                    Yline = sr.ReadLine();
                    while (Yline != "" && Yline != null)
                    {
                        XSeries = Yline.Split('\t');
                        if (XSeries.Length - 1 != 0)
                        {
                            for (i = 0; i < XSeries.Length - 1; i += 2)
                            {
                                // An empty X cell is save-time padding, so it is skipped; the row
                                // index still advances, keeping each point at its original row.
                                if (XSeries[i] != "")
                                {
                                    DblXAllData[i / 2, k] = Convert.ToDouble(XSeries[i]);
                                    DblYAllData[i / 2, k] = Convert.ToDouble(XSeries[i + 1]);
                                    // Chart series index i/2 matches the slot because the
                                    // collection was cleared and series were added in slot order.
                                    chart1.Series[i / 2].Points.AddXY(DblXAllData[i / 2, k], DblYAllData[i / 2, k]);
                                }
                            }
                            // Only lines containing a tab advance the row index.
                            k = k + 1;
                        }
                        Yline = sr.ReadLine();
                    }
                }
                else
                {
                    if (ShrLanguage == 0)
                        chart1.Series.Add("曲线1");
                    else
                        chart1.Series.Add("Series1");
                    // A CCD file always loads as one red series named after the UI language.
                    chart1.Series[chart1.Series.Count - 1].Color = Color.Red;

                    chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Line;
                    // The font family is replaced, but the series' existing font style is kept.
                    chart1.Series[chart1.Series.Count - 1].Font = new Font("微软雅黑", 9, chart1.Series[chart1.Series.Count - 1].Font.Style); //主页显示的Legend图例字体与CCD测试界面一致
                    if (ShrLanguage == 0)
                    {
                        chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
                        chart1.ChartAreas[0].AxisY.Title = "信号值";
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                        chart1.ChartAreas[0].AxisY.Title = "Signal value";
                    }
                    // Convert.ToInt32 returns 0 for null, so an empty or one-line file loads as an
                    // empty CCD curve. A line without a tab, or fewer lines than the count, throws
                    // and reaches the catch; Conversion.Val returns 0 for non-numeric text instead
                    // of throwing.
                    k = Convert.ToInt32(sr.ReadLine());
                    for (i = 0; i < k; i++)
                    {
                        Yline = sr.ReadLine();
                        string[] XSeries = Yline.Split('\t');
                        chart1.Series[chart1.Series.Count - 1].Points.AddXY(Conversion.Val(XSeries[0]), Conversion.Val(XSeries[1]));
                    }

                }

                sr.Close();
                // FitToRange runs only after a load that reached this point without an exception.
                FitToRange();
            }
            catch (Exception)
            {
                // The catch does not restore the previous chart, which was already cleared at the
                // start.
                if (sr != null) sr.Close();
                if (ShrLanguage == 0)
                    MessageBox.Show("数据文件格式错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("The data file is not valid!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        //当菜单中删除被按下
        private void MnuDelete_Click(System.Object sender, System.EventArgs e)
        {
            int i, j;
            HitTestResult result = new HitTestResult();
            // The hit test uses the mouse-down position stored by chart1_MouseDown, not the
            // current cursor position.
            result = chart1.HitTest(MouCurrArg.X, MouCurrArg.Y);
            try
            {
                if ((result.Series != null))
                {
                    //当在GrdFreqDomain或GrdStability面板中删除时，相应曲线的显示标志也取消。
                    i = Convert.ToInt32(result.Series.Name.Replace("曲线", "").Replace("Series", "")) - 1;
                    // Clearing the flag keeps SaveTestData from writing this curve; in the CCD
                    // panel, no flag is changed.
                    if (GrdFreqDomain.Visible)
                        BlnFreqCurvName[i] = false;
                    else if (GrdStability.Visible)
                        BlnStabCurvName[i] = false;
                    for (j = 0; j < chart1.Series.Count; j++)
                    {
                        if (chart1.Series[j].Name == result.Series.Name)
                        {
                            // Only the first series with the hit name is removed; break stops the
                            // scan because RemoveAt shifts later indices.
                            chart1.Series.RemoveAt(j);
                            break;
                        }
                    }

                    FitToRange();
                }
            }
            catch (Exception)
            {
            }
        }

        //当菜单中修改颜色被按下
        private void MnuChangeColor_Click(System.Object sender, System.EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            HitTestResult result = new HitTestResult();
            result = chart1.HitTest(MouCurrArg.X, MouCurrArg.Y);
            try
            {
                // The && short-circuit means the colour dialog appears only when a series was hit.
                if ((result.Series != null) && (dlg.ShowDialog() == DialogResult.OK))
                {
                    // Only the chart series colour changes; IntCurvColor is not updated, so a
                    // reload colours the curve by its slot again.
                    result.Series.Color = dlg.Color;
                }
            }
            catch (Exception)
            {
            }
        }

        private void chart1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The event arguments are stored for every button, because the delete and colour
                // menu handlers hit-test at this position.
                MouCurrArg = e;
                if (e.Button == MouseButtons.Right && GrdCCD.Visible == true)
                {
                    //记录右键按下时图形中的坐标位置
                    var area = chart1.ChartAreas[0];
                    // The press position is recorded in axis units, and only in the CCD panel with
                    // the right button, as the reference for panning.
                    XlastMove = area.AxisX.PixelPositionToValue(e.X);
                    YlastMove = area.AxisY.PixelPositionToValue(e.Y);
                    BlnIsMouseRightDown = true;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 鼠标移动：显示当前坐标，CCD界面下按住右键时平移图形
        /// </summary>
        private void chart1_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                var area = chart1.ChartAreas[0];
                // Pixel positions are converted to axis values so the cursor lines and position
                // label use data units.
                this.xValue = area.AxisX.PixelPositionToValue(e.X);
                this.yValue = area.AxisY.PixelPositionToValue(e.Y);
                chart1.ChartAreas[0].CursorX.SetCursorPosition(this.xValue);
                chart1.ChartAreas[0].CursorY.SetCursorPosition(this.yValue);

                if (BlnIsMouseRightDown && GrdCCD.Visible == true)
                {
                    //Zoom In
                    if (chart1.ChartAreas[0].AxisX.ScaleView.IsZoomed)
                    {
                        // Panning needs horizontal movement; a purely vertical drag leaves both
                        // axes unchanged because only the X difference is tested.
                        if (XlastMove != -100000000 && (XlastMove - this.xValue != 0))
                        {
                            // An unset view Position is NaN, so ViewMaximum is used as the base
                            // for the shift.
                            if (double.IsNaN(chart1.ChartAreas[0].AxisX.ScaleView.Position))
                            {
                                chart1.ChartAreas[0].AxisX.ScaleView.Position = chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum + XlastMove - this.xValue;
                                chart1.ChartAreas[0].AxisY.ScaleView.Position = chart1.ChartAreas[0].AxisY.ScaleView.ViewMaximum + YlastMove - this.yValue;
                            }
                            else
                            {
                                chart1.ChartAreas[0].AxisX.ScaleView.Position = chart1.ChartAreas[0].AxisX.ScaleView.Position + XlastMove - this.xValue;
                                chart1.ChartAreas[0].AxisY.ScaleView.Position = chart1.ChartAreas[0].AxisY.ScaleView.Position + YlastMove - this.yValue;
                            }
                        }
                    }
                    //Zoom Out
                    else
                    {
                        // When not zoomed, the axis Minimum and Maximum are shifted by the same
                        // differences instead.
                        if (XlastMove != -100000000 && (XlastMove - this.xValue != 0))
                        {
                            chart1.ChartAreas[0].AxisX.Minimum = chart1.ChartAreas[0].AxisX.Minimum + XlastMove - this.xValue;
                            chart1.ChartAreas[0].AxisX.Maximum = chart1.ChartAreas[0].AxisX.Maximum + XlastMove - this.xValue;
                            chart1.ChartAreas[0].AxisY.Minimum = chart1.ChartAreas[0].AxisY.Minimum + YlastMove - this.yValue;
                            chart1.ChartAreas[0].AxisY.Maximum = chart1.ChartAreas[0].AxisY.Maximum + YlastMove - this.yValue;
                        }
                    }
                    // The reference is re-read after the shift, so the next move measures against
                    // the updated axes.
                    XlastMove = area.AxisX.PixelPositionToValue(e.X);
                    YlastMove = area.AxisY.PixelPositionToValue(e.Y);
                }

                HitTestResult result = new HitTestResult();

                result = chart1.HitTest(e.X, e.Y);
                // The label text is the same whether or not a series is under the cursor; "0.##"
                // shows at most two decimals.
                if ((result.Series != null))
                {
                    if (ShrLanguage == 0)
                        LblCurrPosi.Text = "X轴= " + this.xValue.ToString("0.##") + "，Y轴= " + this.yValue.ToString("0.##");
                    else
                        LblCurrPosi.Text = "X axis= " + this.xValue.ToString("0.##") + ",Y axis= " + this.yValue.ToString("0.##");
                }
                else if (ShrLanguage == 0)
                    LblCurrPosi.Text = "X轴= " + this.xValue.ToString("0.##") + "，Y轴= " + this.yValue.ToString("0.##");
                else
                    LblCurrPosi.Text = "X axis= " + this.xValue.ToString("0.##") + ",Y axis= " + this.yValue.ToString("0.##");
            }
            catch (Exception)
            {
            }
        }

        private void MnuZoomOut_Click(System.Object sender, System.EventArgs e)
        {
            // ZoomReset() without an argument undoes one stored zoom level on each axis.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();

        }
        private void MnuAuto_Click(System.Object sender, System.EventArgs e)
        {
            // ZoomReset(0) resets all stored zoom levels at once, returning each axis to its
            // unzoomed view.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
        }
 
    }
}
