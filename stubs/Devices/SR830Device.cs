// Stand-in (not part of the product): an SR830 dual-phase lock-in amplifier on a serial line (SR810Device: the
// one-channel SR810). Commands end in '\r'; set commands store their value and send nothing; a query answers the
// stored value exactly as it was set, ended by a single '\r'. OUTP?/OUTR? are computed from a simulated experiment:
// the sine output (SLVL, FREQ) drives a low-pass circuit (gain 0.1, corner 1 kHz) whose output is the input signal,
// scaled by the light at the monochromator stand-in's exit slit (as a chopped detector would be; 1 without a
// monochromator), with harmonics falling as 1/n^2, 10 nV/sqrt(Hz) noise and 20 mV of mains pickup; AUX IN n is wired to AUX OUT n.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace StandIns
{
    public class SR830Device : SerialDevice
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        // Highest code of each integer setting; a set outside 0..max is ignored, as the instrument does.
        private static readonly Dictionary<string, int> Codes = new Dictionary<string, int>
        {
            { "OFLT", 19 }, { "SENS", 26 }, { "OFSL", 3 }, { "SYNC", 1 }, { "ILIN", 3 }, { "ICPL", 1 }, { "SEND", 1 },
            { "RSLP", 2 }, { "FMOD", 1 }, { "ISRC", 3 }, { "IGND", 1 }, { "RMOD", 2 }, { "SRAT", 14 }, { "FPOP", 1 },
        };
        private Dictionary<string, string> set = new Dictionary<string, string>
        {
            { "OFLT", "8" }, { "SENS", "26" }, { "OFSL", "1" }, { "SYNC", "0" }, { "ILIN", "0" }, { "ICPL", "0" },
            { "SEND", "1" }, { "RSLP", "0" }, { "FMOD", "1" }, { "ISRC", "0" }, { "IGND", "0" }, { "RMOD", "1" },
            { "SRAT", "4" }, { "FREQ", "1000" }, { "PHAS", "0" }, { "HARM", "1" }, { "SLVL", "1" },
            { "AUXV1", "0" }, { "AUXV2", "0" }, { "AUXV3", "0" }, { "AUXV4", "0" }, { "FPOP1", "0" }, { "FPOP2", "0" },
            { "DDEF1", "0,0" }, { "DDEF2", "0,0" }, { "OEXP1", "0,0" }, { "OEXP2", "0,0" }, { "OEXP3", "0,0" },
        };
        private readonly Dictionary<int, Dictionary<string, string>> slots = new Dictionary<int, Dictionary<string, string>>();

        protected virtual string Model { get { return "SR830"; } }

        protected override void OnCommand(string command)
        {
            int n = 0;
            while (n < command.Length && (char.IsLetter(command[n]) || command[n] == '*')) n++;
            string name = command.Substring(0, n).ToUpperInvariant();
            bool query = n < command.Length && command[n] == '?';
            string rest = command.Substring(query ? n + 1 : n).Trim();
            string[] args = rest.Split(',');
            // Indexed settings: AUXVn,x  FPOPn,i  DDEFn,j,k  OEXPn,x,j. The channel-less SR810 forms mean channel 1.
            int fixedArgs = name == "AUXV" || name == "FPOP" ? 1 : name == "DDEF" || name == "OEXP" ? 2 : -1;
            string key = name, value = rest;
            if (fixedArgs >= 0)
            {
                bool indexed = query ? rest != "" : args.Length > fixedArgs;
                key = name + (indexed ? args[0] : "1");
                value = indexed && !query ? rest.Substring(rest.IndexOf(',') + 1) : rest;
            }
            if (name == "*IDN" && query) Reply("Stanford_Research_Systems," + Model + ",s/n12345,ver1.07");
            else if (name == "OUTP" && query) Reply(Fmt(Outputs()[Int(rest) - 1]));
            else if (name == "OUTR" && query) Reply(Fmt(Display(rest == "" ? 1 : Int(rest))));
            else if (query) { if (set.ContainsKey(key)) Reply(set[key]); }
            else if (name == "AGAN") AutoGain();
            else if (name == "ARSV") AutoReserve();
            else if (name == "APHS") set["PHAS"] = Fmt2(SignalPhase());
            else if (name == "AOFF" && Int(rest) >= 1 && Int(rest) <= 3) AutoOffset(Int(rest));
            else if (name == "SSET" && Int(rest) >= 1 && Int(rest) <= 9) slots[Int(rest)] = new Dictionary<string, string>(set);
            else if (name == "RSET" && slots.ContainsKey(Int(rest))) set = new Dictionary<string, string>(slots[Int(rest)]);
            else if (set.ContainsKey(key) && (!Codes.ContainsKey(name) || Int(value) >= 0 && Int(value) <= Codes[name])) set[key] = value;
        }

        private void Reply(string text) { Send(text + "\r"); }
        private static string Fmt(double v) { return v.ToString("0.######e+00", Inv); }
        private static string Fmt2(double v) { return Math.Round(v, 2).ToString(Inv); }
        private static int Int(string s) { int i; return int.TryParse(s, NumberStyles.Integer, Inv, out i) ? i : -1; }
        private double Num(string key, int part = 0) { return double.Parse(set[key].Split(',')[part], Inv); }

        /// <summary>Full scale of sensitivity code k: 2 nV .. 1 V (in A for current inputs: 1 V stands for 1 uA).</summary>
        private double FullScale(int k) { return new[] { 2.0, 5.0, 10.0 }[k % 3] * Math.Pow(10, k / 3) * 1e-9 * Unit(); }
        private double Unit() { return Num("ISRC") >= 2 ? 1e-6 : 1; }
        private double Fs() { return FullScale((int)Num("SENS")); }

        /// <summary>Amplitude (V rms, or A through 1 MOhm for the current inputs) at the detected harmonic.</summary>
        private double Signal()
        {
            double f = Num("FREQ") * Num("HARM"), h = Num("HARM");
            double v = Num("SLVL") * 0.1 / Math.Sqrt(1 + f * f / 1e6) / (h * h);
            if (Num("ICPL") == 0) v *= f / Math.Sqrt(f * f + 0.16 * 0.16);
            return v * Unit() * 2 * Optics.Light();
        }

        private double SignalPhase() { return -Math.Atan(Num("FREQ") * Num("HARM") / 1000) * 180 / Math.PI; }

        /// <summary>X, Y, R, theta; X, Y and R stop at 1.09 of full scale (overload).</summary>
        private double[] Outputs()
        {
            double r = Signal(), th = SignalPhase() - Num("PHAS"), fs = 1.09 * Fs();
            th = th - 360 * Math.Floor((th + 180) / 360);
            double x = r * Math.Cos(th * Math.PI / 180), y = r * Math.Sin(th * Math.PI / 180);
            return new[] { Math.Max(-fs, Math.Min(fs, x)), Math.Max(-fs, Math.Min(fs, y)), Math.Min(fs, r), th };
        }

        private double Noise()
        {
            double tc = new[] { 10.0, 30.0 }[(int)Num("OFLT") % 2] * Math.Pow(10, (int)Num("OFLT") / 2) * 1e-6;
            double enbw = new[] { 1 / 4.0, 1 / 8.0, 3 / 32.0, 5 / 64.0 }[(int)Num("OFSL")] / tc;
            return 10e-9 * Math.Sqrt(enbw) * Unit();
        }

        /// <summary>What display ch shows (DDEF: 0 X|Y, 1 R|theta, 2 X|Y noise, 3/4 aux inputs), with offset, expand and ratio.</summary>
        private double Display(int ch)
        {
            int j = (int)Num("DDEF" + ch), k = (int)Num("DDEF" + ch, 1);
            double[] o = Outputs();
            double v;
            if (j == 0 || ch == 1 && j == 1)
            {
                string oexp = "OEXP" + (ch == 2 ? 2 : j == 0 ? 1 : 3);
                v = (o[ch == 1 ? j * 2 : 1] - Num(oexp) / 100 * Fs()) * Math.Pow(10, Num(oexp, 1));
            }
            else if (j == 1) v = o[3];
            else if (j == 2) v = Noise();
            else v = Num("AUXV" + (2 * ch + j - 4));
            if (k == 0) return v;
            double aux = Num("AUXV" + (2 * ch + k - 2));
            return aux == 0 ? 0 : v / aux;
        }

        private void AutoGain()
        {
            int k = 0;
            while (k < 26 && Signal() > 0.8 * FullScale(k)) k++;
            set["SENS"] = k.ToString(Inv);
        }

        private void AutoReserve()
        {
            double pickup = (Num("ILIN") % 2 == 1 ? 0.002 : 0.02) * Unit(), need = pickup / Fs();
            set["RMOD"] = need <= 10 ? "2" : need <= 100 ? "1" : "0";
        }

        private void AutoOffset(int n)
        {
            double off = Math.Max(-105, Math.Min(105, Outputs()[n - 1] / Fs() * 100));
            set["OEXP" + n] = Fmt2(off) + "," + set["OEXP" + n].Split(',')[1];
        }
    }

    /// <summary>The one-channel SR810: the same instrument with its own identity.</summary>
    public class SR810Device : SR830Device
    {
        protected override string Model { get { return "SR810"; } }
    }
}
