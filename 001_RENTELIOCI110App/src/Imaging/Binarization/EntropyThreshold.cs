using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RENTELIO.CI110.App.Imaging.Binarization
{
    /// <summary>
    /// The maximum-entropy threshold of Kapur, Sahoo and Wong (1985): the level that maximises the
    /// sum of the entropies of the histogram's two parts.
    /// </summary>
    public static class EntropyThreshold
    {
        /// <summary>
        /// The channel whose histogram is split.
        /// </summary>
        public enum HistogramType
        {
            /// <summary>
            /// The brightness of hue, saturation and brightness: (max + min) / 2 of R, G and B.
            /// </summary>
            HueSaturationBrightness
        }

        /// <summary>
        /// Returns the threshold in percent of full brightness, halfway between the last level of
        /// the darker part and the first of the brighter one (the sky).
        /// </summary>
        public static double GetThreshold(Bitmap aBitmap, HistogramType aHistogramType)
        {
            int[] lPixels = new int[aBitmap.Width * aBitmap.Height];
            BitmapData lData = aBitmap.LockBits(new Rectangle(0, 0, aBitmap.Width, aBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(lData.Scan0, lPixels, 0, lPixels.Length);
            aBitmap.UnlockBits(lData);

            double[] lHistogram = new double[256];
            foreach (int lPixel in lPixels)
            {
                Color lColor = Color.FromArgb(lPixel);
                lHistogram[(Math.Max(lColor.R, Math.Max(lColor.G, lColor.B)) + Math.Min(lColor.R, Math.Min(lColor.G, lColor.B))) / 2]++;
            }

            // With p the level shares, a part of share P has the entropy ln P - Σ p ln p / P.
            double lTotalPLogP = 0;
            for (int k = 0; k < lHistogram.Length; k++)
            {
                double p = lHistogram[k] / lPixels.Length;
                if (p > 0) lTotalPLogP += p * Math.Log(p);
            }

            int lBest = 0;
            double lBestEntropy = double.MinValue;
            double lCount0 = 0;
            double lPLogP0 = 0;
            for (int k = 0; k < 255; k++)
            {
                double p = lHistogram[k] / lPixels.Length;
                lCount0 += lHistogram[k];
                if (p > 0) lPLogP0 += p * Math.Log(p);
                double lCount1 = lPixels.Length - lCount0;
                if (lCount0 == 0 || lCount1 == 0) continue;

                double lShare0 = lCount0 / lPixels.Length;
                double lShare1 = lCount1 / lPixels.Length;
                double lEntropy = Math.Log(lShare0) - lPLogP0 / lShare0 + Math.Log(lShare1) - (lTotalPLogP - lPLogP0) / lShare1;
                if (lEntropy > lBestEntropy)
                {
                    lBestEntropy = lEntropy;
                    lBest = k;
                }
            }
            return (lBest + 0.5) * 100 / 255;
        }
    }
}
