using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RENTELIO.CI110.App.Imaging.Binarization
{
    /// <summary>
    /// Otsu's (1979) threshold: the grey level that maximises the between-class variance of the
    /// image's histogram.
    /// </summary>
    public static class OtsuThreshold
    {
        /// <summary>
        /// Returns the threshold in percent of full brightness, halfway between the last grey level
        /// ((R + G + B) / 3) of the darker class and the first of the brighter one (the sky).
        /// </summary>
        public static double GetThreshold(Bitmap aBitmap)
        {
            int[] lPixels = new int[aBitmap.Width * aBitmap.Height];
            BitmapData lData = aBitmap.LockBits(new Rectangle(0, 0, aBitmap.Width, aBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(lData.Scan0, lPixels, 0, lPixels.Length);
            aBitmap.UnlockBits(lData);

            double[] lHistogram = new double[256];
            foreach (int lPixel in lPixels)
            {
                Color lColor = Color.FromArgb(lPixel);
                lHistogram[(lColor.R + lColor.G + lColor.B) / 3]++;
            }

            double lSum = 0;
            for (int k = 0; k < lHistogram.Length; k++) lSum += k * lHistogram[k];

            int lBest = 0;
            double lBestVariance = -1;
            double lCount0 = 0;
            double lSum0 = 0;
            for (int k = 0; k < 255; k++)
            {
                lCount0 += lHistogram[k];
                lSum0 += k * lHistogram[k];
                double lCount1 = lPixels.Length - lCount0;
                if (lCount0 == 0 || lCount1 == 0) continue;

                double lMeanDifference = lSum0 / lCount0 - (lSum - lSum0) / lCount1;
                double lVariance = lCount0 * lCount1 * lMeanDifference * lMeanDifference;
                if (lVariance > lBestVariance)
                {
                    lBestVariance = lVariance;
                    lBest = k;
                }
            }
            return (lBest + 0.5) * 100 / 255;
        }
    }
}
