using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IDA4Us;
using K2400s;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    /// <summary>The 7IDA4 control (IDA4U) with the USB-1603 card stand-in and the Keithley 2400 stand-in.</summary>
    public class IDA4UTests : IDisposable
    {
        // The card stand-in keeps its EEPROM in the working directory: each test leaves it as it found it.
        private readonly string eeprom = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usb1603.eep");
        /// <summary>
        /// EEPROM contents as found before the test, or null when the file did not exist yet.
        /// </summary>
        private readonly byte[] saved;

        /// <summary>
        /// xUnit builds a new instance for each test, so the snapshot is taken again before every
        /// test.
        /// </summary>
        public IDA4UTests() { saved = File.Exists(eeprom) ? File.ReadAllBytes(eeprom) : null; }

        public void Dispose()
        {
            // Writing back the saved bytes, or deleting a file the test created, keeps one test's
            // saved parameters from leaking into the next.
            if (saved != null) File.WriteAllBytes(eeprom, saved); else File.Delete(eeprom);
        }

        /// <summary>
        /// Reads a private instance field of IDA4U by name. A wrong name makes GetField return
        /// null, so the call throws and the test fails at the lookup.
        /// </summary>
        private static T Get<T>(IDA4U u, string name)
        {
            return (T)typeof(IDA4U).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(u);
        }

        /// <summary>
        /// Any control type works here because Text is declared on Control.
        /// </summary>
        private static void Text(IDA4U u, string name, string text) { Get<Control>(u, name).Text = text; }

        /// <summary>Runs a private handler as its button would, answering every message box; returns their texts.</summary>
        private static string Click(IDA4U u, string handler)
        {
            MethodInfo m = typeof(IDA4U).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            // The texts are joined with "\|", so one Assert.Equal checks both the number and the
            // order of the boxes; a single confirmation compares as just its own text.
            return string.Join("|", Bench.Answering(() => m.Invoke(u, new object[] { null, EventArgs.Empty })));
        }

        private static IDA4U NewControl()
        {
            // Relative names used here and by the control, such as K2400.out and the light file,
            // resolve against the current directory, so it is pinned to the test output folder
            // first.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Removing a K2400.out left by an earlier run lets the calibration tests assert that
            // none remains after them.
            File.Delete("K2400.out");
            File.Delete(Optics.LightFile);   // no 7ISW stand-in runs here: a light left by an aborted earlier run would add to the inputs
            return new IDA4U();
        }

        /// <summary>Sets the common parameters and sends them with OK (DC output A, gain A, channel A, display mode).</summary>
        private static string Apply(IDA4U u, string dcOutA, int gainA, int displayMode, string packets = "100")
        {
            // Every field is written on each call, so no value from an earlier Apply or test step
            // survives into this one; only packet count, DC output A, gain A and display mode
            // vary.
            Text(u, "TxtSampFreq", "250000");
            Text(u, "TxtSampPacket", packets);
            Text(u, "TxtDcOutA", dcOutA);
            Text(u, "TxtDcOutB", "0");
            Text(u, "TxtTrigOutpVolt", "3");
            Get<ComboBox>(u, "CboStabilizationTime").Text = "0";
            Get<ComboBox>(u, "CboGainA").SelectedIndex = gainA;
            Get<ComboBox>(u, "CboDisplayMode").SelectedIndex = displayMode;
            Get<RadioButton>(u, "OptOutputModeA").Checked = true;
            Get<ComboBox>(u, "CboGainB").SelectedIndex = 0;
            Get<RadioButton>(u, "OptInputModAVolt").Checked = true;
            Get<RadioButton>(u, "OptInputModBVolt").Checked = true;
            Get<RadioButton>(u, "OptTriggerModeComm").Checked = true;
            // Returns the joined message-box texts, so callers can assert on an acceptance or a
            // refusal.
            return Click(u, "BtnOk_Click");
        }

        /// <summary>Connects the control's Keithley 2400 (on its K2400 tab) to the stand-in on COM<paramref name="port"/>.</summary>
        private static void ConnectKeithley(IDA4U u, string port)
        {
            // This is the control's own K2400 instance, so the connection made here is the one
            // calibration uses.
            K2400 k2400 = Get<K2400>(u, "k2400");
            k2400.Controls.Find("TxtPort", true)[0].Text = port;
            MethodInfo m = typeof(K2400).GetMethod("BtnConnect_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            // A failed connect would still return here; the assert below stops the test at this
            // point instead of letting it fail later in calibration.
            Bench.Answering(() => m.Invoke(k2400, new object[] { null, EventArgs.Empty }));
            Assert.True(u.ConnectStatus2400);
        }

        /// <summary>
        /// The array index is the gain index: in the tests below 0 is gain 1, 3 is gain 8 and 7 is
        /// gain 128. The text is parsed with the current culture.
        /// </summary>
        private static double Box(IDA4U u, string table, int gain) { return double.Parse(Get<TextBox[]>(u, table)[gain].Text); }

        private static double ReadOne(IDA4U u)
        {
            double v = 0;
            // The parameters are sent down before StartSample, so the reading uses the gain and
            // display mode Apply just set. StopSample then ends sampling, after which Busy reads
            // false.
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
                // ConnectStatus is already true straight after construction, with no connect call.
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
                // OK validates and stores every value set above; its only message box here is the
                // save confirmation.
                Assert.Equal("参数保存完成！", Click(u, "BtnOk_Click"));
            }
            // A fresh control loads from the EEPROM file, so each value below must have made the
            // round trip through it.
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
                // Channel A's input radio is not touched in this test, while B is switched to
                // current, so they read 0 and 1.
                Assert.Equal(0, u.ASignalInput);
                Assert.Equal(1, u.BSignalInput);
                Assert.Equal(15, u.SignalOutput);
                // The signal-trigger radio maps to TriggerMode 0, which leaves the trigger output
                // voltage box enabled. Setting TriggerMode to 1 in code disables that box.
                Assert.Equal(0, u.TriggerMode);
                Assert.True(Get<TextBox>(u, "TxtTrigOutpVolt").Enabled);
                u.TriggerMode = 1;
                Assert.False(Get<TextBox>(u, "TxtTrigOutpVolt").Enabled);
            }
        }

        [Fact]
        public void OkRefusesAPacketCountOfZero()
        {
            using (IDA4U u = NewControl())
            {
                // A valid count of 300 is stored first, so the test can show that the refusal
                // keeps the earlier value.
                Apply(u, "0", 0, 0, "300");
                Assert.Equal("采样包数必须大于0，请修改！", Apply(u, "0", 0, 0, "0"));
                Assert.Equal(300, u.SamplingPacket);
            }
        }

        [Fact]
        public void OkTakesATriggerVoltageOf5Point0AndRefusesAFractionalPacketCountOrNoGain()
        {
            using (IDA4U u = NewControl())
            {
                // A count of 100.5 fails the whole-number check. Gain index -1, which is no
                // ComboBox selection, fails the range check. Each has its own text.
                Assert.Equal("采样包数为空或非数字，请修改！", Apply(u, "0", 0, 0, "100.5"));
                Assert.Equal("A通道增益索引只能是0-7，请修改！", Apply(u, "0", -1, 0));
                // A valid Apply comes first, so only the trigger voltage differs in the OK that
                // follows.
                Apply(u, "0", 0, 0);
                Text(u, "TxtTrigOutpVolt", "5.0");
                Assert.Equal("参数保存完成！", Click(u, "BtnOk_Click"));
            }
            // The reloaded text is "5", not the "5.0" that was typed.
            using (IDA4U u = NewControl())
                Assert.Equal("5", Get<TextBox>(u, "TxtTrigOutpVolt").Text);
        }

        [Fact]
        public void SamplingFollowsTheInputOfTheChosenChannelAndGain()
        {
            using (IDA4U u = NewControl())
            {
                // DC output A loops back to channel A: codes of 1.5 V (+0.4 mV offset) on +-5 V, then -0.2 V at gain 8.
                Apply(u, "1.5", 0, 0);
                // Worked example: 1.5004 / 5 × 32768 ≈ 9833.0, so the expected code is about
                // 42601. Precision 0 rounds both sides to whole counts before comparing.
                Assert.Equal(32768 + 1.5004 / 5 * 32768, ReadOne(u), 0);
                // After the StopSample in ReadOne, the control reports idle.
                Assert.False(u.Busy);
                Apply(u, "-0.2", 3, 0);
                // Gain index 3 is gain 8: 0.1996 × 8 / 5 × 32768 ≈ 10464.8, so the expected code
                // is about 22303.
                Assert.Equal(32768 - 0.1996 * 8 / 5 * 32768, ReadOne(u), 0);
            }
        }

        [Fact]
        public void ParameterFileSavesAndLoadsTheParameters()
        {
            // The file sits beside the tests and is overwritten by each run.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ida4u-param.txt");
            using (IDA4U u = NewControl())
            {
                Apply(u, "2.5", 0, 1);
                // Both zero-code tables are filled with the mid-scale code 32768, which gives the
                // file known values that differ from whatever the EEPROM held.
                foreach (string table in new[] { "TxtAGainVolt0Posi", "TxtAGainCurr0Posi" })
                    foreach (TextBox box in Get<TextBox[]>(u, table)) box.Text = "32768";
                Text(u, "TxtA1PosiVoltSlope", "6553.5");
                // Channel A's data is saved first, so the edited tables and slope are in place
                // before the export.
                Assert.Equal("参数保存完成！", Click(u, "BtnSaveDataA_Click"));
                Assert.Equal("参数保存完成！", string.Join("|", Bench.Answering(() => u.SaveParamToFile(path))));
                // DC output A, display mode and the slope are changed and saved, so the import
                // below must overwrite all three.
                Apply(u, "-1", 0, 0);
                Text(u, "TxtA1PosiVoltSlope", "1");
                Click(u, "BtnSaveDataA_Click");
                Assert.Equal("参数导入完成！", string.Join("|", Bench.Answering(() => u.ReadParamFromFile(path))));
                Assert.Equal("2.5", Get<TextBox>(u, "TxtDcOutA").Text);
                Assert.Equal("6553.5", Get<TextBox>(u, "TxtA1PosiVoltSlope").Text);
                Assert.Equal(1, u.DisplayMode);
            }
            // The imported slope survives into a fresh control, so the import reaches the stored
            // parameters and not only the form.
            using (IDA4U u = NewControl())
                Assert.Equal("6553.5", Get<TextBox>(u, "TxtA1PosiVoltSlope").Text);
        }

        [Fact]
        public void AutoCalibrationOfChannelAMeasuresZerosAndSlopesThatSaveKeeps()
        {
            using (Bench.Start<K2400Device>("COM24"))
            using (IDA4U u = NewControl())
            {
                ConnectKeithley(u, "24");
                Apply(u, "0", 0, 0, "20");
                // The one message box asks for channel A to be connected. Once it is answered,
                // calibration runs inside the same handler call, so its results are in place when
                // Click returns.
                Assert.Equal("请连接到通道A后，点击确定。", Click(u, "BtnAutoCaliA_Click"));
                Assert.Equal("通道A校准完成", Get<Label>(u, "LblAInfo").Text);
                // NewControl deleted K2400.out, so its absence shows that calibration left no such
                // file behind.
                Assert.False(File.Exists("K2400.out"));
                // +-5 V over 16 bits: 6553.6 counts/V at gain 1, times the gain; 100 kOhm: 655.36 counts/uA.
                Assert.InRange(Box(u, "TxtAPosiVoltSlope", 0), 6553, 6554.2);
                // Index 7 is gain 128, so the negative slope must lie within ±0.2 % of 6553.6 ×
                // 128 ≈ 838861.
                Assert.InRange(Box(u, "TxtANegaVoltSlope", 7), 6553.6 * 128 * 0.998, 6553.6 * 128 * 1.002);
                Assert.InRange(Box(u, "TxtAPosiCurrSlope", 3), 655.36 * 8 * 0.999, 655.36 * 8 * 1.001);
                Assert.InRange(Box(u, "TxtANegaCurrSlope", 0), 655.36 * 0.999, 655.36 * 1.001);
                // The input offset (0.4 mV) shows in the zero codes as it is amplified.
                Assert.Equal(32768 + Math.Round(0.0004 * 128 / 5 * 32768), Box(u, "TxtAGainVolt0Posi", 7));
                // The zero-code check above works out as 0.0004 × 128 / 5 × 32768 ≈ 335.5, rounded
                // to 336, giving exactly 33104. The save that follows is what carries the slopes
                // into the next control.
                Assert.Equal("参数保存完成！", Click(u, "BtnSaveDataA_Click"));
            }
            // The calibrated slope reaches a fresh control only through the save clicked above.
            using (IDA4U u = NewControl())
                Assert.InRange(Box(u, "TxtAPosiVoltSlope", 0), 6553, 6554.2);
        }

        [Fact]
        public void ChannelBCalibratedAndSavedReadsItsInputInVolts()
        {
            using (Bench.Start<K2400Device>("COM24"))
            using (IDA4U u = NewControl())
            {
                ConnectKeithley(u, "24");
                Apply(u, "0", 0, 0, "20");
                Assert.Equal("请连接到通道B后，点击确定。", Click(u, "BtnAutoCaliB_Click"));
                Assert.Equal("通道B校准完成", Get<Label>(u, "LblBInfo").Text);
                // Gain index 2 is gain 4, so the slope must be about 26214 counts per volt, within
                // ±0.1 %.
                Assert.InRange(Box(u, "TxtBPosiVoltSlope", 2), 6553.6 * 4 * 0.999, 6553.6 * 4 * 1.001);
                Assert.Equal("参数保存完成！", Click(u, "BtnSaveDataB_Click"));
                // DC output II loops back to channel B: read in display mode 1 (volts) on gain 1.
                Text(u, "TxtDcOutB", "-1.75");
                // Only the B-side fields change here; the earlier Apply left gain B at index 0 and
                // both inputs in volt mode.
                Get<RadioButton>(u, "OptOutputModeB").Checked = true;
                Get<ComboBox>(u, "CboDisplayMode").SelectedIndex = 1;
                Click(u, "BtnOk_Click");
                // With the calibration saved, the reading comes back in volts and matches −1.75 to
                // three decimals.
                Assert.Equal(-1.75, ReadOne(u), 3);
            }
        }

        [Fact]
        public void StopDuringCalibrationRestoresTheTableAndSwitchesTheSourceOff()
        {
            using (Bench.Start<K2400Device>("COM24"))
            using (IDA4U u = NewControl())
            {
                ConnectKeithley(u, "24");
                Apply(u, "0", 0, 0, "20");
                // The texts are copied rather than the boxes, so the later compare sees the values
                // as they were before calibration.
                string[] before = Array.ConvertAll(Get<TextBox[]>(u, "TxtAGainVolt0Posi"), box => box.Text);
                // Stop once the zero pass is over and the voltage slopes are being measured.
                var timer = new Timer { Interval = 20 };
                // The WinForms timer ticks on the UI thread, so it can fire only while the handler
                // running calibration lets messages through.
                timer.Tick += (s, e) =>
                {
                    if (!Get<Label>(u, "LblAInfo").Text.EndsWith("正电压斜率")) return;
                    // The timer is stopped before the click, so a later tick cannot press stop a
                    // second time.
                    timer.Stop();
                    Click(u, "BtnStopCaliA_Click");
                };
                timer.Start();
                Click(u, "BtnAutoCaliA_Click");
                timer.Dispose();
                // The label still shows the voltage-slope stage, which proves the stop came during
                // that pass.
                Assert.EndsWith("正电压斜率", Get<Label>(u, "LblAInfo").Text);
                // The zero table is back to its earlier texts. The button is also enabled again
                // and no K2400.out remains.
                Assert.Equal(before, Array.ConvertAll(Get<TextBox[]>(u, "TxtAGainVolt0Posi"), box => box.Text));
                Assert.True(Get<Button>(u, "BtnAutoCaliA").Enabled);
                Assert.False(File.Exists("K2400.out"));
            }
        }
    }
}
