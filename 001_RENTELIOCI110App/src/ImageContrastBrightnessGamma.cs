/*
 * Shows contrast, brightness and gamma sliders ranging from 1 to 100 and keeps them in step with
 * the current measurement, which stores each one divided by 100. AttachMeasurementTab loads the
 * stored values into the sliders. All three sliders share one change handler, which restarts a
 * debounce timer. Its tick writes back any value that differs and redraws the measurement layer.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
	public partial class ImageContrastBrightnessGamma : UserControl
	{
		private UserControls.SharedControls.PictureBoxEx picCamera = null;

		public ImageContrastBrightnessGamma()
		{
			InitializeComponent();
		}

		
		private void trkContrast_ValueChanged(object sender, EventArgs e)
		{
			// Nothing is scheduled while the control is hidden or while the measurement tab
			// reports the camera is still starting.
			if (Visible)
			{
				if (Program.MainForm != null && Program.MainForm.tpMeasurement != null && !Program.MainForm.tpMeasurement.startingCamera)
				{
					// Turning the timer off and then on again restarts its countdown, so repeated
					// slider moves keep pushing the tick back.
					refreshValues.Enabled = false;

					// Restart the timer so we just get our last changed value
					refreshValues.Interval = 5000;
					refreshValues.Enabled = true;

					// Now set it back to a fairly quick update refresh
					refreshValues.Interval = 200;
				}
			}
		}

		private void refreshValues_Tick(object sender, EventArgs e)
		{
			refreshValues.Enabled = false;

			bool vChanged = false;

			// Values are compared after rounding to two decimals, so a slider at 37 (0.37) against
			// a stored 0.37 counts as unchanged and is not written.
			if (Math.Round(Program.CurrentMeasurement.ImageContrast, 2) != Math.Round((float)trkContrast.Value / 100, 2))
			{
                Program.CurrentMeasurement.ImageContrast = (float)trkContrast.Value / 100;
				vChanged = true;
			}

			if (Math.Round(Program.CurrentMeasurement.ImageBrightness, 2) != Math.Round((float)trkBrightness.Value / 100, 2))
			{
                Program.CurrentMeasurement.ImageBrightness = (float)trkBrightness.Value / 100;
				vChanged = true;
			}

			if (Math.Round(Program.CurrentMeasurement.ImageGamma, 2) != Math.Round((float)trkGamma.Value / 100, 2))
			{
                Program.CurrentMeasurement.ImageGamma = (float)trkGamma.Value / 100;
				vChanged = true;
			}

			if (vChanged)
			{
				// Reset thumbnail to show reprocessing graphics
				Program.CurrentMeasurement.MeasurementImageThumbnail = null;
				// The processing flag stays set only for this one draw.
				Program.MainForm.tpMeasurement.showProcessing = true;

				Program.MainForm.tpMeasurement.DrawVisibleLayer();

				Program.MainForm.tpMeasurement.showProcessing = false;

			}

			// This draw runs on every tick, so a tick that changed something draws twice: once
			// showing processing and once without.
			Program.MainForm.tpMeasurement.DrawVisibleLayer();
		}


		public void AttachMeasurementTab(UserControls.SharedControls.PictureBoxEx aPictureBox)
		{
			picCamera = aPictureBox;

			if (Program.CurrentMeasurement != null)
			{
                // Scaling by 100 reverses the division in the tick, so a stored 0.5 puts the
                // slider at 50.
                trkContrast.Value = Program.CurrentMeasurement.ImageContrast * 100;
                trkBrightness.Value = Program.CurrentMeasurement.ImageBrightness * 100;
                trkGamma.Value = Program.CurrentMeasurement.ImageGamma * 100;
			}
		}

		public void DetachMeasurementTab(UserControls.SharedControls.PictureBoxEx aPictureBox)
		{
		}

		private void ImageContrastBrightnessGamma_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void btnContrast_Click(object sender, EventArgs e)
		{
			Keypad.ShowKeypad(trkContrast);
		}

		private void btnBrightness_Click(object sender, EventArgs e)
		{
			Keypad.ShowKeypad(trkBrightness);
		}

		private void btnGamma_Click(object sender, EventArgs e)
		{
			Keypad.ShowKeypad(trkGamma);
		}

		private void trkContrast_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void trkContrast_MouseUp(object sender, MouseEventArgs e)
		{
		}
	}
}
