using System.Reflection;
using System.Windows.Forms;
using IDA1Us;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    public class IDA1UTests
    {
        private static IDA1U Connected(out System.Collections.Generic.List<string> messages)
        {
            // Language 1 gives the English messages the tests compare.
            var control = new IDA1U { Language = 1 };
            // The port is passed as the number 2, meaning COM2.
            messages = Bench.Answering(() => control.ConnectPort(2));
            return control;
        }

        private static void Write(IDA1U control, string integral, string gainA, string gainB, string dcA, int outputMode)
        {
            Bench.Get<ComboBox>(control, "CboIntegral").Text = integral;
            Bench.Get<ComboBox>(control, "CboGainA").Text = gainA;
            Bench.Get<ComboBox>(control, "CboGainB").Text = gainB;
            Bench.Get<TextBox>(control, "TxtDcOutA").Text = dcA;
            Bench.Get<RadioButton[]>(control, "OptOutputMode")[outputMode].Checked = true;
            // Input mode B is always set to index 1, which the reconnect test reads back as
            // SignalInputB.
            Bench.Get<RadioButton[]>(control, "OptInputModB")[1].Checked = true;
        }

        [Fact]
        public void ConnectToAFreshDeviceReportsItsUnsetParameterGroup()
        {
            using (Bench.Start<IDA1Device>("COM2"))
            {
                IDA1U control = Connected(out var messages);
                Assert.True(control.ConnectStatus);
                Assert.Contains(messages, m => m.StartsWith("E07"));
            }
        }

        [Fact]
        public void ASecondControlMadeAndDroppedLeavesTheFirstConnected()
        {
            using (Bench.Start<IDA1Device>("COM2"))
            {
                IDA1U control = Connected(out _);
                // A second control, finalized as the GC does once it is dropped.
                var second = new IDA1U();
                // The finalizer is invoked at once through reflection; the first control must
                // still sample afterwards and return 1.
                typeof(IDA1U).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(second, null);
                long a = 0, b = 0;
                Assert.Equal(1, control.Sampling(ref a, ref b));
            }
        }

        [Fact]
        public void OkWritesTheParametersWhichReadBackOnReconnect()
        {
            using (Bench.Start<IDA1Device>("COM2"))
            {
                IDA1U control = Connected(out _);
                // Integral 32, gain A 8, gain B 2, DC output A 5 and output mode 3.
                Write(control, "32", "8", "2", "5", 3);
                var messages = Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                Assert.Equal(new[] { "Parameter saved successfully!" }, messages);

                var fresh = new IDA1U { Language = 1 };
                // Reconnecting to a device whose parameters were saved raises no message, unlike a
                // fresh one.
                Assert.Empty(Bench.Answering(() => fresh.ConnectPort(2)));
                Assert.Equal("32", Bench.Get<ComboBox>(fresh, "CboIntegral").Text);
                Assert.Equal("8", Bench.Get<ComboBox>(fresh, "CboGainA").Text);
                Assert.Equal("2", Bench.Get<ComboBox>(fresh, "CboGainB").Text);
                Assert.Equal("5", Bench.Get<TextBox>(fresh, "TxtDcOutA").Text);
                // The new control loads every saved field on connect, including output mode 3 and
                // input mode B 1.
                Assert.Equal(3, fresh.SignalOutput);
                Assert.Equal(1, fresh.SignalInputB);
            }
        }

        [Fact]
        public void SamplingReturnsTheChannelsTheOutputModeNames()
        {
            using (Bench.Start<IDA1Device>("COM2"))
            {
                IDA1U control = Connected(out _);
                Write(control, "1", "1", "1", "0", 0);
                Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                // The -99 starting values show which arguments Sampling writes.
                long a = -99, b = -99;
                Assert.Equal(1, control.Sampling(ref a, ref b));
                Assert.InRange(a, 6400, 6700); // 4 V x 0.5 light over 10 V full scale
                // Output mode 0 fills only channel A and leaves b unchanged.
                Assert.Equal(-99, b);

                // Output mode 3 with gain B 4 fills both channels.
                Write(control, "1", "1", "4", "0", 3);
                Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                Assert.Equal(1, control.Sampling(ref a, ref b));
                Assert.InRange(a, 6400, 6700);
                Assert.InRange(b, 6400, 6700); // 2 V x 0.5 light, current input halves it, gain 4
            }
        }

        [Fact]
        public void AnOutOfRangeFieldIsRefusedWithItsMessage()
        {
            using (var device = Bench.Start<IDA1Device>("COM2"))
            {
                IDA1U control = Connected(out _);
                Write(control, "33", "1", "1", "0", 0);
                var messages = Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                // 33 is above the 1-32 range allowed for the integral.
                Assert.Equal(new[] { "Integral number can only be an integer between 1 to 32!" }, messages);
                Write(control, "1", "1", "1", "10.5", 0);
                messages = Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                // 10.5 is above the 10.00 maximum for the DC output.
                Assert.Equal(new[] { "Dc output can only is between 0.00 to 10.00, the decimal!" }, messages);
            }
        }

        [Fact]
        public void AFractionInAWholeNumberFieldIsRefusedWithItsMessage()
        {
            using (Bench.Start<IDA1Device>("COM2"))
            {
                IDA1U control = Connected(out _);
                Write(control, "8.5", "1", "1", "0", 0);
                var messages = Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                // A fraction is refused with the same message as an out-of-range integral.
                Assert.Equal(new[] { "Integral number can only be an integer between 1 to 32!" }, messages);
                Write(control, "1", "1", "1", "0", 0);
                // The delay box must hold a whole number.
                Bench.Get<ComboBox>(control, "CboDelayTime").Text = "100.5";
                messages = Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                Assert.Equal(new[] { "Sampling delay time can be an integer between 0 to 327675!" }, messages);
                Bench.Get<ComboBox>(control, "CboDelayTime").Text = "100";
                // The gain must be a whole number too, so 2.5 is refused.
                Write(control, "1", "1", "2.5", "0", 0);
                messages = Bench.Answering(() => Bench.Get<Button>(control, "BtnOk").PerformClick());
                Assert.Equal(new[] { "The input gain can only be an integer between 1 to 256!" }, messages);
            }
        }
    }
}
