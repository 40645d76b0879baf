/*
 * Lets the user pick twelve reference colors, lightest and darkest for sky and for foliage in
 * three sets, by clicking a swatch panel and then pressing or dragging on the camera picture, and
 * sets a tolerance for each with a track bar. Each picked color is stored as an ARGB int and each
 * tolerance as a value on Program.CurrentMeasurement, and RefreshColors copies the stored colors
 * back onto the panels. AttachMeasurementTab must run before sampling: it records the picture box
 * and hooks its mouse events, and DetachMeasurementTab unhooks them. Changes restart the
 * refreshValues timer, whose tick redraws the measurement layer once and repaints the panels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using RENTELIO.CI110.App.UserControls.SharedControls;

namespace RENTELIO.CI110.App
{
    public partial class SkyLeafFilter : UserControl
    {
        /// <summary>
        /// Picture box whose image is sampled; it stays null until AttachMeasurementTab, and
        /// refreshValues_Tick uses it without a null check, so an attach has to come before the
        /// timer fires.
        /// </summary>
        private PictureBoxEx picCamera = null;

        private bool MouseMoving = false;
        private Point LastMouseMove = Point.Empty;
        Brush fingerLocationBrush = new SolidBrush(Color.FromArgb(50, Color.White));

        /// <summary>
        /// None plus one member per swatch panel; the click handler maps each panel to its member,
        /// and the sampling and reset handlers map each member back to its measurement field.
        /// </summary>
        public enum ColorSamples { None, LightestSky1, DarkestSky1, LightestLeafArea1, DarkestLeafArea1, LightestSky2, DarkestSky2, LightestLeafArea2, DarkestLeafArea2, LightestSky3, DarkestSky3, LightestLeafArea3, DarkestLeafArea3 }
        /// <summary>
        /// Backing field for CurrentSample; assign through the property so the tolerance controls
        /// are shown or hidden along with it.
        /// </summary>
        private ColorSamples mCurrentSample = ColorSamples.None;
        /// <summary>
        /// The panel last clicked, compared by reference in the painter and the track bar handlers;
        /// null until a click and reset to null by each attach, which leaves every panel drawn
        /// unselected.
        /// </summary>
        private Panel selectedPanel = null;
        /// <summary>
        /// Set true by a panel click and back to false by a mouse up on the picture (with a sample
        /// chosen) or on the track bar; this control only writes it.
        /// </summary>
        public bool DrawOriginal = false;
        

        /// <summary>
        /// Panels start white as set in the designer; stored colors appear once
        /// AttachMeasurementTab calls RefreshColors.
        /// </summary>
        public SkyLeafFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overwrites all twelve panel colors from the stored ints, so the panels show what the
        /// measurement holds, including values set elsewhere. Color.FromArgb(int) takes alpha from
        /// the top byte, so a stored -1, which has all 32 bits set, shows as opaque white.
        /// </summary>
        public void RefreshColors() {
            pnlLeafAreaDarkest1.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea1);
            pnlLeafAreaDarkest2.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea2);
            pnlLeafAreaDarkest3.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea3);
            pnlSkyDarkest1.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterDarkestSky1);
            pnlSkyDarkest2.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterDarkestSky2);
            pnlSkyDarkest3.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterDarkestSky3);
            pnlSkyLightest1.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterLightestSky1);
            pnlSkyLightest2.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterLightestSky2);
            pnlSkyLightest3.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterLightestSky3);
            pnlLeafAreaLightest1.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea1);
            pnlLeafAreaLightest2.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea2);
            pnlLeafAreaLightest3.BackColor = Color.FromArgb(Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea3);
            
        }

        /// <summary>
        /// Attach to the panel that will have mouse events related to selecting samples.
        /// </summary>
        /// <param name="aPictureBox"></param>
        public void AttachMeasurementTab(PictureBoxEx aPictureBox)
        {

            // Must be set before the handlers are hooked below, because picCamera_MouseMove reads
            // the pixel from this field rather than from the sender.
            this.picCamera = aPictureBox;
            this.selectedPanel = null;

            // Going through the property hides the tolerance bar, its label and its keypad button
            // until a panel is clicked.
            CurrentSample = ColorSamples.None;

            // Loads the stored colors onto the panels before they are invalidated below.
            RefreshColors();

            // Repaints every swatch so none keeps the red selection border now that selectedPanel
            // is cleared.
            pnlSkyLightest1.Invalidate();
            pnlSkyDarkest1.Invalidate();
            pnlLeafAreaDarkest1.Invalidate();
            pnlLeafAreaLightest1.Invalidate();

            pnlLeafAreaDarkest2.Invalidate();
            pnlSkyLightest2.Invalidate();
            pnlLeafAreaLightest2.Invalidate();
            pnlSkyDarkest2.Invalidate();

            pnlLeafAreaDarkest3.Invalidate();
            pnlSkyLightest3.Invalidate();
            pnlLeafAreaLightest3.Invalidate();
            pnlSkyDarkest3.Invalidate();

            // MouseDown is routed to the move handler too, so a single press samples a color
            // without dragging. Each attach adds one more subscription, so pair every attach with
            // DetachMeasurementTab or each event is handled more than once.
            aPictureBox.MouseDown += new MouseEventHandler(picCamera_MouseMove);
            aPictureBox.MouseMove += new MouseEventHandler(picCamera_MouseMove);
            aPictureBox.MouseUp += new MouseEventHandler(picCamera_MouseUp); // Mouse up on the picturebox

            // Set explicitly because hiding the track bar above raises VisibleChanged only when
            // its visibility actually changes.
            this.pnlInstructions.Visible = true; // Show the instructions
            // Lets pending paint messages for the panels and instructions run before the layer
            // redraw below.
            Application.DoEvents();

            // Redraws the measurement layer right away instead of waiting for the timer.
            Program.MainForm.tpMeasurement.DrawVisibleLayer();
        }

        public void DetachMeasurementTab(PictureBoxEx aPictureBox)
        {
            // A pending refresh would attach the handlers again after the detach; the next attach
            // redraws the layer and the panels itself.
            refreshValues.Enabled = false;

            // Removal works with new delegate instances because delegates compare equal when they
            // wrap the same method on the same object.
            aPictureBox.MouseDown -= new MouseEventHandler(picCamera_MouseMove);
            aPictureBox.MouseMove -= new MouseEventHandler(picCamera_MouseMove);
            aPictureBox.MouseUp -= new MouseEventHandler(picCamera_MouseUp); // Mouse up on the picturebox

        }

        /// <summary>
        /// Ends a sampling stroke. With a sample chosen it clears DrawOriginal and schedules the
        /// layer redraw half a second later; each new mouse up restarts that countdown.
        /// </summary>
        void picCamera_MouseUp(object sender, MouseEventArgs e) {
            MouseMoving = false;
            if (this.Visible) {
                if (CurrentSample != ColorSamples.None) {
                    DrawOriginal = false;
                    refreshValues.Enabled = false;
                    // The timer is started with a long interval and then shortened while running;
                    // setting Interval on an enabled Windows Forms timer restarts it with the new
                    // value, so the tick comes 500 ms after this point.
                    refreshValues.Interval = 5000;
                    refreshValues.Enabled = true;
                    refreshValues.Interval = 500; // Just wait some time for the tracker bar to finally get the new value. TrkIntensity.ValueChanged only works when there is a user interaction. Since we are enabling and disabling this panel all the time, it is not possible to have that event be triggered
                }
            }
        }
        
        /// <summary>
        /// Samples the pixel under the pointer while a button is down and stores it for the chosen
        /// sample. It handles both MouseDown and MouseMove, and the button check drops plain hover
        /// moves.
        /// </summary>
        void picCamera_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {

                if (e.Button == MouseButtons.None)
                {
                    return;
                }

                // Pointer coordinates are used directly as image pixel coordinates; a point
                // outside the image or a missing image throws, lands in the catch below, and
                // nothing is stored for that event.
                Color clrColor = picCamera.Image.GetPixel(e.X, e.Y);

                // Writes the panel and measurement field of the chosen sample only; with None the
                // pixel is still read but nothing is stored. Example: with DarkestSky2 chosen, a
                // pixel (10, 20, 30) becomes pnlSkyDarkest2's color and its ToArgb value goes to
                // SkyCloudFilterDarkestSky2.
                if (CurrentSample == ColorSamples.LightestSky1) {
                    pnlSkyLightest1.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterLightestSky1 = clrColor.ToArgb();
                } else if (CurrentSample == ColorSamples.DarkestSky1) {
                    pnlSkyDarkest1.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterDarkestSky1 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.LightestLeafArea1) {
                    pnlLeafAreaLightest1.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea1 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.DarkestLeafArea1) {
                    pnlLeafAreaDarkest1.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea1 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.LightestSky2) {
                    pnlSkyLightest2.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterLightestSky2 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.DarkestSky2) {
                    pnlSkyDarkest2.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterDarkestSky2 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.LightestLeafArea2) {
                    pnlLeafAreaLightest2.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea2 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.DarkestLeafArea2) {
                    pnlLeafAreaDarkest2.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea2 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.LightestSky3) {
                    pnlSkyLightest3.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterLightestSky3 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.DarkestSky3) {
                    pnlSkyDarkest3.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterDarkestSky3 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.LightestLeafArea3) {
                    pnlLeafAreaLightest3.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea3 = clrColor.ToArgb();
                }
                else if (CurrentSample == ColorSamples.DarkestLeafArea3) {
                    pnlLeafAreaDarkest3.BackColor = clrColor;
                    Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea3 = clrColor.ToArgb();
                }

            	// Reapplies all stored colors so every panel matches the measurement after the
            	// write.
            	RefreshColors();                               

            }
            catch (Exception ex)
            {
                // Errors are only written to the console; sampling resumes on the next mouse
                // event.
                System.Console.WriteLine(ex.ToString());
            }

        }

        private void btnHue_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void btnBrightness_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void btnHSB_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void btnHue_Load(object sender, EventArgs e)
        {

        }

        private void btnHue_Click(object sender, EventArgs e)
        {
                       
        }

        private void trkBrightness_ValueChanged(object sender, EventArgs e)
        {
            // Schedules the same 200 ms redraw as the other handlers, and only while the control
            // is visible, so changes made while it is hidden trigger no redraw.
            if (this.Visible)
            {
                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }

        private void trkHSB_ValueChanged(object sender, EventArgs e)
        {
            // Same visible-only 200 ms redraw scheduling as trkBrightness_ValueChanged.
            if (this.Visible)
            {
                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }

        private void trkHue_ValueChanged(object sender, EventArgs e)
        {
            // Same visible-only 200 ms redraw scheduling as trkBrightness_ValueChanged.
            if (this.Visible)
            {
                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }

        private void refreshValues_Tick(object sender, EventArgs e)
        {
            // One-shot: the tick disables the timer first, so a burst of restarts ends in a single
            // layer redraw.
            refreshValues.Enabled = false;

            // Detach finger movement event so doesnt mess with the rest of the code
            picCamera.MouseDown -= new MouseEventHandler(picCamera_MouseMove);
            picCamera.MouseMove -= new MouseEventHandler(picCamera_MouseMove);
            picCamera.MouseUp -= new MouseEventHandler(picCamera_MouseUp);
            
            // Runs while the picture's mouse handlers are removed, so mouse events delivered
            // during the redraw do not sample colors; picCamera must already be set by
            // AttachMeasurementTab.
            Program.MainForm.tpMeasurement.DrawVisibleLayer();

            // Atach events again
            picCamera.MouseDown += new MouseEventHandler(picCamera_MouseMove);
            picCamera.MouseMove += new MouseEventHandler(picCamera_MouseMove);
            picCamera.MouseUp += new MouseEventHandler(picCamera_MouseUp); // Mouse up on the picturebox
            
            // Repaints the swatches so color changes and the selection border show after the
            // redraw.
            pnlSkyLightest1.Invalidate();
            pnlSkyDarkest1.Invalidate();
            pnlLeafAreaDarkest1.Invalidate();
            pnlLeafAreaLightest1.Invalidate();

            pnlLeafAreaDarkest2.Invalidate();
            pnlSkyLightest2.Invalidate();
            pnlLeafAreaLightest2.Invalidate();
            pnlSkyDarkest2.Invalidate();

            pnlLeafAreaDarkest3.Invalidate();
            pnlSkyLightest3.Invalidate();
            pnlLeafAreaLightest3.Invalidate();
            pnlSkyDarkest3.Invalidate();
        }

        /// <summary>
        /// Setting it shows the tolerance bar, its percent label and its keypad button for any
        /// sample and hides them for None; the bar's visibility change in turn toggles the
        /// instructions through trkIntensity_VisibleChanged.
        /// </summary>
        public ColorSamples CurrentSample {
            get {
                return mCurrentSample;
            }
            set {
                mCurrentSample = value;

                // Setting up what panels to show depending on mode
                trkIntensity.Visible = mCurrentSample != ColorSamples.None;
                lblIntensityPerc.Visible = trkIntensity.Visible;
                btnIntensity.Visible = trkIntensity.Visible;
            }
        }

        /// <summary>
        /// When any of the panels for selecting sky samples or leaf area samples is clicked on
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlSkyLightest_Click(object sender, EventArgs e) {
            DrawOriginal = true;
            // The cast relies on only the twelve swatch panels being wired to this handler, as in
            // the designer.
            selectedPanel = (Panel)sender;

            // Maps the clicked panel to its sample; any other sender leaves CurrentSample
            // unchanged.
            if (sender == pnlSkyLightest1) {
                CurrentSample = ColorSamples.LightestSky1;
            } else if (sender == pnlSkyDarkest1) {
                CurrentSample = ColorSamples.DarkestSky1;
            } else if (sender == pnlLeafAreaLightest1) {
                CurrentSample = ColorSamples.LightestLeafArea1;
            } else if (sender == pnlLeafAreaDarkest1) {
                CurrentSample = ColorSamples.DarkestLeafArea1;
            } else if (sender == pnlSkyLightest2) {
                CurrentSample = ColorSamples.LightestSky2;
            } else if (sender == pnlSkyDarkest2) {
                CurrentSample = ColorSamples.DarkestSky2;
            } else if (sender == pnlLeafAreaLightest2) {
                CurrentSample = ColorSamples.LightestLeafArea2;
            } else if (sender == pnlLeafAreaDarkest2) {
                CurrentSample = ColorSamples.DarkestLeafArea2;
            } else if (sender == pnlSkyLightest3) {
                CurrentSample = ColorSamples.LightestSky3;
            } else if (sender == pnlSkyDarkest3) {
                CurrentSample = ColorSamples.DarkestSky3;
            } else if (sender == pnlLeafAreaLightest3) {
                CurrentSample = ColorSamples.LightestLeafArea3;
            } else if (sender == pnlLeafAreaDarkest3) {
                CurrentSample = ColorSamples.DarkestLeafArea3;
            }


            // Update track bar value base on current selected
            if (selectedPanel.Equals(pnlSkyLightest1)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterLightestSky1;
            } else if (selectedPanel.Equals(pnlSkyDarkest1)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestSky1;
            } else if (selectedPanel.Equals(pnlLeafAreaLightest1)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterLightestLeafArea1;
            } else if (selectedPanel.Equals(pnlLeafAreaDarkest1)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestLeafArea1;
            } else if (selectedPanel.Equals(pnlSkyLightest2)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterLightestSky2;
            } else if (selectedPanel.Equals(pnlSkyDarkest2)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestSky2;
            } else if (selectedPanel.Equals(pnlLeafAreaLightest2)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterLightestLeafArea2;
            } else if (selectedPanel.Equals(pnlLeafAreaDarkest2)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestLeafArea2;
            } else if (selectedPanel.Equals(pnlSkyLightest3)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterLightestSky3;
            } else if (selectedPanel.Equals(pnlSkyDarkest3)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestSky3;
            } else if (selectedPanel.Equals(pnlLeafAreaLightest3)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterLightestLeafArea3;
            } else if (selectedPanel.Equals(pnlLeafAreaDarkest3)) {
                trkIntensity.Value = Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestLeafArea3;
            }
            // The values assigned above arrive while the bar is unfocused, so the focus check in
            // trkIntensity_ValueChanged keeps them from being written back to the measurement.
            trkIntensity.Invalidate();

            // Every panel is repainted, not only the clicked one, so the previous selection loses
            // its red border.
            pnlSkyLightest1.Invalidate();
            pnlSkyDarkest1.Invalidate();
            pnlLeafAreaDarkest1.Invalidate();
            pnlLeafAreaLightest1.Invalidate();

            pnlLeafAreaDarkest2.Invalidate();
            pnlSkyLightest2.Invalidate();
            pnlLeafAreaLightest2.Invalidate();
            pnlSkyDarkest2.Invalidate();

            pnlLeafAreaDarkest3.Invalidate();
            pnlSkyLightest3.Invalidate();
            pnlLeafAreaLightest3.Invalidate();
            pnlSkyDarkest3.Invalidate();

            Program.CurrentMeasurement.MeasurementImageThumbnail = null; // Regenerate image thumbnail on next Measurement

            // Schedules the layer redraw 200 ms from now, using the timer restart described in
            // picCamera_MouseUp.
            refreshValues.Enabled = false;
            refreshValues.Interval = 5000;
            refreshValues.Enabled = true;
            refreshValues.Interval = 200;
        }

        
        /// <summary>
        /// When the intensity manual track bar changes value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trkIntensity_ValueChanged(object sender, EventArgs e) {
            
            // Stores the bar's value into the tolerance field of the selected panel only while the
            // bar has focus; programmatic assignments made without focus, and the state with no
            // panel selected, are ignored.
            if (trkIntensity.Focused && selectedPanel != null) {

                if (selectedPanel.Equals(pnlSkyLightest1)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterLightestSky1 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlSkyDarkest1)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestSky1 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlLeafAreaLightest1)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterLightestLeafArea1 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlLeafAreaDarkest1)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestLeafArea1 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlSkyLightest2)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterLightestSky2 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlSkyDarkest2)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestSky2 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlLeafAreaLightest2)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterLightestLeafArea2 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlLeafAreaDarkest2)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestLeafArea2 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlSkyLightest3)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterLightestSky3 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlSkyDarkest3)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestSky3 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlLeafAreaLightest3)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterLightestLeafArea3 = trkIntensity.Value;
                } else if (selectedPanel.Equals(pnlLeafAreaDarkest3)) {
                    Program.CurrentMeasurement.IntensitySkyCloudFilterDarkestLeafArea3 = trkIntensity.Value;
                }

                Program.CurrentMeasurement.MeasurementImageThumbnail = null; // Regenerate image thumbnail on next Measurement

                // Each change restarts the 200 ms countdown, so dragging the bar redraws the layer
                // once after it settles.
                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }

        /// <summary>
        /// All twelve sample panels use this painter. The selected panel gets a 2 px inset and a 3
        /// px red border; the others get a 10 px inset and a 1 px grey border. On a 100x64 panel
        /// the selected swatch is 96x60 and the others 80x44, also on a partial repaint.
        /// </summary>
        private void pnlSkyDarkest3_Paint(object sender, PaintEventArgs e) {

            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // Reference comparison with the clicked panel; while selectedPanel is null every panel
            // takes the unselected branch.
            if (selectedPanel == (Panel) sender) {
                // BackColor holds the sample color, so the panel is cleared to white first and
                // only the inset rectangle shows the color, leaving a white margin around it.
                e.Graphics.Clear(Color.White);
                Rectangle r = ((Panel) sender).ClientRectangle;
                r.Inflate(-2, -2);
                // The pen is centred on the rectangle's edge, so part of the 3 px border covers
                // the outer pixels of the filled swatch.
                using (SolidBrush lBrush = new SolidBrush(((Panel) sender).BackColor)) using (Pen lPen = new Pen(Color.Red, 3)) {
                    e.Graphics.FillRectangle(lBrush, r);
                    e.Graphics.DrawRectangle(lPen, r);
                }
            } else {
                e.Graphics.Clear(Color.White);
                Rectangle r = ((Panel) sender).ClientRectangle;
                r.Inflate(-10, -10);
                using (SolidBrush lBrush = new SolidBrush(((Panel)sender).BackColor)) using (Pen lPen = new Pen(Color.FromArgb(112, 112, 112), 1)) {
                    e.Graphics.FillRectangle(lBrush, r);
                    e.Graphics.DrawRectangle(lPen, r);
                }
            }
        }

        /// <summary>
        /// Ends a track-bar drag by clearing the flag that a panel click set.
        /// </summary>
        private void trkIntensity_MouseUp(object sender, MouseEventArgs e) {
            DrawOriginal = false;
        }

        private void trkIntensity_MouseMove(object sender, MouseEventArgs e) {
        }

        /// <summary>
        /// Hands the track bar to Keypad.ShowKeypad; this button is only visible while a sample is
        /// chosen.
        /// </summary>
        private void btnIntensity_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkIntensity);
        }

        /// <summary>
        /// Clears the stored color of the current sample to -1 and resets the bar. A double-click
        /// raises Click on its first press, so CurrentSample already names the double-clicked panel
        /// when this runs.
        /// </summary>
        private void pnlLeafAreaDarkest3_DoubleClick(object sender, EventArgs e) {

            if (CurrentSample == ColorSamples.LightestSky1) {
                Program.CurrentMeasurement.SkyCloudFilterLightestSky1 = -1;
            } else if (CurrentSample == ColorSamples.DarkestSky1) {
                Program.CurrentMeasurement.SkyCloudFilterDarkestSky1 = -1;
            } else if (CurrentSample == ColorSamples.LightestLeafArea1) {
                Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea1 = -1;
            } else if (CurrentSample == ColorSamples.DarkestLeafArea1) {
                Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea1 = -1;
            } else if (CurrentSample == ColorSamples.LightestSky2) {
                Program.CurrentMeasurement.SkyCloudFilterLightestSky2 = -1;
            } else if (CurrentSample == ColorSamples.DarkestSky2) {
                Program.CurrentMeasurement.SkyCloudFilterDarkestSky2 = -1;
            } else if (CurrentSample == ColorSamples.LightestLeafArea2) {
                Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea2 = -1;
            } else if (CurrentSample == ColorSamples.DarkestLeafArea2) {
                Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea2 = -1;
            } else if (CurrentSample == ColorSamples.LightestSky3) {
                Program.CurrentMeasurement.SkyCloudFilterLightestSky3 = -1;
            } else if (CurrentSample == ColorSamples.DarkestSky3) {
                Program.CurrentMeasurement.SkyCloudFilterDarkestSky3 = -1;
            } else if (CurrentSample == ColorSamples.LightestLeafArea3) {
                Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea3 = -1;
            } else if (CurrentSample == ColorSamples.DarkestLeafArea3) {
                Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea3 = -1;
            }
            // With -1 stored, RefreshColors paints the cleared swatch opaque white.
            RefreshColors();

            // Moves the bar to its designer minimum of 1; the bar is not focused here, so
            // trkIntensity_ValueChanged does not write this value to the stored tolerance.
            trkIntensity.Value = 1;
            trkIntensity.Invalidate();

            pnlSkyLightest1.Invalidate();
            pnlSkyDarkest1.Invalidate();
            pnlLeafAreaDarkest1.Invalidate();
            pnlLeafAreaLightest1.Invalidate();

            pnlLeafAreaDarkest2.Invalidate();
            pnlSkyLightest2.Invalidate();
            pnlLeafAreaLightest2.Invalidate();
            pnlSkyDarkest2.Invalidate();

            pnlLeafAreaDarkest3.Invalidate();
            pnlSkyLightest3.Invalidate();
            pnlLeafAreaLightest3.Invalidate();
            pnlSkyDarkest3.Invalidate();

            Program.CurrentMeasurement.MeasurementImageThumbnail = null; // Regenerate image thumbnail on next Measurement

            // Schedules the layer redraw 200 ms later, as in the other handlers.
            refreshValues.Enabled = false;
            refreshValues.Interval = 5000;
            refreshValues.Enabled = true;
            refreshValues.Interval = 200;
        }

        private void trkIntensity_VisibleChanged(object sender, EventArgs e) {
            // The instructions panel and the tolerance bar sit in the same area below the
            // swatches, so whenever the bar's visibility changes the instructions take the
            // opposite state.
            if (trkIntensity.Visible) {
                pnlInstructions.Visible = false;
            } else {
                pnlInstructions.Visible = true;
            }
        }
    }

}
