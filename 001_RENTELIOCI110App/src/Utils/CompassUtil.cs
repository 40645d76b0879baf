/*
 * Shows a compass bearing as coloured text in a label or text box, and as a short radial mark
 * inside a ring on a 725-pixel square image. Bearings within 5 degrees of north are green and all
 * others red. Anything outside 0 to 360 appears as "Error" in text and is not drawn as a mark. The
 * pens are shared statics, so every caller draws with the same instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENTELIO.CI110.App.Utils
{
    public class CompassUtil
    {
        private static Pen compassBearingValid = new Pen(Color.FromArgb(200, Color.Green), 15);
        private static Pen compassBearingInvalid = new Pen(Color.FromArgb(200, Color.Red), 15);
        /// <summary>
        /// Green only for bearings strictly above 355 or strictly below 5, so 3 and 360 are green
        /// while 5 and 355 are red; out-of-range values fall through to red.
        /// </summary>
        private static Pen getCurrentPen(double aCompassBearing)
        {
            Pen currentPen = compassBearingInvalid;
            if (aCompassBearing >= 0 && aCompassBearing <= 360)
            {
                if (aCompassBearing > 355 || aCompassBearing < 5)
                {
                    currentPen = compassBearingValid;
                }
            }
            return currentPen;
        }

        /// <summary>
        /// Exceptions, such as from a null label, are written to the console and swallowed;
        /// UpdateTextBox below behaves the same way.
        /// </summary>
        public static void UpdateLabel(Label aLabel, double aCompassBearing)
        {
            try
            {
                aLabel.ForeColor = getCurrentPen(aCompassBearing).Color;
                aLabel.Text = getFormattedCompassBearing(aCompassBearing);
                aLabel.Invalidate();
            }
            catch (Exception exe)
            {
                Console.WriteLine(exe.ToString());
            }
        }
        public static void UpdateTextBox(TextBox aTextBox, double aCompassBearing)
        {
            try
            {
                aTextBox.ForeColor = getCurrentPen(aCompassBearing).Color;
                aTextBox.Text = getFormattedCompassBearing(aCompassBearing);
                aTextBox.Invalidate();
            }
            catch (Exception exe)
            {
                Console.WriteLine(exe.ToString());
            }
        }
        /// <summary>
        /// Appends N or S and, away from north, E or W. Examples: 2 gives "2.0° N" and 45 gives
        /// "45.0° NE". 180 gives "180.0° SW" because E needs a bearing under 180, and exactly 90
        /// counts as north, giving "90.0° NE". F1 uses the current culture's decimal separator.
        /// </summary>
        private static string getFormattedCompassBearing(double aCompassBearing)
        {
            if (aCompassBearing >= 0 && aCompassBearing <= 360)
            {
                string degree = aCompassBearing.ToString("F1") + "°";
                string eastWest = "";
                string northSouth = "";
                if (!(aCompassBearing > 355 || aCompassBearing < 5))
                {
                    if (aCompassBearing < 180)
                    {
                        eastWest = "E";
                    }
                    else
                    {
                        eastWest = "W";
                    }
                }
                if (aCompassBearing < 270 && aCompassBearing > 90)
                {
                    northSouth = "S";
                }
                else
                {
                    northSouth = "N";
                }

                return degree + " " + northSouth + eastWest;
            }
            else
            {
                return "Error";
            }
        }

        /// <summary>
        /// Locking the bitmap serializes callers that lock the same instance. The image is cleared
        /// to transparent even when the bearing is out of range and nothing is drawn.
        /// </summary>
        public static void UpdateBitmap(Bitmap aBitmap, double aCompassBearing)
        {
            Graphics bufferG;
            lock (aBitmap)
            {
                bufferG = Graphics.FromImage(aBitmap);
                bufferG.Clear(Color.Transparent);
                UpdateBitmap(bufferG, aCompassBearing);
                bufferG.Dispose();
            }
        }

        /// <summary>
        /// Draws on a fixed 725-pixel square whatever the target size. The clip is a 30-pixel ring
        /// between radii of about 333 and 362.5, while the line runs from radius 344.5 to 380.5, so
        /// only the part inside the ring shows as a tick.
        /// </summary>
        public static void UpdateBitmap(Graphics bufferG, double aCompassBearing)
        {
            try
            {
                if (aCompassBearing >= 0 && aCompassBearing <= 360)
                {
                    int height = 725;
                    int width = 725;
                    float centreFloat = height / 2.0F;   // Centre of image
                    int lineSize = 30;
                    System.Drawing.Drawing2D.GraphicsPath fillPath = new System.Drawing.Drawing2D.GraphicsPath();
                    fillPath.AddEllipse(0, 0, height, width); // Draw line on the circle
                    fillPath.AddEllipse(lineSize, lineSize, height - lineSize * 2 + 1, width - lineSize * 2 + 1); //hole in the middle

                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, width, height);
                    rect.Inflate(0, 0);

                    float xCentre = (float)(rect.Width / 2.0);   // Centre of image in X
                    float yCentre = (float)(rect.Height / 2.0);  // Centre of image in Y

                    int addSize = 18;

                    // Turns a clockwise-from-north bearing into a counter-clockwise-from-east
                    // angle, and the y terms are negated because screen y grows downward. Example:
                    // 90 gives angle 0, so the mark sits at the right edge, centred vertically.
                    float cosBearing = (float)Math.Cos((-aCompassBearing + 90) * Math.PI / 180);
                    float sinBearing = (float)Math.Sin((-aCompassBearing + 90) * Math.PI / 180);

                    bufferG.SetClip(fillPath);
                    bufferG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                    // Draw line
                    bufferG.DrawLine(getCurrentPen(aCompassBearing),
                                     (centreFloat + addSize) * cosBearing + xCentre,
                                     -(centreFloat + addSize) * sinBearing + yCentre,
                                     (centreFloat - addSize) * cosBearing + xCentre,
                                     -(centreFloat - addSize) * sinBearing + yCentre);

                    bufferG.ResetClip();
                    fillPath.Dispose();
                }
            }
            catch (Exception exe)
            {
                Console.WriteLine(exe.ToString());
            }
        }
    }
}
