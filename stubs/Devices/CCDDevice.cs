// Stand-in (not part of the product): the linear CCD behind its FTDI chip (link FTDI0, opened through the
// FTD2XX_NET stand-in). Binary commands without terminator: "#CCDInt:DDD" plus one more byte sets the
// exposure (units of 0.2 ms); "#?data%" answers one frame of 3648 big-endian 16-bit words, the marker
// 0x6162 in words 0-3 and 3644-3647 and between them a simulated spectrum (the zero order and
// mercury lines) over a noisy dark level.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace StandIns
{
    public class CCDDevice : SerialDevice
    {
        private const int Words = 3648, Marker = 0x6162;
        private const string ExposureCommand = "#CCDInt:", DataCommand = "#?data%";
        // Lines (nm: the zero order, then mercury) and their peak counts per exposure unit.
        private static readonly double[,] Lines = { { 0, 700 }, { 404.656, 250 }, { 435.833, 600 }, { 546.074, 800 }, { 576.960, 200 }, { 579.066, 220 } };
        // The pixel map of the CCD calibration window with its initial values (BtnInit): centre pixel,
        // baseline and bias coefficients, so that those values show each line at its wavelength.
        private const double CenterPixel = 1800, Baseline = 70000, Bias1 = -0.1, Bias2 = 0.00001;
        // Without the monochromator stand-in the lines stay where this wavelength and emendation put them.
        private const double FixedWaveLength = 500, FixedEmendation = 1000;
        private const double LineWidth = 2.5, DarkLevel = 800, DarkNoise = 8;

        private readonly StringBuilder pending = new StringBuilder();
        private readonly Random random = new Random();
        private int exposure = 50;

        // Not used: the commands have no '\r' terminator and are taken apart in OnBytes.
        protected override void OnCommand(string command)
        {
        }

        protected override void OnBytes(byte[] data, int count)
        {
            for (int i = 0; i < count; i++)
                pending.Append((char)data[i]);
            while (pending.Length > 0)
            {
                string text = pending.ToString();
                if (text.StartsWith(DataCommand, StringComparison.Ordinal))
                {
                    pending.Remove(0, DataCommand.Length);
                    Send(Frame());
                }
                else if (text.Length >= ExposureCommand.Length + 3 && text.StartsWith(ExposureCommand, StringComparison.Ordinal)
                    && int.TryParse(text.Substring(ExposureCommand.Length, 3), NumberStyles.None, CultureInfo.InvariantCulture, out int value))
                {
                    // The byte after the digits ('%' or whatever follows) is dropped below as a stray byte.
                    pending.Remove(0, ExposureCommand.Length + 3);
                    exposure = value;
                }
                else if (text.Length < ExposureCommand.Length + 3
                    && (DataCommand.StartsWith(text, StringComparison.Ordinal) || ExposureCommand.StartsWith(text, StringComparison.Ordinal) || text.StartsWith(ExposureCommand, StringComparison.Ordinal)))
                    break;
                else
                    pending.Remove(0, 1);
            }
        }

        private byte[] Frame()
        {
            double waveLength = Optics.WaveLength != null ? Optics.WaveLength() : FixedWaveLength;
            double emendation = Optics.Emendation != null ? Optics.Emendation() : FixedEmendation;
            var centres = new List<double>();
            var heights = new List<double>();
            for (int k = 0; k < Lines.GetLength(0); k++)
            {
                double pixel = PixelOf(Lines[k, 0], waveLength, emendation);
                // The program reverses the words before plotting and numbers pixels from 1, so plotted pixel p is word Words-p.
                if (!double.IsNaN(pixel))
                {
                    centres.Add(Words - pixel);
                    heights.Add(Lines[k, 1]);
                }
            }
            var frame = new byte[Words * 2];
            for (int w = 0; w < Words; w++)
            {
                double signal = 0;
                for (int k = 0; k < centres.Count; k++)
                {
                    double d = (w - centres[k]) / LineWidth;
                    if (Math.Abs(d) < 8)
                        signal += heights[k] * exposure * Math.Exp(-d * d / 2);
                }
                double level = DarkLevel + signal + Gauss() * Math.Sqrt(DarkNoise * DarkNoise + signal);
                int v = w < 4 || w >= Words - 4 ? Marker : (int)Math.Max(0, Math.Min(65535, Math.Round(level)));
                frame[2 * w] = (byte)(v >> 8);
                frame[2 * w + 1] = (byte)v;
            }
            return frame;
        }

        /// <summary>The plotted pixel (numbered from 1) of wavelength x with the monochromator at λ: the inverse of the
        /// calibration window's map c = E·sin(asin(λ/E) + atan((p − C)·8/B)), c += (c − λ)(k1 − λ·k2); NaN off the CCD.</summary>
        private static double PixelOf(double x, double waveLength, double emendation)
        {
            double c = (x + waveLength * Bias1 - waveLength * waveLength * Bias2) / (Bias1 - waveLength * Bias2 + 1);
            double pixel = Math.Tan(Math.Asin(c / emendation) - Math.Asin(waveLength / emendation)) * Baseline / 8 + CenterPixel;
            return pixel >= -20 && pixel <= Words + 20 ? pixel : double.NaN;
        }

        private double Gauss()
        {
            return Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble());
        }
    }
}
