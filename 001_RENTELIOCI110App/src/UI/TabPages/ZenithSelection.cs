/*
 * A tab page that sets how many zenith divisions a measurement uses and which inner and outer
 * zenith bands are excluded, either with three sliders or by dragging on the camera picture box it
 * is attached to. AttachMeasurementTab loads the current measurement into the sliders and hooks
 * the picture box's mouse events, and DetachMeasurementTab removes the hooks and stops the timer.
 * Presses and drags are recorded as points in 725-pixel image coordinates. The refreshImage timer
 * turns those points into slider values through DrawZenithSelection and redraws the shaded mask.
 * All three sliders report changes to trkDivisions_ValueChanged, which writes the division count
 * and the halved blackout angles back to the current measurement.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using RENTELIO.CI110.App.Utils;
using System.Drawing.Imaging;
using RENTELIO.CI110.App.UserControls.SharedControls;
using RENTELIO.CI110.App.DirectShow;

namespace RENTELIO.CI110.App.UI.TabPages
{
    public partial class ZenithSelection : UserControl
    {
        /// <summary>
        /// Size of the square image area inside the picture box; the stored mouse points and the
        /// mask bitmap all use this 725x725 space.
        /// </summary>
        int picWidth = 725;
        int picHeight = 725;

        /// <summary>
        /// Exact centre of the 725-pixel image, used by DrawZenithSelection and DrawZenithMask;
        /// picCamera_MouseDown uses the integer half, 362, instead.
        /// </summary>
        PointF centerPoint = new PointF(362.5f, 362.5f);

        /// <summary>
        /// True between a press and its release; while it is set, the timer redraws on every tick.
        /// </summary>
        private bool showZenithClip = false;
        /// <summary>
        /// Press point and drag end in image coordinates. A value of -1 marks no point; it lies
        /// over 500 pixels from the centre, past the 100% clamp in getZenithDegreesFromRadius.
        /// </summary>
        private int ZenithImageMouseDownX = -1;
        private int ZenithImageMouseDownY = -1;
        private int ZenithImageMouseUpX = -1;
        private int ZenithImageMouseUpY = -1;
        /// <summary>
        /// Copy of the last release point. Unlike ZenithImageMouseUpX/Y it is not moved by drags or
        /// retouches, so each new press is compared against it.
        /// </summary>
        private int RealZenithImageMouseUpX = -1;
        private int RealZenithImageMouseUpY = -1;
        private bool skipMouseUp = false;
        /// <summary>
        /// Asks the next timer tick for a single redraw, which also ends the DirectShowHelper pause
        /// set on press.
        /// </summary>
        private bool refreshOneTime = false;
        private bool MouseMoving = false;
        private Point LastMouseMove = Point.Empty;

        /// <summary>
        /// Set while AttachMeasurementTab loads slider values, so trkDivisions_ValueChanged does
        /// not write them back to the measurement.
        /// </summary>
        private bool attaching = false;

        private double lastStartingAngleDegrees = 0;
        private double lastEndingAngleDegrees = 0;
        private double lastZenithImageMouseUpX = -1;
        private double lastZenithImageMouseUpY = -1;

        /// <summary>
        /// Off-screen canvas that DrawZenithMask composes under a lock before copying it to the
        /// picture box.
        /// </summary>
        public Bitmap ZenithSelectionBitmap = GraphicsUtil.Create32BitBitmap(725, 725);

        /// <summary>
        /// False while a finger is down; DrawZenithMask then shades out to the full image edge
        /// instead of a 12-pixel inset.
        /// </summary>
        private bool doneZenithMarking = true;
        /// <summary>
        /// Alpha 150 keeps the preview visible under the excluded zones.
        /// </summary>
        private SolidBrush ZenithBrush = new SolidBrush(Color.FromArgb(150, Color.Blue));

        public PictureBoxEx picCamera = null;

        /// <summary>
        /// Faint white disc drawn under the finger while dragging.
        /// </summary>
        private Brush fingerLocationBrush = new SolidBrush(Color.FromArgb(50, Color.White));

        public ZenithSelection()
        {
            InitializeComponent();
        }

        private void ZenithSelection_Load(object sender, EventArgs e)
        {
        }

        private void picCamera_MouseDown(object sender, MouseEventArgs e)
        {
            // Paused here and released by the one-time redraw in refreshImage_Tick after the
            // matching release or drag.
            DirectShowHelper.ignoreForASecond = true;

            doneZenithMarking = false;

            // Shifts from picture box coordinates to the centred 725-pixel image: with a
            // 765-pixel-wide box the surplus is 40, so e.X 400 becomes 380.
            int MouseDownX = e.X - (picCamera.Width - picWidth) / 2;
            int MouseDownY = e.Y - (picCamera.Height - picHeight) / 2;

            #region current radius
            // Integer division gives 362, so these radii are measured from a centre half a pixel
            // off the one DrawZenithSelection uses.
            double centerPointX = picWidth / 2;
            double centerPointY = picHeight / 2;

            // Radii of the last release, the previous press and this press; each is turned into an
            // angle so the three can be compared against a tolerance in degrees.
            double deltaX = RealZenithImageMouseUpX - centerPointX;
            double deltaY = RealZenithImageMouseUpY - centerPointY;
            double currentRadius = Math.Round(Math.Sqrt(deltaX * deltaX + deltaY * deltaY), MidpointRounding.AwayFromZero);
            #endregion

            #region mouse down radius
            deltaX = ZenithImageMouseDownX - centerPointX;
            deltaY = ZenithImageMouseDownY - centerPointY;
            double mouseDownRadius = Math.Round(Math.Sqrt(deltaX * deltaX + deltaY * deltaY), MidpointRounding.AwayFromZero);
            #endregion

            #region click radius
            deltaX = MouseDownX - centerPointX;
            deltaY = MouseDownY - centerPointY;
            double mouseUpRadius = Math.Round(Math.Sqrt(deltaX * deltaX + deltaY * deltaY), MidpointRounding.AwayFromZero);
            #endregion

            #region calculate the degree of MouseRadius, mouseDownRadius, and mouseUpRadius
            int currentRadiusDegree = getZenithDegreesFromRadius(centerPointX, currentRadius);
            int mouseDownRadiusDegree = getZenithDegreesFromRadius(centerPointX, mouseDownRadius);
            int mouseUpRadiusDegree = getZenithDegreesFromRadius(centerPointX, mouseUpRadius);
            #endregion

            #region calculate the diffirence between currentRadius, mouseDownRadius and mouseUpRadius
            int diffCurAndMouseUp = Math.Abs(currentRadiusDegree - mouseUpRadiusDegree);
            int diffCurAndMouseDown = Math.Abs(mouseDownRadiusDegree - mouseUpRadiusDegree);
            #endregion

            #region adjust where to move the selected line on the preview image
            // Retouch rule. If this press lands within tolerance of the last released ring, the
            // drag end jumps here, so dragging moves that ring while the previous press ring
            // stays. If it lands near the previous press ring instead, the press point takes the
            // last release, so that ring stays fixed and the drag replaces the other one.
            // Otherwise neither point changes until the first move.
            if (diffCurAndMouseUp < Properties.Settings.Default.ZenithRetouchTolerance)
            {
                ZenithImageMouseUpX = MouseDownX;
                ZenithImageMouseUpY = MouseDownY;
            }
            else if (diffCurAndMouseDown < Properties.Settings.Default.ZenithRetouchTolerance)
            {
                ZenithImageMouseDownX = RealZenithImageMouseUpX;
                ZenithImageMouseDownY = RealZenithImageMouseUpY;
            }
            #endregion

            // Turns on continuous timer redraws and lets picCamera_MouseMove track the drag.
            showZenithClip = true;

        }

        private void picCamera_MouseUp(object sender, MouseEventArgs e)
        {
            showZenithClip = false;
            MouseMoving = false;

            // The next mask uses the inset outer border again.
            doneZenithMarking = true;

            if (skipMouseUp)
            {
                ZenithImageMouseDownX = e.X - (picCamera.Width - picWidth) / 2;
                ZenithImageMouseDownY = e.Y - (picCamera.Height - picHeight) / 2;
                skipMouseUp = false;             
            }
            else
            {
                // The release becomes the new drag end and also the reference ring for the next
                // press's retouch test.
                ZenithImageMouseUpX = e.X - (picCamera.Width - picWidth) / 2;
                ZenithImageMouseUpY = e.Y - (picCamera.Height - picHeight) / 2;

                RealZenithImageMouseUpX = ZenithImageMouseUpX;
                RealZenithImageMouseUpY = ZenithImageMouseUpY;
            }

            // The timer keeps running after this; later ticks draw only when refreshOneTime or
            // showZenithClip is set.
            refreshOneTime = true;
            refreshImage.Enabled = true;
        }

        private void refreshImage_Tick(object sender, EventArgs e)
        {
            // Nothing is drawn while the tab is hidden, and a pending one-time refresh waits until
            // the tab is shown again.
            if (this.Visible)
            {
                if (refreshOneTime)
                {
                    refreshOneTime = false;

                    DrawZenithSelection();

                    // Ends the pause set in picCamera_MouseDown.
                    DirectShowHelper.ignoreForASecond = false;

                }
                else if (showZenithClip)
                {
                    DrawZenithSelection();
                }
            }
        }

        private void picCamera_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only moves that follow a press on this picture count. The drag end follows the
                // finger in image coordinates, while LastMouseMove keeps the raw box position for
                // the finger disc.
                if (showZenithClip)
                {
                    MouseMoving = true;

                    LastMouseMove = e.Location;

                    ZenithImageMouseUpX = e.X - (picCamera.Width - picWidth) / 2;
                    ZenithImageMouseUpY = e.Y - (picCamera.Height - picHeight) / 2;

                    refreshOneTime = true;
                    refreshImage.Enabled = true;

                }
            }
        }

        public void AttachMeasurementTab(PictureBoxEx aPictureBox)
        {
           attaching = true;

            // Clears the press and drag points, so the first redraw leaves the sliders as loaded;
            // the Real release point is kept for the next retouch test.
            ZenithImageMouseDownX = -1;
            ZenithImageMouseDownY = -1;
            ZenithImageMouseUpX = -1;
            ZenithImageMouseUpY = -1;

            trkDivisions.Value = Program.CurrentMeasurement.ZenithDivisions;
            // Both angle sliders span the camera's viewable range, and that maximum also scales
            // getZenithDegreesFromRadius.
            trkStartingAngle.Maximum = Program.CurrentMeasurement.CameraSettings.ViewableRange;
            trkEndingAngle.Maximum = Program.CurrentMeasurement.CameraSettings.ViewableRange;

            // Stored blackout angles are capped at half the viewable range: with a range of 170, a
            // stored 95 becomes 85 and fills the slider.
            if (Program.CurrentMeasurement.ZenithBlackoutAngle2 > ((double)Program.CurrentMeasurement.CameraSettings.ViewableRange) / 2) { Program.CurrentMeasurement.ZenithBlackoutAngle2 = ((double)Program.CurrentMeasurement.CameraSettings.ViewableRange) / 2.0; }
            if (Program.CurrentMeasurement.ZenithBlackoutAngle1 > ((double)Program.CurrentMeasurement.CameraSettings.ViewableRange) / 2) { Program.CurrentMeasurement.ZenithBlackoutAngle1 = ((double)Program.CurrentMeasurement.CameraSettings.ViewableRange) / 2.0; }
            // The measurement stores half angles and the sliders hold full angles, so a stored 10
            // shows as 20. This value is read after the clamps above.
            double trkLeftValue = Program.CurrentMeasurement.ZenithBlackoutAngle1 * 2;

            // The outer slider counts from the far end: a range of 170 and a stored 10 give 170 -
            // 20 = 150.
            double trkRightValue = ((double)Program.CurrentMeasurement.CameraSettings.ViewableRange) - Program.CurrentMeasurement.ZenithBlackoutAngle2 * 2;

            trkStartingAngle.Value = trkLeftValue;
            trkEndingAngle.Value = trkRightValue;

            lastStartingAngleDegrees = trkLeftValue;
            lastEndingAngleDegrees = trkRightValue;

            lblExcludedArea1.Text = "0 - " + (int)Math.Round(trkStartingAngle.Value);
            lblExcludedArea1.Invalidate();

            // Shows the outer excluded band counted from the lens edge: with LensFormat 170 and
            // the slider at 150, the label reads 170 - 20.
            lblExcludedArea2.Text = Properties.Settings.Default.LensFormat + " - " + (Properties.Settings.Default.LensFormat - (int)Math.Round(trkEndingAngle.Value));
            lblExcludedArea2.Invalidate();


            picCamera = aPictureBox;

            // Handlers are added on every call and removed only by DetachMeasurementTab, so
            // attaching twice without detaching runs each handler twice.
            picCamera.MouseDown += new MouseEventHandler(picCamera_MouseDown);
            picCamera.MouseUp += new MouseEventHandler(picCamera_MouseUp);
            picCamera.MouseMove += new MouseEventHandler(picCamera_MouseMove);
            Program.MainForm.tpMeasurement.DrawVisibleLayer();

            // The first redraw happens on the next tick; the -1 points leave the sliders untouched
            // and only the mask is drawn.
            refreshOneTime = true;
            refreshImage.Enabled = true;

            attaching = false;
        }

        public void DetachMeasurementTab(PictureBoxEx aPictureBox)
        {

            // Stopping the timer keeps ticks from drawing to this picture box after it is
            // detached.
            refreshImage.Enabled = false;

            MouseMoving = false;

            // A new delegate removes the earlier one because delegates with the same target and
            // method compare equal.
            aPictureBox.MouseDown -= new MouseEventHandler(picCamera_MouseDown);
            aPictureBox.MouseUp -= new MouseEventHandler(picCamera_MouseUp);
            aPictureBox.MouseMove -= new MouseEventHandler(picCamera_MouseMove);
        }

        /// <summary>
        /// Redraws the mask from the current slider values; slider and keypad edits use this path,
        /// while finger drags go through DrawZenithSelection.
        /// </summary>
        private void DrawEverything()
        {


            DrawZenithMask();

            lastStartingAngleDegrees = trkStartingAngle.Value;
            lastEndingAngleDegrees = trkEndingAngle.Value;

        }

        public void DrawZenithSelection()
        {
            lastZenithImageMouseUpX = ZenithImageMouseUpX;
            lastZenithImageMouseUpY = ZenithImageMouseUpY;

            // Distance of each point from the exact image centre, rounded to whole pixels.
            double deltaX = ZenithImageMouseDownX - centerPoint.X;
            double deltaY = ZenithImageMouseDownY - centerPoint.Y;
            double mouseDownRadius = Math.Round(Math.Sqrt(deltaX * deltaX + deltaY * deltaY), MidpointRounding.AwayFromZero);

            deltaX = ZenithImageMouseUpX - centerPoint.X;
            deltaY = ZenithImageMouseUpY - centerPoint.Y;
            double mouseUpRadius = Math.Round(Math.Sqrt(deltaX * deltaX + deltaY * deltaY), MidpointRounding.AwayFromZero);

            // Equal radii, including both points at -1, leave the sliders as they are. Otherwise
            // the farther point sets the outer slider and the nearer one the inner: with range
            // 170, radii 300 and 100 give 140 and 46 degrees, so the outer slider becomes
            // LensFormat - 140 and the inner slider 46.
            if (mouseDownRadius != mouseUpRadius)
            {
                if (mouseDownRadius > mouseUpRadius)
                {
                    trkEndingAngle.Value = Properties.Settings.Default.LensFormat - getZenithDegreesFromRadius(centerPoint.X, mouseDownRadius);
                    trkStartingAngle.Value = getZenithDegreesFromRadius(centerPoint.Y, mouseUpRadius);
                }
                else
                {
                    trkStartingAngle.Value = getZenithDegreesFromRadius(centerPoint.X, mouseDownRadius);
                    trkEndingAngle.Value = Properties.Settings.Default.LensFormat - getZenithDegreesFromRadius(centerPoint.Y, mouseUpRadius);
                }
            }
            DrawZenithMask();
        }

        private void DrawZenithMask()
        {


            // Slider angles become pixel radii over a 701-pixel diameter. With range 170, an inner
            // angle of 40 gives 701 / 170 * 40 / 2, about 82.5 pixels; the outer radius uses the
            // range minus the outer slider value in the same way.
            double startingRadius = (double)701 / (double)Program.CurrentMeasurement.CameraSettings.ViewableRange * (float)Math.Round(trkStartingAngle.Value) / 2;
            double endingRadius = (double)701 / (double)Program.CurrentMeasurement.CameraSettings.ViewableRange * (Program.CurrentMeasurement.CameraSettings.ViewableRange - (float)Math.Round(trkEndingAngle.Value)) / 2;

            Graphics g;
            float x;
            float y;
            float w;

            float x1;
            float y1;
            float w1;

            GraphicsPath bigClip;
            GraphicsPath smallClip;
            Graphics f;

            GraphicsPath clip;
            // The bitmap is locked for the whole compose, so code that also locks it does not see
            // a half-drawn frame.
            lock (ZenithSelectionBitmap)
            {
                g = Graphics.FromImage(ZenithSelectionBitmap);

                // Speed settings are chosen over quality because this runs on every timer tick
                // during a drag.
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                g.SmoothingMode = SmoothingMode.HighSpeed;
                g.InterpolationMode = InterpolationMode.NearestNeighbor;

                // Each frame starts from a fresh copy of the measurement tab's preview, scaled to
                // 725x725.
                g.Clear(Color.Transparent);
                g.DrawImage(Program.MainForm.tpMeasurement.PreviewImageBitmap, 0, 0, picWidth, picHeight);

                // Top-left corners of the two circles; fixOffset clamps them at 0 when a radius is
                // wider than half the image.
                x = fixOffset((float)(centerPoint.X - startingRadius));
                y = fixOffset((float)(centerPoint.Y - startingRadius));
                w = (float)(startingRadius * 2);

                x1 = fixOffset((float)(centerPoint.X - endingRadius));
                y1 = fixOffset((float)(centerPoint.Y - endingRadius));
                w1 = (float)(endingRadius * 2);

                clip = new GraphicsPath();


        
                // The three concentric ellipses are filled with the path's default alternate rule,
                // so only areas inside an odd number of them are shaded: the disc inside the
                // smaller circle and the ring from the larger circle out to the border, with the
                // band between left clear. While marking, the border is the whole image;
                // afterwards it is inset 12 pixels.
                if (!doneZenithMarking)
                {

                    bigClip = new GraphicsPath();
                    bigClip.AddEllipse(x, y, w, w);
                    bigClip.AddEllipse(x1, y1, w1, w1);
                    bigClip.AddEllipse(0, 0, picWidth + 1, picHeight + 1);

                    g.FillPath(ZenithBrush, bigClip);
                    bigClip.Dispose();

                }
                else
                {

                    smallClip = new GraphicsPath();
                    smallClip.AddEllipse(x, y, w, w);
                    smallClip.AddEllipse(x1, y1, w1, w1);
                    smallClip.AddEllipse(12, 12, picWidth - 24, picHeight - 24);

                    g.FillPath(ZenithBrush, smallClip);
                    smallClip.Dispose();

                }

                // Marks the finger with a 50-pixel disc centred on the last drag position.
                if (MouseMoving)
                {
                    g.FillEllipse(fingerLocationBrush, LastMouseMove.X - 25, LastMouseMove.Y - 25, 50, 50);
                }

                g.ResetClip();

                g.Dispose();
                clip.Dispose();
            }


            // Draws straight onto the picture box rather than through Paint, so the result lasts
            // only until the box repaints; the clip keeps it inside the camera image's round
            // border.
            f = picCamera.CreateGraphics();
            GraphicsPath cameraPath = new GraphicsPath();
            cameraPath.AddEllipse(Program.MainForm.tpMeasurement.cameraImageBackgroundBorderRect);
            f.SetClip(cameraPath);

            
            f.DrawImage(ZenithSelectionBitmap, 0, 0, picWidth, picHeight);
            f.Dispose();
            cameraPath.Dispose();
        }

        /// <summary>
        /// Maps a radius to an angle as a share of aMax, clamped to 0-100%, scaled by the outer
        /// slider's maximum and truncated: aMax 362, radius 181 and maximum 170 give 50% and then
        /// 85.
        /// </summary>
        private int getZenithDegreesFromRadius(double aMax, double aValue)
        {
            double percentValue = (aValue / aMax) * 100;

            if (percentValue < 0) percentValue = 0;
            if (percentValue > 100) percentValue = 100;

            return (int)(percentValue * (trkEndingAngle.Maximum / 100));
        }

        private float fixSize(float aValue)
        {
            if (aValue > picWidth)
            {
                return picWidth;
            }
            else
                return aValue;
        }

        /// <summary>
        /// Clamps a negative corner to 0.
        /// </summary>
        private float fixOffset(float aValue)
        {
            if (aValue < 0)
            {
                return 0;
            }
            else
                return aValue;
        }

        private void trkEndingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (trkStartingAngle.Focused || trkEndingAngle.Focused || trkDivisions.Focused)
            {
                DrawEverything();

                refreshImage.Enabled = true;
            }
        }

        private void ZenithSelection_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void picCamera_Paint(object sender, PaintEventArgs e)
        {

        }

        private void trkDivisions_ValueChanged(object sender, EventArgs e)
        {
            // Shared by all three sliders and by the keypad buttons, which pass nulls; skipped
            // while AttachMeasurementTab loads values.
            if (!attaching)
            {
                bool valueChanged = false;

                if (Program.CurrentMeasurement.ZenithDivisions != (int)trkDivisions.Value)
                {
                    Program.CurrentMeasurement.ZenithDivisions = (int)trkDivisions.Value;
                    valueChanged = true;
                }

                if (Program.CurrentMeasurement.ZenithBlackoutAngle1 != trkStartingAngle.Value)
                {
                    // Stored as half of the slider's full angle; AttachMeasurementTab doubles it
                    // back.
                    Program.CurrentMeasurement.ZenithBlackoutAngle1 = trkStartingAngle.Value / 2;
                    valueChanged = true;
                }

                // The outer band is LensFormat minus the rounded outer slider value, halved:
                // LensFormat 170 and a slider at 150 store 10.
                if (Program.CurrentMeasurement.ZenithBlackoutAngle2 != Properties.Settings.Default.LensFormat - (int)Math.Round(trkEndingAngle.Value))
                {
                    Program.CurrentMeasurement.ZenithBlackoutAngle2 = (Properties.Settings.Default.LensFormat - (int)Math.Round(trkEndingAngle.Value)) / 2f;
                    valueChanged = true;
                }
                // Keeps the inner band from passing the start of the outer band by moving the
                // slider the user is not touching. With LensFormat 170 and the outer slider at 150
                // the limit is 20: an inner 30 drops to 20 when the outer slider is focused, and
                // when the inner slider at 30 is focused the outer one drops to 170 - 30 = 140.
                if (trkEndingAngle.Focused )
                {
                    if((int)Math.Round(trkStartingAngle.Value) > Properties.Settings.Default.LensFormat - (int)Math.Round(trkEndingAngle.Value))
                    {
                        trkStartingAngle.Value = Properties.Settings.Default.LensFormat - (int)Math.Round(trkEndingAngle.Value);                     
                    }
                    
                }
                else if( trkStartingAngle.Focused)
                {
                    if((int)Math.Round(trkStartingAngle.Value) > Properties.Settings.Default.LensFormat - (int)Math.Round(trkEndingAngle.Value))
                    {
                        trkEndingAngle.Value = Properties.Settings.Default.LensFormat - (int)Math.Round(trkStartingAngle.Value);                      
                    }
                }
                
                Program.MainForm.Text = "tkrE: " + trkEndingAngle.Value + " | tkrS: " + trkStartingAngle.Value;

                // Labels and mask refresh only when a stored value changed.
                if (valueChanged)
                {
                    // Clear the cached measurement thumbnail
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;

                    lblExcludedArea1.Text = "0 - " + (int)Math.Round(trkStartingAngle.Value);
                    lblExcludedArea1.Invalidate();

                    lblExcludedArea2.Text = Properties.Settings.Default.LensFormat + " - " + (Properties.Settings.Default.LensFormat - (int)Math.Round(trkEndingAngle.Value));
                    lblExcludedArea2.Invalidate();

                    // Redraws only for slider or keypad edits; drags on the picture already redraw
                    // through DrawZenithSelection.
                    if (trkStartingAngle.Focused || trkEndingAngle.Focused || trkDivisions.Focused)
                    {
                        DrawEverything();
                    }
                }
            }
        }

        private void btnBlankout2_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Focusing the slider makes the handler's focus checks treat the keypad edit like a slider
        /// edit, and the direct call stores the new value; the other two keypad buttons follow the
        /// same pattern.
        /// </summary>
        private void btnBlankout2_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkEndingAngle);
            trkEndingAngle.Focus();
            trkDivisions_ValueChanged(null, null);
        }

        private void btnBlankout1_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkStartingAngle);
            trkStartingAngle.Focus();
            trkDivisions_ValueChanged(null, null);
        }

        private void btnZenithDivs_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkDivisions);
            trkDivisions.Focus();
            trkDivisions_ValueChanged(null, null);
        }

    }
}
