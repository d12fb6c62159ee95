/*
 * Drives the grating calibration window end to end through FrmMain. Each test keeps devices
 * running on named ports, connects the 7ISW and a collector, and opens the window from its menu
 * item. It then fills the scan grid, clicks the toolbar, and checks the data grid, the chart, the
 * proposed wavelength and the message boxes that Bench.Answering collects. SysParam.ini is
 * snapshotted when the test class is constructed and written back in Dispose. Tests compare
 * against that snapshot to prove a refused or failed scan saved nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _ZALVENIX;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    /// <summary>The grating calibration window as FrmMain opens it: scans, the proposed wavelength, calibrating, settings, files.</summary>
    public class FrmCalibrationTests : IDisposable
    {
        private static readonly string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SysParam.ini");
        /// <summary>
        /// Read once per test instance: Dispose writes this text back, and several tests compare
        /// the file against it to show that nothing was saved.
        /// </summary>
        private readonly string iniText = File.ReadAllText(Ini);
        private readonly FrmMain main;
        private FrmCalibration frm;

        public FrmCalibrationTests()
        {
            // FrmMain and the tests use relative file names, so the working directory must be the
            // output folder before the window is created.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            main = new FrmMain();
            main.Show();
            Bench.Pump(200);
        }

        public void Dispose()
        {
            // The ports the tests may have opened are closed before the main window goes, so the
            // next test can open them again.
            main.frm7ISW.ISWU.ClosePort();
            main.frmSR830or810.sR830810.ClosePort();
            main.Close();
            File.WriteAllText(Ini, iniText);
        }

        private T Get<T>(string name) { return Bench.Get<T>(frm, name); }

        /// <summary>Connects the 7ISW (COM1) and the collector as FrmConnect does, then opens the window from the menu.</summary>
        private void Open(short collector = 2, short port = 3)
        {
            main.ShrISWPort = 1;
            // The connect calls run inside Bench.Answering so that any message box they raise is
            // answered instead of blocking the test.
            Bench.Answering(() =>
            {
                main.frm7ISW.ISWU.ConnectPort(1);
                main.ShrDataCollector = collector;
                // Collector 1 uses the 7IDA1 and collectors 2 and 3 share the SR830/810 unit; for
                // 0 and 4 no serial collector is connected here.
                if (collector == 1) main.frm7IDA1.IDAU1.ConnectPort(port);
                if (collector == 2 || collector == 3) main.frmSR830or810.sR830810.ConnectPort(port);
            });
            Reopen();
        }

        private void Reopen()
        {
            // Any earlier window is closed first, so the menu click builds a fresh one that reads
            // its settings again.
            if (frm != null) frm.Close();
            Bench.Get<ToolStripItem>(main, "MnuCalibration").PerformClick();
            // The form is taken from FrmMain after the menu click, because the click is what
            // creates and stores it.
            frm = main.frmCalibration;
            Bench.Pump(200);
        }

        /// <summary>Fills the start, end and step rows (delay 0) and runs the scan; returns its messages.</summary>
        private List<string> Scan(string start, string end, string step, string delay = "0")
        {
            // Rows 1 to 4 of column 1 hold start, end, step and delay in that order; row 0 is left
            // as the window set it.
            frm.GrdScan.Rows[1].Cells[1].Value = start;
            frm.GrdScan.Rows[2].Cells[1].Value = end;
            frm.GrdScan.Rows[3].Cells[1].Value = step;
            frm.GrdScan.Rows[4].Cells[1].Value = delay;
            // Returns the texts of the message boxes shown while the scan runs, in order.
            return Bench.Answering(() => frm.TolStart.PerformClick());
        }

        private string Proposed { get { return Get<ToolStripTextBox>("TxtCaliWavelen").Text; } }

        /// <summary>
        /// Values are turned into strings with Convert.ToString, so a null cell becomes an empty
        /// string and rows compare as text.
        /// </summary>
        private string[] Cells(int row) { return frm.GrdData.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray(); }

        private double[] Column(int c)
        {
            // Column 1 holds the wavelength and column 2 the signal; with two 7IDA1 channels,
            // columns 3 and 4 hold the second pair.
            return frm.GrdData.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[c].Value)).ToArray();
        }

        /// <summary>Types <paramref name="path"/> into the file dialog that <paramref name="button"/> opens and confirms it.</summary>
        private void ThroughFileDialog(ToolStripItem button, string path)
        {
            // The file dialog is modal and blocks PerformClick, so a timer running on the same
            // message loop fills it in while it is open.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The dialog is found as a visible form of type DialogForm; its private owner
                // field holds the object with the file name box and the Open/Save button.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                timer.Stop();
                object owner = Bench.Get<object>(dialog, "owner");
                Bench.Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                Bench.Get<Button>(owner, "openSaveButton").PerformClick();
            };
            timer.Start();
            button.PerformClick();
            // Disposed only after the button's click returns, which happens after the dialog has
            // been confirmed.
            timer.Dispose();
        }

        [Theory]
        [InlineData(1, 2)] // 7IDA1 on COM2
        [InlineData(2, 3)] // SR830 on COM3
        [InlineData(3, 5)] // SR810 on COM5
        [InlineData(4, 0)] // 7IDA4: the USB card sees the light through Light.out
        public void ScanAroundALineProposesItsWavelengthAndShowsMaxMinAndHalfHeight(short collector, short port)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<IDA1Device>("COM2"))
            using (Bench.Start<SR830Device>("COM3"))
            using (Bench.Start<SR810Device>("COM5"))
            {
                // The ChkCalibration box on the 7ISW window is ticked after connecting and before
                // the scan starts.
                Open(collector, port);
                Bench.Get<CheckBox>(main.frm7ISW.ISWU, "ChkCalibration").Checked = true;
                Assert.Equal(new[] { "扫描采样结束！" }, Scan("543", "549", "0.2"));

                double[] x = Column(1), y = Column(2);
                // 543 to 549 by 0.2 is 6 / 0.2 = 30 steps, so 31 points both in the grid and on
                // the chart.
                Assert.Equal(31, x.Length);
                Assert.Equal(31, frm.chart1.Series[0].Points.Count);
                // The proposal is the wavelength of the highest signal, formatted "0.##", so
                // 546.00 is shown as "546".
                Assert.Equal(x[Array.IndexOf(y, y.Max())].ToString("0.##"), Proposed);
                Assert.InRange(double.Parse(Proposed), 545.5, 546.9);
                double max = y.Max(), min = y.Min();
                // Half height is the midpoint between the extremes: a max of 30 and a min of 10
                // give (30 - 10) / 2 + 10 = 20.
                Assert.Equal("最大值：" + max.ToString("0.##") + " 最小值：" + min.ToString("0.##") + " 半高：" + ((max - min) / 2 + min).ToString("0.##"),
                    Get<ToolStripLabel>("LblInfo").Text);
                Assert.False(main.frm7IDA4.IDAU4.Busy); // the 7IDA4 stops sampling at the end
            }
        }

        [Fact]
        public void ScanWithTwo7ida1ChannelsFillsWavelengthAndAThenWavelengthAndB()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<IDA1Device>("COM2"))
            {
                Open(1, 2);
                var ida1 = main.frm7IDA1.IDAU1;
                // Integration and both gains are set to 1 before the A-then-B output mode is
                // chosen and confirmed.
                foreach (string box in new[] { "CboIntegral", "CboGainA", "CboGainB" }) Bench.Get<ComboBox>(ida1, box).Text = "1";
                Bench.Get<RadioButton[]>(ida1, "OptOutputMode")[2].Checked = true; // A then B
                main.frm7IDA1.Show(); // as from its menu: OK clicks only on a shown window
                Bench.Answering(() => Bench.Get<Button>(ida1, "BtnOk").PerformClick());
                main.frm7IDA1.Hide();
                // a second, shorter scan leaves only its own points in both curves
                foreach (var scan in new[] { Tuple.Create("543", 31), Tuple.Create("548", 6) })
                {
                    Assert.Equal(new[] { "扫描采样结束！" }, Scan(scan.Item1, "549", "0.2"));
                    Assert.Equal(scan.Item2, Column(1).Length);
                    // Both channels are sampled at the same wavelengths, so column 3 equals column
                    // 1.
                    Assert.Equal(Column(1), Column(3));
                    Assert.Equal(frm.chart1.Series[0].Points.Select(p => p.YValues[0]), Column(2));
                    // Series 1 must hold exactly the pairs from columns 3 and 4, compared here as
                    // "x:y" text.
                    Assert.Equal(frm.chart1.Series[1].Points.Select(p => p.XValue + ":" + p.YValues[0]), Column(3).Zip(Column(4), (x, y) => x + ":" + y));
                }
            }
        }

        [Theory]
        [InlineData(0, "-1", "1.5")]             // zero order: the zero position is moved
        [InlineData(546.07, "545", "547.5")]    // the mercury line: the emendation is corrected
        public void CalibrateMovesTheNextScanOntoTheStandardWavelength(double standard, string start, string end)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Open();
                Scan(start, end, "0.1");
                // Precondition: the first scan must be more than 0.15 nm off the standard, so that
                // landing within 0.1 afterwards shows the calibration acted.
                Assert.True(Math.Abs(double.Parse(Proposed) - standard) > 0.15, Proposed);
                Get<ToolStripTextBox>("TxtCurrWavelen").Text = standard.ToString();
                // The confirmation is answered Yes, and the last message must report success.
                Assert.Equal("校正完成！", Bench.Answering(() => frm.TolCalibration.PerformClick(), DialogResult.Yes).Last());
                Scan(start, end, "0.1");
                Assert.InRange(double.Parse(Proposed), standard - 0.1, standard + 0.1);
            }
        }

        [Fact]
        public void ScanSettingsAreKeptInSysParamIniForTheNextWindow()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Open();
                frm.CboUseGrating.SelectedIndex = 1;
                // Index 1 of the grating box is grating "2" and index 199 of the speed box is
                // "200", as the reopened window shows.
                frm.CboSpeed.SelectedIndex = 199;
                Scan("100", "101", "0.5", "5");
                // The scan switches the 7ISW to the chosen grating before it samples.
                Assert.Equal(2, main.frm7ISW.ISWU.CurrentGrating);
                Reopen();
                Assert.Equal(new[] { "2", "100", "101", "0.5", "5", "200" }, new[] { frm.CboUseGrating.Text.Trim(),
                    (string)frm.GrdScan.Rows[1].Cells[1].Value, (string)frm.GrdScan.Rows[2].Cells[1].Value,
                    (string)frm.GrdScan.Rows[3].Cells[1].Value, (string)frm.GrdScan.Rows[4].Cells[1].Value, frm.CboSpeed.Text.Trim() });
            }
        }

        [Fact]
        public void SavedDataOpenBackAsTheSameGridAndCurve()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Open();
                Scan("545", "547", "0.5");
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cali.txt");
                File.Delete(file);
                ThroughFileDialog(frm.TolSave, file);
                var rows = Enumerable.Range(0, 5).Select(Cells).ToList();
                var points = frm.chart1.Series[0].Points.Select(p => p.XValue + ":" + p.YValues[0]).ToList();
                // A different two-point scan overwrites the grid, so the later Open must replace
                // it and cannot just leave the saved data in place.
                Scan("540", "541", "1");
                ThroughFileDialog(frm.TolOpen, file);
                // The file starts with the line "5,3"; 545 to 547 by 0.5 gives the five points it
                // must restore.
                Assert.Equal("5,3", File.ReadLines(file).First());
                Assert.Equal(rows, Enumerable.Range(0, frm.GrdData.RowCount).Select(Cells));
                Assert.Equal(points, frm.chart1.Series[0].Points.Select(p => p.XValue + ":" + p.YValues[0]));
                Assert.Equal(new[] { "波长(nm)", "电压(mV)" }, new[] { frm.GrdData.Columns[1].HeaderText, frm.GrdData.Columns[2].HeaderText });
            }
        }

        [Theory]
        [InlineData("cali.png", new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' })]
        [InlineData("cali.jpeg", new byte[] { 0xFF, 0xD8, 0xFF })]
        public void ChartSavesAsAnImageChosenByTheExtension(string name, byte[] magic)
        {
            // No device is connected: the chart is saved as it stands, and the extension chosen in
            // the dialog decides the image format.
            Reopen();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            File.Delete(file);
            ThroughFileDialog(frm.TolSave, file);
            // Only the leading signature bytes are compared, which is enough to tell PNG from
            // JPEG.
            Assert.Equal(magic, File.ReadAllBytes(file).Take(magic.Length));
        }

        /// <summary>§4.1-1: n = span/step steps, one more when it does not divide; the last point is the end itself.</summary>
        [Theory]
        [InlineData("-10", "10", "1", "-10,-9,-8,-7,-6,-5,-4,-3,-2,-1,0,1,2,3,4,5,6,7,8,9,10")]
        [InlineData("0", "10", "3", "0,3,6,9,10")]
        [InlineData("0", "10", "4", "0,4,8,10")]
        [InlineData("0", "10", "2.7", "0,2.7,5.4,8.1,10")]    // 3.7 steps: rounding once went on to 10.8
        [InlineData("0", "14", "4", "0,4,8,12,14")]           // 3.5 steps: rounding once went on to 16
        [InlineData("0", "0.3", "0.1", "0,0.1,0.2,0.3")]      // 2.9999999999999996 steps
        [InlineData("0.1", "0.4", "0.1", "0.1,0.2,0.3,0.4")]  // 3.0000000000000004 steps: the end once came twice
        public void ScanGridStepsFromTheStartAndEndsAtTheEnd(string start, string end, string step, string points)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Open();
                Scan(start, end, step);
                // Points are compared as the default text of the doubles, so a value such as
                // 8.100000000000001 would fail where "8.1" is expected.
                Assert.Equal(points, string.Join(",", Column(1)));
                Assert.Equal(points, string.Join(",", frm.chart1.Series[0].Points.Select(p => p.XValue)));
            }
        }

        [Theory]
        [InlineData("10", "-10", "1", "起始波长不能大于或者等于终止波长！", 1)]
        [InlineData("-10", "10", "20", "扫描间隔输入有误！", 3)]
        [InlineData("-10", "10", "0", "扫描间隔输入有误！", 3)]
        [InlineData("-10", "x", "1", "终  止  波  长(nm)的数据为空或非数值！", 2)]
        public void BadScanRowsAreRefusedOnTheirCellAndNotSaved(string start, string end, string step, string message, int row)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Open();
                Assert.Equal(new[] { message }, Scan(start, end, step));
                // The refused cell is left selected: row 1 for the start, 2 for the end, 3 for the
                // step.
                Assert.Equal(new[] { row }, frm.GrdScan.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex));
                Assert.Equal(0, frm.chart1.Series[0].Points.Count);
                Assert.Equal(iniText, File.ReadAllText(Ini));
            }
        }

        [Fact]
        public void AScanThatFailsSaysSoStopsThe7ida4AndIsNotSaved()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            {
                Open(4, 0);
                // The scan fails with this 7IDA4 setup; the test checks the error message and that
                // the failure leaves the 7IDA4 idle.
                Assert.Equal(new[] { "扫描采样异常退出！" }, Scan("-10", "10", "1", "0.5")); // the delay is taken in whole ms
                Assert.False(main.frm7IDA4.IDAU4.Busy);
                Assert.Equal(iniText, File.ReadAllText(Ini));
            }
        }

        [Fact]
        public void ScanIsRefusedWithoutTheSpectrometerOrACollector()
        {
            // Only the window is opened, so no spectrometer is connected for the first refusal.
            Reopen();
            Assert.Equal(new[] { "光谱仪未连接，请连接后重试！" }, Scan("-10", "10", "1"));
            using (Bench.Start<ISWDevice>("COM1"))
            {
                // Collector 0 connects the 7ISW but neither collector branch in Open, which gives
                // the second refusal.
                Open(0);
                Assert.Equal(new[] { "未连接数采设备，不能扫描！" }, Scan("-10", "10", "1"));
            }
        }

        /// <summary>§4.1-6: zero position when the standard is 0, emendation otherwise, refused for a standard with no calibration value.</summary>
        [Theory]
        [InlineData("0", "0.3", DialogResult.Yes, "真的要校正1号光栅的零级位置吗？|校正完成！", 2009, false)]
        [InlineData("0", "0.3", DialogResult.No, "真的要校正1号光栅的零级位置吗？", 2000, false)]
        [InlineData("546.07", "546.5", DialogResult.Yes, "真的要校正1号光栅546.5处的波长吗？|校正完成！", 2000, true)]
        [InlineData("546.07", "0", DialogResult.Yes, "标准波长不为零时，校准波长也不能为零！", 2000, false)]
        [InlineData("", "0", DialogResult.Yes, "标  准  波  长(nm)的数据为空或非数值！", 2000, false)]
        public void CalibrationSetsTheZeroPositionOrTheEmendation(string standard, string measured, DialogResult answer, string messages, long zero, bool emended)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            {
                // Calibration talks only to the 7ISW, so no collector is connected.
                Open(0);
                Get<ToolStripTextBox>("TxtCurrWavelen").Text = standard;
                Get<ToolStripTextBox>("TxtCaliWavelen").Text = measured;
                Assert.Equal(messages.Split('|'), Bench.Answering(() => frm.TolCalibration.PerformClick(), answer));
                long step = 0;
                double e = 0;
                // Both values are read back from the connected 7ISW, so the test checks what
                // reached the device and not just what the window shows.
                main.frm7ISW.ISWU.GetGratingZeroStep(1, ref step);
                main.frm7ISW.ISWU.GetGratingEmendation(1, ref e);
                Assert.Equal(zero, step);
                // An emendation scales by standard over measured wavelength, taken as
                // single-precision values: 1640 × 546.07 / 546.5 ≈ 1638.71, compared to nine
                // decimals.
                Assert.Equal(emended ? 1640 * (double)546.07f / 546.5f : 1640, e, 9);
                // Whether the calibration succeeds, is declined or is refused, the button ends up
                // enabled again.
                Assert.True(frm.TolCalibration.Enabled);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void ClickOnTheChartProposesTheWavelengthUnderTheMouse(short language)
        {
            main.ShrLanguage = language;
            Reopen();
            // OnMouseMove and OnClick are protected, so they are raised through reflection at the
            // centre of the chart.
            MethodInfo raise = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            raise.Invoke(frm.chart1, new object[] { new MouseEventArgs(MouseButtons.None, 0, frm.chart1.Width / 2, frm.chart1.Height / 2, 0) });
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm.chart1, new object[] { EventArgs.Empty });
            string label = Get<Label>("LblCurrPosi").Text;
            // The position label uses a full-width comma in Chinese (language 0) and an ASCII
            // comma in English (language 1), and its X value is the proposed wavelength.
            Assert.StartsWith(language == 0 ? "X轴= " + Proposed + "，Y轴= " : "X axis= " + Proposed + ",Y axis= ", label);
            Assert.NotEqual("0", Proposed);
        }
    }
}
