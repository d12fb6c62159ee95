// Stand-in for the USB-1603 data acquisition card and its vendor .NET wrapper (a Windows driver): NOT part of the
// product. One simulated card with only the calls the 7IDA4 control makes, plus its open and close.
// - EEPROM: bytes in ./usb1603.eep (working directory), 0xFF where never written, so a restart reads them back.
// - AD: 16-bit offset-binary codes (32768 = 0 V, +-5 V full scale) of the input on the start channel, amplified by
//   the PGA entry of the gain list (1, 2, 4, 8) and by x16 when bit 0 of the channel's DO nibble is set
//   (low nibble channel 14, high nibble channel 15). Each input stage has a small offset of its own.
// - Input of channels 14/15: while ./K2400.out exists (the Keithley 2400 stand-in writes "<level> V" or
//   "<level> A" there while its output is on), that source; a current flows through the 100 kOhm current input.
//   Otherwise analog outputs 0/1 (the card's own DC outputs) are looped back to channels 14/15, plus 2 V times the
//   light at the monochromator's exit slit (./Light.out, written by the 7ISW stand-in) from the photodetector.
using System;
using System.Globalization;
using System.IO;

namespace usb1603DLL
{
    public static class XCDotNETAPI_usb1603
    {
        private const string EepromFile = "usb1603.eep";
        private const string SourceFile = "K2400.out";
        private const string LightFile = "Light.out";
        private const double FullScale = 5.0;          // V at code 65535 (and -5 V at 0)
        private const double CurrentInput = 100000.0;  // ohm
        private static readonly double[] InputOffset = { 0.0004, -0.00025 };   // V, channels 14 and 15

        private static readonly IntPtr Handle = new IntPtr(1);
        private static bool open, running;
        private static byte[] gainList = new byte[16], pga = new byte[16];
        private static byte startChannel, digitalOut, adMode, clockSource;
        private static int channelCount;
        private static float frequency;
        private static readonly float[] analogOut = new float[3];

        /// <summary>Opens card <paramref name="index"/>; there is one card (index 0). Returns -1 when none.</summary>
        public static IntPtr OpenDevice(int index)
        {
            if (index != 0) return new IntPtr(-1);
            open = true;
            return Handle;
        }

        public static bool CloseDevice(IntPtr h)
        {
            if (!Valid(h)) return false;
            running = false;
            open = false;
            return true;
        }

        private static bool Valid(IntPtr h) { return open && h == Handle; }

        /// <summary>Reads one EEPROM byte.</summary>
        public static bool REEp_B(IntPtr h, UInt16 address, byte[] buffer)
        {
            if (!Valid(h)) return false;
            byte[] image = File.Exists(EepromFile) ? File.ReadAllBytes(EepromFile) : new byte[0];
            buffer[0] = address < image.Length ? image[address] : (byte)0xFF;
            return true;
        }

        /// <summary>Writes one EEPROM byte.</summary>
        public static bool WEEp_B(IntPtr h, UInt16 address, byte[] buffer)
        {
            if (!Valid(h)) return false;
            byte[] image = File.Exists(EepromFile) ? File.ReadAllBytes(EepromFile) : new byte[0];
            if (address >= image.Length)
            {
                int old = image.Length;
                Array.Resize(ref image, address + 1);
                for (int i = old; i < image.Length; i++) image[i] = 0xFF;
            }
            image[address] = buffer[0];
            File.WriteAllBytes(EepromFile, image);
            return true;
        }

        /// <summary>Vendor command; the control sends 0xba before and 0xb2 after a configuration. Accepted.</summary>
        public static bool VENDOR_REQUEST(IntPtr h, byte request) { return Valid(h); }

        public static bool ADStart(IntPtr h) { return running = Valid(h); }

        public static bool ADStop(IntPtr h) { running = false; return Valid(h); }

        public static bool ClearFIFO(IntPtr h) { return Valid(h); }

        public static bool DO(IntPtr h, byte value) { if (Valid(h)) digitalOut = value; return Valid(h); }

        /// <summary>Entry i: channel in the low nibble, PGA index 0..3 (x1, x2, x4, x8) in the high nibble.</summary>
        public static bool SetGainList(IntPtr h, byte[] list) { if (Valid(h)) Array.Copy(list, gainList, 16); return Valid(h); }

        /// <summary>Applies the gain list to the PGA.</summary>
        public static bool SetADPGA(IntPtr h)
        {
            if (!Valid(h)) return false;
            foreach (byte entry in gainList) pga[entry & 0x0F] = (byte)(entry >> 4);
            return true;
        }

        public static bool SetADStartCh(IntPtr h, byte channel) { if (Valid(h)) startChannel = channel; return Valid(h); }

        public static bool SetADChanNum(IntPtr h, int count) { if (Valid(h)) channelCount = count; return Valid(h); }

        public static bool SetADFre(IntPtr h, float hz) { if (Valid(h)) frequency = hz; return Valid(h); }

        /// <summary>0: hardware trigger, 1: free running.</summary>
        public static bool SetADMode(IntPtr h, byte mode) { if (Valid(h)) adMode = mode; return Valid(h); }

        public static bool SetADClkSource(IntPtr h, byte source) { if (Valid(h)) clockSource = source; return Valid(h); }

        /// <summary>Analog output <paramref name="channel"/> (0, 1: DC outputs, 2: trigger level), clamped to +-range.</summary>
        public static bool AOVolCurOut(IntPtr h, int channel, bool current, float range, int unused, float value)
        {
            if (!Valid(h) || current) return false;
            analogOut[channel] = Math.Max(-range, Math.Min(range, value));
            return true;
        }

        /// <summary>Fills <paramref name="data"/> with little-endian 16-bit codes of the start channel while sampling.</summary>
        public static bool BULK_READ(IntPtr h, byte[] data, int length, ref ulong readLength)
        {
            readLength = 0;
            if (!Valid(h) || !running) return false;
            double volts = Input(startChannel);
            if (startChannel == 14 || startChannel == 15)
            {
                volts += InputOffset[startChannel - 14];
                if (((digitalOut >> (startChannel == 14 ? 0 : 4)) & 1) == 1) volts *= 16;
            }
            volts *= 1 << (pga[startChannel & 0x0F] & 3);
            int code = (int)Math.Round(32768 + volts / FullScale * 32768);
            code = Math.Max(0, Math.Min(65535, code));
            for (int i = 0; i + 1 < length; i += 2)
            {
                data[i] = (byte)code;
                data[i + 1] = (byte)(code >> 8);
            }
            readLength = (ulong)length;
            return true;
        }

        private static double Input(byte channel)
        {
            if (channel != 14 && channel != 15) return 0;
            for (int attempt = 0; attempt < 20 && File.Exists(SourceFile); attempt++)
            {
                try
                {
                    string[] parts = File.ReadAllText(SourceFile).Trim().Split(' ');
                    double level = double.Parse(parts[0], CultureInfo.InvariantCulture);
                    return parts.Length > 1 && parts[1] == "A" ? level * CurrentInput : level;
                }
                catch (Exception e) when (e is IOException || e is FormatException)
                {
                    System.Threading.Thread.Sleep(5);   // the stand-in is rewriting it
                }
            }
            return analogOut[channel - 14] + 2 * LightAtSlit();
        }

        /// <summary>The photodetector's share: the light at the monochromator's exit slit, which the device stand-ins
        /// publish in ./Light.out (0..1, invariant culture) while a 7ISW stand-in runs; 0 without one.</summary>
        private static double LightAtSlit()
        {
            try { return File.Exists(LightFile) ? double.Parse(File.ReadAllText(LightFile), CultureInfo.InvariantCulture) : 0; }
            catch (Exception e) when (e is IOException || e is FormatException) { return 0; }
        }
    }
}
