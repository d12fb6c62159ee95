// Stand-in (not part of the product): what the stand-ins share about the light path, so that the
// CCD stand-in sees the lines where the monochromator stand-in's present wavelength puts them.
using System;

namespace StandIns
{
    public static class Optics
    {
        /// <summary>The monochromator's present wavelength in nm; null while no 7ISW stand-in runs.</summary>
        public static Func<double> WaveLength;
        /// <summary>The present grating's emendation E in nm (λ = E·sin θ); null while no 7ISW stand-in runs.</summary>
        public static Func<double> Emendation;
    }
}
