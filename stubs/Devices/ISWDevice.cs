// Stand-in (not part of the product): the 7ISW scanning monochromator on its serial line, speaking the
// protocol documented in 7ISWUs/src/ISWU.cs. It keeps its stored parameters (type, serial number, k, and
// per grating the zero step, E and maximum efficient wavelength), the grating, the speed and the motor
// position; a move runs at 100 steps/s per speed unit and is followed by the clock, so S can stop it.
// Its optics are slightly off its factory-stored parameters (as a real instrument drifts), so a
// calibration against the light it passes finds something to correct.
using System;
using System.IO;
using System.Globalization;
using System.Threading;

namespace StandIns
{
    public class ISWDevice : SerialDevice
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private const int GratingCount = 3, SwitchMs = 300, StepsPerSpeed = 100;
        private readonly object state = new object();
        private string type = "7ISW30", serialNo = "2301";
        private double k = 2e-5;
        private readonly long[] zero = { 2000, 2600, 1800 };
        private readonly double[] emendation = { 1640, 3280, 6560 };
        private readonly double[] maxEffi = { 1300, 2600, 5000 };
        private readonly long[] trueZero = { 2012, 2591, 1806 };
        private readonly double[] trueEmendation = { 1640.4, 3279.5, 6561 };
        private int grating = 1, speed = 100;
        private long from, to;          // the move: from the step at moveStart towards step to
        private DateTime moveStart;
        private bool switching, disposed;
        private Timer switchTimer;

        public ISWDevice()
        {
            from = to = zero[0];    // powered up at grating 1's zero order
            Optics.WaveLength = () => { lock (state) return trueEmendation[grating - 1] * Math.Sin(k * (Position() - trueZero[grating - 1])); };
            Optics.Emendation = () => { lock (state) return trueEmendation[grating - 1]; };
        }

        /// <summary>The motor position now (call under the lock).</summary>
        private long Position()
        {
            long done = (long)((DateTime.UtcNow - moveStart).TotalSeconds * speed * StepsPerSpeed);
            return Math.Abs(to - from) <= done ? to : from + Math.Sign(to - from) * done;
        }

        private bool Moving { get { return switching || Position() != to; } }

        private new void Send(string text)
        {
            // as of the reply, before it, so a reading taken after it sees the light there; none once disposed (a late reply
            // from the reader or the turret's timer would leave the light behind for the next program)
            lock (state) if (!disposed) Optics.Publish(Path.GetDirectoryName(LinkPath));
            base.Send(text);
        }

        protected override void OnCommand(string command)
        {
            if (command.Length == 0) return;
            string arg = command.Substring(1);
            lock (state)
            {
                switch (command[0])
                {
                    case 'q': Send("OK\r"); return;
                    case 'a':
                        string reply = type + "\r" + serialNo + "\r" + GratingCount + "\r" + k.ToString("R", Inv) + "\r"
                            + grating + "\r" + speed + "\r" + Position() + "\r";
                        for (int g = 0; g < GratingCount; g++)
                            reply += zero[g] + "\r" + emendation[g].ToString("R", Inv) + "\r" + maxEffi[g].ToString("R", Inv) + "\r";
                        Send(reply + "OK\r");
                        return;
                    case 'P': Send(grating + "\r" + speed + "\r" + Position() + "\r" + (Moving ? 1 : 0) + "\rOK\r"); return;
                    case 'S':
                        from = to = Position();
                        Send("OK\r");
                        return;
                }
                if ("GVMZELTNK".IndexOf(command[0]) < 0) { Send("E01\r"); return; }
                if (Moving) { Send("E03\r"); return; }
                try
                {
                    if (!Set(command[0], arg)) { Send("E02\r"); return; }
                }
                catch (FormatException) { Send("E02\r"); return; }
                catch (OverflowException) { Send("E02\r"); return; }
                catch (IndexOutOfRangeException) { Send("E02\r"); return; }
                if (command[0] != 'G') Send("OK\r");
            }
        }

        /// <summary>Carries out a setting command; false if its value is out of range.</summary>
        private bool Set(char c, string arg)
        {
            string[] p = arg.Split(',');
            switch (c)
            {
                case 'G':
                    int n = int.Parse(arg, Inv);
                    if (n < 1 || n > GratingCount) return false;
                    switching = true;   // the turret turns; OK when it is done
                    switchTimer = new Timer(_ => { lock (state) { grating = n; switching = false; } Send("OK\r"); }, null, SwitchMs, Timeout.Infinite);
                    return true;
                case 'V':
                    int v = int.Parse(arg, Inv);
                    if (v < 1 || v > 255) return false;
                    from = to;  // not moving: the move's clock restarts at the new speed
                    speed = v;
                    return true;
                case 'M':
                    from = Position();
                    to = long.Parse(arg, Inv);
                    moveStart = DateTime.UtcNow;
                    return true;
                case 'Z': zero[int.Parse(p[0], Inv) - 1] = long.Parse(p[1], Inv); return true;
                case 'E':
                case 'L':
                    double x = double.Parse(p[1], Inv);
                    if (x <= 0) return false;
                    (c == 'E' ? emendation : maxEffi)[int.Parse(p[0], Inv) - 1] = x;
                    return true;
                case 'K':
                    double kk = double.Parse(arg, Inv);
                    if (kk <= 0) return false;
                    k = kk;
                    return true;
                case 'T':
                    if (arg == "") return false;
                    type = arg;
                    return true;
                default:
                    if (arg == "") return false;
                    serialNo = arg;
                    return true;
            }
        }

        public override void Dispose()
        {
            lock (state) disposed = true;
            base.Dispose();
            if (switchTimer != null) switchTimer.Dispose();
            Optics.WaveLength = null;
            Optics.Emendation = null;
            if (LinkPath != null) Optics.Publish(Path.GetDirectoryName(LinkPath), true);
        }
    }
}
