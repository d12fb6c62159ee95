/*
 * Drives FrmMain's CCD calibration window through its menus, buttons, text boxes and chart, and
 * checks the numbers it shows, saves and reads back. Every test builds a fresh FrmMain and opens
 * the window with or without the simulated 7ISW and CCD devices that Bench starts. The helpers
 * reach private controls and fields by name through Bench.Get and reflection. Some tests set the
 * optics state directly with Optics instead of moving a device, and plot a synthetic spectrum with
 * PlotPixels. The constructor snapshots CCDSystemPar.ini and Dispose writes it back, so saving in
 * one test does not change what the next one reads.
 */
using System;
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
    /// <summary>The CCD calibration window and FrmCCDParam as FrmMain opens them: live frames, axis switch, moves,
    /// picks, baseline/difference/bias saved to CCDSystemPar.ini, defaults, background, data files; the rules they rest on.</summary>
    public class FrmCCDCalibrationTests : IDisposable
    {
        private readonly FrmMain frm;
        private readonly string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CCDSystemPar.ini");
        private readonly string saved;
        private FrmCCDCalibration cal;

        public FrmCCDCalibrationTests()
        {
            // The relative names "CCDSystemPar.ini", "ccd-pixels.txt" and "ccd-waves.txt" used
            // below resolve against the current directory, so it must be the same folder that
            // holds the ini file read on the next line.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Read before FrmMain is built, so the snapshot is the file as it stood before this
            // test's window could load or write it.
            saved = File.ReadAllText(ini);
            frm = new FrmMain();
            frm.Show();
            Bench.Pump(200);
        }

        public void Dispose()
        {
            // Windows and the port are closed first and the ini file is restored last, so nothing
            // the windows do while closing can write to the restored file.
            if (cal != null && !cal.IsDisposed) cal.Close();
            frm.frm7ISW.ISWU.ClosePort();
            frm.Close();
            File.WriteAllText(ini, saved);
        }

        private static T Get<T>(object owner, string name) { return Bench.Get<T>(owner, name); }
        /// <summary>
        /// The method is looked up on the control's runtime type, so the same helper clicks a
        /// ToolStripItem or a Button, whichever the named field holds.
        /// </summary>
        private void Click(string name) { Get<object>(cal, name).GetType().GetMethod("PerformClick").Invoke(Get<object>(cal, name), null); }
        /// <summary>
        /// Setting Text through reflection works for both text boxes and tool strip items, and
        /// fires their TextChanged handlers as typing would.
        /// </summary>
        private void Text(string box, string text) { Get<object>(cal, box).GetType().GetProperty("Text").SetValue(Get<object>(cal, box), text); }
        private string Text(string box) { return (string)Get<object>(cal, box).GetType().GetProperty("Text").GetValue(Get<object>(cal, box)); }
        private Chart Chart { get { return Get<Chart>(cal, "chart1"); } }
        private DataPointCollection Points { get { return Chart.Series[0].Points; } }
        private double[] Xs { get { return Points.Select(p => p.XValue).ToArray(); } }
        /// <summary>
        /// Takes the point with the highest Y. OrderByDescending is stable, so on a tie the
        /// earliest point wins, and an empty series throws.
        /// </summary>
        private double PeakX { get { return Points.OrderByDescending(p => p.YValues[0]).First().XValue; } }

        /// <summary>Connects the 7ISW (COM1) and the CCD (FTDI0) through FrmConnect if asked, then opens the window from its menu.</summary>
        private void Open(bool connect)
        {
            if (connect)
            {
                // Both links are asserted up front, so a later failure in a test points at the
                // window and not at the connection.
                Bench.Connect(frm, 0, 2, true);
                Assert.True(frm.frm7ISW.ISWU.ConnectStatus && frm.BlnCCDConnect);
            }
            Get<ToolStripItem>(frm, "MnuCCDCalibration").PerformClick();
            Bench.Pump(300);
            cal = frm.frmCCDCalibration;
            Assert.True(frm.frmCCDCalibrationShow);
        }

        /// <summary>Starts acquisition and stops it after <paramref name="frames"/> frames; <paramref name="each"/> runs after every frame.</summary>
        private void Frames(int frames, Action<int> each = null)
        {
            var label = Get<ToolStripItem>(cal, "LblFrames");
            int seen = 0;
            EventHandler counted = (s, e) =>
            {
                // TryParse sets seen to 0 when the label text is not a number, so the final Assert
                // only passes if the last text shown was the count itself.
                if (!int.TryParse(label.Text, out seen)) return;
                each?.Invoke(seen);
                // Stop is clicked from inside the label's handler, so acquisition ends exactly at
                // the requested frame and not some frames later.
                if (seen >= frames) Click("TolStop");
            };
            label.TextChanged += counted;
            Bench.Answering(() => Click("TolStart"));
            // The handler is detached before any later Frames call attaches its own, so old
            // counters never click Stop in a later run.
            label.TextChanged -= counted;
            Assert.Equal(frames, seen);
        }

        private void Move(string button, string value = null)
        {
            // With no value given, the step already in TxtAddOrSubValue is reused, as the free
            // moves below expect.
            if (value != null) Get<ToolStripItem>(cal, "TxtAddOrSubValue").Text = value;
            Click(button);
        }

        /// <summary>Puts the 7ISW control at grating 1 with emendation E and wavelength λ (no device), and the pixel map C, B, k1, k2.</summary>
        private void Optics(double e, double lambda, int c, double b, double k1, double k2)
        {
            var iswu = frm.frm7ISW.ISWU;
            // These fields are private to ISWU, so they are set by reflection. A grating count of
            // 1 lets index 0 of the emendation and pixel-map arrays apply.
            typeof(_7ISWU.ISWU).GetField("ShrGratingCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(iswu, (short)1);
            typeof(_7ISWU.ISWU).GetField("DblWaveLen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(iswu, lambda);
            Get<double[]>(iswu, "DblEmendation")[0] = e;
            // Index 0 is the first grating, matching the count set above.
            frm.IntCenterPixel[0] = c;
            frm.DblBaseline[0] = b;
            frm.DblBiasCoefficient[0, 0] = k1;
            frm.DblBiasCoefficient[0, 1] = k2;
        }

        /// <summary>Plots a stopped pixel spectrum 1..3648 with a single peak at pixel 2800.</summary>
        private void PlotPixels()
        {
            Points.Clear();
            for (int p = 1; p <= frm.ShrPixels; p++)
                Points.AddXY(p, p == 2800 ? 5000 : 100);
            // The fixed limits keep the axis from being auto-scaled from the data.
            Chart.ChartAreas[0].AxisX.Minimum = 0;
            Chart.ChartAreas[0].AxisX.Maximum = 3700;
        }

        private void DoubleClick(double x)
        {
            var axis = Chart.ChartAreas[0].AxisX;
            // Narrowing the axis to x ± 0.1 makes one screen pixel span only a fraction of a unit.
            // Rounding the pixel to an int then moves the value the window reads back by very
            // little, so the picked number can equal x.
            axis.Minimum = x - 0.1;
            axis.Maximum = x + 0.1;
            var args = new MouseEventArgs(MouseButtons.Left, 2, (int)Math.Round(axis.ValueToPixelPosition(x)), Chart.Height / 2, 0);
            // OnMouseDoubleClick is protected, so it is invoked by reflection. This raises the
            // chart's MouseDoubleClick handlers with the built arguments, as a real double click
            // would.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Chart, new object[] { args });
        }

        [Fact]
        public void LiveFramesArePlottedAgainstPixelsAndWavelengthsAndTheAxisSwitches()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                Open(true);
                // The monochromator is moved to 500 nm first, so the simulated CCD shows the
                // 546.07 nm line checked below.
                Move("TolFixAdd", "500");
                Frames(2);
                Assert.Equal(Enumerable.Range(1, 3648).Select(p => (double)p), Xs);
                Assert.Equal("2", Get<ToolStripItem>(cal, "LblFrames").Text);
                Click("TolPixOrWavelen");
                Assert.Equal("波长(nm)", Chart.ChartAreas[0].AxisX.Title);
                Assert.InRange(PeakX, 545, 547.5); // the 546.07 nm line, before any calibration
                Frames(1);
                Assert.InRange(PeakX, 545, 547.5);
                Click("TolPixOrWavelen");
                Assert.Equal("像素", Chart.ChartAreas[0].AxisX.Title);
                // Switching back must restore the exact pixel numbers, not ones rounded through
                // the wavelength conversion.
                Assert.Equal(new double[] { 1, 3648 }, new[] { Xs.First(), Xs.Last() });
            }
        }

        [Fact]
        public void MovesRunTheMonochromatorAndRefuseBadSteps()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                Open(true);
                var iswu = frm.frm7ISW.ISWU;
                Move("TolFixAdd", "500");
                // The trailing 1 is the number of decimal places compared.
                Assert.Equal(500, iswu.CurrentWaveLen, 1);
                Move("TolFixSub", "100");
                Assert.Equal(400, iswu.CurrentWaveLen, 1);
                Assert.Equal(iswu.CurrentWaveLen.ToString(), Text("LblCurrWavelen"));
                Assert.Equal(new[] { "定值数据必须大于零！" }, Bench.Answering(() => Move("TolFixAdd", "0")));
                Assert.Equal(new[] { "定值数据为空或非数值！" }, Bench.Answering(() => Move("TolFixSub", "x")));
                // A step of 500 from 400 nm would give a negative target, so it is refused and the
                // wavelength stays at 400.
                Assert.Equal(new[] { "要运行的目标波长不能小于零！" }, Bench.Answering(() => Move("TolFixSub", "500")));
                Assert.Equal(400, iswu.CurrentWaveLen, 1);
                Move("TolFreeDecrease");
                // The free moves run to the ends of the range the simulated device allows: 0 nm
                // down and 1300 nm up.
                Assert.Equal(0, iswu.CurrentWaveLen, 1);
                Move("TolFreeIncrease");
                Assert.Equal(1300, iswu.CurrentWaveLen, 1);
                // After the moves have finished, the start and step buttons are enabled again.
                Assert.True(frm.TolStart.Enabled && Get<ToolStripItem>(cal, "TolFixAdd").Enabled);
            }
        }

        [Fact]
        public void MovesAndStartAreRefusedWithoutDevices()
        {
            Open(false);
            Assert.Equal(new[] { "光谱仪未连接，请连接后重试！" }, Bench.Answering(() => Move("TolFixAdd", "10")));
            Assert.Equal(new[] { "当前CCD未连接，请连接后再重试。" }, Bench.Answering(() => Click("TolStart")));
            // A refused start leaves the window in its stopped state.
            Assert.True(cal.BlnStopCommand);
        }

        [Fact]
        public void DoubleClicksPickTheCentrePixelThePeakPixelThenTheShownWavelength()
        {
            Open(false);
            // Emendation 1000, wavelength 500 nm, centre pixel 1800, baseline 70000, k1 -0.1 and
            // k2 1e-5: the same optics the conversion tests use.
            Optics(1000, 500, 1800, 70000, -0.1, 1e-5);
            DoubleClick(1800);
            DoubleClick(2800);
            // The order of double clicks matters. The first fills the centre pixel, the second the
            // peak pixel, and only the third fills the shown wavelength.
            Assert.Equal(new[] { "1800", "2800", "" }, new[] { Text("TxtCalCenterPixel"), Text("TxtPeakPixel"), Text("TxtPeakShowWavelength") });
            DoubleClick(434.9);
            // The third pick also copies the current wavelength, set to 500 by Optics, into
            // TxtPeakWavelength2.
            Assert.Equal(new[] { "500", "434.9" }, new[] { Text("TxtPeakWavelength2"), Text("TxtPeakShowWavelength") });
        }

        [Fact]
        public void BaselineDifferenceAndBiasAreSavedAndReadBackByTheMainWindow()
        {
            Open(false);
            // The pixel map is set to dummy values, so the baseline shown afterwards comes only
            // from the text boxes filled below.
            Optics(1000, 500, 0, 1, 0, 0);
            Text("TxtCalCenterPixel", "1800");
            Text("TxtPeakPixel", "2800");
            Text("TxtPeakWavelength", "595.1005687865");
            Click("BtnBaseline");
            Assert.Equal("69999.986758", Text("TxtCaliBaseline")); // 70000 exactly, but the wavelengths pass through float
            Text("TxtPeakWavelength2", "435.38");
            Text("TxtPeakShowWavelength", "434.90");
            Click("BtnCalDiff");
            // 435.38 − 434.90 in binary doubles gives 0.480000000000018 rather than 0.48.
            Assert.Equal("0.480000000000018", Text("TxtDifference"));
            Click("BtnSecoCali");
            Assert.Equal("-0.48", Text("TxtCalBiasCoefficient1"));
            Click("BtnSavePara");
            Assert.Equal(new[] { "1800", "69999.986758", "-0.48", "0.002" },
                new[] { "CenterPixel1", "Baseline1", "BiasCoefficient1.1", "BiasCoefficient1.2" }.Select(k => MainClass.GetFromIni("CCD data", k, "CCDSystemPar.ini")));
            Assert.Equal("69999.986758", Text("TxtBaseline1"));
            // The pixel map is zeroed first, so the values checked next can only have come from
            // reading CCDSystemPar.ini when the CCD connects.
            Optics(1000, 500, 0, 0, 0, 0);
            Bench.Answering(() => frm.ConnectCCD());
            Assert.Equal(new[] { 1800, 69999.986758, -0.48, 0.002 }, new[] { frm.IntCenterPixel[0], frm.DblBaseline[0], frm.DblBiasCoefficient[0, 0], frm.DblBiasCoefficient[0, 1] });
            using (var next = new FrmMain()) // and at the next start, before any CCD is connected
            {
                next.Show();
                Assert.Equal(new[] { 1800, 69999.986758, -0.48, 0.002 }, new[] { next.IntCenterPixel[0], next.DblBaseline[0], next.DblBiasCoefficient[0, 0], next.DblBiasCoefficient[0, 1] });
                next.Close();
            }
        }

        [Fact]
        public void DefaultsAndTheSavedBaselineComeBack()
        {
            Open(false);
            // Values 1, 2, 3 and 4 are set so the check shows that BtnInit overwrote every one of
            // them.
            Optics(1000, 500, 1, 2, 3, 4);
            Click("BtnInit");
            Assert.Equal(new[] { 1800, 70000, -0.1, 0.00001 }, new[] { frm.IntCenterPixel[0], frm.DblBaseline[0], frm.DblBiasCoefficient[0, 0], frm.DblBiasCoefficient[0, 1] });
            // A value unlike the default is written, so the check shows button1 reads the file
            // rather than restoring the default.
            MainClass.WriteToIni("CCD data", "Baseline1", "71234.5", "CCDSystemPar.ini");
            Click("button1");
            Assert.Equal(71234.5, frm.DblBaseline[0]);
        }

        [Fact]
        public void BackgroundIsCapturedOnceThenSubtracted()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                Open(true);
                Move("TolFixAdd", "500");
                double raw = 0;
                Frames(3, n =>
                {
                    // Only the first frame triggers the clicks, so the background is captured once
                    // and frames 2 and 3 are drawn with it subtracted.
                    if (n != 1) return;
                    raw = Points.Max(p => p.YValues[0]);
                    Click("MnuGetBackground");
                    Click("MnuSubBackground");
                });
                Assert.InRange(raw, 5000, 65535);
                Assert.InRange(Points.Max(p => p.YValues[0]), 0, 1000);
                // A minimum of exactly 0 after subtraction shows that no point is left negative.
                Assert.Equal(0, Points.Min(p => p.YValues[0]));
                // The capture item unchecks itself after one capture, while subtraction stays on.
                Assert.False(Get<ToolStripMenuItem>(cal, "MnuGetBackground").Checked);
                Assert.True(Get<ToolStripMenuItem>(cal, "MnuSubBackground").Checked);
            }
        }

        [Fact]
        public void ARunThatFailsEndsStoppedSoFilesAndTheOtherWindowsWorkAgain()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                Open(true);
                var label = Get<ToolStripItem>(cal, "LblFrames");
                // Each frame-count update sets the average number to 3 while the run goes on,
                // which is what makes the run fail.
                label.TextChanged += (s, e) => frm.ShrAverageNumber = 3; // as FrmCCDParam sets it during the run: the frame ring is too small
                Bench.Answering(() => Click("TolStart"));
                // Whatever message the failure raises, the run must end stopped with TolStart
                // enabled again.
                Assert.True(cal.BlnStopCommand && Get<ToolStripItem>(cal, "TolStart").Enabled);
            }
        }

        [Fact]
        public void DataFilesOpenUnchangedInTheirModeAndConvertedInTheOther()
        {
            Open(false);
            Optics(1000, 500, 1800, 70000, -0.1, 1e-5);
            string pixels = Path.GetFullPath("ccd-pixels.txt"), waves = Path.GetFullPath("ccd-waves.txt");
            Action<string, string> call = (method, path) => typeof(FrmCCDCalibration).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cal, new object[] { path });
            PlotPixels();
            call("SaveTestData", pixels);
            // The file starts with a header of the optics state and the axis mode, followed by
            // "pixel=value" lines. Here "1=100" is the first pixel of PlotPixels.
            Assert.Equal(new[] { "CenterPixel=1800", "Baseline=70000", "Emendation=1000", "CurrentWaveLen=500", "PixelOrWavelength=True", "1=100" }, File.ReadLines(pixels).Take(6));
            Points.Clear();
            call("OpenTestData", pixels);
            Assert.Equal(Enumerable.Range(1, 3648).Select(p => (double)p), Xs);
            Assert.Equal(2800, PeakX);
            Click("TolPixOrWavelen");
            call("SaveTestData", waves);
            Points.Clear();
            // A pixel file opened while the window is in wavelength mode is converted, and its
            // peak at pixel 2800 lands where the wavelength axis puts it.
            call("OpenTestData", pixels);
            Assert.Equal(585.1150090639, PeakX, 8); // where TolPixOrWavelen and the live axis put pixel 2800, bias included
            Click("TolPixOrWavelen");
            Points.Clear();
            call("OpenTestData", waves);
            // The reverse conversion of the wavelength file only comes back to pixel 2800 within 6
            // decimal places.
            Assert.Equal(2800, PeakX, 6);
        }

        [Fact]
        public void PixelWavelengthConversionWithBiasAndZoomWindow()
        {
            Open(false);
            Optics(1000, 500, 1800, 70000, -0.1, 1e-5);
            PlotPixels();
            Chart.ChartAreas[0].AxisX.ScaleView.Zoom(1800, 2800);
            Click("TolPixOrWavelen");
            // Xs is zero-based, so index 1799 is pixel 1800: the centre pixel maps to the current
            // wavelength, 500 nm.
            Assert.Equal(500, Xs[1799], 9);
            Assert.Equal(585.1150090639, Xs[2799], 9);
            // Pixel 800 lies below the centre, so it maps below 500 nm. The checks on both sides
            // test the bias terms in both directions.
            Assert.Equal(409.0967329635, Xs[799], 9);
            // the view [1800, 2800] becomes [500, 585.115...]; the chart stand-in keeps Position inside the axis while Size is still 1000
            Assert.Equal(85.1150090639, Chart.ChartAreas[0].AxisX.ScaleView.Size, 10);
            Click("TolPixOrWavelen");
            // Switching back must give the exact pixel numbers 1..3648.
            Assert.Equal(Enumerable.Range(1, 3648).Select(p => (double)p), Xs);
        }

        /// <summary>
        /// In these cases k1 is minus the absolute difference divided by the ratio: 0.48/2 gives
        /// −0.24. k2 is the second entry rounded to a whole number, times 1e-6: 0.6 rounds to 1 and
        /// gives 0.000001, while 0.5 rounds to even 0 and gives 0.
        /// </summary>
        [Theory]
        [InlineData("0.48", "1", "2000", -0.48, 0.002)]
        [InlineData("-0.48", "1", "10", -0.48, 0.00001)]
        [InlineData("0.48", "2", "0.6", -0.24, 0.000001)]
        [InlineData("0.48", "1", "0.5", -0.48, 0)]
        public void BiasCoefficientsAreNonPositiveAndInMillionths(string difference, string ratio, string coefficient2, double k1, double k2)
        {
            Open(false);
            Text("TxtDifference", difference);
            Text("TxtRatio", ratio);
            Text("TxtCalBiasCoefficient2", coefficient2);
            Click("BtnSecoCali");
            Assert.Equal(new[] { k1, k2 }, new[] { frm.DblBiasCoefficient[0, 0], frm.DblBiasCoefficient[0, 1] });
        }

        [Fact]
        public void ParameterWindowValidatesSavesAndSendsExposureAndAverage()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (var ccd = Bench.Start<CCDDevice>("FTDI0"))
            {
                Open(false);
                var texts = new System.Collections.Generic.List<string>();
                Action<Action<FrmCCDParam>> dialog = act =>
                {
                    // The click on MnuSetParam does not return until the parameter window is
                    // closed. The timer's ticks run inside that wait, find the visible
                    // FrmCCDParam, act on it and close it.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var p = Application.OpenForms.OfType<FrmCCDParam>().FirstOrDefault(f => f.Visible);
                        if (p == null) return;
                        // The timer is stopped before acting, so a slow action cannot be entered a
                        // second time by the next tick.
                        timer.Stop();
                        act(p);
                        if (!p.IsDisposed) p.Close();
                    };
                    timer.Start();
                    texts.AddRange(Bench.Answering(() => Click("MnuSetParam")));
                    timer.Dispose();
                };
                Action<FrmCCDParam, int, int> set = (p, exposure, average) =>
                {
                    Get<NumericUpDown>(p, "NudExposureTime").Value = exposure;
                    Get<NumericUpDown>(p, "NudAverageNumber").Value = average;
                    Get<Button>(p, "BtnSetPara").PerformClick();
                };
                dialog(p => set(p, 37, 4));
                // Without a CCD, pressing BtnSetPara is refused with the not-connected message.
                Assert.Equal(new[] { "当前CCD未连接，请连接后再重试。" }, texts);
                cal.Close();
                Open(true);
                texts.Clear();
                // An average of 0 is refused first, then 37 and 4 are accepted, so exactly one
                // message is expected.
                dialog(p => { set(p, 37, 0); set(p, 37, 4); });
                Assert.Equal(new[] { "平均次数需大于0，请修改！" }, texts);
                Assert.Equal(new[] { 37, 4 }, new[] { (int)frm.ShrExposureTime, frm.ShrAverageNumber });
                Assert.Equal(new[] { "4", "37" }, new[] { "Average number", "Exposure Time" }.Select(k => MainClass.GetFromIni("CCD data", k, "CCDSystemPar.ini")));
                // The exposure time reaches the simulated CCD only after the queued messages have
                // been processed.
                Bench.Pump(300);
                Assert.Equal(37, Get<int>(ccd, "exposure"));
            }
        }
    }
}
