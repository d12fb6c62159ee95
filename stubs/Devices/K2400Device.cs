// Stand-in (not part of the product): a Keithley 2400 SourceMeter on a serial line, answering the
// SCPI commands of the K2400s control from the state its earlier commands set.
// While the output is ON it writes the sourced level to the file K2400.out beside its COMn link, as one
// line "<level> V" (voltage source, volts) or "<level> A" (current source, amperes), the number in the
// invariant culture ("R" format); when the output goes OFF (or the stand-in stops) it deletes the file.
using System;
using System.Globalization;
using System.IO;

namespace StandIns
{
    public class K2400Device : SerialDevice
    {
        /// <summary>Source function: "VOLT" or "CURR".</summary>
        public string Function { get; private set; } = "VOLT";
        public double VoltLevel { get; private set; }
        public double CurrLevel { get; private set; }
        /// <summary>Current compliance (A) of the voltage source, voltage compliance (V) of the current source.</summary>
        public double CurrProtection { get; private set; } = 1.05e-4;
        public double VoltProtection { get; private set; } = 21;
        public bool Output { get; private set; }

        private string OutFile { get { return Path.Combine(Path.GetDirectoryName(LinkPath), "K2400.out"); } }

        protected override void OnCommand(string command)
        {
            string[] parts = command.Trim().TrimStart(':').ToUpperInvariant().Split(new[] { ' ' }, 2);
            string header = parts[0], arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (header)
            {
                case "*IDN?": Send("KEITHLEY INSTRUMENTS INC.,MODEL 2400,4100001,C32   Oct  4 2010 14:20:11/A02  /K/J\r"); break;
                case "SOUR:FUNC": if (arg == "VOLT" || arg == "CURR") Function = arg; break;
                case "SOUR:FUNC?": Send(Function + "\r"); break;
                case "SOUR:VOLT:LEV": VoltLevel = Number(arg, VoltLevel); break;
                case "SOUR:VOLT:LEV?": Send(Text(VoltLevel)); break;
                case "SOUR:CURR:LEV": CurrLevel = Number(arg, CurrLevel); break;
                case "SOUR:CURR:LEV?": Send(Text(CurrLevel)); break;
                case "SENS:CURR:PROT": CurrProtection = Number(arg, CurrProtection); break;
                case "SENS:CURR:PROT?": Send(Text(CurrProtection)); break;
                case "SENS:VOLT:PROT": VoltProtection = Number(arg, VoltProtection); break;
                case "SENS:VOLT:PROT?": Send(Text(VoltProtection)); break;
                case "OUTP":
                    if (arg == "ON" || arg == "1") Output = true;
                    else if (arg == "OFF" || arg == "0") Output = false;
                    break;
                case "OUTP?": Send(Output ? "1\r" : "0\r"); break;
            }
            WriteOut();
        }

        private static double Number(string text, double old)
        {
            double d;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : old;
        }

        private static string Text(double d)
        {
            return d.ToString("+0.000000E+00;-0.000000E+00", CultureInfo.InvariantCulture) + "\r";
        }

        /// <summary>The sourced level for the card stand-in: present while the output is on.</summary>
        private void WriteOut()
        {
            if (Output)
            {
                string line = Function == "VOLT" ? VoltLevel.ToString("R", CultureInfo.InvariantCulture) + " V"
                                                 : CurrLevel.ToString("R", CultureInfo.InvariantCulture) + " A";
                File.WriteAllText(OutFile, line + "\n");
            }
            else if (File.Exists(OutFile))
                File.Delete(OutFile);
        }

        public override void Dispose()
        {
            string path = LinkPath != null ? OutFile : null;
            base.Dispose();
            if (path != null && File.Exists(path)) File.Delete(path);
        }
    }
}
