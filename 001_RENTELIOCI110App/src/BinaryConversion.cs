/*
 * Lets the user choose how the measurement image is binarized and set the manual threshold,
 * keeping Program.CurrentMeasurement in step with the list and slider. Slider and keypad edits
 * stamp lastThresholdValueChangeTick and start refreshValues. Its tick waits about a second, then
 * stores the values, runs LegacyDLLUtil.Measure and redraws the measurement tab. Direct calls with
 * a null sender skip that wait. AttachMeasurementTab starts refreshControls, whose first visible
 * tick copies stored values into the controls and runs one refresh pass.
 */
using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.Utils;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Imaging.Binarization;
using RENTELIO.CI110.App.UserControls.SharedControls;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// User Control for setting the conversion method of images between RGB and binary for the Light Penetration Measurement
    /// </summary>
    public partial class BinaryConversion : UserControl
    {
        /// <summary>
        /// The camera picture box
        /// </summary>
        public PictureBoxEx picCamera = null;

        // The tick value used to set a delay to threshold changed value.
        private long lastThresholdValueChangeTick = 0;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BinaryConversion()
        {
            InitializeComponent();
            // The designer creates the keypad button disabled; it is enabled once the control is
            // built.
            btnThreshold.Enabled = true;
        }

        /// <summary>
        /// Set conversion method based on selected conversion method.
        /// </summary>
        private void lstConversionMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Check to prevent value being changed when page is first loaded.
            if (!lstConversionMethods.Focused)
                return;

            // Each branch acts only when the stored method differs, so reselecting the same entry
            // changes nothing. Clearing the thumbnail is what makes the immediate pass below
            // remeasure.
            if (lstConversionMethods.SelectedIndex == 0)    //Manual Threshold
            {
                if (Program.CurrentMeasurement.BinaryConversionMethod != (int)BinarizationMethod.Manual)
                {
                    Program.CurrentMeasurement.BinaryConversionMethod = (int)BinarizationMethod.Manual;
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;
                    // Manual mode stops refreshControls, so the immediate pass below is skipped
                    // until the next threshold change.
                    refreshControls.Enabled = false;
                }
            }
            else if (lstConversionMethods.SelectedIndex == 1)    //Otsu Mehtod
            {
                if (Program.CurrentMeasurement.BinaryConversionMethod != (int)BinarizationMethod.Otsu)
                {
                    Program.CurrentMeasurement.BinaryConversionMethod = (int)BinarizationMethod.Otsu;
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;
                    refreshControls.Enabled = true;
                }
            }
            else if (lstConversionMethods.SelectedIndex == 2)    //Entropy Crossover Method
            {
                if (Program.CurrentMeasurement.BinaryConversionMethod != (int)BinarizationMethod.Entropy)
                {
                    Program.CurrentMeasurement.BinaryConversionMethod = (int)BinarizationMethod.Entropy;
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;
                    refreshControls.Enabled = true;
                }                
            }

            // A null sender bypasses the one-second wait; with the thumbnail cleared above, this
            // remeasures with the new method.
            if (refreshControls.Enabled == true)
                refreshValues_Tick(null, null);
        }

        /// <summary>
        /// Open Keypad on mouse up.
        /// </summary>
        private void btnThreshold_MouseUp(object sender, MouseEventArgs e)
        {
            // On OK the keypad entry is handled like a slider change: the manual method is
            // selected and the debounced refresh is started.
            Keypad entryForm = new Keypad(trkThreshold);

            if (entryForm.DialogResult == DialogResult.OK)
            {
                lstConversionMethods.SelectedIndex = 0;
                lastThresholdValueChangeTick = DateTime.Now.Ticks;
                refreshValues.Enabled = true;
                refreshValues.Interval = 500;
            }
        }

        private void btnThreshold_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Update user control when value changes.
        /// </summary>
        private void refreshValues_Tick(object sender, EventArgs e)
        {
            // Worked example: the slider moves at time T with a 500 ms interval. The tick at T+0.5
            // s sees 0 in the Seconds part and waits; the tick at T+1.0 s sees 1 and proceeds.
            TimeSpan elapsedTick = new TimeSpan(DateTime.Now.Ticks - lastThresholdValueChangeTick);

            if ((sender == null) || (elapsedTick.Seconds >= 1))
            {
                // Recompute when a direct call finds no thumbnail, or whenever the slider differs
                // from the stored threshold; otherwise just redraw an existing thumbnail and stop
                // the timer.
                if (((sender == null) && (Program.CurrentMeasurement.MeasurementImageThumbnail == null)) ||
                    (Program.CurrentMeasurement.BinaryConversionThreshold != trkThreshold.Value))
                {
                    // The timer is stopped and the list and slider are disabled while measuring,
                    // so no tick or user edit starts another pass meanwhile.
                    refreshValues.Enabled = false;

                    lstConversionMethods.Enabled = false;

                    trkThreshold.Enabled = false;
                    trkThreshold.DrawEverything(true);
                    trkThreshold.Refresh();

                    Program.CurrentMeasurement.BinaryConversionThreshold = trkThreshold.Value;
                    // The list index is stored directly as the method number, and UpdateControls
                    // reads it back as an index, so the list order and the stored numbers are
                    // treated as one.
                    Program.CurrentMeasurement.BinaryConversionMethod = lstConversionMethods.SelectedIndex;
                    Program.MainForm.tpMeasurement.showProcessing = true;
                    Program.MainForm.tpMeasurement.DrawVisibleLayer();
                    Program.MainForm.tpMeasurement.showProcessing = false;
                    LegacyDLLUtil.Measure(Program.CurrentMeasurement);
                    lstConversionMethods.Enabled = true;

                    // The slider is reloaded from the measurement after Measure, so it shows the
                    // threshold the measurement holds afterwards.
                    trkThreshold.Value = Program.CurrentMeasurement.BinaryConversionThreshold;
                    Program.MainForm.tpMeasurement.DrawVisibleLayer();
                    trkThreshold.Enabled = true;
                    trkThreshold.DrawEverything(true);
                    trkThreshold.Refresh();
                }
                else if (Program.CurrentMeasurement.MeasurementImageThumbnail != null)
                {
                    Program.MainForm.tpMeasurement.DrawVisibleLayer();
                    refreshValues.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Initialize binary conversion automation.
        /// </summary>
        public void AttachMeasurementTab(PictureBoxEx aPictureBox)
        {
            picCamera = aPictureBox;
            // The short 200 ms interval makes the first sync come soon; its tick sets the interval
            // back to 1000 ms.
            refreshControls.Interval = 200;
            refreshControls.Enabled = true;
        }

        /// <summary>
        /// Deactivate binary conversion automation.
        /// </summary>
        public void DetachMeasurementTab(PictureBoxEx aPictureBox)
        {
            refreshControls.Enabled = false;
        }

        /// <summary>
        /// When the value of the trackbar is changed.
        /// </summary>
        private void trkThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Each change resets the stamp, so the refresh waits until the slider has been still
            // for about a second.
            lastThresholdValueChangeTick = DateTime.Now.Ticks;
            refreshValues.Enabled = true;
            refreshValues.Interval = 500;
        }

        /// <summary>
        /// Update user control.
        /// </summary>
        public void UpdateControls()
        {
            try
            {
                // Rounding to four decimals keeps tiny differences from triggering a slider
                // redraw.
                if (Math.Round(Program.CurrentMeasurement.BinaryConversionThreshold, 4) != trkThreshold.Value)
                {
                    trkThreshold.Value = Program.CurrentMeasurement.BinaryConversionThreshold;
                    trkThreshold.Refresh();
                    trkThreshold.DrawEverything(true);
                }

                if (lstConversionMethods.SelectedIndex != Program.CurrentMeasurement.BinaryConversionMethod)
                {
                    // An index outside the list makes SelectedIndex throw; the empty catch
                    // swallows this and leaves the controls unchanged.
                    lstConversionMethods.SelectedIndex = Program.CurrentMeasurement.BinaryConversionMethod;
                    lstConversionMethods.Refresh();
                    lstConversionMethods.Invalidate();
                }                
            }
            catch
            { }
        }

        /// <summary>
        /// Force Manual threshold when Otsu or Entropy are selected.
        /// </summary>
        private void trkThreshold_MouseUp(object sender, MouseEventArgs e)
        {
            // A slider drag always switches to the manual method, and the cleared thumbnail makes
            // the direct call remeasure at once.
            lstConversionMethods.SelectedIndex = 0;
            lstConversionMethods.Invalidate();
            Program.CurrentMeasurement.MeasurementImageThumbnail = null;
            refreshValues_Tick(null, null);
        }

        // When the button is clicked
        private void btnThreshold_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refresh the value of threshold setting radio buttons based on the last selected state.
        /// </summary>
        private void refreshControls_Tick(object sender, EventArgs e)
        {
            // While the control is hidden the timer keeps ticking. The first visible tick syncs
            // the controls and disables the timer.
            if (this.Visible == true)
            {
                refreshControls.Interval = 1000;
                UpdateControls();
                refreshControls.Enabled = false;
                refreshValues_Tick(null, null);
            }
        }
    }
}
