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
        private readonly string iniText = File.ReadAllText(Ini);
        private readonly FrmMain main;
        private FrmCalibration frm;

        public FrmCalibrationTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            main = new FrmMain();
            main.Show();
            Bench.Pump(200);
        }

        public void Dispose()
        {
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
            Bench.Answering(() =>
            {
                main.frm7ISW.ISWU.ConnectPort(1);
                main.ShrDataCollector = collector;
                if (collector == 1) main.frm7IDA1.IDAU1.ConnectPort(port);
                if (collector == 2 || collector == 3) main.frmSR830or810.sR830810.ConnectPort(port);
            });
            Reopen();
        }

        private void Reopen()
        {
            if (frm != null) frm.Close();
            Bench.Get<ToolStripItem>(main, "MnuCalibration").PerformClick();
            frm = main.frmCalibration;
            Bench.Pump(200);
        }

        /// <summary>Fills the start, end and step rows (delay 0) and runs the scan; returns its messages.</summary>
        private List<string> Scan(string start, string end, string step)
        {
            frm.GrdScan.Rows[1].Cells[1].Value = start;
            frm.GrdScan.Rows[2].Cells[1].Value = end;
            frm.GrdScan.Rows[3].Cells[1].Value = step;
            frm.GrdScan.Rows[4].Cells[1].Value = "0";
            return Bench.Answering(() => frm.TolStart.PerformClick());
        }

        private string Proposed { get { return Get<ToolStripTextBox>("TxtCaliWavelen").Text; } }

        private double[] Column(int c)
        {
            return frm.GrdData.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[c].Value)).ToArray();
        }

        /// <summary>Types <paramref name="path"/> into the file dialog that <paramref name="button"/> opens and confirms it.</summary>
        private void ThroughFileDialog(ToolStripItem button, string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                timer.Stop();
                object owner = Bench.Get<object>(dialog, "owner");
                Bench.Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                Bench.Get<Button>(owner, "openSaveButton").PerformClick();
            };
            timer.Start();
            button.PerformClick();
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
                Open(collector, port);
                Bench.Get<CheckBox>(main.frm7ISW.ISWU, "ChkCalibration").Checked = true;
                Assert.Equal(new[] { "扫描采样结束！" }, Scan("543", "549", "0.2"));

                double[] x = Column(1), y = Column(2);
                Assert.Equal(31, x.Length);
                Assert.Equal(31, frm.chart1.Series[0].Points.Count);
                Assert.Equal(x[Array.IndexOf(y, y.Max())].ToString("0.##"), Proposed);
                Assert.InRange(double.Parse(Proposed), 545.5, 546.9);
                double max = y.Max(), min = y.Min();
                Assert.Equal("最大值：" + max.ToString("0.##") + " 最小值：" + min.ToString("0.##") + " 半高：" + ((max - min) / 2 + min).ToString("0.##"),
                    Get<ToolStripLabel>("LblInfo").Text);
            }
        }
    }
}
