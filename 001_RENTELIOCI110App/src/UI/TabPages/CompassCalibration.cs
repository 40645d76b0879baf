using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.Devices;

namespace RENTELIO.CI110.App.UI.TabPages
{
    /// <summary>
    /// Advanced tab page that starts and finishes the wand's compass calibration.
    /// </summary>
    public partial class CompassCalibration : UserControl
    {
        public CompassCalibration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called each time the page is opened from the Advanced tab.
        /// </summary>
        public void Setup()
        {
            lblStatus.Text = "";
            btnStart.Enabled = true;
            btnFinish.Enabled = false;
        }

        /// <summary>
        /// The wand answers each calibration command with a confirmation. The state polling stays
        /// off from a confirmed start until the confirmed finish, so the wand takes no other
        /// command while it calibrates.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = false;
            lblStatus.Text = "Starting...";
            Application.DoEvents();
            WandMonitor.UpdateState = false;
            // Lets a state request already under way finish before the command is sent.
            System.Threading.Thread.Sleep(1000);

            if (WandMonitor.Device.StartCalibratingCompass())
            {
                lblStatus.Text = "Calibrating: turn the wand as described above, then press Finish.";
                btnFinish.Enabled = true;
            }
            else
            {
                lblStatus.Text = "The wand did not confirm the start of the calibration.";
                btnStart.Enabled = true;
                WandMonitor.UpdateState = true;
            }
        }

        /// <summary>
        /// Without the wand's confirmation Finish stays enabled, so it can be pressed again.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (WandMonitor.Device.StopCalibratingCompass())
            {
                lblStatus.Text = "Calibration finished: the wand confirmed it.";
                btnFinish.Enabled = false;
                btnStart.Enabled = true;
                WandMonitor.UpdateState = true;
            }
            else
            {
                lblStatus.Text = "The wand did not confirm the end of the calibration.";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            WandMonitor.UpdateState = true;
            Visible = false;
        }
    }
}
