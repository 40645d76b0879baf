/*
 * Connects a Measurement to the native LegacyDLL and fills in its results. Measure first builds a
 * 480x480 image in PrepareBitmapForDLL, which may also set BinaryConversionThreshold. It then
 * calls Setup, which pushes calibration and geometry values into the DLL. MeasureImage and
 * DrawBitmap then hand the image to the DLL as a packed DIB. After that, the DLL getters are read
 * into string fields. Setup and the lens offsets read Program.CurrentMeasurement and
 * Settings.Default rather than the passed measurement. A threshold computed during preparation
 * reaches the DLL only when that measurement is the current one.
 */
using RENTELIO.CI110.App;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.Imaging;
using Binarization = RENTELIO.CI110.App.Imaging.Binarization;
using RENTELIO.CI110.App.Devices;
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace RENTELIO.CI110.App.Utils
{
    public class LegacyDLLUtil
    {
        /// <summary>
        /// Reads the four stored calibration values from Settings.Default and forwards them
        /// unchanged to SetupEx.
        /// </summary>
        public static void Setup()
        {
            LegacyDLLUtil.SetupEx
            (
                Settings.Default.PARZero,
                Settings.Default.PARSpan,
                Settings.Default.SunflecksZero,
                Settings.Default.SunflecksSpan
            );
        }

        /// <summary>
        /// Note: Most setup for this DLL pertains to the image setup.
        /// Instead of creating new graphics object and doing the setup, image setup is only
        /// done when it is required.
        /// </summary>
        public static void SetupEx(double aPARZero, double aPARSpan, double aSunflecksZero, double aSunflecksSpan)
        {
            // Azimuth blackout angles are mirrored as 360 minus the value, with the fraction cut
            // off first. For example, 45.7 becomes 315, and 0 gives 360, which is folded back to
            // 0.
            int lUpperAzimuthBlackoutAngle = 360 - (int)Program.CurrentMeasurement.AzimuthBlackoutAngle1;
            if (lUpperAzimuthBlackoutAngle == 360) lUpperAzimuthBlackoutAngle = 0;
            int lLowerAzimuthBlackoutAngle = 360 - (int)Program.CurrentMeasurement.AzimuthBlackoutAngle2;
            if (lLowerAzimuthBlackoutAngle == 360) lLowerAzimuthBlackoutAngle = 0;

            // Each zenith blackout angle is capped at half the viewable range, for example 75 when
            // the range is 150. The cap is written back into the current measurement, so it lasts
            // beyond this call.
            if (Program.CurrentMeasurement.ZenithBlackoutAngle1 > Program.CurrentMeasurement.CameraSettings.ViewableRange / 2f)
            {
                Program.CurrentMeasurement.ZenithBlackoutAngle1 = Program.CurrentMeasurement.CameraSettings.ViewableRange / 2f;
            }
            if (Program.CurrentMeasurement.ZenithBlackoutAngle2 > Program.CurrentMeasurement.CameraSettings.ViewableRange / 2f)
            {
                Program.CurrentMeasurement.ZenithBlackoutAngle2 = Program.CurrentMeasurement.CameraSettings.ViewableRange / 2f;
            }

            int lDLLMinZenithBlackoutAngle;
            int lDLLMaxZenithBlackoutAngle;
            // The DLL always receives the larger zenith angle as the upper blackout and the
            // smaller as the lower, whichever field holds which.
            if (Program.CurrentMeasurement.ZenithBlackoutAngle1 > Program.CurrentMeasurement.ZenithBlackoutAngle2)
            {
                lDLLMaxZenithBlackoutAngle = (int)Program.CurrentMeasurement.ZenithBlackoutAngle1;
                lDLLMinZenithBlackoutAngle = (int)Program.CurrentMeasurement.ZenithBlackoutAngle2;
            }
            else
            {
                lDLLMinZenithBlackoutAngle = (int)Program.CurrentMeasurement.ZenithBlackoutAngle1;
                lDLLMaxZenithBlackoutAngle = (int)Program.CurrentMeasurement.ZenithBlackoutAngle2;
            }

            // Any exception thrown by LegacyDLL.Setup is caught and discarded, so the caller
            // carries on without knowing the setup failed.
            try
            {
                // Each calibration value is divided by its multiplier from Settings. Latitude is
                // parsed from its string and truncated to an integer, and month, day and time are
                // passed as 0.
                LegacyDLL.Setup(
                        aPARZero / Settings.Default.PARZeroMultiplier,
                        aPARSpan / Settings.Default.PARSpanMultiplier,
                        aSunflecksZero / Settings.Default.SunflecksZeroMultiplier,
                        aSunflecksSpan / Settings.Default.SunflecksSpanMultiplier,
                        (int)Program.CurrentMeasurement.BinaryConversionThreshold,
                        (int)StringUtil.ToDouble(Program.CurrentMeasurement.Latitude),
                        Program.CurrentMeasurement.AzimuthDivions,
                        lUpperAzimuthBlackoutAngle,  // upper azimuth blackout
                        lLowerAzimuthBlackoutAngle, // lower azimuth blackout
                        Program.CurrentMeasurement.ZenithDivisions,
                        lDLLMaxZenithBlackoutAngle, // upper zenith blackout
                        lDLLMinZenithBlackoutAngle, // lower zenith blackout
                        Program.CurrentMeasurement.CameraSettings.ViewableRange,
                        0,  // month
                        0,  // day
                        0   // time
                        );
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands the raw byte array straight to the DLL with no checks or conversion.
        /// </summary>
        public static void MeasureFlecks(byte[] data)
        {
            LegacyDLL.MeasureFlecks(data);
        }

        /// <summary>
        /// When CameraImage is null, the result is a blank 24-bit 480x480 bitmap and the threshold
        /// is left as it was. Otherwise the thumbnail is drawn, adjusted, filtered and grayscaled
        /// onto a new 480x480 canvas, which the caller then owns.
        /// </summary>
        private static Bitmap PrepareBitmapForDLL(Measurement aMeasurement)
        {
            if (aMeasurement.CameraImage == null)
            {
                return GraphicsUtil.Create24BitBitmap(480, 480);
            }
            else
            {
                // this constant scalefactor fits balance image size with respect to
                // 4:3 and 16:9 resolutions
                float scalefactor = 0.6847361F;

                // calculate crop area wrt image resolution and user settings
                RectangleF cameraRectangle =
                    new RectangleF(
                            0,
                            -1,
                            Camera.VideoWindowSize.Width * scalefactor,
                            Camera.VideoWindowSize.Height * scalefactor);
                // Lens offsets are percentages of the scaled window size, and they shift the
                // drawing the opposite way. For example, a 640-pixel width scales to about 438.23,
                // so a 10 percent offset truncates to 43 and X becomes -43.
                RectangleF imageRectangle =
                    new RectangleF(
                            cameraRectangle.X - (int)(cameraRectangle.Width * (Program.CurrentMeasurement.CameraSettings.LensOffsetX / 100f)),
                            cameraRectangle.Y - (int)(cameraRectangle.Height * (Program.CurrentMeasurement.CameraSettings.LensOffsetY / 100f)),
                            cameraRectangle.Width,
                            cameraRectangle.Height);

                // crop original image
                Bitmap croppedimage = GraphicsUtil.Create24BitBitmap(480, 480);
                croppedimage.SetResolution(96F, 96F);
                Graphics graphics = Graphics.FromImage(croppedimage);

                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                graphics.DrawImage(
                     aMeasurement.CameraImageThumbnail,
                      imageRectangle.X,
                      imageRectangle.Y,
                      imageRectangle.Width,
                      imageRectangle.Height
                );

                // Brightness, contrast and gamma are stored as fractions and passed as whole
                // percentages, truncated; for example, 1.255 becomes 125.
                GraphicsUtil.AdjustBrightnessContrastGamma(croppedimage,
                  (int)(aMeasurement.ImageBrightness * 100), (int)(aMeasurement.ImageContrast * 100), (int)((aMeasurement.ImageGamma * 100)));

                // make a transparent circle around the cropped image image
                Bitmap img = BSSkyCloudFilter.Apply(croppedimage, aMeasurement);
                // The filtered result is drawn at full size through the same Graphics, on top of
                // the cropped pixels already on the canvas.
                img.SetResolution(96F, 96F);

                graphics.DrawImage(img, 0, 0, 480, 480);

                // The canvas is converted to grayscale in place, so the automatic threshold
                // methods below work on gray levels.
                GraphicsUtil.MakeGrayscaleImage(croppedimage);

                // perform threshold on aMeasurement image based on automated method
                if (aMeasurement.BinaryConversionMethod == (int)Binarization.BinarizationMethod.Otsu)
                {
                    // The stored threshold is 100 minus the computed value, rounded to 2 decimals;
                    // a result of 37.5 is stored as 62.5. Any other method keeps the existing
                    // threshold.
                    aMeasurement.BinaryConversionThreshold = Math.Round(100 - (float)RENTELIO.CI110.App.Imaging.Binarization.OtsuThreshold.GetThreshold(croppedimage), 2);
                }
                else if (aMeasurement.BinaryConversionMethod == (int)Binarization.BinarizationMethod.Entropy)
                {
                    aMeasurement.BinaryConversionThreshold = Math.Round(100 - (float)RENTELIO.CI110.App.Imaging.Binarization.EntropyThreshold.GetThreshold(croppedimage, Binarization.EntropyThreshold.HistogramType.HueSaturationBrightness), 2);
                }

                return croppedimage;
            }
        }

        /// <summary>
        /// Measures an aMeasurement and updates all output measurement values.
        /// </summary>
        /// <param name="aMeasurement">Measurement to measure.</param>
        public static void Measure(Measurement aMeasurement)
        {
            // this function could be called before camera finishes,
            // there could be a wait period for this
            if(aMeasurement.CameraImageThumbnail == null)
                aMeasurement.CameraImageThumbnail = Camera.GetCameraImageThumbnail(aMeasurement.CameraImage);

            aMeasurement.MeasurementImageThumbnail = new Bitmap((Bitmap)aMeasurement.CameraImageThumbnail.Clone());

            // Create a new image from the original camera thumbnail.
            aMeasurement.MeasurementImageThumbnail = PrepareBitmapForDLL(aMeasurement);

            // Setup the dll to measure the datas
            LegacyDLLUtil.Setup();

            // The same bitmap is both source and target. MeasureImage copies it into intermediate
            // bitmaps before clearing and redrawing it, so its pixels are read before being
            // overwritten.
            MeasureImage(aMeasurement.MeasurementImageThumbnail, aMeasurement.MeasurementImageThumbnail);
            // A clone is stored so that MeasurementImage does not share a bitmap object with the
            // thumbnail.
            aMeasurement.MeasurementImage = (Bitmap)aMeasurement.MeasurementImageThumbnail.Clone();

            // These values come from the DLL after Setup and DrawBitmap have run. GapFraction
            // always shows two decimals, while leaf area and angle show up to two.
            aMeasurement.GapFraction = Math.Round(LegacyDLL.GetTransCoeffDiffuse(), 2).ToString("#0.00");
            aMeasurement.LeafArea = (LegacyDLL.GetLai()).ToString("#0.##");
            aMeasurement.LeafAngle = (LegacyDLL.GetMeanLeafAngle()).ToString("#0.##");

            aMeasurement.ExtinctionCoefficients = new string[aMeasurement.ZenithDivisions];
            aMeasurement.TransmissionCoefficients = new string[aMeasurement.ZenithDivisions];

            // Zenith blackout angles are turned into radians against the viewable range. With a
            // range of 150 and angles 0 and 75, the span is 0 to π/2. If Angle1 is larger than
            // Angle2, the step is negative and the bins run downward.
            double lStart = (Math.PI * aMeasurement.ZenithBlackoutAngle1) / (float)aMeasurement.CameraSettings.ViewableRange;
            double lEnd = (Math.PI * aMeasurement.ZenithBlackoutAngle2) / (float)aMeasurement.CameraSettings.ViewableRange;

            double lStep = (lEnd - lStart) / aMeasurement.ZenithDivisions;

            aMeasurement.ZenithAngles = new String[aMeasurement.ZenithDivisions];
            aMeasurement.ExtinctionCoefficients = new string[aMeasurement.ZenithDivisions];
            aMeasurement.TransmissionCoefficients = new string[aMeasurement.ZenithDivisions];

            for (int i = 0; i < aMeasurement.ZenithDivisions; i++)
            {
                // Each bin is sampled at its midpoint. With 5 divisions over 0 to π/2, bin 0 is
                // π/20, and the label line turns that back into 150·(π/20)/π = 7.50°.
                double lDLLAngle = lStart + ((i + 0.5) * lStep);

                double lExtinctionCoefficient = LegacyDLL.GetExtinctionCoefficient(lDLLAngle, -1);

                aMeasurement.ZenithAngles[i] = (((float)aMeasurement.CameraSettings.ViewableRange *lDLLAngle) / Math.PI).ToString("#0.00") + "°";
                aMeasurement.ExtinctionCoefficients[i] = Math.Round(lExtinctionCoefficient, 2).ToString("#0.00");
                // Extinction is looked up by angle, but transmission is looked up by bin index i.
                aMeasurement.TransmissionCoefficients[i] = Math.Round(LegacyDLL.GetTransmissionCoefficient(-1, i), 2).ToString("#0.00");
            }

            // Decimal division keeps the fraction, so 360 over 7 divisions gives 51.43 and the
            // labels end at 360 degrees; zero divisions throws DivideByZeroException.
            double lAvgDegreesAzimuth = (double)(360m / aMeasurement.AzimuthDivions);
            aMeasurement.AzimuthAngles = new string[aMeasurement.AzimuthDivions];
            aMeasurement.LeafDistribution = new string[aMeasurement.AzimuthDivions];

            for (int i = 0; i < aMeasurement.AzimuthDivions; i++)
            {
                // Labels are rounded to whole degrees. For example, 4 divisions give "0° - 90°"
                // through "270° - 360°".
                aMeasurement.AzimuthAngles[i] = (lAvgDegreesAzimuth * i).ToString("#0") + "° - " + (lAvgDegreesAzimuth * (i + 1)).ToString("#0") + "°";
                aMeasurement.LeafDistribution[i] = Math.Round(LegacyDLL.GetLeafDistribution(i), 2).ToString("#0.00");
            }
        }

        /// <summary>
        /// Draws one image onto another to update it's current visuals.
        /// </summary>
        /// <param name="aImage">Image to be drawn onto.</param>
        private static void MeasureImage(Bitmap aImage, Bitmap aSource)
        {
            // Locking the source bitmap makes other code that locks the same bitmap object wait
            // until the copy and redraw are done.
            lock (aSource)
            {
                // Create a new image on a perfect PixelFormat.  Source images may have varying PixelFormats and added
                // noise to the image if left alone.
                Bitmap lImage1 = new Bitmap(480, 480, PixelFormat.Format24bppRgb);
                // A resolution of 96 dpi matches the resolution set on the prepared image, so
                // DrawImage at a point copies it pixel for pixel instead of rescaling it.
                lImage1.SetResolution(96F, 96F);
                Bitmap lImage2 = new Bitmap(480, 480, PixelFormat.Format24bppRgb);
                lImage2.SetResolution(96F, 96F);

                Graphics g1 = Graphics.FromImage(lImage1);
                g1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // Nearest-neighbour interpolation stops the copy from blending neighbouring
                // pixels.
                g1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g1.DrawImage(aSource, 0, 0);

                Graphics g2 = Graphics.FromImage(lImage2);
                g2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                // The second copy is the bitmap passed to the DLL, and g2 supplies the device
                // context the DLL draws into.
                g2.DrawImage(lImage1, 0, 0);

                // Draw the source image onto the new image.
                LegacyDLLUtil.DrawBitmap(g2, lImage2, 0, 0, true);
                // Flush sends pending GDI+ drawing to the bitmap before lImage2 is copied onto the
                // target.
                g2.Flush();

                // Draw the new image onto the source image.
                Graphics g = Graphics.FromImage(aImage);
                // The target is cleared to transparent and then fully covered with the 480x480
                // result, so it ends up holding only the output drawn by the DLL.
                g.Clear(Color.Transparent);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.DrawImage(lImage2, 0, 0, 480, 480);
                g.ResetClip();
                g.Flush();
            }
        }

        private static void DrawBitmap(Graphics aGraphics, Bitmap aBaseBitmap, int aOffsetX, int aOffsetY, bool aShowLeafs)
        {
            // While the HDC is held, other GDI+ calls on aGraphics are not allowed until
            // ReleaseHdc below.
            IntPtr hdc = aGraphics.GetHdc();

            Win32Util.RECT rect = new Win32Util.RECT();
            rect.Top = aOffsetX;
            rect.Right = aBaseBitmap.Width;
            rect.Left = aOffsetY;
            rect.Bottom = aBaseBitmap.Height;

            // Convert the Bitmap into a DIB.
            MemoryStream ostream = new MemoryStream();
            // The bitmap is saved as a BMP file in memory. Cutting off the file header leaves a
            // packed DIB, the info header followed by the pixels, which is what is copied to
            // unmanaged memory.
            aBaseBitmap.Save(ostream, ImageFormat.Bmp);  // Notice that this only seems to work for BMP.

            byte[] buffer = ostream.ToArray();
            int headerSize = Marshal.SizeOf(typeof(Win32Util.BITMAPFILEHEADER));

            // Copy the BMP data into the unmanaged memory.
            IntPtr hGlobalOut = Win32Util.GlobalAlloc(Win32Util.GHND, new UIntPtr((uint)(ostream.Length - headerSize)));
            // GHND allocates movable, zero-filled memory. GlobalLock gives the pointer used for
            // the copy, while the DLL receives the handle itself.
            IntPtr lpGlobalOut = Win32Util.GlobalLock(hGlobalOut);
            Marshal.Copy(buffer, headerSize, lpGlobalOut, (int)ostream.Length - headerSize);
            try
            {
                // An exception from the DLL is written to the console, so the cleanup below still
                // runs.
                LegacyDLL.DrawBitmap(hGlobalOut, hdc, rect, aShowLeafs);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            // The device context is released first, then the global memory is unlocked and freed,
            // in reverse order of acquisition.
            aGraphics.ReleaseHdc(hdc);
            Win32Util.GlobalUnlock(hGlobalOut);
            Win32Util.GlobalFree(hGlobalOut);
        }
    }
}
