/*
 * Lets the user set camera contrast and brightness with two percentage sliders, each with a keypad
 * button that opens an on-screen keypad for its slider. Both sliders share one handler that
 * restarts a single timer, so the camera is updated once the changes pause rather than on every
 * step. On the tick the slider values are scaled into Program.CurrentMeasurement.CameraSettings
 * and then either pushed through DirectShowHelper or redrawn on the measurement tab.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RENTELIO.CI110.App.DirectShow;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// User control to adjust camera setting
    /// </summary>
    public class CameraContrastBrightness : UserControl
    {
        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public CameraContrastBrightness()
        {
            InitializeComponent();
        }

        // Event fires when any trackbar is scrolled
        private void trkContrast_ValueChanged(object sender, EventArgs e)
        {
            // A change made while the control is hidden starts no timer, so it reaches the
            // settings only when a later change made while visible triggers a tick.
            if (Visible)
            {
                // Disabling and re-enabling the timer restarts its countdown, so each new slider
                // step postpones the tick and a continuous scroll gives one update after it stops.
                refreshValues.Enabled = false;
                refreshValues.Interval = 5000;
                refreshValues.Enabled = true;
                refreshValues.Interval = 200;
            }
        }

        /// <summary>
        /// When timer expires, update image control
        /// </summary>
        private void refreshValues_Tick(object sender, EventArgs e)
        {
            if (Visible)
            {
                // The timer runs once per burst of changes: it is switched off here, and only the
                // next slider change starts it again.
                refreshValues.Enabled = false;
                // The slider range of 1 to 100 maps to 0.01 to 1.0, so a value of 50 becomes 0.5.
                Program.CurrentMeasurement.CameraSettings.Contrast = (float)trkContrast.Value / 100.0f;
                Program.CurrentMeasurement.CameraSettings.Brightness = (float)trkBrightness.Value / 100.0f;

                // With DirectShow enabled the new settings go to the camera; otherwise the
                // measurement tab's visible layer is redrawn instead.
                if (DirectShowHelper.Enabled)
                {
                    DirectShowHelper.UpdateAllProperties();
                }
                else
                {
                    Program.MainForm.tpMeasurement.DrawVisibleLayer();
                }
            }
        }

        /// <summary>
        /// Attaches to the measurement tab
        /// </summary>
        /// <param name="aPictureBox">Picture box of the measurement tab.</param>
        public void AttachMeasurementTab(UserControls.SharedControls.PictureBoxEx aPictureBox)
        {
            picCamera = aPictureBox;
            // This reverses the tick's scaling: a stored 0.5 shows as 50 on the slider.
            trkContrast.Value = Program.CurrentMeasurement.CameraSettings.Contrast * 100.0f;
            trkBrightness.Value = Program.CurrentMeasurement.CameraSettings.Brightness * 100.0f;
        }

        /// <summary>
        /// Detaches from the measurement tab
        /// </summary>
        /// <param name="aPictureBox">Picture box of the measurement tab.</param>
        public void DetachMeasurementTab(UserControls.SharedControls.PictureBoxEx aPictureBox)
        {
        }

        #endregion Public Methods

        #region Private Fields

        private KeypadButton btnBrightness;
        private TrackBarPlus trkBrightness;
        private KeypadButton btnContrast;
        private TrackBarPlus trkContrast;
        private UserControls.SharedControls.PictureBoxEx picCamera = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer refreshValues;
        private System.ComponentModel.IContainer components = null;
        #endregion Private Fields

        #region Private Event Handlers

        // Contrast keypad button click event handler
        private void btnContrast_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkContrast);
        }

        // Brightness keypad button click event handler
        private void btnBrightness_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkBrightness);
        }

        // Sharpness button click event handler
        private void btnSharpness_Click(object sender, EventArgs e)
        {
        }

        private void trkContrast_MouseDown(object sender, MouseEventArgs e)
        {
        }


        private void trkContrast_MouseUp(object sender, MouseEventArgs e)
        {
        }

        #endregion Private Event Handlers


        #region Component Designer generated

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds refreshValues, so disposing it also releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both sliders send ValueChanged to trkContrast_ValueChanged, and each ranges from 1 to
        /// 100 with a default of 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraContrastBrightness));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.refreshValues = new System.Windows.Forms.Timer(this.components);
            this.btnBrightness = new RENTELIO.CI110.App.KeypadButton();
            this.trkBrightness = new RENTELIO.CI110.App.TrackBarPlus();
            this.btnContrast = new RENTELIO.CI110.App.KeypadButton();
            this.trkContrast = new RENTELIO.CI110.App.TrackBarPlus();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Calibri", 18F);
            this.label2.Location = new System.Drawing.Point(384, 147);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 38);
            this.label2.TabIndex = 109;
            this.label2.Text = "%";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Calibri", 18F);
            this.label3.Location = new System.Drawing.Point(384, 18);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 38);
            this.label3.TabIndex = 110;
            this.label3.Text = "%";
            // 
            // refreshValues
            // 
            this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
            // 
            // btnBrightness
            // 
            this.btnBrightness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrightness.BackgroundImage")));
            this.btnBrightness.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBrightness.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrightness.Location = new System.Drawing.Point(401, 191);
            this.btnBrightness.Name = "btnBrightness";
            this.btnBrightness.Size = new System.Drawing.Size(33, 43);
            this.btnBrightness.TabIndex = 104;
            this.btnBrightness.Click += new System.EventHandler(this.btnBrightness_Click);
            // 
            // trkBrightness
            // 
            this.trkBrightness.BackColor = System.Drawing.Color.White;
            this.trkBrightness.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkBrightness.Location = new System.Drawing.Point(3, 145);
            this.trkBrightness.Maximum = 100D;
            this.trkBrightness.Minimum = 1D;
            this.trkBrightness.Name = "trkBrightness";
            this.trkBrightness.Size = new System.Drawing.Size(397, 120);
            this.trkBrightness.TabIndex = 103;
            this.trkBrightness.Title = "Brightness";
            this.trkBrightness.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkBrightness.Value = 50D;
            this.trkBrightness.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkBrightness.ValueChanged += new System.EventHandler(this.trkContrast_ValueChanged);
            this.trkBrightness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkContrast_MouseDown);
            this.trkBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkContrast_MouseUp);
            // 
            // btnContrast
            // 
            this.btnContrast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnContrast.BackgroundImage")));
            this.btnContrast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnContrast.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContrast.Location = new System.Drawing.Point(401, 62);
            this.btnContrast.Name = "btnContrast";
            this.btnContrast.Size = new System.Drawing.Size(33, 43);
            this.btnContrast.TabIndex = 102;
            this.btnContrast.Click += new System.EventHandler(this.btnContrast_Click);
            // 
            // trkContrast
            // 
            this.trkContrast.BackColor = System.Drawing.Color.White;
            this.trkContrast.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkContrast.Location = new System.Drawing.Point(3, 16);
            this.trkContrast.Maximum = 100D;
            this.trkContrast.Minimum = 1D;
            this.trkContrast.Name = "trkContrast";
            this.trkContrast.Size = new System.Drawing.Size(397, 120);
            this.trkContrast.TabIndex = 101;
            this.trkContrast.Title = "Contrast";
            this.trkContrast.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkContrast.Value = 50D;
            this.trkContrast.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkContrast.ValueChanged += new System.EventHandler(this.trkContrast_ValueChanged);
            this.trkContrast.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkContrast_MouseDown);
            this.trkContrast.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkContrast_MouseUp);
            // 
            // CameraContrastBrightness
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBrightness);
            this.Controls.Add(this.trkBrightness);
            this.Controls.Add(this.btnContrast);
            this.Controls.Add(this.trkContrast);
            this.DoubleBuffered = true;
            this.Name = "CameraContrastBrightness";
            this.Size = new System.Drawing.Size(464, 400);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated

    }
}
