using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.Utils;
using DirectShowLib;
using RENTELIO.CI110.App.Data;
using RENTELIO.Common.USBStack;
using System.IO;
using RENTELIO.CI110.App.UI.TabPages;
using RENTELIO.CI110.App.Devices;
using Microsoft.Win32;
using System.Deployment.Application;
using System.Linq;


namespace RENTELIO.CI110.App
{
    /// <summary>
    /// Interface for Updatable form.
    /// </summary>
    interface IUpdatable
    {
        /// <summary>
        /// Perform UI and form updates
        /// </summary>
        void UpdateUI();
    }

    /// <summary>
    /// Main form
    /// </summary>
    public partial class MainForm : Form
    {
        // From Winuser.h
        private static int WM_QUERYENDSESSION = 0x0011;

        /// <summary>
        /// Is the system shutting down
        /// </summary>
        private static bool systemShutdown = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.DoubleBuffered = true;

            // Show the main video monitor
            tpMeasurement.Setup();

            // Do not make it the top most control.
            TopMost = false;
            // Register for endsession (handler is static)
            Microsoft.Win32.SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);
            // Register for end of thread (handler is static)
            Microsoft.Win32.SystemEvents.EventsThreadShutdown += new EventHandler(SystemEvents_EventsThreadShutdown);

            // Prepare WandMonitor
            RENTELIO.CI110.App.Devices.WandMonitor.Init("DEAD","0110");
            // Wire in to the wand change status events.
            RENTELIO.CI110.App.Devices.WandMonitor.Device.StatusChanged
                += new RENTELIO.Common.USBStack.USBDevice.StatusChangedEventHandler(WandStatusChangedHandler);
            
        }

        /// <summary>
        /// The wand raises status changes off the UI thread, so the call is marshalled with Invoke.
        /// </summary>
        void WandStatusChangedHandler(bool aConnected)
        {
            // Make it so that we can interact with the UI.  We are just forwarding the call to
            // OUR version of the method that will be thread safe.
            Invoke(new RENTELIO.CI110.App.Devices.WandMonitor.DeviceStatusChanged(MainForm_WandStatusChanged), aConnected);
        }

        /// <summary>
        /// Wand Status handler, called on the GUI thread.
        /// </summary>
        /// <param name="aConnected"></param>
        public void MainForm_WandStatusChanged(bool aConnected)
        {
        }

        /// <summary>
        /// Session ending event
        /// </summary>
        static void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
            try
            {
                // Stop the camera as if we are going away.
                if (Camera.State == Camera.CameraState.Connected || Camera.State == Camera.CameraState.Started
                        || Camera.State == Camera.CameraState.Starting)
                    Camera.Stop(true);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Overridden so we can watch for messages
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //messages that the form listens in on
           
            // Message indicates that system is trying to shutdown
            if (m.Msg == WM_QUERYENDSESSION)
            {
                // The camera is stopped on the shutdown query as well as in SessionEnding and
                // EventsThreadShutdown, so it is stopped whichever event comes first; failures are
                // ignored so shutdown goes on.
                systemShutdown = true;

                try
                {
                    // Stop the camera as if we are going away.
                    if (Camera.State == Camera.CameraState.Connected || Camera.State == Camera.CameraState.Started
                        || Camera.State == Camera.CameraState.Starting)
                        Camera.Stop(true);
                }
                catch (Exception) { }

            }

            // The message is always passed on so Windows still gets the normal reply to the
            // shutdown query.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Events thread shutdown handler
        /// </summary>
        static void SystemEvents_EventsThreadShutdown(object sender, EventArgs e)
        {
            try
            {
                // Stop the camera as if we are going away.
                if (Camera.State == Camera.CameraState.Connected || Camera.State == Camera.CameraState.Started
                        || Camera.State == Camera.CameraState.Starting)
                    Camera.Stop(true);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// When the current page is changed.
        /// </summary>
        private void tabPages_TabChanged(object sender, EventArgs e)
        {
            // Layout is suspended while tab pages swap visibility so they do not redraw one by
            // one.
            this.SuspendLayout();

            if (this.tabPages.CurrentPage == RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage.Measurement)
            {
                // The advanced tab is cleared whenever it is left for Measurement or Review.
                this.tpAdvanced.Clear();

                this.tpAdvanced.Visible = false;
                this.tpReview.Visible = false;

                this.tpMeasurement.Setup();
                this.tpMeasurement.BringToFront();
                this.tpMeasurement.Visible = true;
            }
            else if (this.tabPages.CurrentPage == RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage.Review)
            {
                this.tpAdvanced.Clear();

                this.tpAdvanced.Visible = false;
                this.tpMeasurement.Visible = false;

                this.tpReview.BringToFront();
                this.tpReview.Visible = true;
                // Review is shown before Setup, while Measurement and Advanced run Setup before
                // they are shown.
                this.tpReview.Setup();
            }
            else if (this.tabPages.CurrentPage == RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage.Advanced)
            {
                this.tpMeasurement.Visible = false;
                this.tpReview.Visible = false;

                this.tpAdvanced.Setup();
                this.tpAdvanced.BringToFront();
                this.tpAdvanced.Visible = true;
            }
            // The tab strip is brought to the front last so the page just shown does not cover it.
            this.tabPages.BringToFront();

            this.ResumeLayout(true);
            // Pending messages are processed so the new page paints before this handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Event handler for when the main form is loaded.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Start the wand monitor.
            RENTELIO.CI110.App.Devices.WandMonitor.StartMonitoring();

            // If there are any arguements, try to open the first one.
            if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null &&
                AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null)
            {
                #region handle command line parameters

                string[] arrargs = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData;

                if (arrargs.Length > 0)
                {
                    // The first activation argument is read as a URI, and only an existing file
                    // with the .ci110 extension in any case is opened.
                    Uri uri = new Uri(arrargs[0]);
                    if (System.IO.File.Exists(uri.LocalPath))
                    {
                        if (Path.GetExtension(uri.LocalPath).Equals(".ci110", StringComparison.InvariantCultureIgnoreCase))
                        { 
                            Application.DoEvents();

                            Program.CurrentFileName = uri.LocalPath;

                            //when the user clicks on an existing canopy measurement file loaded by the app different from the default,
                            //the path is being loaded via the command line
                            Program.CurrentMeasurement = Data.Measurement.Load(Program.CurrentFileName);
                            // If loading fails an empty measurement is used; only a loaded one is
                            // shown on the measurement tab.
                            if (Program.CurrentMeasurement == null)
                            {
                                Program.CurrentMeasurement = new Data.Measurement();
                            }
                            else
                            {
                                Program.MainForm.tabPages.CurrentPage = RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage.Measurement;
                                Program.MainForm.tpMeasurement.LoadMeasurement(Program.CurrentMeasurement);
                                Program.MainForm.tpMeasurement.DrawVisibleLayer(true);
                            }

                            Application.DoEvents();
                        }
                    }
                }

                #endregion
            }

            //forces the wand check to happen
            WandStatusChangedHandler(RENTELIO.CI110.App.Devices.WandMonitor.Device.Attached);
        }

        /// <summary>
        /// Save the configuration.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before the wand device is disposed.
            RENTELIO.CI110.App.Properties.Settings.Default.Save();
            if (RENTELIO.CI110.App.Devices.WandMonitor.Device != null)
            {
                RENTELIO.CI110.App.Devices.WandMonitor.Device.Dispose();
            }
        }
    }
}
