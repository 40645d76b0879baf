/*
 * Draws a horizontal slider control with a title label, a value label, minus and plus buttons and
 * a draggable knob. Everything is rendered into an off-screen bitmap, and OnPaint copies that
 * bitmap to the screen. Mouse handlers change the backing value field directly and ask for a
 * redraw through PaintSmart, which enables the 50 ms paintingEnabled timer; its tick calls
 * DrawEverything, which recomputes the bar geometry and relabels the value. The mouse handlers
 * hit-test against the geometry fields that DrawEverything sets, so clicks only map correctly
 * after a first draw. Releasing the mouse starts mouseFix, whose tick restores the button and knob
 * images and forces a full rebuild.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
    [ToolboxBitmap(typeof(TrackBar))]
    public class TrackBarPlus : UserControl
    {
        /// <summary>
        /// Off-screen image holding the whole rendered control. A null or wrongly sized buffer
        /// makes OnPaint and DrawEverything build a new one, and the mouse handlers set it to null
        /// to force a full redraw.
        /// </summary>
        private Image buffer = null;
        /// <summary>
        /// Knob position as a fraction of the range, 0 at Minimum and 1 at Maximum; recomputed by
        /// DrawEverything and MouseMove.
        /// </summary>
        private double currentPercentage = 0.5;
        /// <summary>
        /// Button and knob images swap between up and down variants on press; mouseFix_Tick
        /// disposes them and restores the up versions.
        /// </summary>
        private Image minusImage = Properties.Resources.MinusUp_Vista;
        private Image plusImage = Properties.Resources.PlusUp_Vista;
        private Image sliderImage = Properties.Resources.BlankUp_Vista;
        /// <summary>
        /// Knob rectangle, -1 until the first DrawEverything sets it.
        /// </summary>
        private int sliderX = -1;
        private int sliderY = -1;
        private int sliderWidth = -1;
        private int sliderHeight = -1;
        /// <summary>
        /// Value last drawn. DrawEverything skips its work when this equals the current value and a
        /// buffer exists, so setting it to -1 makes the next draw run for any value except -1
        /// itself.
        /// </summary>
        private double lastValue = -1;
        /// <summary>
        /// Reused copy target in OnPaint, replaced only when the buffer's size changes.
        /// </summary>
        private Bitmap tempBitmap = null;
        /// <summary>
        /// True while the left button holds the knob; MouseMove only changes the value in this
        /// state.
        /// </summary>
        private bool sliderDown = false;
        /// <summary>
        /// Set on mouse up and passed to DrawEverything by the paint timer; DrawEverything clears
        /// it on entry.
        /// </summary>
        private bool forceNextRedraw = false;

        [Description("Event fires when the Value label is clicked")]
        [Category("Action")]
        public event EventHandler ValueClicked;
        [Category("Action")]
        [Description("Event fires when the Value property changes")]
        public event EventHandler ValueChanged;
        public enum ValueMasks
        {
            /// <summary>
            /// Date shows the value as a count of whole days after a fixed start date. The others
            /// set the decimal places shown and the step size of the minus and plus buttons.
            /// </summary>
            Integer, Decimal, Decimal3, Decimal4, LongitudeLatitude, Date
        }
        [Category("TrackBar")]
        [DefaultValue(ValueMasks.Integer)]
        private ValueMasks mValueMask;
        public ValueMasks ValueMask
        {
            set
            {
                // The new mask takes effect at the next DrawEverything, which formats the label;
                // the setter itself only changes the value label's cursor.
                mValueMask = value;
                if (mValueMask == ValueMasks.Date)
                {
                    lblValue.Cursor = Cursors.Default;
                }
                else
                {
                    lblValue.Cursor = Cursors.Hand;
                }
            }
            get
            {
                return mValueMask;
            }
        }
        [Category("TrackBar")]
        [DefaultValue("Untitled")]
        private string mTitle;
        public string Title
        {
            set
            {
                // lblDescription picks up the new title only when DrawEverything next runs past
                // its unchanged-value shortcut; Invalidate alone repaints from the existing
                // buffer.
                mTitle = value;
                Invalidate();
            }
            get
            {
                return mTitle;
            }
        }

        [Category("Trackbar")]
        public Color TitleFontColor
        {
            get
            {
                return lblDescription.ForeColor;
            }
            set
            {
                lblDescription.ForeColor = value;
                Invalidate();
            }
        }

        [Category("TrackBar")]
        [DefaultValue(1)]
        private double mMinimum;
        public double Minimum
        {
            set
            {
                // Pulls the value up to the new minimum through the Value setter, which only
                // accepts it when it is not above the current maximum. Resetting lastValue makes
                // the next draw redo the layout for the new range.
                mMinimum = value;
                if (mValue < value)
                {
                    Value = value;
                }
                lastValue = -1;
            }
            get
            {
                return mMinimum;
            }
        }
        [Category("TrackBar")]
        [DefaultValue(10)]
        private double mMaximum;
        public double Maximum
        {
            set
            {
                // Same as Minimum: an out-of-range value is pulled down through the Value setter,
                // and the next draw is forced.
                mMaximum = value;
                if (mValue > value)
                {
                    Value = value;
                }
                lastValue = -1;
            }
            get
            {
                return mMaximum;
            }
        }
        [Category("TrackBar")]
        [DefaultValue(5)]
        private double mValue;
        public double Value
        {
            set
            {
                // Values outside Minimum..Maximum are ignored without error. An accepted value is
                // drawn at once and ValueChanged fires; if the formatted label text changes,
                // lblValue_TextChanged raises ValueChanged a second time.
                if (value <= mMaximum && value >= mMinimum)
                {
                    mValue = value;
                    DrawEverything();
                    Invalidate();
                    if (ValueChanged != null)
                        ValueChanged(this, new EventArgs());
                }
            }
            get
            {
                return mValue;
            }
        }

        /// <summary>
        /// Layout computed by DrawEverything and read by the mouse handlers for hit testing; all
        /// zero before the first draw.
        /// </summary>
        private int offsetY;
        private int minusX;
        private int plusX;
        private int gapSize;
        private int barLength;
        private int usedLength;
        private int unusedLength;
        private int leftEndX;
        private int barY;
        private int barX;

        public TrackBarPlus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty override: the base handler is not called, so a parent back-color change does
        /// nothing here.
        /// </summary>
        protected override void OnParentBackColorChanged(EventArgs e)
        {

        }

        /// <summary>
        /// Makes the next DrawEverything run its full redraw even if the value is unchanged, unless
        /// the value is -1.
        /// </summary>
        public void ResetLastValue()
        {
            lastValue = -1;
        }

        /// <summary>
        /// Used only inside OnPaint and disposed there each time.
        /// </summary>
        private Graphics drawingGraphics;
        /// <summary>
        /// Copies the buffer through tempBitmap and blits it unscaled at 0,0, so the buffer is
        /// rebuilt first whenever the control's size no longer matches it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (buffer == null || buffer.Width != this.Width || buffer.Height != this.Height)
            {
                DrawEverything(true);
            }
            if (buffer != null)
            {
                // tempBitmap is made anew whenever the buffer's size has changed.
                if (tempBitmap == null || tempBitmap.Width != buffer.Width || tempBitmap.Height != buffer.Height)
                {
                    if (tempBitmap != null)
                    {
                        tempBitmap.Dispose();
                    }
                    tempBitmap = new Bitmap(buffer.Width, buffer.Height, buffer.PixelFormat);
                }
                drawingGraphics = Graphics.FromImage(tempBitmap);
                drawingGraphics.DrawImageUnscaled(buffer, 0, 0);
                drawingGraphics.Dispose();
                e.Graphics.DrawImageUnscaled(tempBitmap, 0, 0);
            }
        }
        /// <summary>
        /// Empty, so the default background erase is skipped; OnPaint draws the buffer over the
        /// whole client area when one exists.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }
        public void DrawEverything()
        {
            DrawEverything(false);
        }

        /// <summary>
        /// Returns early when the value lies outside the range, when the range is empty, or when
        /// nothing changed since the last draw and aForce is false. Otherwise it relabels, then
        /// lays out and draws into the buffer: minus button, plus button, bar end caps with used
        /// and unused parts, then the knob.
        /// </summary>
        public void DrawEverything(bool aForce)
        {
            // Cleared first, so a forced redraw request is consumed even when one of the early
            // returns below is taken.
            forceNextRedraw = false;

            if (mValue > mMaximum || mValue < mMinimum)
            {
                return;
            }
            if (mMinimum == mMaximum)
            {
                return;
            }
            if (lastValue == mValue && buffer != null && !aForce)
            {
                return;
            }

            lastValue = mValue;

            // Example: Minimum 0, Maximum 10 and value 5 give 0.5.
            currentPercentage = (mValue - mMinimum) / ((mMaximum) - mMinimum);
            if (currentPercentage < 0)
            {
                currentPercentage = 1;
            }
            // Setting lblValue.Text raises lblValue_TextChanged, and thus ValueChanged, whenever
            // the formatted text differs. This includes drags, which never go through the Value
            // setter.
            lblDescription.Text = mTitle;
            if (mValueMask == ValueMasks.Integer)
            {
                // Math.Round rounds halves to even here, so 2.5 shows "2" and 3.5 shows "4".
                lblValue.Text = Math.Round(mValue, 0).ToString("0");
            }
            else if (mValueMask == ValueMasks.LongitudeLatitude)
            {
                lblValue.Text = Math.Round(mValue, 6).ToString("N6");
            }
            else if (mValueMask == ValueMasks.Decimal)
            {
                lblValue.Text = mValue.ToString("N2");
            }
            else if (mValueMask == ValueMasks.Decimal3)
            {
                lblValue.Text = mValue.ToString("N3");
            }
            else if (mValueMask == ValueMasks.Decimal4)
            {
                lblValue.Text = mValue.ToString("N4");
            }
            else if (mValueMask == ValueMasks.Date)
            {
                DateTime startDate = new DateTime(2000, 1, 1);
                // The cast truncates toward zero, so 3.9 shows the date three days after the
                // start; ToShortDateString follows the current culture.
                lblValue.Text = startDate.AddDays((Int32)mValue).ToShortDateString();
            }

            if (buffer == null || buffer.Width != this.Width || buffer.Height != this.Height)
            {
                // Recreated only on a size change; otherwise the old bitmap is cleared and redrawn
                // in place.
                buffer = new Bitmap(this.Width, this.Height);
            }
            Graphics g = Graphics.FromImage(buffer);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.Clear(this.BackColor);

            // With the designer layout, lblDescription at (-4, 5) gives offsetY 45 and minusX 1.
            // Buttons and bar follow the labels' positions, so moving the labels in the designer
            // moves them too.
            offsetY = lblDescription.Top + 40;
            minusX = lblDescription.Left + 5;

            //Draw minus button
            g.DrawImage(minusImage, minusX, offsetY);
            // Right-aligns the plus button with the value label's right edge, and that label is
            // anchored to the control's right side.
            plusX = lblValue.Left + lblValue.Width - plusImage.Width;
            //Draw plus button
            g.DrawImage(plusImage, plusX, offsetY);

            //Calculate Tracker bar and draw it
            gapSize = (plusX - (minusX * 2 + minusImage.Width));
            // The bar takes 95% of the gap and is centred in it. Example: plusX 427, 32-pixel
            // buttons and minusX 1 give gapSize 427 - 34 = 393, barLength round(373.35) = 373 and
            // leftEndX 33 + 10 = 43.
            barLength = (int)(Math.Round((double)gapSize * 0.95));

            // Truncated to whole pixels; at 0.5 of 373 that is 186 used and 187 unused.
            usedLength = (int)(barLength * currentPercentage);
            unusedLength = barLength - usedLength;

            leftEndX = minusX + minusImage.Width + (gapSize - barLength) / 2;
            barX = leftEndX;
            barY = offsetY + ((minusImage.Height / 2) - (Properties.Resources.LeftEnd.Height / 2));

            //Draw left bar end
            g.DrawImage(Properties.Resources.LeftEnd, leftEndX, barY, 2, Properties.Resources.LeftEnd.Height);
            // leftEndX now walks right: first past the 2-pixel end cap, then past the used part,
            // where it marks the knob centre.
            leftEndX += 2;

            //Draw used part of bar
            g.DrawImage(Properties.Resources.Used, leftEndX, barY, usedLength, Properties.Resources.Used.Height);
            leftEndX += usedLength;

            //Draw unused part of bar
            g.DrawImage(Properties.Resources.Unused, leftEndX, barY, unusedLength - 3, Properties.Resources.Used.Height);

            //Draw right bar end
            g.DrawImage(Properties.Resources.RightEnd, leftEndX + unusedLength - 3, barY, 2, Properties.Resources.RightEnd.Height);

            // The knob is centred horizontally on the used/unused boundary and vertically on the
            // bar's centre line.
            sliderX = leftEndX - sliderImage.Width / 2;
            sliderY = barY - sliderImage.Height / 2 + (Properties.Resources.Used.Height / 2);

            sliderWidth = sliderImage.Width;
            sliderHeight = sliderImage.Height;


            // The knob's x is held between fixed margins; with the default 462-pixel width that
            // band runs from 65 to 337.
            if (sliderX < 65)
            {
                sliderX = 65;
            }
            else if (sliderX > this.Width - 125)
            {
                sliderX = this.Width - 125;
            }

            //draw slider
            g.DrawImage(sliderImage, sliderX, sliderY);
            g.Dispose();
            // Queues a repaint so OnPaint shows the new buffer.
            this.Invalidate();
        }

        /// <summary>
        /// Maps the pointer x to a value, but only while the knob is held. Left of the bar but
        /// right of the minus button snaps to Minimum, and past the bar end snaps to Maximum; any
        /// other position is mapped linearly and then clamped. Example with barX 43, barLength 373
        /// and range 0–10: x 229 gives 186/373 ≈ 0.499, so the value becomes about 4.99.
        /// </summary>
        private void TrackBarPlus_MouseMove(object sender, MouseEventArgs e)
        {
            if (!sliderDown)
            {
                return;
            }

            if (e.X < barX && e.X > minusX + minusImage.Width)
            {
                mValue = mMinimum;
            }
            else if (e.X > barX + barLength)
            {
                mValue = mMaximum;
            }
            else
            {
                currentPercentage = (double)(e.X - barX) / (double)barLength;
                mValue = (mMaximum - mMinimum) * currentPercentage + mMinimum;
                if (mValue < mMinimum)
                {
                    mValue = mMinimum;
                }
                else if (mValue > mMaximum)
                {
                    mValue = mMaximum;
                }
            }

            // The redraw is deferred to the paint timer, so several moves within one 50 ms tick
            // produce a single draw.
            PaintSmart();
        }

        /// <summary>
        /// Starts the timer only when the value differs from the last drawn one or the buffer was
        /// dropped.
        /// </summary>
        private void PaintSmart()
        {
            if (lastValue != mValue || buffer == null)
            {
                paintingEnabled.Enabled = true;
            }
        }

        /// <summary>
        /// The right button cancels a pending mouseFix. A left press in a button zone (left of the
        /// minus button's right edge, or right of plusX) releases a held knob and, on a button hit,
        /// shows the pressed image and steps the value once. A left press anywhere else grabs the
        /// knob. The final MouseMove call makes a click on the bar jump the value to the pointer.
        /// </summary>
        private void TrackBarPlus_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                mouseFix.Enabled = false;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (e.X < minusX + Properties.Resources.MinusUp.Width || e.X > plusX)
                {
                    if (sliderDown)
                    {
                        sliderDown = false;
                        sliderImage = new Bitmap(RENTELIO.CI110.App.Properties.Resources.BlankUp_Vista);
                        // Dropping the buffer makes the next paint tick redraw even though the
                        // value is unchanged.
                        buffer = null;
                        PaintSmart();
                    }
                    if (e.X > minusX && e.X < minusX + minusImage.Width)
                    {
                        if (!reduceValue.Enabled)
                        {
                            minusImage = new Bitmap(Properties.Resources.MinusDown_Vista);
                            // Called directly for one step. The step handler does not redraw, so
                            // the new value appears when mouseFix runs after the release, or at
                            // once if the step hits a range limit.
                            reduceValue_Tick(null, null);
                        }
                    }
                    else if (e.X > plusX && e.X < plusX + plusImage.Width)
                    {
                        if (!increaseValue.Enabled)
                        {
                            plusImage = new Bitmap(Properties.Resources.PlusDown_Vista);
                            increaseValue_Tick(null, null);
                        }
                    }
                }
                else
                {
                    if (!sliderDown)
                    {
                        sliderDown = true;
                        sliderImage = new Bitmap(Properties.Resources.BlankDown_Vista);
                        buffer = null;
                        PaintSmart();
                    }
                }
            }
            TrackBarPlus_MouseMove(sender, e);
        }

        private void TrackBarPlus_MouseUp(object sender, MouseEventArgs e)
        {
            // A null argument, as passed by TrackBarPlus_Leave, is treated like a left release.
            if (e != null && (e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                return;
            }

            // mouseFix fires after the Timer's default interval, since none is set, and restores
            // the images. forceNextRedraw makes that redraw bypass the unchanged-value shortcut.
            forceNextRedraw = true;
            mouseFix.Enabled = true;
        }

        /// <summary>
        /// Disables itself first, so each PaintSmart request causes at most one draw. While the
        /// control is hidden nothing is drawn, and the request waits for the next PaintSmart or
        /// mouseFix.
        /// </summary>
        private void paintingEnabled_Tick(object sender, EventArgs e)
        {
            paintingEnabled.Enabled = false;
            if (Visible)
            {
                DrawEverything(forceNextRedraw);
            }
        }

        private void TrackBarPlus_Leave(object sender, EventArgs e)
        {
            TrackBarPlus_MouseUp(null, null);
        }

        /// <summary>
        /// Steps the value down by the mask's resolution: 1 for Integer and Date, otherwise one
        /// unit of the last shown decimal. The float steps widen to doubles slightly off the
        /// decimal step; 0.01f, for example, is about 0.0099999998. The fixed-decimal formats in
        /// DrawEverything hide this. Going below Minimum clamps the value and runs mouseFix_Tick at
        /// once, which triggers a forced redraw.
        /// </summary>
        private void reduceValue_Tick(object sender, EventArgs e)
        {
            reduceValue.Enabled = false;

            float changeStep = 0;
            if (mValueMask == ValueMasks.LongitudeLatitude)
            {
                changeStep = 0.000001f;
            }
            else if (mValueMask == ValueMasks.Decimal)
            {
                changeStep = 0.01f;
            }
            else if (mValueMask == ValueMasks.Decimal3)
            {
                changeStep = 0.001f;
            }
            else if (mValueMask == ValueMasks.Decimal4)
            {
                changeStep = 0.0001f;
            }
            else
            {
                changeStep = 1;
            }

            mValue -= changeStep;
            currentPercentage = mValue / mMaximum;
            if (mValue < mMinimum)
            {
                mValue = mMinimum;
                mouseFix_Tick(null, null);
            }
            else if (mValue > mMaximum)
            {
                mValue = mMaximum;
                mouseFix_Tick(null, null);
            }
        }

        /// <summary>
        /// Mirror of reduceValue_Tick that adds the step; an overshoot past Maximum clamps and
        /// resets the same way.
        /// </summary>
        private void increaseValue_Tick(object sender, EventArgs e)
        {
            increaseValue.Enabled = false;

            float changeStep = 0;
            if (mValueMask == ValueMasks.LongitudeLatitude)
            {
                changeStep = 0.000001f;
            }
            else if (mValueMask == ValueMasks.Decimal)
            {
                changeStep = 0.01f;
            }
            else if (mValueMask == ValueMasks.Decimal3)
            {
                changeStep = 0.001f;
            }
            else if (mValueMask == ValueMasks.Decimal4)
            {
                changeStep = 0.0001f;
            }
            else
            {
                changeStep = 1;
            }

            mValue += changeStep;
            currentPercentage = mValue / mMaximum;
            if (mValue < mMinimum)
            {
                mValue = mMinimum;
                mouseFix_Tick(null, null);
            }
            else if (mValue > mMaximum)
            {
                mValue = mMaximum;
                mouseFix_Tick(null, null);
            }
        }

        /// <summary>
        /// Puts the control back in its idle state: knob released, up images restored, buffer
        /// disposed and the paint timer started, so the next tick rebuilds everything. The old
        /// images are disposed before being replaced, so nothing else may keep references to them.
        /// </summary>
        private void mouseFix_Tick(object sender, EventArgs e)
        {
            mouseFix.Enabled = false;

            sliderDown = false;

            plusImage.Dispose();
            minusImage.Dispose();
            sliderImage.Dispose();
            plusImage = new Bitmap(Properties.Resources.PlusUp_Vista);
            minusImage = new Bitmap(Properties.Resources.MinusUp_Vista);
            sliderImage = new Bitmap(Properties.Resources.BlankUp_Vista);
            if (buffer != null)
            {
                buffer.Dispose();
            }
            buffer = null;
            paintingEnabled.Enabled = true;
        }

        /// <summary>
        /// Raised for every click, whatever the mask; only the cursor differs for Date.
        /// </summary>
        private void lblValue_Click(object sender, EventArgs e)
        {
            if (ValueClicked != null)
                ValueClicked(this, new EventArgs());
        }

        /// <summary>
        /// Ties ValueChanged to the displayed text, so drags and button steps, which bypass the
        /// Value setter, still notify listeners once the redraw relabels.
        /// </summary>
        private void lblValue_TextChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs()); 
        }

        private IContainer components = null;
        private Label lblDescription;
        private Label lblValue;
        private Timer paintingEnabled;
        private Timer reduceValue;
        private Timer increaseValue;
        private Timer mouseFix;

        /// <summary>
        /// components owns the four timers, so disposing it stops and frees them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// paintingEnabled starts enabled with a 50 ms interval, so its first tick draws the
        /// control. lblValue is anchored top-right, so plusX follows resizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.paintingEnabled = new System.Windows.Forms.Timer(this.components);
            this.reduceValue = new System.Windows.Forms.Timer(this.components);
            this.increaseValue = new System.Windows.Forms.Timer(this.components);
            this.mouseFix = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lblDescription.Location = new System.Drawing.Point(-4, 5);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(129, 29);
            this.lblDescription.TabIndex = 14;
            this.lblDescription.Text = "Some Value";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblValue.BackColor = System.Drawing.Color.Transparent;
            this.lblValue.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblValue.Font = new System.Drawing.Font("Calibri", 30F);
            this.lblValue.ForeColor = System.Drawing.Color.Black;
            this.lblValue.Location = new System.Drawing.Point(267, -8);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(192, 52);
            this.lblValue.TabIndex = 13;
            this.lblValue.Text = "20";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblValue.TextChanged += new System.EventHandler(this.lblValue_TextChanged);
            this.lblValue.Click += new System.EventHandler(this.lblValue_Click);
            // 
            // paintingEnabled
            // 
            this.paintingEnabled.Enabled = true;
            this.paintingEnabled.Interval = 50;
            this.paintingEnabled.Tick += new System.EventHandler(this.paintingEnabled_Tick);
            // 
            // reduceValue
            // 
            this.reduceValue.Interval = 300;
            this.reduceValue.Tick += new System.EventHandler(this.reduceValue_Tick);
            // 
            // increaseValue
            // 
            this.increaseValue.Interval = 300;
            this.increaseValue.Tick += new System.EventHandler(this.increaseValue_Tick);
            // 
            // mouseFix
            // 
            this.mouseFix.Tick += new System.EventHandler(this.mouseFix_Tick);
            // 
            // TrackBarPlus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblValue);
            this.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.Name = "TrackBarPlus";
            this.Size = new System.Drawing.Size(462, 120);
            this.Leave += new System.EventHandler(this.TrackBarPlus_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBarPlus_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrackBarPlus_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBarPlus_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
