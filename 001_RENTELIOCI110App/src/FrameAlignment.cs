/*
 * Lets the user set left and top lens offsets as percentages and choose a lens field of view. Each
 * slider change starts the refreshValues timer. When the timer ticks, it turns itself off, saves
 * both offsets to the application settings and re-targets the camera preview onto imageControl. A
 * run of quick changes therefore leads to a single write and preview refresh once the timer fires.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace RENTELIO.CI110.App
{
	public partial class FrameAlignment : UserControl
	{
		public Control imageControl = null;
		
		public FrameAlignment()
		{
			InitializeComponent();
		}

		#region Methods
		public void SetValues(PointF aPoint, int aFieldOfView)
		{
			SetValues(aPoint.X, aPoint.Y, aFieldOfView);
		}

		public void SetValues(float aLeft, float aTop, int aFieldOfView)
		{
			trkLeftOffset.Value = aLeft;
			trkTopOffset.Value = aTop;
			lstFieldOfView.Text = aFieldOfView.ToString();
		}

		public int FieldOfView()
		{
			// Reads the combo box text as written, so an empty or non-numeric selection makes
			// int.Parse throw.
			return int.Parse(lstFieldOfView.Text);
		}

		public float TopOffset()
		{
			return (float)trkTopOffset.Value;
		}

		public float LeftOffset()
		{
			return (float)trkLeftOffset.Value;
		}
		#endregion

		#region Events

		private void btnTopOffset_MouseUp(object sender, MouseEventArgs e)
		{
			Keypad vKeypad = new Keypad(trkTopOffset);
		}

		private void btnLeftOffset_MouseUp(object sender, MouseEventArgs e)
		{
			Keypad vKeypad = new Keypad(trkLeftOffset);
		}

		private void refreshValues_Tick(object sender, EventArgs e)
		{
			// The timer is turned off first so that it fires once per batch of edits. With
			// imageControl still null, nothing is saved or redrawn.
			refreshValues.Enabled = false;
			if (imageControl != null)
			{
				RENTELIO.CI110.App.Properties.Settings.Default.LensOffsetX = LeftOffset();
				RENTELIO.CI110.App.Properties.Settings.Default.LensOffsetY = TopOffset();
				RENTELIO.CI110.App.Devices.Camera.ChangeCameraPreviewControl(imageControl);
			}
		}

		private void trkLeftOffset_ValueChanged(object sender, EventArgs e)
		{
			refreshValues.Enabled = true;
		}

		private void trkTopOffset_ValueChanged(object sender, EventArgs e)
		{
			refreshValues.Enabled = true;
		}
		#endregion
	}
}
