/*
 * Runs the canopy analysis on drawn 640x480 pictures whose colour at each pixel comes from a
 * function of the analysis square's coordinates. Each scene (open sky, a leafy left half, a sky
 * disc, noisy two-tone grey) therefore has a known gap fraction. Measure makes the picture's
 * measurement the current one while LegacyDLLUtil.Measure runs, and puts the old one back
 * afterwards, even when the analysis throws. The tests compare the result strings the analysis
 * writes back into the measurement; one test calls the binarization filter directly on a two-pixel
 * bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using RENTELIO.CI110.App;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Utils;
using Xunit;

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// Jobs 3, 4 and 7: the canopy analysis through LegacyDLLUtil.Measure on drawn pictures.
    /// </summary>
    public class AnalysisTests
    {
        /// <summary>
        /// A fixed seed, shared by the class, makes the noisy pictures and their thresholds the
        /// same on every run.
        /// </summary>
        private static readonly Random mNoise = new Random(7);

        /// <summary>
        /// A 640x480 camera picture, thresholded by hand at 50%, whose colours are chosen by the point of the 480x480 analysis
        /// square (centre 240,240, fisheye radius 240) that each pixel lands on.
        /// </summary>
        private static Measurement Picture(Func<double, double, Color> aColorAt)
        {
            Bitmap lImage = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
            for (int y = 0; y < 480; y++)
            {
                for (int x = 0; x < 640; x++)
                {
                    // Each pixel is sampled at its centre (the +0.5) and scaled into the analysis
                    // square, so aColorAt is written in that square's coordinates.
                    lImage.SetPixel(x, y, aColorAt((x + 0.5) * 1.05599, (y + 0.5) * 1.05564 - 1));
                }
            }

            Measurement lMeasurement = new Measurement();
            lMeasurement.CameraImage = lImage;
            // The thumbnail is the same bitmap object as the full image.
            lMeasurement.CameraImageThumbnail = lImage;
            lMeasurement.CameraSettings.LensOffsetX = 0;
            lMeasurement.CameraSettings.LensOffsetY = 0;
            lMeasurement.CameraSettings.ViewableRange = 170;
            // Method 0 is the hand-set threshold; the threshold test switches to methods 1 and 2.
            lMeasurement.BinaryConversionMethod = 0;
            return lMeasurement;
        }

        private static Measurement LeftHalfLeaves()
        {
            // Black leaves wherever the square's x is below its centre of 240, white sky
            // elsewhere.
            return Picture((x, y) => x < 240 ? Color.Black : Color.White);
        }

        /// <summary>
        /// Measures aMeasurement as the current measurement, whose settings the analysis reads.
        /// </summary>
        internal static Measurement Measure(Measurement aMeasurement)
        {
            Measurement lCurrent = Program.CurrentMeasurement;
            Program.CurrentMeasurement = aMeasurement;
            // The finally block restores the previous measurement even when the analysis throws,
            // as the division-by-zero case does.
            try
            {
                LegacyDLLUtil.Measure(aMeasurement);
            }
            finally
            {
                Program.CurrentMeasurement = lCurrent;
            }
            return aMeasurement;
        }

        [Fact]
        public void OpenSkyAndHalfCoveredCanopyGiveTheirGapFractionLaiAndLeafDistribution()
        {
            // Open sky: every ring transmits fully, no leaf area is found, and ten zenith rings
            // are reported.
            Measurement lSky = Measure(Picture((x, y) => Color.White));
            Assert.Equal("1.00", lSky.GapFraction);
            Assert.Equal("0", lSky.LeafArea);
            Assert.All(lSky.TransmissionCoefficients, t => Assert.Equal("1.00", t));
            Assert.All(lSky.LeafDistribution, d => Assert.Equal("0.00", d));
            Assert.Equal(10, lSky.ZenithAngles.Length);

            // A gap fraction of one half in every ring: LAI = -ln(0.5) / K integrated = ln 2.
            Measurement lHalf = Measure(LeftHalfLeaves());
            // The leaf area string should equal ln 2, about 0.693, to two decimal places.
            Assert.Equal("0.50", lHalf.GapFraction);
            Assert.Equal(Math.Log(2), double.Parse(lHalf.LeafArea), 2);
            Assert.All(lHalf.TransmissionCoefficients, t => Assert.Equal("0.50", t));
            Assert.Equal(new[] { "1.00", "1.00", "1.00", "1.00", "1.00", "0.00", "0.00", "0.00", "0.00", "0.00" }, lHalf.LeafDistribution);

            // The classified image comes back: leaves black on the left, sky white on the right.
            Assert.Equal(Color.Black.ToArgb(), lHalf.MeasurementImage.GetPixel(120, 240).ToArgb());
            Assert.Equal(Color.White.ToArgb(), lHalf.MeasurementImage.GetPixel(360, 240).ToArgb());
        }

        [Fact]
        public void BlackedOutZenithRingsAndAzimuthSectorsAreLeftOut()
        {
            // Sky inside 42.5 degrees of zenith, leaves outside.
            Func<Measurement> lRing = () => Picture((x, y) => Math.Sqrt((x - 240) * (x - 240) + (y - 240) * (y - 240)) < 120 ? Color.White : Color.Black);
            Measurement lWhole = Measure(lRing());
            // Sky fills the first five zenith rings and leaves fill the last five.
            Assert.Equal(new[] { "1.00", "1.00", "1.00", "1.00", "1.00", "0.00", "0.00", "0.00", "0.00", "0.00" }, lWhole.TransmissionCoefficients);

            // lRing builds a new picture on each call, so this one starts without the results the
            // first run wrote.
            Measurement lInner = lRing();
            // With ZenithBlackoutAngle2 at 40, only the sky-filled inner part counts, giving a gap
            // of 1 and no leaf area.
            lInner.ZenithBlackoutAngle2 = 40;
            Measure(lInner);
            Assert.Equal("1.00", lInner.GapFraction);
            Assert.Equal("0", lInner.LeafArea);

            Measurement lRightHalf = LeftHalfLeaves();
            // Blacking out azimuths 180 to 360 removes the leafy left half, leaving only sky.
            lRightHalf.AzimuthBlackoutAngle1 = 180;
            lRightHalf.AzimuthBlackoutAngle2 = 360;
            Measure(lRightHalf);
            Assert.Equal("1.00", lRightHalf.GapFraction);
        }

        [Fact]
        public void OtsuAndEntropyThresholdsSeparateATwoTonePicture()
        {
            foreach (int lMethod in new[] { 1, 2 })
            {
                Measurement lMeasurement = Picture((x, y) =>
                {
                    // Grey of 60 and 180, each spread by at most 20 either way, so the two tones
                    // never overlap (80 at most against 160 at least).
                    int lGrey = (x < 240 ? 60 : 180) + mNoise.Next(-20, 21);
                    return Color.FromArgb(lGrey, lGrey, lGrey);
                });
                lMeasurement.BinaryConversionMethod = lMethod;
                // A threshold of 5 that the automatic method must replace; the last assertion
                // checks that it did.
                lMeasurement.BinaryConversionThreshold = 5;
                Measure(lMeasurement);
                Assert.Equal("0.50", lMeasurement.GapFraction);
                Assert.NotEqual(5, lMeasurement.BinaryConversionThreshold);
            }
        }

        [Fact]
        public void ASkyColourMarkedInTheFilterTurnsThosePixelsToSky()
        {
            Color lBlueSky = Color.FromArgb(50, 90, 160);
            Measurement lMeasurement = Picture((x, y) => x < 240 ? lBlueSky : Color.FromArgb(230, 230, 230));
            // At the 50% threshold the blue counts as leaves.
            Assert.Equal("0.50", Measure(lMeasurement).GapFraction);

            // Marking the blue as the lightest sky colour turns those pixels into sky, so the gap
            // becomes 1.
            lMeasurement.SkyCloudFilterLightestSky1 = lBlueSky.ToArgb();
            Assert.Equal("1.00", Measure(lMeasurement).GapFraction);
        }

        [Fact]
        public void TheThresholdFilterStretchesUpToABrightestFirstPixel()
        {
            Bitmap lBitmap = new Bitmap(2, 1);
            lBitmap.SetPixel(0, 0, Color.FromArgb(200, 200, 200));
            lBitmap.SetPixel(1, 0, Color.FromArgb(100, 100, 100));
            // Threshold 0.5 on a brighter first pixel (200) and a darker second one (100).
            RENTELIO.CI110.App.Imaging.Binarization.BinaryFilter.Apply(lBitmap, 0.5f);
            Color lBrightest = lBitmap.GetPixel(0, 0);
            // The brighter pixel comes back as exactly (11, 255, 3); the darker one keeps its red
            // of 100.
            Assert.Equal(new[] { 11, 255, 3 }, new int[] { lBrightest.R, lBrightest.G, lBrightest.B });
            Assert.Equal(100, lBitmap.GetPixel(1, 0).R);
        }

        [Fact]
        public void AnEmptyImageIsAllLeavesAndZeroAzimuthDivisionsThrow()
        {
            // Measured once with an image, then emptied, so the second run overwrites the first
            // run's results.
            Measurement lEmpty = Measure(Picture((x, y) => Color.White));
            lEmpty.CameraImage = null;
            lEmpty.CameraImageThumbnail = null;
            Measure(lEmpty);
            // With no image, everything counts as covered.
            Assert.Equal("0.00", lEmpty.GapFraction);
            Assert.All(lEmpty.LeafDistribution, d => Assert.Equal("1.00", d));

            Measurement lNoSectors = LeftHalfLeaves();
            lNoSectors.AzimuthDivions = 0;
            // Zero azimuth sectors end in a division by zero, yet this fresh measurement's gap
            // fraction is already written, so it is computed before that step.
            Assert.Throws<DivideByZeroException>(() => Measure(lNoSectors));
            Assert.Equal("0.50", lNoSectors.GapFraction);
        }
    }
}
