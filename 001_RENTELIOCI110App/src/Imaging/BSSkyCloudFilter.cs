using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using RENTELIO.CI110.App.Data;

namespace RENTELIO.CI110.App.Imaging
{
    /// <summary>
    /// The Sky &amp; Leaf Filter: pixels close to a sampled sky colour become sky (white) and pixels
    /// close to a sampled leaf colour become leaf (black), so that the threshold classifies them
    /// whatever their brightness.
    /// </summary>
    public static class BSSkyCloudFilter
    {
        /// <summary>
        /// Returns a filtered 32 bit copy of aBitmap. A pixel takes the kind of the nearest sample of
        /// aMeasurement within that sample's tolerance, the distance being the largest difference
        /// of red, green or blue in percent of 255; an unset sample (-1) takes no part and a pixel
        /// near no sample keeps its colour. Outside the circle inscribed in the bitmap the copy is
        /// transparent.
        /// </summary>
        public static Bitmap Apply(Bitmap aBitmap, Measurement aMeasurement)
        {
            Measurement m = aMeasurement;
            // The first six samples are sky, the last six leaf.
            int[] lSamples =
            {
                m.SkyCloudFilterLightestSky1, m.SkyCloudFilterDarkestSky1, m.SkyCloudFilterLightestSky2,
                m.SkyCloudFilterDarkestSky2, m.SkyCloudFilterLightestSky3, m.SkyCloudFilterDarkestSky3,
                m.SkyCloudFilterLightestLeafArea1, m.SkyCloudFilterDarkestLeafArea1, m.SkyCloudFilterLightestLeafArea2,
                m.SkyCloudFilterDarkestLeafArea2, m.SkyCloudFilterLightestLeafArea3, m.SkyCloudFilterDarkestLeafArea3
            };
            double[] lTolerances =
            {
                m.IntensitySkyCloudFilterLightestSky1, m.IntensitySkyCloudFilterDarkestSky1, m.IntensitySkyCloudFilterLightestSky2,
                m.IntensitySkyCloudFilterDarkestSky2, m.IntensitySkyCloudFilterLightestSky3, m.IntensitySkyCloudFilterDarkestSky3,
                m.IntensitySkyCloudFilterLightestLeafArea1, m.IntensitySkyCloudFilterDarkestLeafArea1, m.IntensitySkyCloudFilterLightestLeafArea2,
                m.IntensitySkyCloudFilterDarkestLeafArea2, m.IntensitySkyCloudFilterLightestLeafArea3, m.IntensitySkyCloudFilterDarkestLeafArea3
            };

            int lWidth = aBitmap.Width;
            int lHeight = aBitmap.Height;
            Rectangle lRect = new Rectangle(0, 0, lWidth, lHeight);
            int[] lPixels = new int[lWidth * lHeight];
            BitmapData lData = aBitmap.LockBits(lRect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(lData.Scan0, lPixels, 0, lPixels.Length);
            aBitmap.UnlockBits(lData);

            double lRadius = Math.Min(lWidth, lHeight) / 2.0;
            for (int y = 0; y < lHeight; y++)
            {
                for (int x = 0; x < lWidth; x++)
                {
                    int i = y * lWidth + x;
                    double lDX = x + 0.5 - lWidth / 2.0;
                    double lDY = y + 0.5 - lHeight / 2.0;
                    if (lDX * lDX + lDY * lDY > lRadius * lRadius)
                    {
                        lPixels[i] = 0;
                        continue;
                    }

                    Color lColor = Color.FromArgb(lPixels[i]);
                    int lNearest = -1;
                    double lNearestDistance = double.MaxValue;
                    for (int s = 0; s < lSamples.Length; s++)
                    {
                        if (lSamples[s] == -1) continue;
                        Color lSample = Color.FromArgb(lSamples[s]);
                        double lDistance = Math.Max(Math.Abs(lColor.R - lSample.R), Math.Max(Math.Abs(lColor.G - lSample.G), Math.Abs(lColor.B - lSample.B))) * 100 / 255.0;
                        if (lDistance <= lTolerances[s] && lDistance < lNearestDistance)
                        {
                            lNearest = s;
                            lNearestDistance = lDistance;
                        }
                    }
                    if (lNearest >= 0)
                    {
                        lPixels[i] = (lNearest < 6 ? Color.White : Color.Black).ToArgb();
                    }
                }
            }

            Bitmap lResult = new Bitmap(lWidth, lHeight, PixelFormat.Format32bppArgb);
            lData = lResult.LockBits(lRect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(lPixels, 0, lData.Scan0, lPixels.Length);
            lResult.UnlockBits(lData);
            return lResult;
        }
    }
}
