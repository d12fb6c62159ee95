// Stand-in (not part of the product): what the stand-ins share about the light path, so that the
// collectors and the CCD stand-in see the lines where the monochromator stand-in's present wavelength puts them.
using System;
using System.Globalization;
using System.IO;

namespace StandIns
{
    public static class Optics
    {
        /// <summary>The monochromator's present wavelength in nm; null while no 7ISW stand-in runs.</summary>
        public static Func<double> WaveLength;
        /// <summary>The present grating's emendation E in nm (λ = E·sin θ); null while no 7ISW stand-in runs.</summary>
        public static Func<double> Emendation;

        /// <summary>The simulated lamp: zero order at 0 nm and mercury lines, each about 1 nm wide.</summary>
        public static readonly double[] LineWaveLengths = { 0, 404.66, 435.83, 546.07, 576.96, 579.07 };
        public static readonly double[] LineHeights = { 1.0, 0.35, 0.6, 0.9, 0.4, 0.45 };

        /// <summary>Relative light 0..1 at <paramref name="nm"/>: the lamp's lines over a faint continuum.</summary>
        public static double Spectrum(double nm)
        {
            double light = 0.02;
            for (int i = 0; i < LineWaveLengths.Length; i++)
            {
                double d = (nm - LineWaveLengths[i]) / 0.6;
                light += LineHeights[i] * Math.Exp(-d * d);
            }
            return Math.Min(light, 1.0);
        }

        /// <summary>The file beside the 7ISW stand-in's link (the program's working directory) where the light at the exit slit is published for the
        /// USB-1603 card stand-in, which runs inside the program rather than in this one.</summary>
        public const string LightFile = "Light.out";

        /// <summary>Writes the light at the exit slit now into <see cref="LightFile"/> in <paramref name="directory"/>;
        /// with <paramref name="off"/>, removes it.</summary>
        public static void Publish(string directory, bool off = false)
        {
            string path = Path.Combine(directory, LightFile);
            try
            {
                if (off) File.Delete(path);
                else File.WriteAllText(path, Light().ToString("R", CultureInfo.InvariantCulture));
            }
            catch (IOException) { }
        }

        /// <summary>Relative light at the monochromator's exit slit now (a steady 0.5 without a monochromator).</summary>
        public static double Light()
        {
            Func<double> wave = WaveLength;
            return wave == null ? 0.5 : Spectrum(wave());
        }
    }
}
