/*
 * Rewrites a bitmap's pixels in place according to their brightness, in two ways. The
 * three-argument overload redraws the image through a GDI+ ColorMatrix that sets each colour
 * channel to half the sum of R, G and B. The two-argument overload works on locked 32bpp ARGB
 * pixels: a first pass finds the lowest and highest HSL brightness, and a second rescales each
 * pixel to that range and compares it with the threshold.
 */
using System.Drawing;



using RENTELIO.CI110.App.Utils;
using System.Drawing.Imaging;

namespace RENTELIO.CI110.App.Imaging.Binarization
{
    public class BinaryFilter
    {
        public static void Apply(Bitmap aBitmap, float aThreshold, bool aUseOldMethod)
        {
            Graphics graphics = Graphics.FromImage(aBitmap);
            ImageAttributes ia = new ImageAttributes();

            float[][] fdata;
            // Each output channel is the sum of the input channels times that column's entries, so
            // R, G and B all become 0.5(R+G+B), clamped at 1. For example (0.4, 0.2, 0.2) gives
            // 0.4 grey, and white gives 1.2, which is clamped to white; alpha passes through.
            fdata = new float[][] { 
					new float[] {0.5f, 0.5f, 0.5f, 0, 0},
					new float[] {0.5f, 0.5f, 0.5f, 0, 0},
					new float[] {0.5f, 0.5f, 0.5f, 0, 0},
					new float[] {0, 0, 0, 1, 0},
					new float[] {0, 0, 0, 0, 1}};

            System.Drawing.Imaging.ColorMatrix myColorMatrix = new System.Drawing.Imaging.ColorMatrix(fdata);
            ia.SetColorMatrix(myColorMatrix);
            graphics.DrawImage(aBitmap,
                new Rectangle(0, 0, aBitmap.Width, aBitmap.Height),
                0, 0, aBitmap.Width, aBitmap.Height,
                GraphicsUnit.Pixel, ia);
            ia.Dispose();
            graphics.Dispose();
        }

        public static unsafe void Apply(Bitmap aBitmap, float aThreshold)
        {
            #region Level Stretching

            // Locking as Format32bppArgb gives 4 bytes per pixel whatever the bitmap's own format;
            // the changes are written back at UnlockBits.
            BitmapData _bmp_data = aBitmap.LockBits(new Rectangle(0, 0, aBitmap.Width, aBitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            // Min starts at 1 and max at 0, the ends of GetBrightness's 0 to 1 range, so the first
            // pixel sets both.
            float _brightness_max = 0;
		    float _brightness_min = 1;
		    // Format32bppArgb uses 4 bytes per pixel, laid out in memory as B, G, R and then
		    // alpha.
		    int _bytes_per_pixel = 4;

            for (int yy = 0; yy < aBitmap.Height; yy++)
		    {

                // Rows are reached through Stride, which can be larger than Width times 4 bytes.
                byte* _current_row_ref = (byte*)_bmp_data.Scan0 + (yy * _bmp_data.Stride);
                for (int xx = 0; xx < aBitmap.Width; xx++)
			    {
				    int _current_byte_offset = xx * _bytes_per_pixel;
                    Color _current_color = Color.FromArgb(_current_row_ref[_current_byte_offset + 2], _current_row_ref[_current_byte_offset + 1], _current_row_ref[_current_byte_offset + 0]);
                    float _current_brightness = _current_color.GetBrightness();

				    if (_current_brightness < _brightness_min)
					    _brightness_min = _current_brightness;
				    if (_current_brightness > _brightness_max)
					    _brightness_max = _current_brightness;
			    }
		    }
            
            for (int yy = 0; yy < aBitmap.Height; yy++)
		    {

                byte* _current_row_ref = (byte*)_bmp_data.Scan0 + (yy * _bmp_data.Stride);
                for (int xx = 0; xx < aBitmap.Width; xx++)
			    {
				    int _current_byte_offset = xx * _bytes_per_pixel;
                    Color _current_color = Color.FromArgb(_current_row_ref[_current_byte_offset + 2], _current_row_ref[_current_byte_offset + 1], _current_row_ref[_current_byte_offset + 0]);
                    // The darkest pixel maps to 0 and the brightest to 1. With min 0.2 and max
                    // 0.8, a pixel of 0.65 gives 0.75, which is above a threshold of 0.5.
                    float _calculated_brightness = ((_current_color.GetBrightness() - _brightness_min) / (_brightness_max - _brightness_min));

				    // Pixels above the threshold get alpha 0 and the colour R=11, G=255, B=3; the
				    // others keep their colour and get alpha 120.
				    if (_calculated_brightness > aThreshold)
				    {
                        _current_row_ref[_current_byte_offset + 3] = 0;// transparency
                        _current_row_ref[_current_byte_offset + 2] = 11;
                        _current_row_ref[_current_byte_offset + 1] = 255;
                        _current_row_ref[_current_byte_offset] = 3;
				    }
				    else
                        _current_row_ref[_current_byte_offset + 3] = 120;//transparency
			    }
		    }

            aBitmap.UnlockBits(_bmp_data);

            #endregion
        }
    }
}
