// Stand-in (not part of the product): the 7IDA1 data collector on its serial line.
// Commands end in '\r'. "q" answers OK; "a" answers the stored parameter block, or E07 while no parameter
// group has been written yet; "I" answers one sample per channel the output mode names, as three 7-bit
// characters (least significant first), then "\rOK\r". "A1" starts a parameter write (integral, delay in 5 us
// units, seven flag digits, "+1", "+1"), "X0"/"X1" take a gain exponent and "O0"/"O1" a DC output code on the
// next line; each line is answered OK. An unknown command answers E02.
// Each input sees the light at the monochromator stand-in's exit slit plus a tenth of its own DC output.
using System;
using System.Text;

namespace StandIns
{
    public class IDA1Device : SerialDevice
    {
        private bool groupStored;
        private int integral = 1;
        private long delayUnits = 2000;
        private string flags = "0010000";
        private readonly int[] dcCode = new int[2];
        private readonly int[] gainExponent = new int[2];
        private string expect = "";
        private int expectIndex;
        private readonly Random noise = new Random();

        protected override void OnCommand(string command)
        {
            if (expect == "A")
            {
                if (expectIndex == 0) integral = int.Parse(command);
                else if (expectIndex == 1) delayUnits = long.Parse(command);
                else if (expectIndex == 2) flags = command;
                if (++expectIndex == 5) { expect = ""; groupStored = true; }
                Send("OK\r");
                return;
            }
            if (expect.StartsWith("X") || expect.StartsWith("O"))
            {
                int channel = expect[1] - '0';
                if (expect[0] == 'X') gainExponent[channel] = int.Parse(command);
                else dcCode[channel] = int.Parse(command);
                expect = "";
                Send("OK\r");
                return;
            }
            switch (command)
            {
                case "q":
                    Send("OK\r");
                    break;
                case "a":
                    if (!groupStored) { Send("E07\r"); break; }
                    Send(string.Join("\r", new[] { "1", "0", integral.ToString(), delayUnits.ToString(), flags, "0", "0",
                        dcCode[0].ToString(), dcCode[1].ToString(), gainExponent[0].ToString(), gainExponent[1].ToString(), "OK" }) + "\r");
                    break;
                case "I":
                    Send(Samples());
                    break;
                case "A1":
                    expect = "A"; expectIndex = 0;
                    Send("OK\r");
                    break;
                case "X0": case "X1": case "O0": case "O1":
                    expect = command;
                    Send("OK\r");
                    break;
                default:
                    Send("E02\r");
                    break;
            }
        }

        /// <summary>The code of one channel: volts at the input times the gain, 10 V full scale, 16 bits signed.</summary>
        private long Code(int channel)
        {
            double volts = (channel == 0 ? 4.0 : 2.0) * Optics.Light() + dcCode[channel] * 10.0 / 4095 / 10;
            if (flags[3 + channel] == '1') volts *= 0.5; // current input: through its 0.5 V/unit converter
            volts += (noise.NextDouble() - 0.5) * 0.001;
            long code = (long)Math.Round(volts * (1 << gainExponent[channel]) * 32767 / 10);
            return Math.Max(-32768, Math.Min(32767, code)) & 0xFFFF;
        }

        private string Samples()
        {
            int mode = (flags[5] - '0') * 2 + (flags[6] - '0');
            int[] order = mode == 0 ? new[] { 0 } : mode == 1 ? new[] { 1 } : mode == 2 ? new[] { 0, 1 } : new[] { 1, 0 };
            var reply = new StringBuilder();
            foreach (int channel in order)
            {
                long code = Code(channel);
                reply.Append((char)(code & 127)).Append((char)((code >> 7) & 127)).Append((char)(code >> 14));
            }
            return reply.Append("\rOK\r").ToString();
        }
    }
}
