using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RENTELIO.CI110.App.Utils
{
    /// <summary>
    /// The canopy analysis of hemispherical photographs. DrawBitmap classifies the fisheye image
    /// into sky and leaf and keeps the counts; the getters report on the last classified image.
    /// Method:
    /// - equidistant fisheye projection: the zenith angle grows linearly from the centre of the
    ///   circle inscribed in the image to its edge, which is half the lens's viewable range;
    /// - gap fraction per zenith ring: sky pixels over the ring's counted pixels;
    /// - leaf area index L and the ellipsoidal leaf angle parameter x fitted by least squares to
    ///   -ln(gap fraction) = K(θ, x) L over the rings (Norman and Campbell 1989), with Campbell's
    ///   (1986) extinction coefficient K(θ, x) = √(x² + tan²θ) / (x + 1.774 (x + 1.182)^-0.733);
    /// - mean leaf angle from x: 9.65 (3 + x)^-1.65 radians (Campbell 1990);
    /// - diffuse transmission coefficient: the gap fraction integrated over the hemisphere with
    ///   the weight cosθ sinθ dθ dφ of a uniform overcast sky;
    /// - leaf distribution: the leaf share of each azimuth sector's counted pixels.
    /// Azimuths run counter-clockwise on the image from its top, as compass bearings do on a
    /// picture taken looking up; LegacyDLLUtil mirrors the Azimuth page's angles into them.
    /// </summary>
    public static class LegacyDLL
    {
        /// <summary>
        /// The gap fraction a ring without any sky is fitted with, so that a closed canopy gives a
        /// finite leaf area index.
        /// </summary>
        private const double mMinGapFraction = 0.001;

        private static int mThreshold = 50;
        private static int mAzimuthDivisions;
        private static int mUpperAzimuthBlackout;
        private static int mLowerAzimuthBlackout;
        private static int mZenithDivisions;
        private static int mUpperZenith;
        private static int mLowerZenith;
        private static int mViewableRange = 180;

        private static int[] mBandSky = new int[0];
        private static int[] mBandTotal = new int[0];
        private static int[] mSectorLeaf = new int[0];
        private static int[] mSectorTotal = new int[0];
        private static double mDiffuseSky;
        private static double mDiffuseTotal;
        private static double mLai;
        private static double mLeafAngleParameter = 1;

        /// <summary>
        /// Takes the settings of the next analysis. aThreshold is in percent: a pixel is sky when its
        /// grey level is above (100 - aThreshold) percent of full brightness. Azimuth pixels from
        /// aLowerAzimuthBlackout counter-clockwise to aUpperAzimuthBlackout are left out (none when
        /// both are equal); zenith pixels outside aLowerZenithBlackout..aUpperZenithBlackout degrees
        /// are left out, and that range is cut into aZenithDivisions equal rings. The PAR and
        /// sunfleck calibration, latitude, month, day and time are not used: no result of the image
        /// analysis depends on them.
        /// </summary>
        public static void Setup(double aPARZero, double aPARSpan, double aSunflecksZero, double aSunflecksSpan,
            int aThreshold, int aLatitude, int aAzimuthDivisions, int aUpperAzimuthBlackout, int aLowerAzimuthBlackout,
            int aZenithDivisions, int aUpperZenithBlackout, int aLowerZenithBlackout, int aViewableRange,
            int aMonth, int aDay, int aTime)
        {
            mThreshold = aThreshold;
            mAzimuthDivisions = aAzimuthDivisions;
            mUpperAzimuthBlackout = aUpperAzimuthBlackout;
            mLowerAzimuthBlackout = aLowerAzimuthBlackout;
            mZenithDivisions = aZenithDivisions;
            mUpperZenith = aUpperZenithBlackout;
            mLowerZenith = aLowerZenithBlackout;
            mViewableRange = aViewableRange;
        }

        /// <summary>
        /// Classifies the packed DIB (BITMAPINFOHEADER, then 24 or 32 bit pixels) held in the global
        /// memory handle aDIB, counts it, and draws it onto aHdc at aRect: sky white, leaves black
        /// when aShowLeafs (else as they were), left-out pixels unchanged.
        /// </summary>
        public static void DrawBitmap(IntPtr aDIB, IntPtr aHdc, Win32Util.RECT aRect, bool aShowLeafs)
        {
            IntPtr lDIB = Win32Util.GlobalLock(aDIB);
            int lHeaderSize = Marshal.ReadInt32(lDIB, 0);
            int lWidth = Marshal.ReadInt32(lDIB, 4);
            int lHeight = Marshal.ReadInt32(lDIB, 8);
            int lBytesPerPixel = Marshal.ReadInt16(lDIB, 14) / 8;
            int lColorsUsed = Marshal.ReadInt32(lDIB, 32);
            // A positive height means the rows are stored bottom-up.
            bool lBottomUp = lHeight > 0;
            lHeight = Math.Abs(lHeight);
            int lStride = (lWidth * lBytesPerPixel + 3) & ~3;
            byte[] lPixels = new byte[lStride * lHeight];
            Marshal.Copy(lDIB + lHeaderSize + lColorsUsed * 4, lPixels, 0, lPixels.Length);
            Win32Util.GlobalUnlock(aDIB);

            mBandSky = new int[Math.Max(mZenithDivisions, 0)];
            mBandTotal = new int[mBandSky.Length];
            mSectorLeaf = new int[Math.Max(mAzimuthDivisions, 0)];
            mSectorTotal = new int[mSectorLeaf.Length];
            mDiffuseSky = 0;
            mDiffuseTotal = 0;

            double lRadius = Math.Min(lWidth, lHeight) / 2.0;
            double lBandWidth = (mUpperZenith - mLowerZenith) / (double)mZenithDivisions;
            int lBlackoutArc = ((mUpperAzimuthBlackout - mLowerAzimuthBlackout) % 360 + 360) % 360;
            double lSkyLevel = (100 - mThreshold) * 255 / 100.0;

            for (int y = 0; y < lHeight; y++)
            {
                int lRow = (lBottomUp ? lHeight - 1 - y : y) * lStride;
                for (int x = 0; x < lWidth; x++)
                {
                    double lDX = x + 0.5 - lWidth / 2.0;
                    double lDY = y + 0.5 - lHeight / 2.0;
                    double lDistance = Math.Sqrt(lDX * lDX + lDY * lDY);
                    double lZenith = lDistance / lRadius * mViewableRange / 2.0;
                    double lAzimuth = (360 - Math.Atan2(lDX, -lDY) * 180 / Math.PI) % 360;
                    if (lDistance > lRadius || lZenith < mLowerZenith || lZenith > mUpperZenith
                        || (lAzimuth - mLowerAzimuthBlackout + 360) % 360 < lBlackoutArc)
                    {
                        continue;
                    }

                    int i = lRow + x * lBytesPerPixel;
                    bool lSky = (lPixels[i] + lPixels[i + 1] + lPixels[i + 2]) / 3.0 > lSkyLevel;

                    // Each pixel stands for the solid angle sinθ/θ per unit of image area, weighted
                    // by cosθ; none below the horizon.
                    double lTheta = lZenith * Math.PI / 180;
                    double lWeight = lTheta == 0 ? 1 : Math.Max(Math.Cos(lTheta), 0) * Math.Sin(lTheta) / lTheta;
                    mDiffuseTotal += lWeight;
                    if (lSky) mDiffuseSky += lWeight;

                    if (mBandTotal.Length > 0)
                    {
                        int lBand = Math.Min((int)((lZenith - mLowerZenith) / lBandWidth), mBandTotal.Length - 1);
                        mBandTotal[lBand]++;
                        if (lSky) mBandSky[lBand]++;
                    }
                    if (mSectorTotal.Length > 0)
                    {
                        int lSector = Math.Min((int)(lAzimuth / (360.0 / mSectorTotal.Length)), mSectorTotal.Length - 1);
                        mSectorTotal[lSector]++;
                        if (!lSky) mSectorLeaf[lSector]++;
                    }

                    if (lSky || aShowLeafs)
                    {
                        byte lValue = lSky ? (byte)255 : (byte)0;
                        lPixels[i] = lValue;
                        lPixels[i + 1] = lValue;
                        lPixels[i + 2] = lValue;
                    }
                }
            }

            FitCanopy(lBandWidth);

            Bitmap lClassified = new Bitmap(lWidth, lHeight, lBytesPerPixel == 4 ? PixelFormat.Format32bppRgb : PixelFormat.Format24bppRgb);
            BitmapData lData = lClassified.LockBits(new Rectangle(0, 0, lWidth, lHeight), ImageLockMode.WriteOnly, lClassified.PixelFormat);
            for (int y = 0; y < lHeight; y++)
            {
                Marshal.Copy(lPixels, (lBottomUp ? lHeight - 1 - y : y) * lStride, lData.Scan0 + y * lData.Stride, lWidth * lBytesPerPixel);
            }
            lClassified.UnlockBits(lData);

            using (Graphics lGraphics = Graphics.FromHdc(aHdc))
            {
                lGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                lGraphics.DrawImage(lClassified, aRect.Left, aRect.Top, aRect.Right - aRect.Left, aRect.Bottom - aRect.Top);
            }
            lClassified.Dispose();
        }

        /// <summary>
        /// The sunfleck readings are taken and not kept: no result here depends on them, the
        /// program reads its sunflecks from the wand.
        /// </summary>
        public static void MeasureFlecks(byte[] aData)
        {
        }

        /// <summary>
        /// The diffuse transmission coefficient: sky's share of the counted hemisphere, each pixel
        /// weighted by cosθ and its solid angle.
        /// </summary>
        public static double GetTransCoeffDiffuse()
        {
            return mDiffuseTotal > 0 ? mDiffuseSky / mDiffuseTotal : 0;
        }

        public static double GetLai()
        {
            return mLai;
        }

        /// <summary>
        /// The mean leaf angle in degrees from the horizontal.
        /// </summary>
        public static double GetMeanLeafAngle()
        {
            return 9.65 * Math.Pow(3 + mLeafAngleParameter, -1.65) * 180 / Math.PI;
        }

        /// <summary>
        /// The fitted extinction coefficient K at a zenith angle given in radians normalised to the
        /// viewable range (the edge of the circle is π/2). The program passes -1 for the azimuth
        /// sector, the whole circle, the only one the fit is made for.
        /// </summary>
        public static double GetExtinctionCoefficient(double aZenithAngle, int aAzimuthSector)
        {
            return Extinction(aZenithAngle * mViewableRange / 180.0, mLeafAngleParameter);
        }

        /// <summary>
        /// The gap fraction of a zenith ring, 0 for a ring with no counted pixel. The program passes
        /// -1 for the azimuth sector, the whole circle, the only one the rings are counted for.
        /// </summary>
        public static double GetTransmissionCoefficient(int aAzimuthSector, int aZenithBand)
        {
            return aZenithBand < mBandTotal.Length && mBandTotal[aZenithBand] > 0 ? (double)mBandSky[aZenithBand] / mBandTotal[aZenithBand] : 0;
        }

        /// <summary>
        /// The leaf share of an azimuth sector, 0 for a sector with no counted pixel.
        /// </summary>
        public static double GetLeafDistribution(int aAzimuthSector)
        {
            return aAzimuthSector < mSectorTotal.Length && mSectorTotal[aAzimuthSector] > 0 ? (double)mSectorLeaf[aAzimuthSector] / mSectorTotal[aAzimuthSector] : 0;
        }

        /// <summary>
        /// Campbell's extinction coefficient of an ellipsoidal leaf angle distribution at the zenith
        /// angle aTheta in radians.
        /// </summary>
        private static double Extinction(double aTheta, double aX)
        {
            double lTan = Math.Tan(aTheta);
            return Math.Sqrt(aX * aX + lTan * lTan) / (aX + 1.774 * Math.Pow(aX + 1.182, -0.733));
        }

        /// <summary>
        /// Fits L and x to the rings below the horizon's 90 degrees that hold pixels. For each x on a
        /// grid from 0.1 (upright leaves) to 20 (flat leaves) L has the closed form Σ K y / Σ K²,
        /// y being -ln(gap fraction); the x with the least squared error wins. Spherical leaves
        /// (x = 1) are tried first and kept on ties, so one ring or an open sky gives x = 1.
        /// </summary>
        private static void FitCanopy(double aBandWidth)
        {
            mLai = 0;
            mLeafAngleParameter = 1;
            double lBestError = double.MaxValue;
            for (int i = -1; i <= 300; i++)
            {
                double lX = i < 0 ? 1 : 0.1 * Math.Pow(200, i / 300.0);
                double lKY = 0;
                double lKK = 0;
                double lYY = 0;
                for (int b = 0; b < mBandTotal.Length; b++)
                {
                    double lTheta = (mLowerZenith + (b + 0.5) * aBandWidth) * Math.PI / 180;
                    if (mBandTotal[b] == 0 || lTheta >= Math.PI / 2) continue;
                    double lK = Extinction(lTheta, lX);
                    double lY = -Math.Log(Math.Max((double)mBandSky[b] / mBandTotal[b], mMinGapFraction));
                    lKY += lK * lY;
                    lKK += lK * lK;
                    lYY += lY * lY;
                }
                if (lKK == 0) return;

                double lLai = lKY / lKK;
                double lError = lYY - lKY * lLai;
                if (lError < lBestError - 1e-9)
                {
                    lBestError = lError;
                    mLai = lLai;
                    mLeafAngleParameter = lX;
                }
            }
        }
    }
}
