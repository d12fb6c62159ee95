/*
 * Exercises the main window's data work: opening and saving scan files, backing up and restoring
 * 7ISW parameters, chart mouse actions and curve menu items, and the CCD view. Dialogs are
 * answered by timers that find the open file or colour dialog through its private owner field,
 * while Bench.Answering collects the message boxes. CCD tests write a pixel-to-wavelength map to
 * CCDSystemPar.ini first, connect, then start acquisition with a callback that watches the
 * collection count and decides when to press Stop. Chart positions are given in axis values and
 * turned into pixels, so the checks allow for rounding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using _ZALVENIX;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    /// <summary>The main window's data jobs: data files, 7ISW parameter files, the chart, the CCD view.</summary>
    public class FrmMainDataTests : IDisposable
    {
        private readonly FrmMain frm;

        // Two scan curves of 3 and 2 points, saved from slots 2 and 5 (the others deleted before saving).
        private const string ScanFile = "Frequency domain measurement\n3\t2\t4\t\nSeries2-wavelength(nm)\tSignal value\tSeries5-wavelength(nm)\tSignal value\t\n"
            + "400\t10\t500\t-7.5\t\n401\t30\t501\t8\t\n402\t20\t\t\t\n";

        public FrmMainDataTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Deleting the CCD settings before FrmMain exists means each test starts without a CCD
            // map; tests that need one call WriteCcdMap.
            File.Delete("CCDSystemPar.ini");
            frm = new FrmMain();
            frm.Show();
            Bench.Pump(200);
        }

        public void Dispose()
        {
            // Nothing is cleaned up when the window is already disposed.
            if (frm.IsDisposed) return;
            frm.frm7ISW.ISWU.ClosePort();
            frm.Close();
            // Language is reset to 0, since one test switches the program to English.
            MainClass.WriteToIni("SystemSet", "Language", "0", "SysParam.ini");
        }

        private T F<T>(string name) { return Bench.Get<T>(frm, name); }

        private Chart Chart { get { return F<Chart>("chart1"); } }

        private static void Call(object target, string method, params object[] args)
        {
            // Invokes a non-public instance method on the target's runtime type, which is how the
            // chart's protected mouse handlers are raised.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>Clicks <paramref name="item"/>; the file dialog it opens gets <paramref name="path"/>, and each message box OK.</summary>
        private System.Collections.Generic.List<string> ClickWithFile(string item, string path)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Any visible form whose private owner field is a FileDialog gets the absolute
                    // path, resolved against the working directory set in the constructor.
                    var dialog = f.Visible ? f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as FileDialog : null;
                    if (dialog == null) continue;
                    Bench.Get<ComboBox>(dialog, "fileNameComboBox").Text = Path.GetFullPath(path);
                    Bench.Get<Button>(dialog, "openSaveButton").PerformClick();
                }
            };
            timer.Start();
            // The timer is disposed in finally, so it stops even when the click throws.
            try { return Bench.Answering(() => F<ToolStripItem>(item).PerformClick()); }
            finally { timer.Dispose(); }
        }

        private double[][] Points()
        {
            // Each series is flattened into x, y pairs, so a curve of three points becomes {400,
            // 10, 401, 30, 402, 20}.
            return Chart.Series.Cast<Series>().Select(s => s.Points.SelectMany(p => new[] { p.XValue, p.YValues[0] }).ToArray()).ToArray();
        }

        /// <summary>Sends a mouse event of <paramref name="button"/> to the chart at the point (x, y) in axis values.</summary>
        private void Mouse(string on, MouseButtons button, double x, double y)
        {
            ChartArea a = Chart.ChartAreas[0];
            // Axis values become pixel positions, rounded to whole pixels as MouseEventArgs needs.
            Call(Chart, on, new MouseEventArgs(button, 1, (int)Math.Round(a.AxisX.ValueToPixelPosition(x)), (int)Math.Round(a.AxisY.ValueToPixelPosition(y)), 0));
        }

        private void Drag(double x0, double y0, double x1, double y1)
        {
            Mouse("OnMouseDown", MouseButtons.Left, x0, y0);
            Mouse("OnMouseMove", MouseButtons.Left, x1, y1);
            Mouse("OnMouseUp", MouseButtons.Left, x1, y1);
        }

        /// <summary>Right-clicks the chart at (x, y) and picks <paramref name="item"/> of its menu; a colour dialog gets <paramref name="color"/>.</summary>
        private void OnCurve(double x, double y, string item, Color color = default(Color))
        {
            // The right click opens the chart's context menu for the curve at that point, and then
            // the menu item is clicked.
            Mouse("OnMouseDown", MouseButtons.Right, x, y);
            Mouse("OnMouseUp", MouseButtons.Right, x, y);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) is ColorDialog dialog)
                    {
                        // The colour is set and the dialog's form is closed with OK, as if the
                        // user had picked it.
                        dialog.Color = color;
                        f.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            F<ToolStripItem>(item).PerformClick();
            timer.Dispose();
        }

        /// <summary>Writes the CCD calibration window's initial map for every grating to CCDSystemPar.ini.</summary>
        private static void WriteCcdMap()
        {
            // Gratings 1 to 3 all get the same centre pixel, baseline and two bias coefficients.
            for (int g = 1; g <= 3; g++)
            {
                MainClass.WriteToIni("CCD data", "CenterPixel" + g, "1800", "CCDSystemPar.ini");
                MainClass.WriteToIni("CCD data", "Baseline" + g, "70000", "CCDSystemPar.ini");
                MainClass.WriteToIni("CCD data", "BiasCoefficient" + g + ".1", "-0.1", "CCDSystemPar.ini");
                MainClass.WriteToIni("CCD data", "BiasCoefficient" + g + ".2", "0.00001", "CCDSystemPar.ini");
            }
        }

        /// <summary>Opens the CCD panel and presses Start; <paramref name="frame"/> gets the collection count after
        /// each new frame and returns true to press Stop.</summary>
        private void RunCcd(Func<int, bool> frame)
        {
            // The CCD panel is shown by clicking PicCCD when its grid is hidden, and the question
            // that comes up is answered No.
            if (!F<DataGridView>("GrdCCD").Visible)
                Bench.Answering(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(F<PictureBox>("PicCCD"), new object[] { EventArgs.Empty }), DialogResult.No);
            string last = "";
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // The count label is polled every 20 ms, and the callback runs only when the label
                // changes, so once per new frame.
                string count = F<ToolStripItem>("LblCollNumb").Text;
                if (count == last) return;
                last = count;
                if (frame(int.Parse(count))) F<ToolStripItem>("TolStop").PerformClick();
            };
            timer.Start();
            // The timer keeps ticking during this click and is disposed only after the click
            // returns, once Stop has been pressed.
            frm.TolStart.PerformClick();
            timer.Dispose();
        }

        private DataPoint Highest() { return Chart.Series[0].Points.OrderBy(p => p.YValues[0]).Last(); }

        [Theory]
        [InlineData("Frequency domain measurement")]
        [InlineData("Stability measurement")]
        public void SaveClearOpenGivesTheSameCurves(string kind)
        {
            // Only the first line changes, which chooses between frequency-domain and stability
            // data.
            File.WriteAllText("curves.txt", ScanFile.Replace("Frequency domain measurement", kind));
            File.Delete("saved.txt");
            ClickWithFile("TolOpen", "curves.txt");
            double[][] opened = Points();
            // The two file columns open as two series of 3 and 2 points.
            Assert.Equal(new[] { new double[] { 400, 10, 401, 30, 402, 20 }, new double[] { 500, -7.5, 501, 8 } }, opened);
            Assert.Equal(kind == "Stability measurement", F<DataGridView>("GrdStability").Visible);
            Assert.Contains("数据保存完成！", ClickWithFile("TolSave", "saved.txt"));
            // Saved from slots 1 and 2 under their slot names, headers in English, the short curve padded.
            Assert.Equal(ScanFile.Replace("Series2", "Series1").Replace("Series5", "Series2").Replace("Frequency domain measurement", kind),
                File.ReadAllText("saved.txt").Replace("\r\n", "\n"));
            // After deleting every curve, reopening the saved file must give back the same points
            // under fresh names.
            F<ToolStripItem>("MnuDeleteAll").PerformClick();
            Assert.Empty(Chart.Series);
            ClickWithFile("MnuOpen", "saved.txt");
            Assert.Equal(opened, Points());
            Assert.Equal(new[] { "曲线1", "曲线2" }, Chart.Series.Cast<Series>().Select(s => s.Name));
            // the CCD view without a spectrum has nothing to save, and the save says so
            Bench.Answering(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(F<PictureBox>("PicCCD"), new object[] { EventArgs.Empty }), DialogResult.No);
            Assert.Contains("数据保存失败！", ClickWithFile("TolSave", "saved.txt"));
        }

        [Fact]
        public void ParametersAreBackedUpAndRestoredInBothFormats()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            {
                Assert.Contains("连接成功！", Bench.Connect(frm, 0, 2, false));
                var iswu = frm.frm7ISW.ISWU;
                File.Delete("new.bak");
                File.Delete("old.bak");
                Assert.Contains("参数备份成功！", ClickWithFile("MnuExpoPara", "new.bak"));
                Assert.Contains("参数备份成功！", ClickWithFile("MnuExpoOldPara", "old.bak"));
                // The new backup format writes key=value lines under sections.
                Assert.Equal("[7ISW]|Type=7ISW30|No=2301|GratingCount=3|StepAngle=2E-05|[Grating1]|ZeroStep=2000|Emendation=1640|MaxEffiWaveLen=1300",
                    string.Join("|", File.ReadAllLines("new.bak").Take(9)));
                // The old format holds the same values as bare lines in the same order, without
                // keys.
                Assert.Equal(new[] { "7ISW30", "2301", "3", "2E-05", "2000", "1640", "1300" }, File.ReadAllLines("old.bak").Take(7));

                // The emendation is edited in the file, so reading 1641.5 back from the device
                // proves the restore wrote it.
                File.WriteAllText("new.bak", File.ReadAllText("new.bak").Replace("Emendation=1640", "Emendation=1641.5"));
                var texts = ClickWithFile("MnuImpoPara", "new.bak");
                Assert.Equal(new[] { "警告！单色仪内已有的参数将被覆盖，请慎用！真的要继续吗？", "参数恢复成功！" }, texts);
                double e = 0;
                iswu.GetGratingEmendation(1, ref e);
                Assert.Equal(1641.5, e);

                Assert.Contains("参数恢复成功！", ClickWithFile("MnuImpoOldPara", "old.bak"));
                iswu.GetGratingEmendation(1, ref e);
                Assert.Equal(1640, e);
                // A file of only three lines is refused as malformed.
                File.WriteAllText("bad.bak", "7ISW30\n2301\n3\n");
                Assert.Contains("备份文件格式错误！", ClickWithFile("MnuImpoOldPara", "bad.bak"));
            }
        }

        [Theory]
        [InlineData(0, @"^X轴= 40[01](\.\d+)?，Y轴= (29|30)(\.\d+)?$", "删除曲线")]
        [InlineData(1, @"^X axis= 40[01](\.\d+)?,Y axis= (29|30)(\.\d+)?$", "Delete a curve")]
        public void ChartZoomsShowsThePositionAndDeletesReversesRecoloursCurves(short language, string position, string delete)
        {
            if (language == 1) F<ToolStripItem>("MnuEnglish").PerformClick();
            File.WriteAllText("curves.txt", ScanFile);
            ClickWithFile("TolOpen", "curves.txt");
            AxisScaleView x = Chart.ChartAreas[0].AxisX.ScaleView, y = Chart.ChartAreas[0].AxisY.ScaleView;

            // drag a rectangle: both axes zoom to it; zoom out undoes one zoom, auto all of them
            Drag(400.5, 12, 401.5, 25);
            // Drawn ends are rounded to the nearest 0.5 to absorb the pixel rounding in Mouse.
            Assert.Equal(new[] { 400.5, 401.5, 12, 25 }, new[] { x.ViewMinimum, x.ViewMaximum, y.ViewMinimum, y.ViewMaximum }.Select(v => Math.Round(v * 2) / 2));
            // A second zoom, then Zoom Out, goes back to the first zoom (minimum 400.5), and Auto
            // clears all of them.
            Drag(401, 15, 401.2, 20);
            F<ToolStripItem>("TolZoomOut").PerformClick();
            Assert.True(x.IsZoomed && Math.Abs(x.ViewMinimum - 400.5) < 0.05);
            Drag(401, 15, 401.2, 20);
            F<ToolStripItem>("TolAuto").PerformClick();
            Assert.False(x.IsZoomed || y.IsZoomed);

            // The pattern allows 400 or 401 and 29 or 30, because the position comes back through
            // whole pixels.
            Mouse("OnMouseMove", MouseButtons.None, 401, 30);
            Assert.Matches(position, F<Label>("LblCurrPosi").Text);

            OnCurve(401, 30, "MnuReverse");
            // Reverse negates every y value, 10, 30, 20 becoming -10, -30, -20, both on the chart
            // and in DblYAllData.
            Assert.Equal(new double[] { -10, -30, -20 }, Chart.Series[0].Points.Select(p => p.YValues[0]));
            Assert.Equal(-30, F<double[,]>("DblYAllData")[0, 1]);
            // The curve now passes through (401, -30), so the right click is made there.
            OnCurve(401, -30, "MnuChangeColor", Color.Magenta);
            Assert.Equal(Color.Magenta.ToArgb(), Chart.Series[0].Color.ToArgb());
            Assert.Equal(delete, F<ToolStripItem>("MnuDelete").Text);
            // (500.5, 0.25) is midway between (500, -7.5) and (501, 8), on the second curve's
            // segment, so that curve is deleted.
            OnCurve(500.5, 0.25, "MnuDelete");
            Assert.Equal(new[] { language == 0 ? "曲线1" : "Series1" }, Chart.Series.Cast<Series>().Select(s => s.Name));
            // Slot 1 stays in use and slot 2 is freed by the deletion.
            Assert.Equal(new[] { true, false }, F<bool[]>("BlnFreqCurvName").Take(2));
            F<ToolStripItem>("MnuDeleteAll").PerformClick();
            Assert.Empty(Chart.Series);
        }

        [Fact]
        public void CcdFramesAreAveragedPlottedAgainstWavelengthAndTheBackgroundSubtracted()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                WriteCcdMap();
                Assert.Contains("连接成功！", Bench.Connect(frm, 0, 2, true));
                frm.frm7ISW.ISWU.RunToWaveLen(500);
                // a ring of 100 frames: until it is full, the average of the frames collected so far
                frm.ShrAverageNumber = 100;
                int n1 = 0, n2 = 0, step = 0;
                double v1 = 0, v2 = 0, wavelength = 0, averaged = 0, subtracted = 0;
                RunCcd(n =>
                {
                    // The first frame seen gives the reference height and the wavelength of the
                    // strongest point.
                    if (n1 == 0) { n1 = n; v1 = Highest().YValues[0]; wavelength = Highest().XValue; }
                    // Stop is pressed only after at least ten more frames.
                    if (n < n1 + 10) return false;
                    n2 = n;
                    v2 = Highest().YValues[0];
                    return true;
                });
                // The peak height may change by at most a factor of 1.25 between the two readings.
                Assert.InRange(v2 / v1, 0.8, 1.25);
                Assert.Equal(n2.ToString(), F<ToolStripItem>("LblCollNumb").Text);
                // the strongest line, 546.07 nm, where the map puts it
                Assert.InRange(wavelength, 545, 547);
                // Pixel 1800, the centre pixel in the map, must sit exactly at the 7ISW's current
                // wavelength.
                Assert.Equal(frm.frm7ISW.ISWU.CurrentWaveLen, Chart.Series[0].Points[1799].XValue, 9); // pixel 1800, counted from 1

                frm.ShrAverageNumber = 1;
                RunCcd(n =>
                {
                    // One step per frame: read the peak and take the background, then subtract it
                    // on the next frame, then read on the third.
                    if (step == 0) { averaged = Highest().YValues[0]; F<ToolStripItem>("MnuGetBackground").PerformClick(); }
                    if (step == 1) F<ToolStripItem>("MnuSubBackground").PerformClick();
                    if (step == 2) subtracted = Highest().YValues[0];
                    return ++step == 3;
                });
                // After subtraction the peak must stay at or below 5% of the unsubtracted height.
                Assert.InRange(subtracted, 0, averaged / 20);
                Assert.True(frm.BlnCCDStopCommand && frm.TolStart.Enabled);
            }
        }

        [Fact]
        public void CcdGridRefusesBadValuesSavesAndSendsGoodOnes()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                WriteCcdMap();
                Assert.Contains("连接成功！", Bench.Connect(frm, 0, 2, true));
                frm.frm7ISW.ISWU.RunToWaveLen(500);
                var grid = F<DataGridView>("GrdCCD");
                // Writes exposure and average into rows 0 and 1 and raises the grid's Validating
                // event, returning the messages shown.
                Func<string, string, System.Collections.Generic.List<string>> set = (exposure, average) =>
                {
                    grid.Rows[0].Cells[1].Value = exposure;
                    grid.Rows[1].Cells[1].Value = average;
                    return Bench.Answering(() => Call(grid, "OnValidating", new CancelEventArgs()));
                };
                Assert.Equal(new[] { "曝光时间为空或非数字，请修改！" }, set("a", "1"));
                Assert.Equal(new[] { "曝光时间有效范围（0-100），请修改！" }, set("101", "1"));
                Assert.Equal(new[] { "平均次数为空或非数字，请修改！" }, set("40", ""));
                Assert.Equal(new[] { "平均次数需大于0，请修改！" }, set("40", "0"));
                // A fractional exposure such as 2.5 is refused like text.
                Assert.Equal(new[] { "曝光时间为空或非数字，请修改！" }, set("2.5", "1"));
                Assert.Equal(new[] { "平均次数为空或非数字，请修改！" }, set("40", null));
                Assert.Equal(new[] { "平均次数为空或非数字，请修改！" }, set("40", "1.5"));
                // After every refusal, the values kept are still those from connect: exposure 10,
                // average 1.
                Assert.Equal(new short[] { 10, 1 }, new[] { frm.ShrExposureTime, frm.ShrAverageNumber });
                Assert.Empty(set("40", "3"));
                Assert.Equal(new short[] { 40, 3 }, new[] { frm.ShrExposureTime, frm.ShrAverageNumber });
                Assert.Equal("曝  光  时  间(8ms)", grid.Rows[0].Cells[0].Value);
                // Accepted values are also written to CCDSystemPar.ini under these keys.
                Assert.Equal(new[] { "40", "3" }, new[] { "Exposure Time", "Average number" }.Select(k => MainClass.GetFromIni("CCD data", k, "CCDSystemPar.ini")));
                // the CCD exposes 4 times longer than the 10 sent at connect: the 546 nm line at about 40 x 800 counts
                frm.ShrAverageNumber = 1;
                RunCcd(n => true);
                Assert.InRange(Highest().YValues[0], 25000, 40000);
            }
        }

        [Fact]
        public void CcdViewMapsPixelsToWavelengthsAsTheCalibrationWindowDoes()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                WriteCcdMap();
                Assert.Contains("连接成功！", Bench.Connect(frm, 0, 2, true));
                // E = 1000 nm and a step angle that puts 500 nm on a whole step (sin(26000 k) = 0.5)
                File.WriteAllText("map.bak", "[7ISW]\nType=7ISW30\nNo=2301\nGratingCount=3\nStepAngle=" + (Math.PI / 6 / 26000).ToString("R")
                    + "\n[Grating1]\nZeroStep=2000\nEmendation=1000\nMaxEffiWaveLen=900\n[Grating2]\nZeroStep=2600\nEmendation=3280\nMaxEffiWaveLen=2600\n"
                    + "[Grating3]\nZeroStep=1800\nEmendation=6560\nMaxEffiWaveLen=5000\n");
                ClickWithFile("MnuImpoPara", "map.bak");
                frm.frm7ISW.ISWU.RunToWaveLen(500);
                Assert.Equal(500, frm.frm7ISW.ISWU.CurrentWaveLen, 9);
                RunCcd(n => true);
                // hand-checked: c = E sin(asin(λ/E) + atan((p - C) 8 / B)), c += (c - λ)(k1 - λ k2), pixels p counted from 1
                Assert.Equal(new[] { 409.0967329635, 500, 585.1150090639 }, new[] { 800, 1800, 2800 }.Select(p => Math.Round(Chart.Series[0].Points[p - 1].XValue, 10)));
            }
        }
    }
}
