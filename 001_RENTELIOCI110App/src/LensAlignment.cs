using System;
using System.Drawing;
using System.Windows.Forms;
using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.UI.TabPages;
using RENTELIO.CI110.App.UserControls;

namespace RENTELIO.CI110.App
{
    //------------------------------------------------------------
    //This control encapsulates the lens alignment view that allows
    //the user to align the camera lens.
    //------------------------------------------------------------
    public partial class LensAlignment : UserControl
    {
        //Sets up the object initially
        //------------------------------------------------------------
        public LensAlignment()
        {
            // Clipping the panel to an ellipse of its own bounds turns the 701x701 preview into a
            // circle. The black bitmap fills that circle until the first frame arrives.
            InitializeComponent();
                        
            //Set the region of the camera feed
            //------------------------------------------------------------
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddEllipse(0, 0, pnlCameraImage.Width, pnlCameraImage.Height);
            pnlCameraImage.Region = new Region(gp);

            //Clear the camera feed image
            //------------------------------------------------------------
            Bitmap pnlCameraImage_bmp = new Bitmap(pnlCameraImage.Width, pnlCameraImage.Height);
            Graphics pnlCameraImage_gph = Graphics.FromImage(pnlCameraImage_bmp);
            pnlCameraImage_gph.Clear(Color.Black);
            pnlCameraImage_gph.Dispose();
            pnlCameraImage.Image = pnlCameraImage_bmp;
        }
        
        //Called if the user switches to another tab.
        //------------------------------------------------------------
        private void tabPages_TabChanged(object sender, EventArgs e)
        {
            // Leaving the Advanced tab counts as Cancel. The handler then unsubscribes, because
            // loadingTimer_Tick adds it again on every setup and each addition must be paired with
            // one removal.
            if (Program.MainForm.tabPages.CurrentPage != TabPages.TabPage.Advanced)
            {
                btnCancel_Click(null, null);
                Program.MainForm.tabPages.TabChanged -= tabPages_TabChanged;
            }
        }

        //Cancel the view by disabling itself
        //------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The camera is stopped only if this view started it. A preview that was already live
            // keeps running on the measurement tab's panel.
            System.Windows.Forms.Application.DoEvents();
            if (!wasLivePreview)
            {
                Camera.Stop();
            }
            Camera.ChangeCameraPreviewControl(Program.MainForm.tpMeasurement.pnlCameraImage);
            Visible = false;
            Program.MainForm.tabPages.Enabled = true;
            // The closed view stops watching the tabs; loadingTimer_Tick subscribes it again.
            Program.MainForm.tabPages.TabChanged -= tabPages_TabChanged;
        }

        //Apply changes to the wand
        //------------------------------------------------------------
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Everything below runs on the UI thread and blocks in sleeps, so the disabled buttons
            // are drawn first.
            disabledView();
            
            Settings.Default.LensOffsetX = ucFrameAlignment.LeftOffset();
            Settings.Default.LensOffsetY = ucFrameAlignment.TopOffset();
            Settings.Default.LensFormat = ucFrameAlignment.FieldOfView();

            // State updates stay off while both offsets are written and read back. They are turned
            // on again once both match or are given up.
            WandMonitor.UpdateState = false;
            System.Threading.Thread.Sleep(1000);

            // Offsets are sent in hundredths as a 16-bit value, so 1.237 becomes 123. The value
            // must stay within about ±327 to fit.
            Int16 data = (Int16)(Settings.Default.LensOffsetX * 100.0f);
            // The read-back starts unlike the value sent, so that also for an offset of 0 only a
            // matching read-back counts as confirmed.
            Int16 data2 = (Int16)~data;
            int attempts = 0;
            // Repeats until the value read back from the probe equals the one sent, at most five
            // times, so an unplugged or silent probe cannot hold the UI thread. A failed write
            // waits 500 ms before trying again.
            do
            {
                if (WandMonitor.Device.UpdateCameraOffsetX(data))
                {
                    System.Threading.Thread.Sleep(100); // Give the WAND some time to process the command
                    if (WandMonitor.Device.GetCameraOffsetX(out data2)) 
                    {
                        System.Threading.Thread.Sleep(100); // Give the WAND some time to process the command
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(500); // Give the controller some time before trying again
                }

            } while (data != data2 && ++attempts < 5);
            bool confirmed = (data == data2);

            // Same exchange for Y, started once X is confirmed or given up.
            data = (Int16)(Settings.Default.LensOffsetY * 100.0f);
            data2 = (Int16)~data;
            attempts = 0;
            do
            {
                if (WandMonitor.Device.UpdateCameraOffsetY(data))
                {
                    System.Threading.Thread.Sleep(100); // Give the WAND some time to process the command
                    if (WandMonitor.Device.GetCameraOffsetY(out data2))
                    {
                        System.Threading.Thread.Sleep(100); // Give the WAND some time to process the command
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(500); // Give the controller some time before trying again
                }

            } while (data != data2 && ++attempts < 5);

            // Now allow the WAND to update its state if required so that it can start sending Sunscan data.
            WandMonitor.UpdateState = true;
            if (!confirmed || data != data2)
            {
                System.Windows.Forms.MessageBox.Show("The wand did not confirm the lens offsets.");
            }

            // The current record keeps the offsets it was measured with, as well as the saved
            // defaults.
            Program.CurrentMeasurement.CameraSettings.LensOffsetX = Settings.Default.LensOffsetX;
            Program.CurrentMeasurement.CameraSettings.LensOffsetY = Settings.Default.LensOffsetY;

            //Reset the camera to make changes
            //------------------------------------------------------------
            Camera.ResetFormat(pnlCameraImage);
            enabledView();
            Program.MainForm.tabPages.Enabled = true;
        }

        //Disables the tab while something changes
        //------------------------------------------------------------
        private void disabledView()
        {
            btnApply.Enabled = false;
            btnCancel.Enabled = false;
            ucFrameAlignment.Enabled = false;
            // Clearing imageControl detaches the alignment control from the camera panel while the
            // view is disabled. enabledView reattaches it.
            ucFrameAlignment.imageControl = null;
            Application.DoEvents();
        }

        //Enables the tab after changes are made
        //------------------------------------------------------------
        private void enabledView()
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            ucFrameAlignment.Enabled = true;
            ucFrameAlignment.imageControl = pnlCameraImage;
            Application.DoEvents();
        }

        public void Setup()
        {
            // The view starts disabled. loadingTimer_Tick finishes setup once the view is shown
            // and then enables it.
            disabledView();
            loadingTimer.Enabled = true;
        }

        //Tick event used to avoid DirectShow closing too early
        //------------------------------------------------------------
        private void closingTimer_Tick(object sender, EventArgs e)
        {
            closingTimer.Enabled = false;
        }

        //Need to initialize certain things after the view is shown.
        //Problems occur is these settings are set before the view is initialized.
        //------------------------------------------------------------
        private void loadingTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so setup runs only once per Setup call.
            loadingTimer.Enabled = false;

            // Records whether the camera was already previewing, so that Cancel and OK can leave
            // it as they found it.
            if (DirectShow.DirectShowHelper.DirectShowSampleGrabber != null && Camera.State == Camera.CameraState.Started)
            {
                wasLivePreview = true;
            }
            else
            {
                wasLivePreview = false;
            }
            
            ucFrameAlignment.SetValues(Settings.Default.LensOffsetX, Settings.Default.LensOffsetY, Settings.Default.LensFormat);

            if (!wasLivePreview)
            {
                Camera.Start(pnlCameraImage);
                if (Camera.State != Camera.CameraState.Started)
                {
                    System.Windows.Forms.MessageBox.Show("Error initializing CI-110 camera.");
                    Visible = false;
                }
            }
            // The camera's preview is moved to this view's panel whether it was started here or
            // was already running.
            Camera.ChangeCameraPreviewControl(pnlCameraImage);
            Program.MainForm.tabPages.TabChanged += tabPages_TabChanged;
            enabledView();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            // Apply re-enables this view and the tabs before the preview is handed back to the
            // measurement tab.
            btnApply_Click(null, e);
            Program.MainForm.tpMeasurement.pnlCameraImage.Visible = true;
            Camera.ChangeCameraPreviewControl(Program.MainForm.tpMeasurement.pnlCameraImage);
            if (!wasLivePreview)
            {
                Camera.Stop();
            }
            else
            {
                // A preview that was live before this view opened is started again on the
                // measurement panel.
                Camera.Start(Program.MainForm.tpMeasurement.pnlCameraImage);
            }
            Visible = false;
            Program.MainForm.tabPages.Enabled = true;
            Program.MainForm.tabPages.TabChanged -= tabPages_TabChanged;
        }

        bool attachedToTabs = false;

        //Flag used to track if the camera was on live preview before starting the configuration view
        //if the user selects cancel the live preview is restored
        //------------------------------------------------------------
        bool wasLivePreview = false;
    }
}
