/*
 * Calibration screen for a PAR sensor read through Devices.WandMonitor: it shows live PAR and
 * sunfleck readings, sets the sensor's zero and span, and edits the sunfleck minimum PAR and ratio
 * settings. Setup fills the sliders and starts loadTimer, whose tick stops a running camera
 * preview and records that in wasCameraStarted. applyTimer copies slider edits into application
 * settings, and OK saves them. OK and Cancel both call Shutdown, which hides the screen and lets
 * closeTimer restart video recording if the camera had been running.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// User control for the calibration of the PAR sensor.
    /// </summary>
    public class PARCalibration : UserControl
    {
        #region Public Methods

        /// <summary>
        /// Main constructor.
        /// </summary>
        public PARCalibration()
        {
            InitializeComponent();
        }

        // Cancel button click event handler
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Shutdown();
        }

        public void Setup()
        {
            // While loading is true, trackbars_ValueChanged returns at once, so filling the
            // sliders from settings here does not start applyTimer.
            loading = true;
            loadTimer.Enabled = true;
            timerRefresh.Enabled = true;

            trkSunfleckMinimumPAR.Value = Properties.Settings.Default.SunfleckMinimumPAR;
            trkSunfleckRatio.Value = Properties.Settings.Default.SunfleckRatio;

            // LastMaxPAR holds the span in tenths, as btnSetSpanPAR_Click writes it; for example,
            // 13500 shows as 1350.
            trkSpanPAR.Value = Devices.WandMonitor.LastMaxPAR / 10;

            loading = false;
        }

        #endregion Public Methods

        #region Private Fields

        private KeypadButton btnSpanPAR;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Timer loadTimer;
        private System.Windows.Forms.Label lblPAR;
        private System.Windows.Forms.Label lblSunflecks;
        private System.Windows.Forms.Label lblSunflecksCaption;
        private System.Windows.Forms.Label lblPARCaption;
        private System.Windows.Forms.Button btnSetZeroPAR;
        private TrackBarPlus trkSpanPAR;
        private System.Windows.Forms.Button btnSetSpanPAR;
        private TrackBarPlus trkSunfleckMinimumPAR;
        private KeypadButton btnSunfleckMinimumPAR;
        private TrackBarPlus trkSunfleckRatio;
        private KeypadButton btnSunfleckRatio;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer closeTimer;
        private System.Windows.Forms.Timer applyTimer;
        /// <summary>
        /// loadTimer_Tick sets this and closeTimer_Tick reads it to decide whether to restart
        /// recording on close.
        /// </summary>
        private bool wasCameraStarted = false;
        private double lastSpanPAR = 0.0;
        /// <summary>
        /// These start at 0.0, below every slider minimum of 1, so the first applyTimer tick always
        /// writes both settings.
        /// </summary>
        private double lastSunfleckMinimumPAR = 0.0;
        private double lastSunfleckRatio = 0.0;
        #endregion Private Fields
        // Description : This private field is a flag to inhibit callbacks that manipulate
        // controls while the control is loading.
        private bool loading = false;

        private System.Windows.Forms.Panel pnlWait;
        private System.Windows.Forms.Label label1;

        private System.ComponentModel.IContainer components = null;

        #region Private Methods

        // Encapsulates setting global state for shutdown of this control, but not
        // control-specific shutdown. Called if OK/Cancel are pressed.
        private void Shutdown()
        {
            // Restarting the camera is left to closeTimer_Tick rather than done here, and the
            // parent container is hidden together with this control.
            closeTimer.Enabled = true;
            timerRefresh.Enabled = false;
            this.Visible = false;
            this.Parent.Visible = false;

        }

        /// <summary>
        /// Stops the live preview if the camera is running
        /// </summary>
        private void loadTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so the camera check runs only once per Setup.
            loadTimer.Enabled = false;
            if (Devices.Camera.State == Devices.Camera.CameraState.Started)
            {
                // Stop Live Preview and save that the live preview was running
                Program.MainForm.tpMeasurement.StopLivePreview(false);
                this.wasCameraStarted = true;
            }
            else
                this.wasCameraStarted = false;
           
            timerRefresh.Enabled = true;
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Enabled = false;
            if (wasCameraStarted)
                Program.MainForm.tpMeasurement.StartRecordingVideo();
        }
        #endregion Private Methods

        private void btnSpanPAR_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkSpanPAR);
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // This runs every 250 ms while enabled, and "###0.0" keeps one decimal: 1234.56 shows
            // as "1234.6" and 0.04 as "0.0".
            lblPAR.Text = Devices.WandMonitor.CurrentPAR().ToString("###0.0");
            lblPAR.Invalidate();

            lblSunflecks.Text = Devices.WandMonitor.CurrentSunflecks().ToString("#0.0") + "%";
            lblSunflecks.Invalidate();
        }

        private void applyTimer_Tick(object sender, EventArgs e)
        {
            // Each setting is written only when its slider differs from the value last written,
            // and that value is updated at the same time.
            if (trkSunfleckMinimumPAR.Value != lastSunfleckMinimumPAR)
            {
                Properties.Settings.Default.SunfleckMinimumPAR = trkSunfleckMinimumPAR.Value;
                lastSunfleckMinimumPAR = trkSunfleckMinimumPAR.Value;
            }
            if (trkSunfleckRatio.Value != lastSunfleckRatio)
            {
                Properties.Settings.Default.SunfleckRatio = trkSunfleckRatio.Value;
                lastSunfleckRatio = trkSunfleckRatio.Value;
            }
            // Disabling the timer makes each apply run once; the next slider change enables it
            // again.
            applyTimer.Enabled = false;
        }

        private void trackbars_ValueChanged(object sender, EventArgs e)
        {
            if (loading) return;
            // Enabling a timer that is already running does not restart it, so settings apply
            // about one second after the first change in a burst, not the last. trkSpanPAR also
            // feeds this handler, but applyTimer writes only the two sunfleck settings; the span
            // reaches the wand only through Set Span.
            applyTimer.Enabled = true;
        }

        private void btnSunfleckMinimumPAR_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkSunfleckMinimumPAR);
        }

        private void btnSunfleckRatio_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkSunfleckRatio);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A slider change still waiting for applyTimer is applied first, so Save writes it.
            if (applyTimer.Enabled)
            {
                applyTimer_Tick(null, null);
            }
            // Save persists the values that applyTimer has written into
            // Properties.Settings.Default.
            Properties.Settings.Default.Save();
            Shutdown();
        }

        private void btnSetZeroPAR_Click(object sender, EventArgs e)
        {
            // DoEvents lets the wait panel paint before the Sleep calls block the UI thread for at
            // least 2.5 seconds; UpdateState stays cleared for the whole operation and is set
            // again at the end.
            pnlWait.Visible = true;
            Application.DoEvents();
            Devices.WandMonitor.UpdateState = false;
            System.Threading.Thread.Sleep(2000);

            btnSetZeroPAR.Enabled = false;

            System.Threading.Thread.Sleep(500);

            Devices.WandMonitor.Device.SetZeroPAR();
            btnSetZeroPAR.Enabled = true;

            pnlWait.Visible = false;
            Devices.WandMonitor.UpdateState = true;

            Application.DoEvents(); 
        }

        private void btnSetSpanPAR_Click(object sender, EventArgs e)
        {
            pnlWait.Visible = true;
            Application.DoEvents();
            Devices.WandMonitor.UpdateState = false;
            System.Threading.Thread.Sleep(2000);

            btnSetSpanPAR.Enabled = false;

            // SetSpanPAR is sent once, before the loop that writes the span and reads it back.
            Devices.WandMonitor.Device.SetSpanPAR();

            // The slider value is sent in tenths: 1350 becomes 13500, and the maximum of 2000
            // becomes 20000, which fits in a ushort.
            ushort setPAR = (UInt16)(trkSpanPAR.Value * 10.0);
            ushort lightLevel = 0;
            int attempts = 0;

            // The loop writes the span and reads it back until the device reports the same value,
            // at most five times, so an unplugged wand cannot hold the UI thread.
            // lightLevel starts at 0 and setPAR is at least 10, so the loop body always runs at
            // least once.
            while (setPAR != lightLevel && attempts++ < 5) 
            {
                System.Threading.Thread.Sleep(500);
                Devices.WandMonitor.Device.SetPARMax(setPAR);
                System.Threading.Thread.Sleep(500);

                Devices.WandMonitor.Device.GetMaximumPAR(out lightLevel); 
            }

            if (setPAR == lightLevel)
            {
                // LastMaxPAR changes only after the wand reports the same value back, and Setup
                // later divides it by 10 to place it on the slider.
                Devices.WandMonitor.LastMaxPAR = (UInt16)(trkSpanPAR.Value * 10.0);
            }
            else
            {
                MessageBox.Show("The wand did not confirm the span.");
            }

            btnSetSpanPAR.Enabled = true;

            pnlWait.Visible = false;
            Devices.WandMonitor.UpdateState = true;

            Application.DoEvents(); 
        }

        #region Component Designer generated

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise,
        /// false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds all four timers, so disposing it also releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlWait is added first, so it sits at the top of the z-order and covers the whole 1280
        /// by 750 area when shown. The slider ranges are 1 to 2000 for the span, 1 to 1000 for the
        /// minimum PAR, and 1 to 100 for the ratio.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARCalibration));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.loadTimer = new System.Windows.Forms.Timer(this.components);
            this.lblPARCaption = new System.Windows.Forms.Label();
            this.lblSunflecksCaption = new System.Windows.Forms.Label();
            this.lblSunflecks = new System.Windows.Forms.Label();
            this.lblPAR = new System.Windows.Forms.Label();
            this.btnSetZeroPAR = new System.Windows.Forms.Button();
            this.btnSetSpanPAR = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.applyTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlWait = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.trkSunfleckRatio = new RENTELIO.CI110.App.TrackBarPlus();
            this.btnSunfleckRatio = new RENTELIO.CI110.App.KeypadButton();
            this.trkSunfleckMinimumPAR = new RENTELIO.CI110.App.TrackBarPlus();
            this.btnSunfleckMinimumPAR = new RENTELIO.CI110.App.KeypadButton();
            this.trkSpanPAR = new RENTELIO.CI110.App.TrackBarPlus();
            this.btnSpanPAR = new RENTELIO.CI110.App.KeypadButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnOK.Location = new System.Drawing.Point(167, 685);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 45);
            this.btnOK.TabIndex = 504;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnCancel.Location = new System.Drawing.Point(21, 685);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 45);
            this.btnCancel.TabIndex = 505;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 250;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // loadTimer
            // 
            this.loadTimer.Tick += new System.EventHandler(this.loadTimer_Tick);
            // 
            // lblPARCaption
            // 
            this.lblPARCaption.AutoSize = true;
            this.lblPARCaption.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPARCaption.Font = new System.Drawing.Font("Calibri", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPARCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblPARCaption.Location = new System.Drawing.Point(613, 40);
            this.lblPARCaption.Name = "lblPARCaption";
            this.lblPARCaption.Size = new System.Drawing.Size(100, 59);
            this.lblPARCaption.TabIndex = 525;
            this.lblPARCaption.Text = "PAR";
            this.lblPARCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblSunflecksCaption
            // 
            this.lblSunflecksCaption.AutoSize = true;
            this.lblSunflecksCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.lblSunflecksCaption.Font = new System.Drawing.Font("Calibri", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSunflecksCaption.ForeColor = System.Drawing.Color.Orange;
            this.lblSunflecksCaption.Location = new System.Drawing.Point(613, 50);
            this.lblSunflecksCaption.Name = "lblSunflecksCaption";
            this.lblSunflecksCaption.Size = new System.Drawing.Size(207, 59);
            this.lblSunflecksCaption.TabIndex = 526;
            this.lblSunflecksCaption.Text = "Sunflecks";
            this.lblSunflecksCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblSunflecks
            // 
            this.lblSunflecks.AutoSize = true;
            this.lblSunflecks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.lblSunflecks.Font = new System.Drawing.Font("Calibri", 150F);
            this.lblSunflecks.ForeColor = System.Drawing.Color.Black;
            this.lblSunflecks.Location = new System.Drawing.Point(595, 76);
            this.lblSunflecks.Name = "lblSunflecks";
            this.lblSunflecks.Size = new System.Drawing.Size(347, 244);
            this.lblSunflecks.TabIndex = 527;
            this.lblSunflecks.Text = "0%";
            this.lblSunflecks.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPAR
            // 
            this.lblPAR.AutoSize = true;
            this.lblPAR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPAR.Font = new System.Drawing.Font("Calibri", 150F);
            this.lblPAR.ForeColor = System.Drawing.Color.Black;
            this.lblPAR.Location = new System.Drawing.Point(595, 66);
            this.lblPAR.Name = "lblPAR";
            this.lblPAR.Size = new System.Drawing.Size(355, 244);
            this.lblPAR.TabIndex = 528;
            this.lblPAR.Text = "0.0";
            this.lblPAR.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnSetZeroPAR
            // 
            this.btnSetZeroPAR.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetZeroPAR.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnSetZeroPAR.Location = new System.Drawing.Point(41, 179);
            this.btnSetZeroPAR.Name = "btnSetZeroPAR";
            this.btnSetZeroPAR.Size = new System.Drawing.Size(140, 45);
            this.btnSetZeroPAR.TabIndex = 529;
            this.btnSetZeroPAR.Text = "Set Zero";
            this.btnSetZeroPAR.UseVisualStyleBackColor = false;
            this.btnSetZeroPAR.Click += new System.EventHandler(this.btnSetZeroPAR_Click);
            // 
            // btnSetSpanPAR
            // 
            this.btnSetSpanPAR.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetSpanPAR.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnSetSpanPAR.Location = new System.Drawing.Point(187, 179);
            this.btnSetSpanPAR.Name = "btnSetSpanPAR";
            this.btnSetSpanPAR.Size = new System.Drawing.Size(140, 45);
            this.btnSetSpanPAR.TabIndex = 530;
            this.btnSetSpanPAR.Text = "Set Span";
            this.btnSetSpanPAR.UseVisualStyleBackColor = false;
            this.btnSetSpanPAR.Click += new System.EventHandler(this.btnSetSpanPAR_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.btnSetSpanPAR);
            this.panel1.Controls.Add(this.btnSetZeroPAR);
            this.panel1.Controls.Add(this.lblPARCaption);
            this.panel1.Controls.Add(this.lblPAR);
            this.panel1.Controls.Add(this.trkSpanPAR);
            this.panel1.Controls.Add(this.btnSpanPAR);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 313);
            this.panel1.TabIndex = 535;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panel2.Controls.Add(this.lblSunflecksCaption);
            this.panel2.Controls.Add(this.trkSunfleckRatio);
            this.panel2.Controls.Add(this.btnSunfleckRatio);
            this.panel2.Controls.Add(this.trkSunfleckMinimumPAR);
            this.panel2.Controls.Add(this.btnSunfleckMinimumPAR);
            this.panel2.Controls.Add(this.lblSunflecks);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 313);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1280, 334);
            this.panel2.TabIndex = 536;
            // 
            // closeTimer
            // 
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // applyTimer
            // 
            this.applyTimer.Interval = 1000;
            this.applyTimer.Tick += new System.EventHandler(this.applyTimer_Tick);
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.label1);
            this.pnlWait.Location = new System.Drawing.Point(0, 0);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(1280, 750);
            this.pnlWait.TabIndex = 537;
            this.pnlWait.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 136F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(130, 244);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1015, 222);
            this.label1.TabIndex = 526;
            this.label1.Text = "Processing...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // trkSunfleckRatio
            // 
            this.trkSunfleckRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.trkSunfleckRatio.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkSunfleckRatio.Location = new System.Drawing.Point(41, 182);
            this.trkSunfleckRatio.Maximum = 100D;
            this.trkSunfleckRatio.Minimum = 1D;
            this.trkSunfleckRatio.Name = "trkSunfleckRatio";
            this.trkSunfleckRatio.Size = new System.Drawing.Size(504, 120);
            this.trkSunfleckRatio.TabIndex = 534;
            this.trkSunfleckRatio.Title = "Sunfleck Ratio";
            this.trkSunfleckRatio.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.trkSunfleckRatio.Value = 50D;
            this.trkSunfleckRatio.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Decimal;
            this.trkSunfleckRatio.ValueChanged += new System.EventHandler(this.trackbars_ValueChanged);
            // 
            // btnSunfleckRatio
            // 
            this.btnSunfleckRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.btnSunfleckRatio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSunfleckRatio.BackgroundImage")));
            this.btnSunfleckRatio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSunfleckRatio.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSunfleckRatio.Location = new System.Drawing.Point(551, 227);
            this.btnSunfleckRatio.Name = "btnSunfleckRatio";
            this.btnSunfleckRatio.Size = new System.Drawing.Size(33, 43);
            this.btnSunfleckRatio.TabIndex = 533;
            this.btnSunfleckRatio.Click += new System.EventHandler(this.btnSunfleckRatio_Click);
            // 
            // trkSunfleckMinimumPAR
            // 
            this.trkSunfleckMinimumPAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.trkSunfleckMinimumPAR.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkSunfleckMinimumPAR.Location = new System.Drawing.Point(41, 65);
            this.trkSunfleckMinimumPAR.Maximum = 1000D;
            this.trkSunfleckMinimumPAR.Minimum = 1D;
            this.trkSunfleckMinimumPAR.Name = "trkSunfleckMinimumPAR";
            this.trkSunfleckMinimumPAR.Size = new System.Drawing.Size(504, 120);
            this.trkSunfleckMinimumPAR.TabIndex = 532;
            this.trkSunfleckMinimumPAR.Title = "Sunfleck Minimum PAR";
            this.trkSunfleckMinimumPAR.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.trkSunfleckMinimumPAR.Value = 150D;
            this.trkSunfleckMinimumPAR.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkSunfleckMinimumPAR.ValueChanged += new System.EventHandler(this.trackbars_ValueChanged);
            // 
            // btnSunfleckMinimumPAR
            // 
            this.btnSunfleckMinimumPAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.btnSunfleckMinimumPAR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSunfleckMinimumPAR.BackgroundImage")));
            this.btnSunfleckMinimumPAR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSunfleckMinimumPAR.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSunfleckMinimumPAR.Location = new System.Drawing.Point(551, 110);
            this.btnSunfleckMinimumPAR.Name = "btnSunfleckMinimumPAR";
            this.btnSunfleckMinimumPAR.Size = new System.Drawing.Size(33, 43);
            this.btnSunfleckMinimumPAR.TabIndex = 531;
            this.btnSunfleckMinimumPAR.Click += new System.EventHandler(this.btnSunfleckMinimumPAR_Click);
            // 
            // trkSpanPAR
            // 
            this.trkSpanPAR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trkSpanPAR.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkSpanPAR.Location = new System.Drawing.Point(41, 53);
            this.trkSpanPAR.Maximum = 2000D;
            this.trkSpanPAR.Minimum = 1D;
            this.trkSpanPAR.Name = "trkSpanPAR";
            this.trkSpanPAR.Size = new System.Drawing.Size(504, 120);
            this.trkSpanPAR.TabIndex = 525;
            this.trkSpanPAR.Title = "Span PAR";
            this.trkSpanPAR.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.trkSpanPAR.Value = 1350D;
            this.trkSpanPAR.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkSpanPAR.ValueChanged += new System.EventHandler(this.trackbars_ValueChanged);
            // 
            // btnSpanPAR
            // 
            this.btnSpanPAR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSpanPAR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSpanPAR.BackgroundImage")));
            this.btnSpanPAR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSpanPAR.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpanPAR.Location = new System.Drawing.Point(551, 98);
            this.btnSpanPAR.Name = "btnSpanPAR";
            this.btnSpanPAR.Size = new System.Drawing.Size(33, 43);
            this.btnSpanPAR.TabIndex = 515;
            this.btnSpanPAR.Click += new System.EventHandler(this.btnSpanPAR_Click);
            // 
            // PARCalibration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.Controls.Add(this.pnlWait);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 18F);
            this.Name = "PARCalibration";
            this.Size = new System.Drawing.Size(1280, 750);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlWait.ResumeLayout(false);
            this.pnlWait.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated
    }
}
