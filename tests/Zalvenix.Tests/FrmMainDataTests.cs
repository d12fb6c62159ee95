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
            File.Delete("CCDSystemPar.ini");
            frm = new FrmMain();
            frm.Show();
            Bench.Pump(200);
        }

        public void Dispose()
        {
            if (frm.IsDisposed) return;
            frm.frm7ISW.ISWU.ClosePort();
            frm.Close();
            MainClass.WriteToIni("SystemSet", "Language", "0", "SysParam.ini");
        }

        private T F<T>(string name) { return Bench.Get<T>(frm, name); }

        private Chart Chart { get { return F<Chart>("chart1"); } }

        private static void Call(object target, string method, params object[] args)
        {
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
                    var dialog = f.Visible ? f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as FileDialog : null;
                    if (dialog == null) continue;
                    Bench.Get<ComboBox>(dialog, "fileNameComboBox").Text = Path.GetFullPath(path);
                    Bench.Get<Button>(dialog, "openSaveButton").PerformClick();
                }
            };
            timer.Start();
            try { return Bench.Answering(() => F<ToolStripItem>(item).PerformClick()); }
            finally { timer.Dispose(); }
        }

        private double[][] Points()
        {
            return Chart.Series.Cast<Series>().Select(s => s.Points.SelectMany(p => new[] { p.XValue, p.YValues[0] }).ToArray()).ToArray();
        }

        private void Connect(bool ccd)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var connect = Application.OpenForms.OfType<FrmConnect>().FirstOrDefault(f => f.Visible);
                if (connect == null) return;
                timer.Stop();
                connect.CboISWPort.SelectedIndex = 0;
                connect.CboDataCollector.SelectedIndex = 0;
                connect.ChkCCD.Checked = ccd;
                connect.BtnConnect.PerformClick();
                if (!connect.IsDisposed) connect.Close();
            };
            timer.Start();
            Assert.Contains("连接成功！", Bench.Answering(() => F<ToolStripItem>("MnuConnect").PerformClick()));
            timer.Dispose();
        }

        [Theory]
        [InlineData("Frequency domain measurement")]
        [InlineData("Stability measurement")]
        public void SaveClearOpenGivesTheSameCurves(string kind)
        {
            File.WriteAllText("curves.txt", ScanFile.Replace("Frequency domain measurement", kind));
            File.Delete("saved.txt");
            ClickWithFile("TolOpen", "curves.txt");
            double[][] opened = Points();
            Assert.Equal(new[] { new double[] { 400, 10, 401, 30, 402, 20 }, new double[] { 500, -7.5, 501, 8 } }, opened);
            Assert.Equal(kind == "Stability measurement", F<DataGridView>("GrdStability").Visible);
            Assert.Contains("数据保存完成！", ClickWithFile("TolSave", "saved.txt"));
            // Saved from slots 1 and 2 under their slot names, headers in English, the short curve padded.
            Assert.Equal(ScanFile.Replace("Series2", "Series1").Replace("Series5", "Series2").Replace("Frequency domain measurement", kind),
                File.ReadAllText("saved.txt").Replace("\r\n", "\n"));
            F<ToolStripItem>("MnuDeleteAll").PerformClick();
            Assert.Empty(Chart.Series);
            ClickWithFile("MnuOpen", "saved.txt");
            Assert.Equal(opened, Points());
            Assert.Equal(new[] { "曲线1", "曲线2" }, Chart.Series.Cast<Series>().Select(s => s.Name));
        }

        [Fact]
        public void ParametersAreBackedUpAndRestoredInBothFormats()
        {
            using (Bench.Start<ISWDevice>("COM1"))
            {
                Connect(false);
                var iswu = frm.frm7ISW.ISWU;
                File.Delete("new.bak");
                File.Delete("old.bak");
                Assert.Contains("参数备份成功！", ClickWithFile("MnuExpoPara", "new.bak"));
                Assert.Contains("参数备份成功！", ClickWithFile("MnuExpoOldPara", "old.bak"));
                Assert.Equal("[7ISW]|Type=7ISW30|No=2301|GratingCount=3|StepAngle=2E-05|[Grating1]|ZeroStep=2000|Emendation=1640|MaxEffiWaveLen=1300",
                    string.Join("|", File.ReadAllLines("new.bak").Take(9)));
                Assert.Equal(new[] { "7ISW30", "2301", "3", "2E-05", "2000", "1640", "1300" }, File.ReadAllLines("old.bak").Take(7));

                File.WriteAllText("new.bak", File.ReadAllText("new.bak").Replace("Emendation=1640", "Emendation=1641.5"));
                var texts = ClickWithFile("MnuImpoPara", "new.bak");
                Assert.Equal(new[] { "警告！单色仪内已有的参数将被覆盖，请慎用！真的要继续吗？", "参数恢复成功！" }, texts);
                double e = 0;
                iswu.GetGratingEmendation(1, ref e);
                Assert.Equal(1641.5, e);

                Assert.Contains("参数恢复成功！", ClickWithFile("MnuImpoOldPara", "old.bak"));
                iswu.GetGratingEmendation(1, ref e);
                Assert.Equal(1640, e);
                File.WriteAllText("bad.bak", "7ISW30\n2301\n3\n");
                Assert.Contains("备份文件格式错误！", ClickWithFile("MnuImpoOldPara", "bad.bak"));
            }
        }
    }
}
