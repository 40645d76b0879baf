using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace RENTELIO.CI110.App.Utils
{
    public static class GraphicsUtil
    {
        /// <summary>
        /// A blank bitmap of 24 bits per pixel (no alpha).
        /// </summary>
        public static Bitmap Create24BitBitmap(int aWidth, int aHeight)
        {
            return new Bitmap(aWidth, aHeight, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// A blank, fully transparent bitmap of 32 bits per pixel with alpha.
        /// </summary>
        public static Bitmap Create32BitBitmap(int aWidth, int aHeight)
        {
            return new Bitmap(aWidth, aHeight, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Adjusts the bitmap in place. Each value runs from 0 to 100 and 50 leaves the image as
        /// it is: brightness adds up to half the full scale, contrast scales the distance from
        /// mid-grey by 0 to 2 times, and gamma goes from 4 (darker) to 0.25 (lighter).
        /// </summary>
        public static void AdjustBrightnessContrastGamma(Bitmap aBitmap, int aBrightness, int aContrast, int aGamma)
        {
            float lContrast = aContrast / 50f;
            float lOffset = 0.5f * (1f - lContrast) + (aBrightness - 50) / 100f;
            float[][] lMatrix = new float[][]
            {
                new float[] { lContrast, 0, 0, 0, 0 },
                new float[] { 0, lContrast, 0, 0, 0 },
                new float[] { 0, 0, lContrast, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { lOffset, lOffset, lOffset, 0, 1 }
            };
            ImageAttributes lAttributes = new ImageAttributes();
            lAttributes.SetColorMatrix(new ColorMatrix(lMatrix));
            lAttributes.SetGamma((float)Math.Pow(2.0, (50 - aGamma) / 25.0));
            DrawThrough(aBitmap, lAttributes);
        }

        /// <summary>
        /// Turns the bitmap grey in place, each pixel taking its luminance
        /// (0.299 R + 0.587 G + 0.114 B).
        /// </summary>
        public static void MakeGrayscaleImage(Bitmap aBitmap)
        {
            float[][] lMatrix = new float[][]
            {
                new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
                new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
                new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            };
            ImageAttributes lAttributes = new ImageAttributes();
            lAttributes.SetColorMatrix(new ColorMatrix(lMatrix));
            DrawThrough(aBitmap, lAttributes);
        }

        /// <summary>
        /// Returns a new bitmap of the same size holding the image turned by aAngle degrees
        /// clockwise about its centre; corners turned out of the frame are cut off.
        /// </summary>
        public static Bitmap RotateImage(Image aImage, float aAngle)
        {
            Bitmap lResult = new Bitmap(aImage.Width, aImage.Height, PixelFormat.Format32bppArgb);
            // The result keeps the image's resolution. A bitmap made in memory has 96 dpi on
            // Windows but none under Mono, where 96 is taken instead.
            lResult.SetResolution(aImage.HorizontalResolution > 0 ? aImage.HorizontalResolution : 96f,
                aImage.VerticalResolution > 0 ? aImage.VerticalResolution : 96f);
            using (Graphics lGraphics = Graphics.FromImage(lResult))
            {
                lGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                lGraphics.TranslateTransform(aImage.Width / 2f, aImage.Height / 2f);
                lGraphics.RotateTransform(aAngle);
                lGraphics.TranslateTransform(-aImage.Width / 2f, -aImage.Height / 2f);
                lGraphics.DrawImage(aImage, 0, 0, aImage.Width, aImage.Height);
            }
            return lResult;
        }

        /// <summary>
        /// The largest size of the aWidth by aHeight shape that fits in aMaxWidth by aMaxHeight,
        /// e.g. 900 x 600 in 450 x 450 gives 450 x 300.
        /// </summary>
        public static Size ResizeMaintainAspectRatio(int aMaxWidth, int aMaxHeight, int aWidth, int aHeight)
        {
            double lScale = Math.Min((double)aMaxWidth / aWidth, (double)aMaxHeight / aHeight);
            return new Size((int)Math.Round(aWidth * lScale), (int)Math.Round(aHeight * lScale));
        }

        /// <summary>
        /// Redraws a copy of the bitmap onto the bitmap through the given attributes.
        /// </summary>
        private static void DrawThrough(Bitmap aBitmap, ImageAttributes aAttributes)
        {
            using (Bitmap lCopy = (Bitmap)aBitmap.Clone())
            using (Graphics lGraphics = Graphics.FromImage(aBitmap))
            {
                lGraphics.CompositingMode = CompositingMode.SourceCopy;
                lGraphics.DrawImage(lCopy, new Rectangle(0, 0, aBitmap.Width, aBitmap.Height),
                    0, 0, aBitmap.Width, aBitmap.Height, GraphicsUnit.Pixel, aAttributes);
            }
        }
    }
}
