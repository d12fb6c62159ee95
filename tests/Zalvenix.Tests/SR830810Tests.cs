using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SR830810s;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    /// <summary>The SR830/SR810 lock-in control against its stand-in on COM3.</summary>
    public class SR830810Tests
    {
        /// <summary>The control shown in a form and connected to COM3.</summary>
        private sealed class Rig : IDisposable
        {
            /// <summary>
            /// Public, so tests can call the control's own methods directly as well as clicking its
            /// panel.
            /// </summary>
            public readonly SR830810 C = new SR830810();
            private readonly Form form = new Form { Width = 1040, Height = 700 };

            public Rig()
            {
                form.Controls.Add(C);
                // The form is shown so that PerformClick on the panel's buttons takes effect. The
                // panel is then connected straight away to COM3.
                form.Show();
                C.ConnectPort(3);
            }

            public T F<T>(string name)
            {
                // A wrong field name makes GetField return null and throws here, failing the test
                // at the lookup.
                return (T)typeof(SR830810).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(C);
            }

            public void Click(string button) { F<Button>(button).PerformClick(); }

            public void Check(string radio) { F<RadioButton>(radio).Checked = true; }

            public string Text(string control) { return F<Control>(control).Text; }

            public void Dispose()
            {
                // The port is closed before the form, and disposing the form also disposes the
                // control it contains.
                C.ClosePort();
                form.Dispose();
            }
        }

        private static SR830Device Lockin() { return Bench.Start<SR830Device>("COM3"); }

        /// <summary>The lock-in stand-in, leaving the queries in <see cref="Unanswered"/> without a reply.</summary>
        private sealed class Deaf : SR830Device
        {
            public readonly HashSet<string> Unanswered = new HashSet<string>();

            protected override void OnCommand(string command)
            {
                if (!Unanswered.Contains(command)) base.OnCommand(command);
            }
        }

        /// <summary>Runs <paramref name="action"/>, typing <paramref name="text"/> into each VB InputBox it opens; returns the message box texts.</summary>
        private static List<string> Typing(string text, Action action)
        {
            // Polls every 50 ms. The WinForms timer fires on the UI thread while the modal
            // InputBox runs its own message loop, so it can fill the very box that is blocking the
            // action.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The InputBox is recognised as any open modal form holding a TextBox, so a
                // message box, which has none, is left to Bench.Answering.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Controls.OfType<TextBox>().Any());
                if (box == null) return;
                box.Controls.OfType<TextBox>().First().Text = text;
                // Setting DialogResult closes the modal box as if OK were pressed. The timer keeps
                // polling for the next InputBox the action opens.
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            // The finally disposes the timer even when the action throws, so no tick outlives the
            // call.
            try { return Bench.Answering(action); }
            finally { timer.Dispose(); }
        }

        private static string OffsetExpand(SR830810 c, short which)
        {
            // Returns the reply for the given display, which the tests split on the comma: offset
            // first, expand second.
            string s = "";
            c.GetOffsetExpand(which, ref s);
            return s;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ConnectIdentifiesModelAndReadsSettingsIntoPanel(bool sr810)
        {
            using (sr810 ? Bench.Start<SR810Device>("COM3") : Lockin())
            {
                using (var r = new Rig())
                {
                    Assert.True(r.C.ConnectStatus);
                    Assert.Equal(sr810 ? "810" : "830", r.C.SRType);
                    Assert.Equal(!sr810, r.F<GroupBox>("GrpCh2").Enabled);
                    r.C.SetTimeConstant(13);
                    r.C.SetSensitivity(20);
                    r.C.SetSlope(3);
                    r.C.SetReserve(0);
                    r.C.SetPhase(30.5);
                    r.C.SetDisplay(1, 1, 2);
                    r.C.SetSynxFilter(1);
                    r.C.SetFreq(100);
                }
                using (var r = new Rig())
                {
                    Assert.Equal(13, r.F<ComboBox>("CboTimeConstant").SelectedIndex);
                    // Indexes 13 and 20 are checked both as indexes and as the texts the combo
                    // boxes show for them.
                    Assert.Equal("30 s", r.Text("CboTimeConstant"));
                    Assert.Equal(20, r.F<ComboBox>("CboSensitivity").SelectedIndex);
                    Assert.Equal("10 mV/nA", r.Text("CboSensitivity"));
                    Assert.True(r.F<RadioButton>("RadSlope24dB").Checked);
                    // SetReserve(0) shows as the high-reserve radio.
                    Assert.True(r.F<RadioButton>("RadReserveHigh").Checked);
                    Assert.True(r.F<RadioButton>("RadCh1DisplayR").Checked);
                    Assert.True(r.F<RadioButton>("RadCh1RatioIN2").Checked);
                    Assert.Equal("30.5", r.Text("LblReference"));
                    Assert.True(r.F<RadioButton>("RadSourceInternal").Checked);
                    // Turning the synchronous filter on colours the SYNC label yellow.
                    Assert.Equal(System.Drawing.Color.Yellow, r.F<Label>("LblSYNC").ForeColor);
                }
            }
        }

        [Fact]
        public void AnotherControlLeavesTheSharedPortToTheConnectedOne()
        {
            using (Lockin())
            using (var r = new Rig())
            {
                ((Action)(() => new SR830810()))();
                // The second control was built inside a lambda, so no variable keeps it. The
                // forced collection and finalizer run below then let any cleanup it does take
                // place while r.C stays connected.
                Assert.Equal(1, r.C.SetPhase(30));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // SetPhase still succeeds afterwards, so neither creating nor collecting the other
                // control took COM3 from r.C.
                Assert.Equal(1, r.C.SetPhase(40));
            }
        }

        [Fact]
        public void EachPanelSettingIsSentAndReadBack()
        {
            using (Lockin())
            using (var r = new Rig())
            {
                var c = r.C;
                short v = -1;
                string s = "";
                // Each radio group's field name maps to the query that reads the same setting
                // back, so one loop checks them all.
                var radios = new Dictionary<string, Func<short>>
                {
                    { "RadSlope", () => { c.GetSlope(ref v); return v; } },
                    { "RadSynxFilter", () => { c.GetSynxFilter(ref v); return v; } },
                    { "RadSignalInput", () => { c.GetInputType(ref v); return v; } },
                    { "RadCouple", () => { c.GetCoupling(ref v); return v; } },
                    { "RadGround", () => { c.GetGrounding(ref v); return v; } },
                    { "RadReserve", () => { c.GetReserve(ref v); return v; } },
                    { "RadFilters", () => { c.GetNotchFilter(ref v); return v; } },
                    { "RadTrig", () => { c.GetRefeTrigger(ref v); return v; } },
                    { "RadSource", () => { c.GetRefeSource(ref v); return v; } },
                    { "RadCh1Output", () => { c.GetChOutput(1, ref v); return v; } },
                    { "RadCh2Output", () => { c.GetChOutput(2, ref v); return v; } },
                    { "RadCh1Ratio", () => { c.GetDisplay(1, ref s); return short.Parse(s.Split(',')[1]); } },
                    { "RadCh2Ratio", () => { c.GetDisplay(2, ref s); return short.Parse(s.Split(',')[1]); } },
                    { "RadCh1Display", () => { c.GetDisplay(1, ref s); return short.Parse(s.Split(',')[0]); } },
                    { "RadCh2Display", () => { c.GetDisplay(2, ref s); return short.Parse(s.Split(',')[0]); } },
                    // The displays end on X and Y, so expand acts on X (OEXP 1) and Y (OEXP 2).
                    { "RadCh1Expand", () => short.Parse(OffsetExpand(c, 1).Split(',')[1]) },
                    { "RadCh2Expand", () => short.Parse(OffsetExpand(c, 2).Split(',')[1]) },
                };
                foreach (var radio in radios)
                {
                    RadioButton[] group = r.F<RadioButton[]>(radio.Key);
                    // Checking from the last button down to the first moves every step to a new
                    // value and ends on index 0.
                    for (int i = group.Length - 1; i >= 0; i--)
                    {
                        group[i].Checked = true;
                        // The key is prefixed to both sides, so a failure names the group as well
                        // as the index.
                        Assert.Equal(radio.Key + i, radio.Key + radio.Value());
                        Assert.True(group[i].Checked);
                    }
                }
                // Setting SelectedIndex alone sends the value, as the read-back from the
                // instrument confirms.
                r.F<ComboBox>("CboTimeConstant").SelectedIndex = 19;
                c.GetTimeConstant(ref v);
                Assert.Equal(19, v);
                r.F<ComboBox>("CboSensitivity").SelectedIndex = 3;
                c.GetSensitivity(ref v);
                Assert.Equal(3, v);

                // After the offset button the reply is "10,0"; the expand button then changes only
                // the expand field, to 1.
                r.Click("BtnCh1OffsetOnOff");
                Assert.Equal("10,0", OffsetExpand(c, 1));
                r.Click("BtnCh1Expand");
                Assert.Equal("10,1", OffsetExpand(c, 1));
                // Typing fills the InputBox that the modify button opens, so -12.5 goes to display
                // 2 with its expand left at 0.
                Typing("-12.5", () => r.Click("BtnCh2OffsetModify"));
                Assert.Equal("-12.5,0", OffsetExpand(c, 2));
            }
        }

        [Fact]
        public void ReferencePanelReadsAndWritesThroughNumberBox()
        {
            using (Lockin())
            using (var r = new Rig())
            {
                var c = r.C;
                double d = 0;
                short h = 0;
                // Each entry holds the button, the typed value, the text the reference label must
                // then show, and the unit label. The label shows what the instrument took, so
                // harmonic 12 shows as 9 and aux out 3's 11 shows as 10.5.
                var writes = new[]
                {
                    Tuple.Create("BtnPhase", "45.25", "45.25", "Deg"),
                    Tuple.Create("BtnFreq", "1234.5", "1234.5", "Hz"),
                    Tuple.Create("BtnAmpl", "0.5", "0.5", "V"),
                    Tuple.Create("BtnHarm", "12", "9", ""),
                    Tuple.Create("BtnSetupAuxOut1", "1.5", "1.5", "V"),
                    Tuple.Create("BtnSetupAuxOut2", "-2", "-2", "V"),
                    Tuple.Create("BtnSetupAuxOut3", "11", "10.5", "V"),
                    Tuple.Create("BtnSetupAuxOut4", "3.25", "3.25", "V"),
                };
                foreach (var w in writes)
                {
                    r.Click(w.Item1);
                    Assert.Equal(w.Item4, r.Text("LblRefeUnit"));
                    r.F<TextBox>("TxtNumInput").Text = w.Item2;
                    // BtnOK sends TxtNumInput to whichever quantity the last button selected.
                    r.Click("BtnOK");
                    Assert.Equal(w.Item3, r.Text("LblReference"));
                }
                c.GetPhase(ref d);
                Assert.Equal(45.25, d);
                c.GetFreq(ref d);
                Assert.Equal(1234.5, d);
                c.GetAmplitude(ref d);
                Assert.Equal(0.5, d);
                c.GetHarmonic(ref h);
                Assert.Equal(9, h);
                c.GetAuxOutput(3, ref d);
                Assert.Equal(10.5, d);
                // The label of aux out 4, the last one set, is yellow.
                Assert.Equal(System.Drawing.Color.Yellow, r.F<Label>("LblAxOut4").ForeColor);
                // The ±90° steps start from the phase written through OK.
                r.Click("BtnAdd90");
                // Worked example: 45.25 + 90 = 135.25, then two steps of −90 leave −44.75.
                Assert.Equal("135.25", r.Text("LblReference"));
                r.Click("BtnSub90");
                r.Click("BtnSub90");
                c.GetPhase(ref d);
                Assert.Equal(-44.75, d);
            }
        }

        [Fact]
        public void NumbersGoWithADecimalPointWhateverTheCulture()
        {
            using (Lockin())
            using (var r = new Rig())
            {
                var c = r.C;
                double d = 0;
                var thread = System.Threading.Thread.CurrentThread;
                CultureInfo culture = thread.CurrentCulture;
                // German formatting uses a comma as the decimal separator, so a number formatted
                // with the current culture would go out as "0,5".
                thread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Assert.Equal(1, c.SetAmplitude(0.5));
                    Assert.Equal(1, c.SetAuxOutput(2, 1.5));
                }
                finally { thread.CurrentCulture = culture; }
                // The culture was restored in the finally above, so a failed assert cannot leave
                // the thread formatting numbers the German way.
                c.GetAmplitude(ref d);
                Assert.Equal(0.5, d);
                c.GetAuxOutput(2, ref d);
                Assert.Equal(1.5, d);
            }
        }

        [Fact]
        public void OutOfRangeOrNonNumericInputIsRefused()
        {
            using (Lockin())
            using (var r = new Rig())
            {
                var c = r.C;
                double d = 0;
                r.Click("BtnPhase");
                // "1e3" is refused with a message box, even though it is a valid number in
                // exponent form.
                r.F<TextBox>("TxtNumInput").Text = "1e3";
                Assert.Equal(new[] { "Please enter the number!" }, Bench.Answering(() => r.Click("BtnOK")));
                // An offset of 200 is refused for both displays: display 1 keeps "0,0" and display
                // 2's offset label stays white.
                Typing("200", () => r.Click("BtnCh1OffsetModify"));
                Assert.Equal("0,0", OffsetExpand(c, 1));
                Typing("200", () => r.Click("BtnCh2OffsetModify"));
                Assert.Equal(System.Drawing.Color.White, r.F<Label>("LblCh2OffSet").ForeColor);
                // Slot 12 is refused without any message box, so the list of texts is empty.
                Assert.Empty(Typing("12", () => r.Click("BtnSetupSave")));
                // Phase 800 returns -1, and the phase read back is still 0.
                Assert.Equal(-1, c.SetPhase(800));
                c.GetPhase(ref d);
                Assert.Equal(0, d);
            }
        }

        [Fact]
        public void AQueryWithoutReplyFailsAndLeavesNoStaleText()
        {
            using (var lockin = Bench.Start<Deaf>("COM3"))
            {
                // A first connection stores offset 10 with expand 1 on display 1. This gives the
                // unanswered display-2 query below an X reply that the control must not reuse.
                using (var r = new Rig())
                    r.C.SetOffsetExpand(1, 10, 1);
                lockin.Unanswered.Add("PHAS?");
                lockin.Unanswered.Add("OEXP?2");
                using (var r = new Rig())
                {
                    double d = 5;
                    Assert.Equal(-1, r.C.GetPhase(ref d));
                    // The failed read returns -1 and leaves d at 5 rather than writing into it.
                    Assert.Equal(5, d);
                    // The refresh at connect does not take X's offset and expand for Y's.
                    Assert.True(r.F<RadioButton>("RadCh2Expand1").Checked);
                    Assert.Equal(System.Drawing.Color.White, r.F<Label>("LblCh2OffSet").ForeColor);
                }
            }
        }

        [Fact]
        public void AutoFunctionsAndSettingSlots()
        {
            using (Lockin())
            using (var r = new Rig())
            {
                var c = r.C;
                double d = 0;
                short v = 0;
                // The stand-in's signal: 0.1 V rms through a 1 kHz corner at 1 kHz, i.e. 70.7 mV at -45 degrees.
                r.Click("BtnAutoPhase");
                // Auto phase leaves the phase at −45, after which quantity 4 reads zero to six
                // decimals.
                c.GetPhase(ref d);
                Assert.Equal(-45, d);
                c.ReadOneValue(4, ref d);
                Assert.Equal(0, d, 6);
                r.Click("BtnAutoGain");
                // Auto gain picks sensitivity 23 and auto reserve picks the low reserve, and the
                // panel follows both.
                Assert.Equal(23, r.F<ComboBox>("CboSensitivity").SelectedIndex);
                r.Click("BtnAutoReserve");
                Assert.True(r.F<RadioButton>("RadReserveLow").Checked);
                r.Click("BtnCh1OffsetAuto");
                // Auto offset on display 1 gives "70.71,0".
                Assert.Equal("70.71,0", OffsetExpand(c, 1));

                // Slot 4 is typed into the InputBox for both save and recall. The time constant
                // and phase are changed in between, so the recall has something to undo.
                Assert.Equal(new[] { "Save success!" }, Typing("4", () => r.Click("BtnSetupSave")));
                r.F<ComboBox>("CboTimeConstant").SelectedIndex = 2;
                c.SetPhase(10);
                Assert.Equal(new[] { "Recall success!" }, Typing("4", () => r.Click("BtnSetupRecall")));
                c.GetTimeConstant(ref v);
                // Recall brings back time constant 8 in both the instrument and the combo box, and
                // phase −45.
                Assert.Equal(8, v);
                Assert.Equal(8, r.F<ComboBox>("CboTimeConstant").SelectedIndex);
                c.GetPhase(ref d);
                Assert.Equal(-45, d);
            }
        }

        [Fact]
        public void ChannelDisplaysAndMainProgramCalls()
        {
            using (Lockin())
            using (var r = new Rig())
            {
                var c = r.C;
                double d = 0;
                short input = -1;
                Assert.True(c.ConnectStatus);
                Assert.Equal("830", c.SRType);
                // With display 1 chosen on both channels, RefreshDisplayValue copies 0.0707107
                // into channel 1's label and −45 into channel 2's.
                c.SetDisplay(1, 1, 0);
                c.SetDisplay(2, 1, 0);
                c.RefreshDisplayValue();
                Assert.Equal(0.0707107, double.Parse(r.Text("LblCh1Display")), 6);
                Assert.Equal(-45, double.Parse(r.Text("LblCh2Display")), 3);
                c.SetInputType(2);
                c.GetInputType(ref input);
                Assert.Equal(2, input);
                // After input type 2, quantity 3 reads 1e-6 times the signal value, 0.0707107e-6,
                // checked to twelve decimals.
                c.ReadOneValue(3, ref d);
                Assert.Equal(0.0707107e-6, d, 12);
            }
        }
    }
}
