using System;

namespace RENTELIO.CI110.App.Utils
{
    public static class PARLAIUtil
    {
        /// <summary>
        /// Leaf area index from the light the canopy lets through (Beer-Lambert):
        /// LAI = -ln(PAR below / PAR above) / K, with the extinction coefficient K of an
        /// ellipsoidal leaf angle distribution (Campbell),
        /// K = sqrt(chi^2 + tan^2 zenith) / (chi + 1.774 (chi + 1.182)^-0.733).
        /// For example, chi 1, zenith 57 degrees, 1350 above and 300 below give about 1.64.
        /// Light not below that above gives 0 or less; no light below gives infinity.
        /// </summary>
        /// <param name="aChi">Leaf angle distribution parameter (1 for a spherical distribution).</param>
        /// <param name="aPARAbove">PAR above the canopy.</param>
        /// <param name="aPARBelow">PAR below the canopy.</param>
        /// <param name="aSolarZenith">Solar zenith angle in degrees.</param>
        public static double GetLAI(double aChi, double aPARAbove, double aPARBelow, double aSolarZenith)
        {
            double lTanZenith = Math.Tan(aSolarZenith * Math.PI / 180.0);
            double lK = Math.Sqrt(aChi * aChi + lTanZenith * lTanZenith)
                / (aChi + 1.774 * Math.Pow(aChi + 1.182, -0.733));
            return -Math.Log(aPARBelow / aPARAbove) / lK;
        }
    }
}
