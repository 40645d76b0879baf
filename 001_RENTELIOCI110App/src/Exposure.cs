/*
 * Lets the user pick automatic or manual camera exposure and set a manual level with a slider or
 * keypad, then stores the choice in the current measurement's camera settings and sends the
 * exposure to the camera. Slider and mode changes only restart a timer, and the write happens when
 * it ticks, so a burst of changes becomes one camera update. AttachMeasurementTab loads the stored
 * settings into the controls; the tick writes the slider and mode back, so without it the
 * controls' defaults would be written.
 */
using System;
using System.Windows.Forms;

using RENTELIO.CI110.App;
using RENTELIO.CI110.App.UserControls.SharedControls;

using DirectShowLib;
using RENTELIO.CI110.App.DirectShow;

namespace RENTELIO.CI110.App
{
    /// <summary>Camera Settings</summary>
    public partial class Exposure : UserControl
    {
        #region Declarations

        /// <summary>Initializes a new instance of the Exposure class.</summary>
        public Exposure()
        {
            InitializeComponent();
        }
        #endregion
        #region Events

        private void trkExposure_ValueChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Restarting the timer on every change delays the write until edits stop; changes
                // made while the control is hidden schedule nothing.
                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 500;
            }
        }
        private void refreshValues_Tick(object sender, EventArgs e)
        {
            // Disabling first means each restart yields a single tick.
            refreshValues.Enabled = false;
            // Exposure is stored as a fraction, so slider 42 gives 0.42; rounding to three places
            // skips rewriting an equal value.
            if
            (
               Math.Round(Program.CurrentMeasurement.CameraSettings.Exposure, 3)
                    !=
               Math.Round( (float)trkExposure.Value / 100.0f , 3)
            )
            {
                Program.CurrentMeasurement.CameraSettings.Exposure = (float)trkExposure.Value / 100.0f;
            }
            // Index 0 is "Automatic" in the list, so the flag follows the combo box.
            Program.CurrentMeasurement.CameraSettings.Exposure_Automatic = lstExposureMode.SelectedIndex == 0;
            DirectShow.DirectShowHelper.ChangeProperty(CameraControlProperty.Exposure, Program.CurrentMeasurement.CameraSettings.Exposure);
        }
        #endregion
        #region Public Methods

        public void AttachMeasurementTab( PictureBoxEx aPictureBox )
        {
            if ( Program.CurrentMeasurement != null )
            {
                // This is the inverse of the tick's scaling: a stored 0.42 puts the slider at 42.
                trkExposure.Value = Program.CurrentMeasurement.CameraSettings.Exposure * 100.0f;

                // Checks to see if auto exposure is on or off
                if (Program.CurrentMeasurement.CameraSettings.Exposure_Automatic)
                {
                    lstExposureMode.SelectedIndex = 0;
                }
                else // Auto exposure is off
                {
                    lstExposureMode.SelectedIndex = 1;
                }
            }
        }

        private void btnExposure_Click(object sender, EventArgs e)
        {

            Keypad.ShowKeypad(trkExposure);
        }
        private void lstExposureMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Automatic mode hides the manual slider, the keypad button and the percent label.
                if (lstExposureMode.SelectedIndex == 0)
                { 
                    lblExposurePerc.Visible = false;
                    btnExposure.Visible = false;
                    trkExposure.Visible = false;
                }
                else
                {
                    lblExposurePerc.Visible = true;
                    btnExposure.Visible = true;
                    trkExposure.Visible = true;
                }
                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }
        private void trkExposure_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void trkExposure_MouseUp(object sender, MouseEventArgs e)
        {

        }

        #endregion
    }
}
