/*
 * A user control for choosing an excluded azimuth sector (start and end angle) and a division
 * count, by dragging on an attached camera picture box or through three sliders with keypad
 * buttons. AttachMeasurementTab must run first: it loads the sliders from
 * Program.CurrentMeasurement, stores the picture box and hooks its mouse events. The mouse
 * handlers only record points and set flags. The refreshImage timer then calls
 * DrawAzimuthSelection, which turns the points into angles, pushes them into the sliders, and
 * paints a pie over the camera preview. Slider changes flow back into the current measurement
 * through one shared ValueChanged handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;

using RENTELIO.CI110.App.Utils;
using RENTELIO.CI110.App.UserControls.SharedControls;

namespace RENTELIO.CI110.App.UI.TabPages
{
    public partial class AzimuthSelection : UserControl
    {
        /// <summary>
        /// Size of the drawing surface, matching the 725x725 overlay bitmaps; every DrawImage and
        /// the pie rectangle use it.
        /// </summary>
        private int picWidth = 725;
        private int picHeight = 725;

        /// <summary>
        /// Half of 725 on each axis, so angles are measured around the middle of the bitmap.
        /// </summary>
        private PointF centerPoint = new PointF(362.5f, 362.5f);//725->725
        /// <summary>
        /// Despite its name, this holds the point that defines the starting edge of the sector.
        /// mouseUp holds the point for the ending edge.
        /// </summary>
        private Point mouseDown = new Point(0, 0);
        private Point mouseUp = new Point(0, 0);
        private int nextSecondPointX = -1;
        private int nextSecondPointY = -1;
        private bool azimuthMouseInteraction = false;
        /// <summary>
        /// True while the starting edge is being dragged. False when the ending edge is dragged or
        /// a new selection is drawn.
        /// </summary>
        private bool flip = false;
        /// <summary>
        /// Set only while AttachMeasurementTab writes the sliders, so the ValueChanged handler does
        /// not write those same values back to the measurement.
        /// </summary>
        private bool attaching = false;
        /// <summary>
        /// True from press to release on the picture box. While it is set, the translucent finger
        /// circle is painted.
        /// </summary>
        private bool MouseMoving = false;
        private Point LastMouseMove = Point.Empty;

        private Point realMouseUp = Point.Empty;
        /// <summary>
        /// Asks the next timer tick to draw once from the slider values and then stop the timer.
        /// </summary>
        private bool refreshOneTime = false;

        private SolidBrush azimuthBrush = new SolidBrush(Color.FromArgb(150, Color.Blue));
        /// <summary>
        /// Angles from the last draw, used by MouseDown to decide which edge a press grabs. They
        /// start at -1 before anything is drawn.
        /// </summary>
        private float lastStartingAngleDegrees = -1;
        private float lastEndingAngleDegrees = -1;
        /// <summary>
        /// Overlay holding only the pie and the finger circle. It is also the lock object for
        /// drawing.
        /// </summary>
        public Bitmap AzimuthSelectionBitmap = GraphicsUtil.Create32BitBitmap(725, 725);
        /// <summary>
        /// The camera preview with the overlay on top. This composite is what gets blitted onto the
        /// picture box.
        /// </summary>
        public Bitmap AzimuthSelectionBitmapWithOriginal = GraphicsUtil.Create32BitBitmap(725, 725);

        /// <summary>
        /// Created on the first draw and reused after that, together with the clip path below.
        /// </summary>
        private Graphics drawingGraphicsDrawAzimuthSelection = null;
        private System.Drawing.Drawing2D.GraphicsPath cameraImagePathDrawAzimuthSelection = null;

        private Brush fingerLocationBrush = new SolidBrush(Color.FromArgb(50, Color.White));

        public PictureBoxEx picCamera = null;
        private System.ComponentModel.IContainer components = null;

        //--------------------------------------------------------------------------
        public AzimuthSelection()
        {
            // Designer setup only; the control stays inert until AttachMeasurementTab supplies a
            // picture box.
            InitializeComponent();
        }

        //--------------------------------------------------------------------------

        private void AzimuthSelection_Load(object sender, EventArgs e)
        {
        }

        //--------------------------------------------------------------------------
        public void AttachMeasurementTab(PictureBoxEx aPictureBox)
        {
            attaching = true;

            // Slider values come from the measurement. The attaching flag keeps their ValueChanged
            // events from writing back or clearing the thumbnail.
            trkDivisions.Value = Program.CurrentMeasurement.AzimuthDivions;
            trkStartingAngle.Value = Program.CurrentMeasurement.AzimuthBlackoutAngle1;
            trkEndingAngle.Value = Program.CurrentMeasurement.AzimuthBlackoutAngle2;
            lblExcludedArea.Text = ((int)trkStartingAngle.Value).ToString() + " - " + ((int)trkEndingAngle.Value).ToString();

            picCamera = aPictureBox;

            // These handlers are removed again only by DetachMeasurementTab, so each attach should
            // be paired with a detach.
            picCamera.MouseDown += this.picCamera_MouseDown;
            picCamera.MouseUp += this.picCamera_MouseUp;
            picCamera.MouseMove += this.picCamera_MouseMove;

            Program.MainForm.tpMeasurement.DrawVisibleLayer();

            // Schedules a single redraw from the freshly loaded slider values on the next timer
            // tick.
            refreshOneTime = true;
            refreshImage.Enabled = true;
            attaching = false;
        }

        //--------------------------------------------------------------------------
        public void DetachMeasurementTab(PictureBoxEx aPictureBox)
        {
            // Stops the finger circle and the timer before unhooking, so no further redraws target
            // the picture box.
            MouseMoving = false;
            refreshImage.Enabled = false;

            aPictureBox.MouseDown -= this.picCamera_MouseDown;
            aPictureBox.MouseUp -= this.picCamera_MouseUp;
            aPictureBox.MouseMove -= this.picCamera_MouseMove;
        }

        //-----------------------------------------------------------------------
        public void picCamera_MouseDown(object sender, MouseEventArgs e)
        {
            MouseMoving = true;
            // Raised for the length of the press and lowered again in MouseUp.
            DirectShow.DirectShowHelper.ignoreForASecond = true;
            Point pos = new Point(e.X, e.Y);
            float tempAngle = GeometryUtil.XYToDegrees(pos, centerPoint);

            float diff1 = lastStartingAngleDegrees - tempAngle;
            float diff2 = lastEndingAngleDegrees - tempAngle;

            // The ending edge is tested first, so a press within tolerance of both edges grabs the
            // ending edge. A press near neither edge starts a new sector at this point, and later
            // moves set its end.
            if (Math.Abs(diff2) < Properties.Settings.Default.AzimuthRetouchTolerance)
            {
                flip = false;
                mouseUp = pos;
            }
            else if (Math.Abs(diff1) < Properties.Settings.Default.AzimuthRetouchTolerance)
            {
                flip = true;
                mouseDown = pos;
            }
            else
            {
                flip = false;
                mouseDown = pos;
            }

            azimuthMouseInteraction = true;
        }

        //-----------------------------------------------------------------------
        public void picCamera_MouseMove(object sender, MouseEventArgs e)
        {
            // Kept even without a button pressed, so the finger circle follows the last known
            // position.
            LastMouseMove = e.Location;

            if ((e.Button == MouseButtons.Left))
            {
                nextSecondPointX = e.X;
                nextSecondPointY = e.Y;

                if ((nextSecondPointY != -1) && (nextSecondPointX != -1))
                {
                    // Moves only the edge chosen in MouseDown; the other edge's point is left
                    // untouched.
                    if (flip)
                    {
                        mouseDown = new Point(nextSecondPointX, nextSecondPointY);
                    }
                    else
                    {
                        mouseUp = new Point(nextSecondPointX, nextSecondPointY);
                    }

                   
                }

                azimuthMouseInteraction = true;
            }
            // Any move, pressed or not, restarts the timer. The tick does nothing unless a redraw
            // is pending.
            refreshImage.Enabled = true;

        }

        //-----------------------------------------------------------------------
        public void picCamera_MouseUp(object sender, MouseEventArgs e)
        {
            MouseMoving = false;

            // The edge that was being dragged takes the release point. This way a release without
            // any move still sets that edge: it is drawn from the mouse points, which puts it into
            // the sliders, before the drag ends.
            if (flip)
            {
                mouseDown = new Point(e.X, e.Y);
                realMouseUp = mouseDown;
            }
            else
            {
                mouseUp = new Point(e.X, e.Y);
                realMouseUp = mouseUp;
            }

            // Drawing here, while azimuthMouseInteraction is still true, converts the final points
            // to angles and writes them into the sliders. The flag is cleared only afterwards.
            DrawAzimuthSelection();
            azimuthMouseInteraction = false;

            // The follow-up tick redraws from the slider values, using the brush chosen by
            // ShowBlackSelection.
            refreshOneTime = true;
            refreshImage.Enabled = true;

            DirectShow.DirectShowHelper.ignoreForASecond = false;
        }

        //-----------------------------------------------------------------------
        private void refreshImage_Tick(object sender, EventArgs e)
        {
            // While the control is hidden nothing is drawn, and a pending one-time refresh waits
            // for it to become visible.
            if (this.Visible)
            {
                // A one-time refresh takes priority and turns the timer off. During a drag, the
                // second branch redraws on every tick and keeps the timer running.
                if (refreshOneTime)
                {
                    refreshOneTime = false;
                    DrawAzimuthSelection();
                    azimuthMouseInteraction = false;
                    refreshImage.Enabled = false;
                }
                else if (azimuthMouseInteraction)
                {
                    DrawAzimuthSelection();
                }
            }
        }

        //-----------------------------------------------------------------------
        public void DrawAzimuthSelection()
        {
            // when i am not moving the user is moving the slider to the position
            float startingAngleDegrees;
            float endingAngleDegrees;
            // The old brush is disposed before either branch below replaces it, so exactly one
            // brush is alive after each call.
            azimuthBrush.Dispose();
            // The slider branch shows the settled selection; the mouse branch follows the drag and
            // always uses the blue brush.
            if (!azimuthMouseInteraction)//not moving
            {
                startingAngleDegrees = (float)trkStartingAngle.Value;
                endingAngleDegrees = (float)trkEndingAngle.Value;

                System.Console.WriteLine("startingAngleDegrees2: " + startingAngleDegrees);
                System.Console.WriteLine("endingAngleDegree2s: " + endingAngleDegrees);

                if (Properties.Settings.Default.ShowBlackSelection)
                {
                    azimuthBrush = new SolidBrush(Color.FromArgb(175, Color.Black));
                }
                else
                {
                    azimuthBrush = new SolidBrush(Color.FromArgb(150, Color.Blue));
                }
            }
            else // moving around with te mouse, QUick Check only used when the user is moving to a new position
            {
                startingAngleDegrees = GeometryUtil.XYToDegrees(mouseDown, centerPoint);
                endingAngleDegrees = GeometryUtil.XYToDegrees(mouseUp, centerPoint);
                azimuthBrush = new SolidBrush(Color.FromArgb(150, Color.Blue));
                //Redundant method of fixing the angle prior to the wand measurement
                if ((lastStartingAngleDegrees != startingAngleDegrees) || (lastEndingAngleDegrees != endingAngleDegrees))
                {
                    trkStartingAngle.Value = startingAngleDegrees;
                    trkEndingAngle.Value = endingAngleDegrees;
                    System.Console.WriteLine("startingAngleDegrees: " + startingAngleDegrees);
                    System.Console.WriteLine("endingAngleDegrees: " + endingAngleDegrees);
                    trkStartingAngle.Invalidate();
                    trkEndingAngle.Invalidate();
                }
            }

            // Stored whichever branch ran, so MouseDown compares against what is currently shown.
            lastStartingAngleDegrees = startingAngleDegrees;
            lastEndingAngleDegrees = endingAngleDegrees;

            bool lockWasTaken = false;

            try
            {
                // The ref overload sets lockWasTaken only once the lock is held, so the finally
                // block releases it only if it was acquired.
                System.Threading.Monitor.Enter(AzimuthSelectionBitmap, ref lockWasTaken);

                if (drawingGraphicsDrawAzimuthSelection == null)
                {
                    // Our control has been repainted, get new drawing objects
                    drawingGraphicsDrawAzimuthSelection = System.Drawing.Graphics.FromImage(AzimuthSelectionBitmap);
                    drawingGraphicsDrawAzimuthSelection.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    drawingGraphicsDrawAzimuthSelection.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    drawingGraphicsDrawAzimuthSelection.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    drawingGraphicsDrawAzimuthSelection.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                }


                    // Clearing happens before the clip is set, so the whole bitmap, including the
                    // area outside the circle, loses the previous pie.
                    drawingGraphicsDrawAzimuthSelection.Clear(Color.Transparent);
                    if (cameraImagePathDrawAzimuthSelection == null)
                    {
                        // Our image path moved, get a new one
                        cameraImagePathDrawAzimuthSelection = new GraphicsPath();
                        cameraImagePathDrawAzimuthSelection.AddEllipse(Program.MainForm.tpMeasurement.cameraImageBackgroundBorderRect);
                    }

                    // The clip limits the pie and the finger circle to the circular camera area,
                    // although FillPie spans the full 725x725 square.
                    drawingGraphicsDrawAzimuthSelection.SetClip(cameraImagePathDrawAzimuthSelection);


                    // Fractional angles are truncated here, so 45.9 degrees is drawn as 45.
                    DrawPie(drawingGraphicsDrawAzimuthSelection, (int)lastStartingAngleDegrees, (int)lastEndingAngleDegrees);

                    if (MouseMoving == true)
                    {
                        // A 50 px circle centred on the pointer: an offset of 25 on each axis puts
                        // its middle on the pointer.
                        drawingGraphicsDrawAzimuthSelection.FillEllipse(fingerLocationBrush, LastMouseMove.X - 25, LastMouseMove.Y - 25, 50, 50);
                    }

                    // The preview goes down first and the overlay second, so the translucent pie
                    // tints the image instead of hiding it.
                    Graphics graphics = Graphics.FromImage(AzimuthSelectionBitmapWithOriginal);
                    graphics.DrawImage(Program.MainForm.tpMeasurement.PreviewImageBitmap, 0, 0, picWidth, picHeight);
                    graphics.DrawImage(AzimuthSelectionBitmap, 0, 0, picWidth, picHeight);
                    graphics.Dispose();


                    // Paints straight onto the picture box rather than through its Paint event.
                    // This needs picCamera set by AttachMeasurementTab.
                    Graphics c = picCamera.CreateGraphics();
                    c.DrawImage(AzimuthSelectionBitmapWithOriginal, 0, 0, picWidth, picHeight);
                    c.Dispose();


                     drawingGraphicsDrawAzimuthSelection.ResetClip();
            }

            finally
            {
                if (lockWasTaken) System.Threading.Monitor.Exit(AzimuthSelectionBitmap);
            }

        }


        //-----------------------------------------------------------------------

        private void DrawPie(Graphics aGraphics, int aStartAngle, int aEndAngle)
        {
            int startAngle = aStartAngle;
            // This starts as the end angle and is turned into a sweep length below.
            int sweepAngle = aEndAngle;
            // Two values come in: the start angle and the end angle. When the end is below the
            // start the arc wraps past 360, so the sweep is the end plus what is left of the
            // circle. Example: start 300, end 40 gives 40 + 60 = 100 degrees.
            if (sweepAngle < startAngle)
            {
                sweepAngle = sweepAngle + Math.Abs(360 - startAngle);
            }
            else
            {
                // With no wrap, the sweep is the plain difference. For example, start 30 and end
                // 120 give 90.
                sweepAngle = Math.Abs(sweepAngle - startAngle);
            }

            // The default 0 to 360 range becomes an empty pie, so nothing is shaded. Equal start
            // and end angles also give a sweep of 0.
            if ((sweepAngle == 360) && (startAngle == 0))
            {
                sweepAngle = 0;
            }

            // FillPie counts angles clockwise from 3 o'clock, so subtracting 90 moves angle 0 to
            // the top of the circle.
            aGraphics.FillPie(azimuthBrush, 0, 0, picWidth, picHeight, startAngle - 90, sweepAngle);
        }

        private void trkEndingAngle_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing a slider requests one redraw from the slider values.
            refreshOneTime = true;
            refreshImage.Enabled = true;
        }

        private void trkStartingAngle_MouseUp(object sender, MouseEventArgs e)
        {
            refreshOneTime = true;
            refreshImage.Enabled = true;
        }

        private void trkEndingAngle_Load(object sender, EventArgs e)
        {

        }

        private void trkStartingAngle_Validating(object sender, CancelEventArgs e)
        {

        }

        private void trkEndingAngle_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// All three sliders are wired to this handler. Each stored value that differs clears
        /// MeasurementImageThumbnail before it is overwritten, and unchanged values leave the
        /// thumbnail alone.
        /// </summary>
        private void trkEndingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!attaching)
            {
                if (Program.CurrentMeasurement.AzimuthDivions != (int)trkDivisions.Value)
                {
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;
                    // The division slider's value is truncated to int before it is stored.
                    Program.CurrentMeasurement.AzimuthDivions = (int)trkDivisions.Value;
                }

                if (Program.CurrentMeasurement.AzimuthBlackoutAngle1 != trkStartingAngle.Value)
                {
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;
                    Program.CurrentMeasurement.AzimuthBlackoutAngle1 = trkStartingAngle.Value;
                }

                if (Program.CurrentMeasurement.AzimuthBlackoutAngle2 != trkEndingAngle.Value)
                {
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;
                    Program.CurrentMeasurement.AzimuthBlackoutAngle2 = trkEndingAngle.Value;
                }

                lblExcludedArea.Text = ((int)trkStartingAngle.Value).ToString() + " - " + ((int)trkEndingAngle.Value).ToString();
                lblExcludedArea.Invalidate();

                // A redraw is scheduled only when a slider has focus. Values written by the drag
                // path while the picture box has focus do not end the live drag redraw this way.
                if ((trkStartingAngle.Focused) || (trkEndingAngle.Focused) || (trkDivisions.Focused))
                {
                    refreshOneTime = true;
                    refreshImage.Enabled = true;
                }
            }
        }

        private void btnAzimuthDivs_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        private void btnAzimuthDivs_Click(object sender, EventArgs e)
        {
            // Focus is set before the direct call below, so the handler's focus check can schedule
            // a redraw.
            Keypad.ShowKeypad(trkDivisions);
            trkDivisions.Focus();

            // Called directly with null arguments, which the handler never reads. It copies the
            // current slider values into the measurement and the label.
            trkEndingAngle_ValueChanged(null, null);
        }

        private void btnBlankout1_Click(object sender, System.EventArgs e)
        {
            Keypad.ShowKeypad(trkStartingAngle);
            trkStartingAngle.Focus();

            trkEndingAngle_ValueChanged(null, null);
        }

        private void btnBlackout2_Click(object sender, System.EventArgs e)
        {
            Keypad.ShowKeypad(trkEndingAngle);
            trkEndingAngle.Focus();

            trkEndingAngle_ValueChanged(null, null);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here; the brushes, bitmaps and the
            // cached Graphics are not released in this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AzimuthSelection));
            this.refreshImage = new System.Windows.Forms.Timer(this.components);
            this.lblExcludedArea = new System.Windows.Forms.Label();
            this.btnAzimuthDivs = new RENTELIO.CI110.App.KeypadButton();
            this.btnBlankout1 = new RENTELIO.CI110.App.KeypadButton();
            this.trkStartingAngle = new RENTELIO.CI110.App.TrackBarPlus();
            this.trkDivisions = new RENTELIO.CI110.App.TrackBarPlus();
            this.btnBlackout2 = new RENTELIO.CI110.App.KeypadButton();
            this.trkEndingAngle = new RENTELIO.CI110.App.TrackBarPlus();
            this.lblExcludedAreaDegreeMark = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // refreshImage
            // 
            this.refreshImage.Tick += new System.EventHandler(this.refreshImage_Tick);
            // 
            // lblExcludedArea
            // 
            this.lblExcludedArea.Font = new System.Drawing.Font("Calibri", 30F);
            this.lblExcludedArea.ForeColor = System.Drawing.Color.Black;
            this.lblExcludedArea.Location = new System.Drawing.Point(184, 139);
            this.lblExcludedArea.Margin = new System.Windows.Forms.Padding(0);
            this.lblExcludedArea.Name = "lblExcludedArea";
            this.lblExcludedArea.Size = new System.Drawing.Size(212, 40);
            this.lblExcludedArea.TabIndex = 115;
            this.lblExcludedArea.Text = "0 - 360";
            this.lblExcludedArea.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnAzimuthDivs
            // 
            this.btnAzimuthDivs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAzimuthDivs.BackgroundImage")));
            this.btnAzimuthDivs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAzimuthDivs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAzimuthDivs.Location = new System.Drawing.Point(401, 61);
            this.btnAzimuthDivs.Name = "btnAzimuthDivs";
            this.btnAzimuthDivs.Size = new System.Drawing.Size(33, 43);
            this.btnAzimuthDivs.TabIndex = 114;
            this.btnAzimuthDivs.ClientSizeChanged += new System.EventHandler(this.btnAzimuthDivs_ClientSizeChanged);
            this.btnAzimuthDivs.Click += new System.EventHandler(this.btnAzimuthDivs_Click);
            // 
            // btnBlankout1
            // 
            this.btnBlankout1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBlankout1.BackgroundImage")));
            this.btnBlankout1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBlankout1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlankout1.Location = new System.Drawing.Point(401, 190);
            this.btnBlankout1.Name = "btnBlankout1";
            this.btnBlankout1.Size = new System.Drawing.Size(33, 43);
            this.btnBlankout1.TabIndex = 112;
            this.btnBlankout1.Click += new System.EventHandler(this.btnBlankout1_Click);
            // 
            // trkStartingAngle
            // 
            this.trkStartingAngle.BackColor = System.Drawing.Color.White;
            this.trkStartingAngle.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkStartingAngle.Location = new System.Drawing.Point(3, 145);
            this.trkStartingAngle.Maximum = 360D;
            this.trkStartingAngle.Minimum = 0D;
            this.trkStartingAngle.Name = "trkStartingAngle";
            this.trkStartingAngle.Size = new System.Drawing.Size(397, 120);
            this.trkStartingAngle.TabIndex = 94;
            this.trkStartingAngle.Title = "Excluded Area";
            this.trkStartingAngle.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkStartingAngle.Value = 0D;
            this.trkStartingAngle.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkStartingAngle.ValueChanged += new System.EventHandler(this.trkEndingAngle_ValueChanged);
            this.trkStartingAngle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkStartingAngle_MouseUp);
            this.trkStartingAngle.Validating += new System.ComponentModel.CancelEventHandler(this.trkStartingAngle_Validating);
            // 
            // trkDivisions
            // 
            this.trkDivisions.BackColor = System.Drawing.Color.White;
            this.trkDivisions.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkDivisions.Location = new System.Drawing.Point(3, 16);
            this.trkDivisions.Maximum = 10D;
            this.trkDivisions.Minimum = 1D;
            this.trkDivisions.Name = "trkDivisions";
            this.trkDivisions.Size = new System.Drawing.Size(397, 120);
            this.trkDivisions.TabIndex = 93;
            this.trkDivisions.Title = "Number of Divisions";
            this.trkDivisions.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkDivisions.Value = 4D;
            this.trkDivisions.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkDivisions.ValueChanged += new System.EventHandler(this.trkEndingAngle_ValueChanged);
            // 
            // btnBlackout2
            // 
            this.btnBlackout2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBlackout2.BackgroundImage")));
            this.btnBlackout2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBlackout2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlackout2.Location = new System.Drawing.Point(401, 265);
            this.btnBlackout2.Name = "btnBlackout2";
            this.btnBlackout2.Size = new System.Drawing.Size(33, 43);
            this.btnBlackout2.TabIndex = 113;
            this.btnBlackout2.Click += new System.EventHandler(this.btnBlackout2_Click);
            // 
            // trkEndingAngle
            // 
            this.trkEndingAngle.BackColor = System.Drawing.Color.White;
            this.trkEndingAngle.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkEndingAngle.Location = new System.Drawing.Point(3, 220);
            this.trkEndingAngle.Maximum = 360D;
            this.trkEndingAngle.Minimum = 0D;
            this.trkEndingAngle.Name = "trkEndingAngle";
            this.trkEndingAngle.Size = new System.Drawing.Size(397, 113);
            this.trkEndingAngle.TabIndex = 95;
            this.trkEndingAngle.Title = "Excluded Area";
            this.trkEndingAngle.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkEndingAngle.Value = 360D;
            this.trkEndingAngle.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkEndingAngle.ValueChanged += new System.EventHandler(this.trkEndingAngle_ValueChanged);
            this.trkEndingAngle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkEndingAngle_MouseUp);
            this.trkEndingAngle.Validating += new System.ComponentModel.CancelEventHandler(this.trkEndingAngle_Validating);
            // 
            // lblExcludedAreaDegreeMark
            // 
            this.lblExcludedAreaDegreeMark.Font = new System.Drawing.Font("Calibri", 20F);
            this.lblExcludedAreaDegreeMark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lblExcludedAreaDegreeMark.Location = new System.Drawing.Point(383, 142);
            this.lblExcludedAreaDegreeMark.Margin = new System.Windows.Forms.Padding(0);
            this.lblExcludedAreaDegreeMark.Name = "lblExcludedAreaDegreeMark";
            this.lblExcludedAreaDegreeMark.Size = new System.Drawing.Size(39, 29);
            this.lblExcludedAreaDegreeMark.TabIndex = 111;
            this.lblExcludedAreaDegreeMark.Text = "°";
            // 
            // AzimuthSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblExcludedAreaDegreeMark);
            this.Controls.Add(this.lblExcludedArea);
            this.Controls.Add(this.btnAzimuthDivs);
            this.Controls.Add(this.btnBlankout1);
            this.Controls.Add(this.trkStartingAngle);
            this.Controls.Add(this.trkDivisions);
            this.Controls.Add(this.btnBlackout2);
            this.Controls.Add(this.trkEndingAngle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AzimuthSelection";
            this.Size = new System.Drawing.Size(464, 400);
            this.Load += new System.EventHandler(this.AzimuthSelection_Load);
            this.ResumeLayout(false);

        }



        #endregion

        public static Bitmap PreviewImage;

        /// <summary>
        /// No interval is set in the designer, so it ticks at the WinForms default of 100 ms. Every
        /// redraw of the selection runs from its Tick.
        /// </summary>
        private System.Windows.Forms.Timer refreshImage;
        /// <summary>
        /// Range is 1 to 10, starting at 4 in the designer.
        /// </summary>
        private TrackBarPlus trkDivisions;
        /// <summary>
        /// The starting and ending sliders both span 0 to 360 and start at 0 and 360, which DrawPie
        /// shows as no excluded area.
        /// </summary>
        private TrackBarPlus trkStartingAngle;
        private TrackBarPlus trkEndingAngle;
        private KeypadButton btnBlankout1;
        private KeypadButton btnBlackout2;
        private KeypadButton btnAzimuthDivs;
        private System.Windows.Forms.Label lblExcludedArea;
        private System.Windows.Forms.Label lblExcludedAreaDegreeMark;
    }
}
