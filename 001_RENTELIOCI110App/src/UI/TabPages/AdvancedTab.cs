/*
 * Shows the advanced settings page and keeps it in step with the USB device. Setup starts a
 * once-per-second timer and sets the first button states and the software version. Clear empties
 * the serial label and stops that timer. Each tick reads the serial number and firmware version
 * from WandMonitor.Device, writes them into labels and turns the three calibration buttons on or
 * off. The output, PAR and lens buttons each prepare a full-size child page that the designer
 * leaves hidden, then show it above the main panel.
 */
using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.Utils;
using RENTELIO.Common.USBStack;
using Ionic.Zip;
using System.Diagnostics;

namespace RENTELIO.CI110.App.UI.TabPages
{
    public partial class AdvancedTab : UserControl
    {

        public AdvancedTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DoEvents handles pending window messages before the modal dialog blocks the UI thread
        /// until it closes.
        /// </summary>
        private void LoadSettings_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            loadSettingsDialog.ShowDialog();
        }

        private void SaveSettings_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            saveSettingsDialog.ShowDialog();
        }

        /// <summary>
        /// UpdateUI runs before the page becomes visible. BringToFront is needed because panel1
        /// covers the same 1280x750 area and was added to Controls first, so it would otherwise
        /// stay on top.
        /// </summary>
        private void btnPARSensorCalibration_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            tpPARCalibrationWarning.UpdateUI(true);
            tpPARCalibrationWarning.Visible = true;
            tpPARCalibrationWarning.BringToFront();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Only the serial label is cleared. The firmware label and buttons keep whatever the last
        /// tick left until Setup runs again.
        /// </summary>
        public void Clear()
        {
            lblHardwareSerialNumber.Text = "";
            timerUSB.Enabled = false;
        }

        /// <summary>
        /// The presence checks only set the starting button states. The first timer tick, about a
        /// second later, overwrites them from the device's serial and version.
        /// </summary>
        public void Setup()
        {
            lblHardwareSerialNumber.Text = "Loading...";
            timerUSB.Enabled = true;
            tpOutputSettings.Visible = false;
            tpPARCalibrationWarning.Visible = false;
            btnCameraLensAlignment.Enabled = Camera.IsPresent();
            btnPARSensorCalibration.Enabled = WandMonitor.IsPresent();
            lblSoftwareVersion.Text = "Version " + ClickOnceUtil.AssemblyVersion.ToString();
        }

        private void btnCameraLensAlignment_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            tpLensAlignment.Setup();
            tpLensAlignment.Visible = true;
            tpLensAlignment.BringToFront();
        }

        private void AdvancedTab_Load(object sender, EventArgs e)
        {
        }

        private void btnOutputFolder_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            tpOutputSettings.Setup();
            tpOutputSettings.Visible = true;
            tpOutputSettings.BringToFront();
        }

        /// <summary>
        /// Both Enabled changes happen on the UI thread in one handler, so the button stays
        /// disabled for as long as the update call runs.
        /// </summary>
        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            btnCheckForUpdates.Enabled = false;
            ClickOnceUtil.InstallUpdateSyncWithInfo();
            btnCheckForUpdates.Enabled = true;
        }

        private void btnViewReleaseNotes_Click(object sender, EventArgs e)
        {
            btnViewReleaseNotes.Enabled = false;
            // On Windows the text file's path goes straight to Process.Start. Elsewhere the path
            // is quoted so a startup folder containing spaces reaches xdg-open as one argument.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                System.Diagnostics.Process.Start(Application.StartupPath + @"\ReleaseNotes.txt");
            }
            else
            {
                // Mono does not hand a document to the desktop's opener, so xdg-open is started.
                System.Diagnostics.Process.Start("xdg-open", "\"" + System.IO.Path.Combine(Application.StartupPath, "ReleaseNotes.txt") + "\"");
            }
            btnViewReleaseNotes.Enabled = true;
        }

        /// <summary>
        /// The button is off only while the compass page's Setup runs, and is back on before the
        /// page is seen.
        /// </summary>
        private void btnSetupCompass_Click(object sender, EventArgs e)
        {
            btnSetupCompass.Enabled = false;
            tpCompassCalibration.Setup();
            tpCompassCalibration.Visible = true;
            tpCompassCalibration.BringToFront();
            btnSetupCompass.Enabled = true;
        }

        private void btnInstallDriver_Click(object sender, EventArgs e)
        {
            DriverUtils.InstallDriver();
        }

        private void timerUSB_Tick(object sender, EventArgs e)
        {

            // The length check uses the raw serial. For example, "ABCDE-123-456-78" strips to
            // "ABCDE12345678" and becomes "123.456.78": characters 5–7, 8–10, then the rest.
            if (WandMonitor.Device.SerialNumber.Length > 0)
            {
                var strData = WandMonitor.Device.SerialNumber;

                if (strData.Length >= 11)
                {
                    string strReturnData = "";

                    // Stripping can leave fewer characters than checked. "AB-CD-EF-GH" passes the
                    // check with 11 characters but shrinks to 8, so Substring(8, 3) throws and the
                    // raw serial is shown instead.
                    try
                    {
                        strData = strData.Replace("-", "").Replace(".", "");
                        strReturnData = strData.Substring(5, 3);
                        strReturnData = strReturnData + "." + strData.Substring(8, 3);
                        strReturnData = strReturnData + "." + strData.Substring(11);
                    }
                    catch (Exception)
                    {
                        strReturnData = WandMonitor.Device.SerialNumber;
                    }

                    strData = strReturnData;
                }

                lblHardwareSerialNumber.Text = strData;
            
                btnPARSensorCalibration.Enabled = true;
                btnSetupCompass.Enabled = true;
                btnCameraLensAlignment.Enabled = true;
            }
            else
            {
                btnPARSensorCalibration.Enabled = false;
                btnSetupCompass.Enabled = false;
                btnCameraLensAlignment.Enabled = false;
                lblHardwareSerialNumber.Text = "Device not found";
            }

            if (WandMonitor.Device.Version.Major > 0)
            {
                btnPARSensorCalibration.Enabled = true;
                btnSetupCompass.Enabled = true;
                btnCameraLensAlignment.Enabled = true;
                lblFirmwareVersion.Text = "v" + WandMonitor.Device.Version.Major + "." + WandMonitor.Device.Version.Minor + "." + WandMonitor.Device.Version.Build + " build " + WandMonitor.Device.Version.Revision;

            }
            else
            {
                btnPARSensorCalibration.Enabled = false;
                btnSetupCompass.Enabled = false;
                btnCameraLensAlignment.Enabled = false;
                lblFirmwareVersion.Text = "Device not found";
            }
        }

        /// <summary>
        /// Passes the call straight to the device without changing any control on this page.
        /// </summary>
        private void LoadDeployMode_Click(object sender, EventArgs e)
        {
            WandMonitor.Device.LoadDeployMode();
        }
    }
}
