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
    /// <summary>The main window's wavelength scan, stop, stability measurement and manual moves, against the stand-ins.</summary>
    public class FrmMainScanTests : IDisposable
    {
        private readonly FrmMain frm;
        private readonly string sysParam;

        public FrmMainScanTests()
        {
            // The relative name "SysParam.ini" then resolves in the folder of the test binaries,
            // which is the copy the window reads.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Read before the window is built, so the text kept for Dispose is untouched by
            // anything the window or a scan writes.
            sysParam = File.ReadAllText("SysParam.ini");
            frm = new FrmMain();
            frm.Show();
            // Lets the shown window work through its pending messages before the test starts
            // clicking.
            Bench.Pump(200);
        }

        public void Dispose()
        {
            // All three units' ports are closed whichever collector the test connected, then the
            // saved ini text is restored for the next test.
            frm.frm7ISW.ISWU.ClosePort();
            frm.frm7IDA1.IDAU1.ClosePort();
            frm.frmSR830or810.sR830810.ClosePort();
            frm.Close();
            File.WriteAllText("SysParam.ini", sysParam);
        }

        private T F<T>(string name)
        {
            // Looks the field up by name among public and non-public instance fields. A wrong name
            // makes GetField return null, so the call throws; a wrong T throws
            // InvalidCastException.
            return (T)typeof(FrmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(frm);
        }

        /// <summary>
        /// Rebuilt on every read, so it reflects the series the latest scan or file load left in
        /// chart1.
        /// </summary>
        private Series[] Curves { get { return F<Chart>("chart1").Series.Cast<Series>().ToArray(); } }

        /// <summary>Connects the 7ISW (COM1) and the collector through FrmConnect, then runs the motor at speed 255;
        /// a 7IDA1 gets its parameters written with output mode <paramref name="ida1Output"/>.</summary>
        private void Connect(short collector, int port = 2, int ida1Output = 0)
        {
            var connect = new FrmConnect(frm);
            connect.Show();
            connect.CboDataCollector.SelectedIndex = collector;
            // Ports are 1-based but the combo box index is 0-based, so port 2 selects index 1.
            connect.CboCollectorPort.SelectedIndex = port - 1;
            // Wrapped in Answering because connecting raises messages that must be answered for
            // the click to return.
            Bench.Answering(() => connect.BtnConnect.PerformClick());
            // The dialog may already have closed itself after connecting, so it is closed only if
            // still alive.
            if (!connect.IsDisposed) connect.Close();
            if (collector == 1)
            {
                var ida1 = frm.frm7IDA1.IDAU1;
                // Integral and both gains are set to 1. ida1Output picks the output-mode radio
                // button: in the scan test, 0 gives one curve and 2 gives two.
                foreach (string box in new[] { "CboIntegral", "CboGainA", "CboGainB" }) Bench.Get<ComboBox>(ida1, box).Text = "1";
                Bench.Get<RadioButton[]>(ida1, "OptOutputMode")[ida1Output].Checked = true;
                frm.frm7IDA1.Show(); // as from its menu: OK clicks only on a shown window
                // The window must be visible for OK to act, and exactly one message, the save
                // confirmation, must come back.
                Assert.Equal(new[] { "参数保存成功！" }, Bench.Answering(() => Bench.Get<Button>(ida1, "BtnOk").PerformClick()));
                frm.frm7IDA1.Hide();
            }
            // The speed change goes through Answering as well. The scan test later checks that the
            // box and the unit are back at 255.
            Bench.Answering(() => frm.CboSpeed.Text = "255");
        }

        /// <summary>Fills the scan grid (rows 1-10) and the grating choice, clicks Start and returns the messages.</summary>
        private System.Collections.Generic.List<string> Scan(string gratings, params string[] rows)
        {
            // A string of grating digits: "1" runs grating 1 only, "123" runs all three in turn.
            frm.CboUseGrating.Text = gratings;
            // Row 0 is skipped. Rows 1-9 take start, end and step for gratings 1, 2 and 3, and row
            // 10 takes the delay in ms.
            for (int r = 1; r <= 10; r++) frm.GrdFreqDomain.Rows[r].Cells[1].Value = rows[r - 1];
            return Bench.Answering(() => frm.TolStart.PerformClick());
        }

        /// <summary>
        /// Grating 1 from 434 to 438 in steps of 2 gives the points 434, 436 and 438, with a 300 ms
        /// delay. The other gratings' rows are valid but unused when only grating 1 is chosen.
        /// </summary>
        private static readonly string[] Around436 = { "434", "438", "2", "700", "702", "2", "1000", "1002", "2", "300" };

        [Theory]
        [InlineData(1, 2, 0)] // 7IDA1, channel A
        [InlineData(1, 2, 2)] // 7IDA1, A then B: two curves
        [InlineData(2, 3, 0)] // SR830
        [InlineData(3, 5, 0)] // SR810
        [InlineData(4, 1, 0)] // 7IDA4
        public void ScanPlotsTheLineWithEachCollectorShowsTheTimeAndRestoresTheSpeed(short collector, int port, int ida1Output)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<IDA1Device>("COM2"))
            using (Bench.Start<SR830Device>("COM3"))
            using (Bench.Start<SR810Device>("COM5"))
            {
                Connect(collector, port, ida1Output);
                Assert.Equal(new[] { "扫描采样结束！" }, Scan("1", Around436));
                // Output mode 2 yields a curve per channel, so two series; every other case yields
                // one.
                Assert.Equal(ida1Output == 2 ? 2 : 1, Curves.Length);
                foreach (Series curve in Curves)
                {
                    Assert.Equal(new[] { 434.0, 436, 438 }, curve.Points.Select(p => p.XValue));
                    double[] y = curve.Points.Select(p => p.YValues[0]).ToArray();
                    // The middle point, at 436, must beat both neighbours by more than 20%. The
                    // failure message lists all three values.
                    Assert.True(y[1] > 1.2 * y[0] && y[1] > 1.2 * y[2], string.Join(" ", y)); // the 435.83 nm line
                }
                // The pattern accepts a scan time of either one or two seconds.
                Assert.Matches("^00:00:0[12]$", F<ToolStripItem>("LblScanTime").Text); // 5 delays of 300 ms and the moves
                Assert.Equal("255", frm.CboSpeed.Text);
                Assert.Equal(255, frm.frm7ISW.ISWU.CurrentSpeed);
                // Once the scan is over, Start is enabled again and the stop flag is set.
                Assert.True(frm.TolStart.Enabled && frm.BlnISWStopCommand);
            }
        }

        [Fact]
        public void ScanRunsEachChosenGratingInTurnAndKeepsItsRows()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Connect(2, 3);
                // Steps 4, 2 and 4 give two points per grating: 434 and 438, 700 and 702, 1000 and
                // 1004. Each grating gets its own series, named 曲线1 to 曲线3.
                Assert.Equal(new[] { "扫描采样结束！" }, Scan("123", "434", "438", "4", "700", "702", "2", "1000", "1004", "4", "0"));
                Assert.Equal(new[] { "曲线1", "曲线2", "曲线3" }, Curves.Select(c => c.Name));
                Assert.Equal(new[] { 434.0, 438, 700, 702, 1000, 1004 }, Curves.SelectMany(c => c.Points.Select(p => p.XValue)));
                // After the run the unit and the grating box stay on the last grating scanned.
                Assert.Equal(3, frm.frm7ISW.ISWU.CurrentGrating);
                Assert.Equal("3", frm.CboCurrGrating.Text);
                // The scan writes the grating choice and each grating's end wavelength into
                // SysParam.ini.
                Assert.Equal("123", MainClass.GetFromIni("Scan", "GratingSelect", "SysParam.ini"));
                Assert.Equal("1004", MainClass.GetFromIni("Scan", "3EndWavelen", "SysParam.ini"));
                // whole steps but for rounding (0.3 / 0.1 = 3.0000000000000004): the end wavelength once
                Assert.Equal(new[] { "扫描采样结束！" }, Scan("1", "0.1", "0.4", "0.1", "700", "702", "2", "1000", "1004", "4", "0"));
                // From 0.1 to 0.4 in steps of 0.1 there must be exactly four points: 0.1, 0.2, 0.3
                // and 0.4.
                Assert.Equal(4, Curves.Last().Points.Count);
            }
        }

        [Fact]
        public void StopEndsTheScanWithThePointsPlottedSoFar()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Connect(2, 3);
                // Stop is scheduled 2.5 s in. The rows below give 301 points (400 to 700 in steps
                // of 1) at 100 ms each, far more than that time allows, so the scan is cut short.
                Bench.After(2500, () => F<ToolStripItem>("TolStop").PerformClick());
                Assert.Equal(new[] { "扫描采样结束！" }, Scan("1", "400", "700", "1", "700", "1000", "1", "1000", "1500", "2", "100"));
                // Some points, but far fewer than the full 301, must be plotted by the time Stop
                // is clicked.
                Assert.InRange(Curves[0].Points.Count, 3, 30);
                // After the stop the 7ISW is no longer busy and Start is enabled again.
                Assert.True(frm.TolStart.Enabled && frm.BlnISWStopCommand && !frm.frm7ISW.ISWU.Busy);
            }
        }

        [Theory]
        [InlineData(1, 2, 0, 0, 5)]  // 7IDA1 channel A: rows 0-4
        [InlineData(1, 2, 3, 0, 10)] // 7IDA1 B then A: both channels
        [InlineData(2, 3, 0, 0, 5)]  // SR830
        [InlineData(3, 5, 0, 0, 5)]  // SR810
        [InlineData(4, 1, 0, 0, 5)]  // 7IDA4, output A
        public void StabilityShowsEachChannelsStatisticsUntilStop(short collector, int port, int ida1Output, int firstRow, int rows)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<IDA1Device>("COM2"))
            using (Bench.Start<SR830Device>("COM3"))
            using (Bench.Start<SR810Device>("COM5"))
            {
                Connect(collector, port, ida1Output);
                // PictureBox has no PerformClick, so the protected OnClick is invoked to switch to
                // the stability panel.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(F<PictureBox>("PicStability"), new object[] { EventArgs.Empty });
                // Stability sampling runs until Stop, clicked here after 1.5 s.
                Bench.After(1500, () => F<ToolStripItem>("TolStop").PerformClick());
                Assert.Equal(new[] { "扫描采样结束！" }, Bench.Answering(() => frm.TolStart.PerformClick()));

                var grid = F<DataGridView>("GrdStability");
                // Column 1 of rows 0-9. Each channel uses a block of five rows: maximum, minimum,
                // average, current value and the ratio.
                string[] values = Enumerable.Range(0, 10).Select(r => (string)grid.Rows[r].Cells[1].Value).ToArray();
                // Rows outside the channel block must be empty strings; for a one-channel
                // collector, rows 5-9 stay empty.
                Assert.All(values.Where((v, r) => r < firstRow || r >= firstRow + rows), v => Assert.Equal("", v));
                // Steps five rows per channel, so rows = 10 checks both channel blocks.
                for (int r = firstRow; r < firstRow + rows; r += 5)
                {
                    double max = double.Parse(values[r]), min = double.Parse(values[r + 1]), average = double.Parse(values[r + 2]), current = double.Parse(values[r + 3]);
                    Assert.True(max >= average && average >= min && current >= min && current <= max && max > 0, string.Join(" ", values));
                    // The fifth row is (max − min) / (max + min) as a percentage with three
                    // decimals. For example, max 110 and min 90 give 20 / 200 = 0.1, shown as
                    // "10.000%".
                    Assert.Equal(((max - min) / (max + min)).ToString("0.000%"), values[r + 4]);
                }
                Assert.InRange(Curves.Last().Points.Count, 3, 7); // about 4 samples a second
                // In stability mode the X axis counts samples (采样数) instead of wavelength.
                Assert.Equal("采样数", F<Chart>("chart1").ChartAreas[0].AxisX.Title);
                // Sampling for about 1.5 s shows a time of one second.
                Assert.Equal("00:00:01", F<ToolStripItem>("LblScanTime").Text);
                Assert.True(frm.TolStart.Enabled && frm.BlnISWStopCommand);
            }
        }

        [Theory]
        [InlineData(10)] // all slots taken: the last two curves are refilled
        [InlineData(9)]  // one slot left, too few for both channels: the same
        public void TwoChannelStabilityRefillsTheLastTwoCurvesWhenTheSlotsRunOut(int curves)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<IDA1Device>("COM2"))
            {
                Connect(1, 2, 2);
                // a stability file of <curves> curves of 3 samples each, opened as the program opens it
                string file = "Stability measurement\n" + string.Concat(Enumerable.Repeat("3\t", curves)) + 2 * curves + "\t\n"
                    + string.Concat(Enumerable.Range(1, curves).Select(c => "Series" + c + "-Sampling Counts\tSignal value\t")) + "\n"
                    + string.Concat(Enumerable.Range(1, 3).Select(r => string.Concat(Enumerable.Range(1, curves).Select(c => r + "\t" + c + "\t")) + "\n"));
                // The file has a title line, a line of per-curve sample counts with a final total,
                // a header pair per curve, and then three rows of sample index and value for every
                // curve.
                File.WriteAllText("curves.txt", file);
                // OpenTestData is private, so it is invoked through reflection with the file name;
                // it loads the curves into chart1 and IntDataCount.
                typeof(FrmMain).GetMethod("OpenTestData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { "curves.txt" });
                Bench.After(1500, () => F<ToolStripItem>("TolStop").PerformClick());
                Assert.Equal(new[] { "扫描采样结束！" }, Bench.Answering(() => frm.TolStart.PerformClick()));
                // No series is added: all slots are used, or one is left for two channels, so the
                // series count stays at the number loaded.
                Assert.Equal(curves, Curves.Length);
                int samples = Curves.Last().Points.Count;
                Assert.InRange(samples, 3, 7);
                // The last two series hold only the new samples, with the loaded three replaced,
                // and both channels have the same count.
                Assert.Equal(new[] { samples, samples }, Curves.Skip(curves - 2).Select(c => c.Points.Count));
                // IntDataCount's entries for those two curves match the new sample count.
                Assert.Equal(new[] { samples, samples }, F<int[]>("IntDataCount").Skip(curves - 2).Take(2));
            }
        }

        /// <summary>
        /// A move that succeeds must raise no message at all.
        /// </summary>
        private void Move(string button) { Assert.Empty(Bench.Answering(() => F<ToolStripItem>(button).PerformClick())); }

        [Fact]
        public void ManualMovesSpeedAndGratingBoxesDriveThe7isw()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            {
                // Collector index 0 connects the 7ISW alone.
                Connect(0);
                var iswu = frm.frm7ISW.ISWU;
                // Connect left the speed at 255 through CboSpeed.
                Assert.Equal(255, iswu.CurrentSpeed);
                // Setting the grating box's text alone drives the unit to grating 2, and the
                // wavelength label follows.
                Bench.Answering(() => frm.CboCurrGrating.Text = "2");
                Assert.Equal(2, iswu.CurrentGrating);
                Assert.Equal(iswu.CurrentWaveLen.ToString(), frm.LblCurrWavelen.Text);
                Bench.Answering(() => frm.CboCurrGrating.Text = "1");
                F<ToolStripItem>("TxtAddOrSubValue").Text = "50";
                // A fixed step of 50 from 0 nm takes the unit to 50 nm, and the subtraction below
                // brings it back to 0.
                Move("TolFixAdd");
                Assert.Equal(50, iswu.CurrentWaveLen, 1);
                Assert.Equal(iswu.CurrentWaveLen.ToString(), frm.LblCurrWavelen.Text);
                Move("TolFixSub");
                Assert.Equal(0, iswu.CurrentWaveLen, 1);
                // A free move runs to the end of the current grating's range in that direction.
                Move("TolFreeIncrease");
                Assert.Equal(1300, iswu.CurrentWaveLen, 1); // grating 1's maximum efficient wavelength
                Move("TolFreeDecrease");
                Assert.Equal(0, iswu.CurrentWaveLen, 1);   // its zero order
                // After the moves, Start and the speed box are enabled again.
                Assert.True(frm.TolStart.Enabled && frm.CboSpeed.Enabled);
                // the 7ISW window changes the speed, the grating and the wavelength; the tool strip follows
                Bench.After(300, () => { iswu.CurrentSpeed = 100; iswu.CurrentGrating = 2; iswu.RunToWaveLen(500); frm.frm7ISW.Close(); });
                // The menu click returns only once the 7ISW window closes, which the scheduled
                // action does after changing the unit.
                Bench.Answering(() => F<ToolStripItem>("Mnu7ISW").PerformClick());
                // Grating, speed and wavelength on the tool strip must match what the unit was set
                // to while its window was open.
                Assert.Equal(new[] { "2", "100", iswu.CurrentWaveLen.ToString() }, new[] { frm.CboCurrGrating.Text, frm.CboSpeed.Text, frm.LblCurrWavelen.Text });
            }
        }

        [Fact]
        public void MovesAndBoxesRefuseWithTheirMessages()
        {
            // With nothing connected, every move gives the same "not connected" message.
            string[] moves = { "TolFreeDecrease", "TolFixSub", "TolFixAdd", "TolFreeIncrease" };
            foreach (string move in moves)
                Assert.Equal(new[] { "光谱仪未连接，请连接后重试！" }, Bench.Answering(() => F<ToolStripItem>(move).PerformClick()));
            using (Bench.Start<ISWDevice>("COM1"))
            {
                Connect(0);
                var iswu = frm.frm7ISW.ISWU;
                var step = F<ToolStripItem>("TxtAddOrSubValue");
                // Sets the step value, clicks the button and requires exactly one message; Single
                // throws if there are none or several.
                Func<string, string, string> refusal = (button, value) =>
                {
                    step.Text = value;
                    return Bench.Answering(() => F<ToolStripItem>(button).PerformClick()).Single();
                };
                const string outOfGrating1 = "要运行的目标波长不在1号光栅覆盖的波长范围！";
                // The step value must be numeric, then greater than zero.
                Assert.Equal("定值数据为空或非数值！", refusal("TolFixAdd", "a"));
                Assert.Equal("定值数据必须大于零！", refusal("TolFixSub", "0"));
                // 0 + 1301 lies beyond 1300, the top of grating 1's range.
                Assert.Equal(outOfGrating1, refusal("TolFixAdd", "1301"));
                // RunToWaveLen called directly skips the tool strip's checks, which leaves the
                // unit above grating 1's range.
                Bench.Answering(() => iswu.RunToWaveLen(1310));
                Assert.Equal("波长已超出1号光栅覆盖的波长范围！", refusal("TolFreeIncrease", "10"));
                Assert.Equal(outOfGrating1, refusal("TolFixSub", "10")); // above E·sin 58° − 100 = 1290.8
                Bench.Answering(() => iswu.RunToWaveLen(5));
                // 5 − 10 would go below zero, so the move is refused and the unit stays at 5.
                Assert.Equal("要运行的目标波长不能小于零！", refusal("TolFixSub", "10"));
                Assert.Equal(5, iswu.CurrentWaveLen, 1);
                // Parked below zero to check that a free decrease from there is refused too.
                Bench.Answering(() => iswu.RunToWaveLen(-20));
                Assert.Equal("要运行的目标波长不能小于零！", refusal("TolFreeDecrease", "10"));
                Assert.Equal(-20, iswu.CurrentWaveLen, 1);

                // Speed must be a whole number from 1 to 255 and grating a whole number from 1 to
                // 3. Each bad value gives exactly one message and leaves the unit unchanged.
                Assert.Equal(new[] { "速度正确范围是1-255，请修改！" }, Bench.Answering(() => frm.CboSpeed.Text = "256"));
                Assert.Equal(new[] { "光栅号正确范围是1-3，请修改！" }, Bench.Answering(() => frm.CboCurrGrating.Text = "4"));
                Assert.Equal(new[] { "速度包含非数字，请修改！" }, Bench.Answering(() => frm.CboSpeed.Text = "2.5"));
                Assert.Equal(new[] { "速度正确范围是1-255，请修改！" }, Bench.Answering(() => frm.CboSpeed.Text = "40000"));
                Assert.Equal(new[] { "光栅号包含非数字，请修改！" }, Bench.Answering(() => frm.CboCurrGrating.Text = "1.5"));
                Assert.Equal(new[] { "光栅号正确范围是1-3，请修改！" }, Bench.Answering(() => frm.CboCurrGrating.Text = "40000"));
                // None of the refused box values reached the unit, so it keeps speed 255 and
                // grating 1.
                Assert.Equal(255, iswu.CurrentSpeed);
                Assert.Equal(1, iswu.CurrentGrating);
            }
        }

        [Fact]
        public void StartRefusesABadScanRowOrAMissingDevice()
        {
            // Valid rows: grating 1 runs from 400 to 401 in steps of 1, gratings 2 and 3 have
            // valid ranges, and the delay is 0.
            string[] good = { "400", "401", "1", "700", "1000", "1", "1000", "1500", "2", "0" };
            // Copies the good rows and replaces one value, with row numbers counted from 1 as in
            // the grid.
            Func<int, string, string[]> with = (row, value) => { var rows = (string[])good.Clone(); rows[row - 1] = value; return rows; };
            // Before any Connect, Start is refused because the spectrometer is not connected.
            Assert.Equal(new[] { "光谱仪未连接，请连接后重试！" }, Scan("1", good));
            using (Bench.Start<ISWDevice>("COM1"))
            {
                Connect(0);
                // "4OO" is written with letters, not zeros, so it is not a number.
                Assert.Equal(new[] { "No.1 起始波长(nm)的数据为空或非数值！" }, Scan("1", with(1, "4OO")));
                Assert.Equal(new[] { "延迟时间(ms)的数据为空或非数值！" }, Scan("1", with(10, "")));
                // The ranges checked are 0-1300 for grating 1 and 0-2600 for grating 2, as the
                // messages state.
                Assert.Equal(new[] { "No.1 终止波长(nm)的数据超范围（0-1300）！" }, Scan("1", with(2, "1300.5")));
                Assert.Equal(new[] { "No.1 起始波长(nm)的数据超范围（0-1300）！" }, Scan("1", with(1, "-1")));
                Assert.Equal(new[] { "No.2 终止波长(nm)的数据超范围（0-2600）！" }, Scan("12", with(5, "2601")));
                Assert.Equal(new[] { "No.1 起始波长(nm)大于No.1 终止波长(nm)!" }, Scan("1", with(1, "402")));
                // A step of 501 for grating 3 is larger than its 1000 to 1500 range can hold.
                Assert.Equal(new[] { "No.3 扫描间隔(nm)设置过大!" }, Scan("3", with(9, "501")));
                // None of the refused starts added a curve.
                Assert.Empty(Curves);
                // ShrDataCollector is set directly to pick the 7IDA1 without connecting it.
                frm.ShrDataCollector = 1; // the 7IDA1 chosen but not connected
                Assert.Equal(new[] { "7IDA1未连接，请连接后重试！" }, Scan("1", good));
                frm.ShrDataCollector = 0;
                // the rows of a grating not chosen are not checked
                Assert.Equal(new[] { "扫描采样结束！" }, Scan("1", with(4, "x")));
                // With only grating 1 chosen, the bad value in grating 2's row is ignored, and 400
                // to 401 in steps of 1 gives two points.
                Assert.Equal(2, Curves.Single().Points.Count);
            }
        }
    }
}
