using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using _7ISWU;
using StandIns;
using Xunit;

namespace Zalvenix.Tests
{
    /// <summary>The 7ISW monochromator control against its stand-in on COM1.</summary>
    public class ISWUTests : IDisposable
    {
        private readonly ISWDevice device = Bench.Start<ISWDevice>("COM1");
        private readonly ISWU iswu = new ISWU();

        public void Dispose()
        {
            iswu.ClosePort();
            device.Dispose();
        }

        /// <summary>
        /// Speed 255 is the default. StopRunInterruptsALongMove passes 1 so that the move is slow
        /// enough to interrupt.
        /// </summary>
        private void Connect(short speed = 255)
        {
            iswu.ConnectPort(1);
            iswu.CurrentSpeed = speed;
        }

        [Fact]
        public void ConnectReadsTheStoredParameters()
        {
            iswu.ConnectPort(1);
            double e = 0, max = 0;
            long zero = 0;
            Assert.True(iswu.ConnectStatus);
            Assert.Equal("7ISW30-2301", iswu.SpectrometerType + "-" + iswu.SpectrometerNo);
            Assert.Equal(3, iswu.GratingCount);
            iswu.GetGratingZeroStep(2, ref zero);
            iswu.GetGratingEmendation(2, ref e);
            iswu.GetMaxEffiWaveLen(2, ref max);
            Assert.Equal(new[] { 2600, 3280, 2600.0 }, new[] { zero, e, max });
        }

        [Fact]
        public void RunToWaveLenLandsOnTheTargetEvenBelowZero()
        {
            Connect();
            // 1 is the success result, also for a target below zero; each landing is checked to
            // within ±0.04.
            Assert.Equal(1, iswu.RunToWaveLen(-100));
            Assert.InRange(iswu.CurrentWaveLen, -100.04, -99.96);
            Assert.Equal(1, iswu.RunToWaveLen(500));
            Assert.InRange(iswu.CurrentWaveLen, 499.96, 500.04);
        }

        [Fact]
        public void StopRunInterruptsALongMove()
        {
            Connect(1);
            var timer = new Timer { Interval = 300 };
            // The timer is stopped first, so StopRun runs once, about 300 ms after the move began.
            timer.Tick += (s, e) => { timer.Stop(); iswu.StopRun(); };
            timer.Start();
            var watch = Stopwatch.StartNew();
            iswu.RunToWaveLen(500);     // 15500 steps at 100 steps/s: 155 s unless stopped
            // Returning within 3 s shows the move was cut short. The wavelength lies between 0.1
            // and 50, so the motor neither stayed at the start nor reached 500.
            Assert.InRange(watch.ElapsedMilliseconds, 300, 3000);
            Assert.InRange(iswu.CurrentWaveLen, 0.1, 50);
            Assert.False(iswu.Busy);
        }

        [Fact]
        public void GratingAndSpeedAreSwitchedInTheInstrument()
        {
            Connect();
            iswu.CurrentGrating = 2;
            iswu.CurrentSpeed = 200;
            // Reconnecting reads grating and speed from the instrument, so both must have been set
            // there and not only in the control.
            iswu.ClosePort();
            iswu.ConnectPort(1);
            Assert.Equal(2, iswu.CurrentGrating);
            Assert.Equal(200, iswu.CurrentSpeed);
            Assert.Equal(1, iswu.RunToWaveLen(2000));     // beyond grating 1's E of 1640 nm
            Assert.InRange(iswu.CurrentWaveLen, 1999.9, 2000.1);
        }

        [Fact]
        public void StepsConvertToWaveLength()
        {
            iswu.ConnectPort(1);
            long zero = 0;
            double wave = -1;
            iswu.GetGratingZeroStep(1, ref zero);
            iswu.StepToWaveLength(1, zero, ref wave);
            Assert.Equal(0, wave);
            // Worked example: π/6 / 2e-5 ≈ 26180 steps past the zero step. With grating 1's E of
            // 1640, the expected reading is 1640 × 0.5 = 820.
            iswu.StepToWaveLength(1, zero + (long)Math.Round(Math.PI / 6 / 2e-5), ref wave);
            Assert.InRange(wave, 819.95, 820.05);   // E·sin(30°)
        }

        [Fact]
        public void ZeroPositionAndEmendationCorrectTheNextMove()
        {
            Connect();
            iswu.RunToWaveLen(0);
            double light = Optics.WaveLength();     // the light the instrument passes where it reads 0
            // The asserted errors of more than 0.3 at zero and more than 0.1 at 500 give each
            // correction below an error to remove.
            Assert.True(Math.Abs(light) > 0.3);
            iswu.SetSpecZeroPosition(1, (float)-light);     // the zero-order peak read at −light
            iswu.RunToWaveLen(0);
            Assert.InRange(Optics.WaveLength(), -0.05, 0.05);

            iswu.RunToWaveLen(500);
            light = Optics.WaveLength();
            Assert.True(Math.Abs(light - 500) > 0.1);
            iswu.SetSpecEmendation(1, (float)light, 500f);  // the line of λ = light read at 500
            iswu.RunToWaveLen(500);
            Assert.InRange(Optics.WaveLength(), 499.96, 500.04);
        }

        [Theory]
        [InlineData(false, "ZeroStep=2000", "ZeroStep=2100")]
        [InlineData(true, "\n2000\n", "\n2100\n")]
        public void BackupAndRestoreChangeWhatTheInstrumentReports(bool old, string stored, string edited)
        {
            iswu.ConnectPort(1);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "isw.bak");
            Bench.Answering(() => { if (old) iswu.SaveOldAllParameter(file); else iswu.SaveAllParameter(file); });
            // Line endings are normalised, so the old format's "\n2000\n" pattern matches
            // whichever line endings the file was written with.
            string text = File.ReadAllText(file).Replace("\r\n", "\n");
            Assert.Contains(stored, text);
            // In the same file, grating 1's zero step goes from 2000 to 2100 and the serial number
            // 2301 becomes 77.
            File.WriteAllText(file, text.Replace(stored, edited).Replace("2301", "77"));
            Bench.Answering(() => { if (old) iswu.LoadOldAllParameter(file); else iswu.LoadAllParameter(file); });
            // Reconnecting reads the values back from the instrument, so a pass shows the load
            // reached it.
            iswu.ClosePort();
            iswu.ConnectPort(1);
            long zero = 0;
            iswu.GetGratingZeroStep(1, ref zero);
            Assert.Equal(2100, zero);
            Assert.Equal("77", iswu.SpectrometerNo);
        }

        [Fact]
        public void CommandsAreRefusedWhileNotConnected()
        {
            short result = 0;
            var texts = Bench.Answering(() => result = iswu.RunToWaveLen(500));
            // -1 is the refusal result, and exactly one message box about the missing connection
            // is shown.
            Assert.Equal(-1, result);
            Assert.Contains("未连接", Assert.Single(texts));
            iswu.ConnectPort(1);
            Assert.Equal(0, iswu.CurrentWaveLen);   // the motor never left its step
        }
    }
}
