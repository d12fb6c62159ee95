/*
 * Checks the main window as a whole: its menus and panels, language switching kept across starts,
 * connecting through Bench.Connect, the windows its menus and buttons open, the lock-in window's
 * live reading, and exit. Each test builds and shows a fresh FrmMain. Dispose skips its cleanup
 * once the window is disposed, as after exit. Opened finds new windows by polling
 * Application.OpenForms from a timer, because a click may open a modal window and not return until
 * that window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _ZALVENIX;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    /// <summary>The main window as Program starts it: menus, panels, language, connection, device windows, exit.</summary>
    public class FrmMainTests : IDisposable
    {
        private readonly FrmMain frm;

        public FrmMainTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            frm = new FrmMain();
            frm.Show();
            Bench.Pump(200);
        }

        public void Dispose()
        {
            // The exit test disposes the window itself, so closing ports and the form again is
            // skipped then.
            if (!frm.IsDisposed)
            {
                frm.frm7ISW.ISWU.ClosePort();
                frm.frmSR830or810.sR830810.ClosePort();
                frm.Close();
            }
        }

        private T F<T>(string name)
        {
            return (T)typeof(FrmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(frm);
        }

        private void Click(string item) { F<ToolStripItem>(item).PerformClick(); }

        private void ClickPicture(string picture)
        {
            // PictureBox has no PerformClick, so its protected OnClick is invoked through
            // reflection.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(F<PictureBox>(picture), new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks <paramref name="item"/> and returns the type names of the windows it opened, closing them.</summary>
        private List<string> Opened(string item)
        {
            var names = new List<string>();
            // Forms open before the click are listed so that only windows the click opened are
            // counted.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer ticks on the UI thread, so it keeps running while a modal
            // window opened by the click pumps messages.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are skipped here because Answering handles them, and hidden
                    // forms are skipped because they were never shown.
                    if (before.Contains(f) || !f.Visible || f.GetType().Name == "MessageBoxForm") continue;
                    names.Add(f.GetType().Name);
                    f.Close();
                }
            };
            timer.Start();
            // The 1500 ms pump lets a non-modal window appear and the timer tick before the
            // click's action returns.
            Bench.Answering(() => { Click(item); Bench.Pump(1500); });
            timer.Stop();
            timer.Dispose();
            return names;
        }

        [Fact]
        public void StartShowsMenusToolStripScanPanelAndChart()
        {
            // With the default language the menu bar shows these six Chinese texts.
            Assert.Equal(new[] { "文件", "系统参数", "设备", "背景", "语言选择", "关于我们" },
                F<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
            // The background menu stays hidden until the CCD panel is shown.
            Assert.False(F<ToolStripItem>("MnuBackground").Visible);
            // Row 1 of the scan grid is filled from the ini key 1StartWavelen.
            Assert.Equal(MainClass.GetFromIni("Scan", "1StartWavelen", "SysParam.ini"), frm.GrdFreqDomain.Rows[1].Cells[1].Value);
            // The grids start with 11, 10 and 2 rows: the scan grid, the stability grid and the
            // CCD grid.
            Assert.Equal(new[] { 11, 10, 2 }, new[] { frm.GrdFreqDomain.RowCount, F<DataGridView>("GrdStability").RowCount, F<DataGridView>("GrdCCD").RowCount });
            Assert.True(frm.GrdFreqDomain.Visible && frm.CboUseGrating.Visible);
            var chart = F<System.Windows.Forms.DataVisualization.Charting.Chart>("chart1");
            Assert.Single(chart.ChartAreas);
            Assert.Equal("波长(nm)", chart.ChartAreas[0].AxisX.Title);
        }

        [Fact]
        public void LanguageSwitchesTextsAndIsKeptForTheNextStart()
        {
            // The language choice persists in SysParam.ini, so the finally block writes back 0
            // even if an assertion fails.
            try
            {
                Click("MnuEnglish");
                Assert.Equal("ZALVENIX Spectrometer Control Software", frm.Text);
                Assert.Equal("Start Run", frm.TolStart.ToolTipText);
                Assert.Equal("7IDA1 window", frm.frm7IDA1.Text);
                Assert.Equal("1", MainClass.GetFromIni("SystemSet", "Language", "SysParam.ini"));
                // A second window reads the stored language when it starts, so it opens in
                // English.
                using (var next = new FrmMain())
                {
                    next.Show();
                    Assert.Equal(1, next.ShrLanguage);
                    Assert.Equal("Delay Time(ms)", next.GrdFreqDomain.Rows[10].Cells[0].Value);
                    next.Close();
                }
                Click("MnuChinese");
                Assert.Equal("7ISWSC光谱仪控制软件", frm.Text);
                Assert.Equal("0", MainClass.GetFromIni("SystemSet", "Language", "SysParam.ini"));
            }
            finally
            {
                MainClass.WriteToIni("SystemSet", "Language", "0", "SysParam.ini");
            }
        }

        [Fact]
        public void PanelsSwitchBetweenScanStabilityAndCcd()
        {
            var stability = F<DataGridView>("GrdStability");
            var ccd = F<DataGridView>("GrdCCD");
            var chart = F<Control>("chart1");
            ClickPicture("PicStability");
            Assert.Equal(new[] { false, true, false }, new[] { frm.GrdFreqDomain.Visible, stability.Visible, ccd.Visible });
            // The CCD panel raises a question, answered with No.
            Bench.Answering(() => ClickPicture("PicCCD"), DialogResult.No);
            Assert.Equal(new[] { false, false, true }, new[] { frm.GrdFreqDomain.Visible, stability.Visible, ccd.Visible });
            Assert.True(F<ToolStripItem>("MnuBackground").Visible);
            // The chart's context menu is removed in the CCD panel and comes back in the scan
            // panel.
            Assert.Null(chart.ContextMenuStrip);
            Assert.True(ccd.Top > F<PictureBox>("PicCCD").Top);
            ClickPicture("PicFreqDomain");
            Assert.Equal(new[] { true, false, false }, new[] { frm.GrdFreqDomain.Visible, stability.Visible, ccd.Visible });
            Assert.False(F<ToolStripItem>("MnuBackground").Visible);
            Assert.NotNull(chart.ContextMenuStrip);
            Assert.True(F<PictureBox>("PicStability").Top > frm.GrdFreqDomain.Bottom);
        }

        [Theory]
        [InlineData(1, 2)] // 7IDA1 on COM2
        [InlineData(2, 3)] // SR830 on COM3
        [InlineData(3, 5)] // SR810 on COM5
        [InlineData(4, 1)] // 7IDA4: the USB card, no port
        public void ConnectReachesThe7iswTheCollectorAndTheCcd(short collector, int port)
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<IDA1Device>("COM2"))
            using (Bench.Start<SR830Device>("COM3"))
            using (Bench.Start<SR810Device>("COM5"))
            using (Bench.Start<CCDDevice>("FTDI0"))
            {
                // Bench.Connect returns the messages raised while connecting; the last one must be
                // the success message.
                var texts = Bench.Connect(frm, collector, port, true);
                Assert.Equal("连接成功！", texts.Last());
                // No message may complain about a non-numeric value.
                Assert.DoesNotContain(texts, t => t.Contains("非数字"));
                Assert.True(frm.frm7ISW.ISWU.ConnectStatus && frm.BlnCCDConnect);
                Assert.Equal(collector, frm.ShrDataCollector);
                // After connecting, the grating box shows the unit's current grating.
                Assert.Equal(frm.frm7ISW.ISWU.CurrentGrating.ToString(), frm.CboCurrGrating.Text);
            }
        }

        [Fact]
        public void ConnectNamesWhatFailed()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<IDA1Device>("COM2"))
            using (Bench.Start<SR830Device>("COM5"))
            {
                // an SR830 answers where the SR810 was chosen, and no CCD is linked
                var texts = Bench.Connect(frm, 3, 5, true);
                // The failure message names both devices that failed, while the 7ISW still
                // connects.
                Assert.Contains("连接失败：SR810、CCD", texts);
                Assert.True(frm.frm7ISW.ISWU.ConnectStatus);
                // a 7IDA1 that answered on COM2 is not taken for one on COM8, where nothing is linked
                Assert.Equal("连接成功！", Bench.Connect(frm, 1, 2, false).Last());
                // The only message names the 7IDA1, since nothing answers on COM8.
                Assert.Equal(new[] { "连接失败：7IDA1" }, Bench.Connect(frm, 1, 8, false));
                // the port box follows the collector picked in the dialog: the lock-in last answered on COM5, the 7IDA1 on COM2
                string[] offered = null;
                // Runs while the connect dialog that the click below opens is shown, and then
                // closes it.
                Bench.After(300, () =>
                {
                    var connect = Application.OpenForms.OfType<FrmConnect>().First(f => f.Visible);
                    // Selects collector 3 and then 1, reading the port box after each choice.
                    offered = new[] { 3, 1 }.Select(c => { connect.CboDataCollector.SelectedIndex = c; return connect.CboCollectorPort.Text; }).ToArray();
                    connect.Close();
                });
                Click("MnuConnect");
                Assert.Equal(new[] { "COM5", "COM2" }, offered);
            }
        }

        [Fact]
        public void DeviceCalibrationAndAboutWindowsOpenFromTheirMenusAndButtons()
        {
            // Each menu item or tool button opens exactly one window, of the type listed.
            Assert.Equal(new[] { "Frm7ISW" }, Opened("Mnu7ISW"));
            Assert.Equal(new[] { "Frm7ISW" }, Opened("Tol7ISW"));
            Assert.Equal(new[] { "Frm7IDA1" }, Opened("Mnu7IDA1"));
            Assert.Equal(new[] { "FrmSR830or810" }, Opened("MnuSR830or810"));
            Assert.Equal(new[] { "Frm7IDA4" }, Opened("Mnu7IDA4"));
            Assert.Equal(new[] { "FrmCalibration" }, Opened("MnuCalibration"));
            Assert.Equal(new[] { "FrmCCDCalibration" }, Opened("MnuCCDCalibration"));
            Assert.Equal(new[] { "FrmAbout" }, Opened("MnuAboutUs"));
            Assert.Equal(new[] { "FrmAbout" }, Opened("TolAboutUs"));
        }

        [Fact]
        public void Sr830WindowFollowsTheLightWhileShown()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            using (Bench.Start<SR830Device>("COM3"))
            {
                Bench.Connect(frm, 2, 3, false);
                var lockin = frm.frmSR830or810.sR830810;
                // The channel 1 display label is read as the live value.
                var display = Bench.Get<Label>(lockin, "LblCh1Display");
                // Starts at 500 nm to get a low reading.
                frm.frm7ISW.ISWU.RunToWaveLen(500);
                double faint = 0, line = 0, phase = 0, turned = 0;
                // Runs 100 ms after the window shows, while the menu click below is still waiting
                // for that window to close.
                frm.frmSR830or810.Shown += (s, e) => Bench.After(100, () =>
                {
                    // a click right after the window shows is taken (and undone: X follows the phase)
                    lockin.GetPhase(ref phase);
                    // Raises the phase by 90 and then lowers it again, so the reading is taken at
                    // the original phase.
                    Bench.Get<Button>(lockin, "BtnAdd90").PerformClick();
                    lockin.GetPhase(ref turned);
                    Bench.Get<Button>(lockin, "BtnSub90").PerformClick();
                    Bench.Pump(1500);
                    // After 1.5 s of live refresh the label holds the low reading.
                    faint = double.Parse(display.Text);
                    // At 546.07 nm the reading must come out more than ten times the earlier one.
                    frm.frm7ISW.ISWU.RunToWaveLen(546.07);
                    Bench.Pump(1500);
                    line = double.Parse(display.Text);
                    frm.frmSR830or810.Close();
                });
                Click("MnuSR830or810");
                // The phase read after Add90 is exactly 90 more than before it.
                Assert.Equal(phase + 90, turned);
                Assert.True(line > 10 * faint && faint > 0);
                // Closing the window stops the live refresh.
                Assert.False(lockin.RealTimeRefresh);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Click("MnuExit");
            Bench.Pump(200);
            // The exit menu item closes and disposes the main window.
            Assert.True(frm.IsDisposed);
        }
    }
}
