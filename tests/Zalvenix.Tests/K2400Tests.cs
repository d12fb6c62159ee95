using System.Windows.Forms;
using K2400s;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    public class K2400Tests
    {
        /// <summary>Shows the control in a form and connects it through its port box and connect button.</summary>
        private static K2400 Connect(Form form, string port)
        {
            var k2400 = new K2400();
            form.Controls.Add(k2400);
            // PerformClick raises Click only when the button can be selected, which needs it
            // visible, so the form is shown before clicking.
            form.Show();
            k2400.Controls.Find("TxtPort", true)[0].Text = port;
            // Bench.Answering answers any message box the connect opens, so a failed connect
            // returns instead of blocking.
            Bench.Answering(() => ((Button)k2400.Controls.Find("BtnConnect", true)[0]).PerformClick());
            return k2400;
        }

        [Fact]
        public void ConnectButton_IdentifiesThe2400()
        {
            using (var device = Bench.Start<K2400Device>("COM24"))
            using (var form = new Form())
            {
                K2400 k2400 = Connect(form, "24");
                Assert.True(k2400.ConnectStatus);
                Assert.Equal(24, k2400.Port);
                Assert.Equal("2400", k2400.KeithleyType);
            }
        }

        [Fact]
        public void SourceLevelAndLimit_ReachTheDevice()
        {
            using (var device = Bench.Start<K2400Device>("COM24"))
            using (var form = new Form())
            {
                K2400 k2400 = Connect(form, "24");
                // Source 0 selects voltage, so the level -1.8 and the limit 0.5 arrive as the
                // voltage level and the current protection.
                Assert.Equal(1, k2400.SetSignalSource(0));
                Assert.Equal(1, k2400.SetOutputAndLimit(-1.8, 0.5));
                Assert.Equal("VOLT", device.Function);
                Assert.Equal(-1.8, device.VoltLevel);
                Assert.Equal(0.5, device.CurrProtection);

                // Source 1 switches to current, and the same call then sets the current level and
                // the voltage protection instead.
                Assert.Equal(1, k2400.SetSignalSource(1));
                Assert.Equal(1, k2400.SetOutputAndLimit(3.6 / 100000, 4));
                Assert.Equal("CURR", device.Function);
                // 3.6 / 100000 is not exact in binary, so it is compared to twelve decimals.
                Assert.Equal(3.6e-5, device.CurrLevel, 12);
                Assert.Equal(4, device.VoltProtection);
            }
        }

        [Fact]
        public void OutputControl_SwitchesTheDeviceOutput()
        {
            using (var device = Bench.Start<K2400Device>("COM24"))
            using (var form = new Form())
            {
                K2400 k2400 = Connect(form, "24");
                Assert.Equal(1, k2400.OutputControl(true));
                Assert.True(device.Output);
                Assert.Equal(1, k2400.OutputControl(false));
                Assert.False(device.Output);
            }
        }

        [Fact]
        public void NotConnected_RefusesCommandsAndBadPort()
        {
            using (var device = Bench.Start<K2400Device>("COM24"))
            using (var form = new Form())
            {
                K2400 k2400 = Connect(form, "25");
                Assert.False(k2400.ConnectStatus);
                Assert.Equal(-1, k2400.SetSignalSource(1));
                Assert.Equal(-1, k2400.SetOutputAndLimit(1, 1));
                Assert.Equal(-1, k2400.OutputControl(true));
                Assert.False(device.Output);

                k2400.Controls.Find("TxtPort", true)[0].Text = "x";
                var texts = Bench.Answering(() => ((Button)k2400.Controls.Find("BtnConnect", true)[0]).PerformClick());
                Assert.Equal(new[] { "串口号必须是正整数!" }, texts);
            }
        }
    }
}
