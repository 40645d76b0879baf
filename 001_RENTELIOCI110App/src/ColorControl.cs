/*
 * Lets the user set camera gain and saturation on two track bars and switch between color and
 * black-and-white, storing the choices in the current measurement's camera settings.
 * AttachMeasurementTab loads the stored values into the controls. Slider and mode changes made
 * while the control is visible restart the refreshValues timer, whose tick copies both sliders
 * into the settings and pushes them to the camera. Both bars share one ValueChanged handler, so a
 * burst of changes on either gives one update.
 */
using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.DirectShow;
using RENTELIO.CI110.App.UserControls.SharedControls;

namespace RENTELIO.CI110.App
{
    public partial class ColorControl : UserControl
    {
        public ColorControl()
        {
            InitializeComponent();
        }

        private void trkHueOrGain_ValueChanged(object sender, EventArgs e)
        {
            // Changes made while the control is hidden schedule no update.
            if (this.Visible)
            {
                //---Restart the delay before applying the values
                refreshValues.Enabled = false;
                // Stopping and restarting resets the countdown, so each new change pushes the
                // update back; the last Interval assignment, made on the running timer, is the
                // delay that applies.
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }

        private void refreshValues_Tick(object sender, EventArgs e)
        {
            // One-shot: stopping here sends the settings once per burst of changes.
            refreshValues.Enabled = false;

            // The bars run 1 to 100 and the settings hold fractions, so a bar value of 60 stores
            // 0.6.
            Program.CurrentMeasurement.CameraSettings.Gain = (float)trkHueOrGain.Value / 100f;
            Program.CurrentMeasurement.CameraSettings.Saturation = (float)trkSaturation.Value / 100f;

            DirectShowHelper.UpdateAllProperties();
        }

        public void AttachMeasurementTab(PictureBoxEx aPictureBox)
        {
            if (Program.CurrentMeasurement != null)
            {
                // This reverses the tick's scaling: a stored Gain of 0.6 sets the bar to 60.
                trkHueOrGain.Value = Program.CurrentMeasurement.CameraSettings.Gain * 100f;
                trkSaturation.Value = Program.CurrentMeasurement.CameraSettings.Saturation * 100f;

                // Index 0 is "Color" and 1 is "Black & White", as in the designer's item order.
                if (Program.CurrentMeasurement.CameraSettings.ColorEnabled)
                {
                    lstCameraMode.SelectedIndex = 0;
                }
                else
                {
                    lstCameraMode.SelectedIndex = 1;
                }

                // The first bar shows gain, so its designer title "Hue" is replaced and the bar
                // redrawn.
                trkHueOrGain.Title = "Gain";
                trkHueOrGain.DrawEverything(true);
            }
        }

        private void btnHue_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkHueOrGain);
        }

        private void btnSaturation_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkSaturation);
        }

        private void lstCameraMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Expects Program.CurrentMeasurement to be set; choosing black-and-white hides
                // both bars with their buttons and labels.
                if (lstCameraMode.SelectedIndex == 0)
                {
                    Program.CurrentMeasurement.CameraSettings.ColorEnabled = true;
                    btnHue.Visible = true;
                    btnSaturation.Visible = true;
                    lblSaturationPerc.Visible = true;
                    lblHueOrGainPerc.Visible = true;
                    trkHueOrGain.Visible = true;
                    trkSaturation.Visible = true;
                }
                else
                {
                    Program.CurrentMeasurement.CameraSettings.ColorEnabled = false;
                    btnHue.Visible = false;
                    btnSaturation.Visible = false;
                    lblSaturationPerc.Visible = false;
                    lblHueOrGainPerc.Visible = false;
                    trkHueOrGain.Visible = false;
                    trkSaturation.Visible = false;
                }

                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }
    }
}
