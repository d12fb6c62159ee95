using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IDA4Us;
using Xunit;

namespace Zalvenix.Tests
{
    /// <summary>The 7IDA4 control (IDA4U) with the USB-1603 card stand-in and the Keithley 2400 stand-in.</summary>
    public class IDA4UTests
    {
        private static T Get<T>(IDA4U u, string name)
        {
            return (T)typeof(IDA4U).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(u);
        }

        private static void Text(IDA4U u, string name, string text) { Get<Control>(u, name).Text = text; }

        /// <summary>Runs a private handler as its button would, answering every message box; returns their texts.</summary>
        private static string Click(IDA4U u, string handler)
        {
            MethodInfo m = typeof(IDA4U).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            return string.Join("|", Bench.Answering(() => m.Invoke(u, new object[] { null, EventArgs.Empty })));
        }

        private static IDA4U NewControl()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete("K2400.out");
            return new IDA4U();
        }

        /// <summary>Sets the common parameters and sends them with OK (DC output A, gain A, channel A, display mode).</summary>
        private static string Apply(IDA4U u, string dcOutA, int gainA, int displayMode, string packets = "100")
        {
            Text(u, "TxtSampFreq", "250000");
            Text(u, "TxtSampPacket", packets);
            Text(u, "TxtDcOutA", dcOutA);
            Text(u, "TxtDcOutB", "0");
            Text(u, "TxtTrigOutpVolt", "3");
            Get<ComboBox>(u, "CboStabilizationTime").Text = "0";
            Get<ComboBox>(u, "CboGainA").SelectedIndex = gainA;
            Get<ComboBox>(u, "CboDisplayMode").SelectedIndex = displayMode;
            Get<RadioButton>(u, "OptOutputModeA").Checked = true;
            Get<RadioButton>(u, "OptInputModAVlot").Checked = true;
            Get<RadioButton>(u, "OptTriggerModeComm").Checked = true;
            return Click(u, "BtnOk_Click");
        }

        private static double ReadOne(IDA4U u)
        {
            double v = 0;
            u.DownParam();
            u.DownParam();
            u.StartSample();
            u.ReadOneData(ref v);
            u.StopSample();
            return v;
        }

        [Fact]
        public void OkSavesParametersToEepromAndANewControlReadsThemBack()
        {
            using (IDA4U u = NewControl())
            {
                Assert.True(u.ConnectStatus);
                Text(u, "TxtSampFreq", "5000");
                Text(u, "TxtSampPacket", "200");
                Text(u, "TxtDcOutA", "1.25");
                Text(u, "TxtDcOutB", "-2.5");
                Text(u, "TxtTrigOutpVolt", "5");
                Get<ComboBox>(u, "CboStabilizationTime").Text = "20";
                Get<ComboBox>(u, "CboGainA").SelectedIndex = 3;
                Get<ComboBox>(u, "CboGainB").SelectedIndex = 6;
                Get<ComboBox>(u, "CboDisplayMode").SelectedIndex = 1;
                Get<RadioButton>(u, "OptInputModBCurr").Checked = true;
                Get<RadioButton>(u, "OptOutputModeB").Checked = true;
                Get<RadioButton>(u, "OptTriggerModeSignal").Checked = true;
                Assert.Equal("参数保存完成！", Click(u, "BtnOk_Click"));
            }
            using (IDA4U u = NewControl())
            {
                Assert.Equal(5000f, u.SamplingFrequency);
                Assert.Equal(200, u.SamplingPacket);
                Assert.Equal("1.25", Get<TextBox>(u, "TxtDcOutA").Text);
                Assert.Equal("-2.5", Get<TextBox>(u, "TxtDcOutB").Text);
                Assert.Equal("5", Get<TextBox>(u, "TxtTrigOutpVolt").Text);
                Assert.Equal("20", Get<ComboBox>(u, "CboStabilizationTime").Text);
                Assert.Equal(3, u.AGain);
                Assert.Equal(6, u.BGain);
                Assert.Equal(1, u.DisplayMode);
                Assert.Equal(0, u.ASignalInput);
                Assert.Equal(1, u.BSignalInput);
                Assert.Equal(15, u.SignalOutput);
                Assert.Equal(0, u.TriggerMode);
                Assert.True(Get<RadioButton>(u, "OptTriggerModeSignal").Checked);
            }
        }

        [Fact]
        public void OkRefusesAPacketCountOfZero()
        {
            using (IDA4U u = NewControl())
            {
                Apply(u, "0", 0, 0, "300");
                Assert.Equal("采样包数必须大于0，请修改！", Apply(u, "0", 0, 0, "0"));
                Assert.Equal(300, u.SamplingPacket);
            }
        }

        [Fact]
        public void SamplingFollowsTheInputOfTheChosenChannelAndGain()
        {
            using (IDA4U u = NewControl())
            {
                // DC output A loops back to channel A: codes of 1.5 V (+0.4 mV offset) on +-5 V, then -0.2 V at gain 8.
                Apply(u, "1.5", 0, 0);
                Assert.Equal(32768 + 1.5004 / 5 * 32768, ReadOne(u), 0);
                Assert.False(u.Busy);
                Apply(u, "-0.2", 3, 0);
                Assert.Equal(32768 - 0.1996 * 8 / 5 * 32768, ReadOne(u), 0);
            }
        }

        [Fact]
        public void ParameterFileSavesAndLoadsTheParameters()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ida4u-param.txt");
            using (IDA4U u = NewControl())
            {
                Apply(u, "2.5", 0, 1);
                foreach (string table in new[] { "TxtAGainVolt0Posi", "TxtAGainCurr0Posi" })
                    foreach (TextBox box in Get<TextBox[]>(u, table)) box.Text = "32768";
                Text(u, "TxtA1PosiVoltSlope", "6553.5");
                Assert.Equal("参数保存完成！", Click(u, "BtnSaveDataA_Click"));
                Assert.Equal("参数保存完成！", string.Join("|", Bench.Answering(() => u.SaveParamToFile(path))));
                Apply(u, "-1", 0, 0);
                Text(u, "TxtA1PosiVoltSlope", "1");
                Click(u, "BtnSaveDataA_Click");
                Assert.Equal("参数导入完成！", string.Join("|", Bench.Answering(() => u.ReadParamFromFile(path))));
                Assert.Equal("2.5", Get<TextBox>(u, "TxtDcOutA").Text);
                Assert.Equal("6553.5", Get<TextBox>(u, "TxtA1PosiVoltSlope").Text);
                Assert.Equal(1, u.DisplayMode);
            }
            using (IDA4U u = NewControl())
                Assert.Equal("6553.5", Get<TextBox>(u, "TxtA1PosiVoltSlope").Text);
        }
    }
}
