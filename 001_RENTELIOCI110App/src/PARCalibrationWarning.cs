/*
 * A full-screen confirmation panel that stands in front of a hidden PARCalibration panel. Choosing
 * Yes hides the prompt, calls Setup on the calibration panel and brings it to the front. Choosing
 * No hides this whole control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENTELIO.CI110.App.Data;

namespace RENTELIO.CI110.App
{
    public class PARCalibrationWarning : UserControl
    {
        private Label lblTitle;
        private Label lblSubTitle;
        private Button btnNo;
        private Button btnYes;
        private PARCalibration PARCalibration;

        private IContainer components = null;

        public PARCalibrationWarning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows or hides the warning controls.
        /// </summary>
        /// <param name="aVisible"></param>
        public void UpdateUI(bool aVisible)
        {
            this.lblSubTitle.Visible = aVisible;
            this.lblTitle.Visible = aVisible;
            this.btnYes.Visible = aVisible;
            this.btnNo.Visible = aVisible;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.UpdateUI(false);
            this.Refresh();
            // Refresh and DoEvents handle the pending repaint so the prompt is gone from the
            // screen before Setup runs on the UI thread.
            System.Windows.Forms.Application.DoEvents();

            this.PARCalibration.Setup();
            this.PARCalibration.Visible = true;
            this.PARCalibration.BringToFront();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PARCalibrationWarning));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.PARCalibration = new PARCalibration();

            this.SuspendLayout();

            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 30F);
            this.lblTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Location = new System.Drawing.Point(339, 169);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(207, 48);
            this.lblTitle.TabIndex = 509;
            this.lblTitle.Text = "Warning";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.lblSubTitle.BackColor = System.Drawing.Color.White;
            this.lblSubTitle.Font = new System.Drawing.Font("Calibri", 20F);
            this.lblSubTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSubTitle.Location = new System.Drawing.Point(342, 232);
            this.lblSubTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(660, 101);
            this.lblSubTitle.TabIndex = 506;
            this.lblSubTitle.Text = "Calibration should only be performed by the manufacture.  Are you sure you want to continue?";
            this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnNo.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnNo.Location = new System.Drawing.Point(662, 367);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(140, 45);
            this.btnNo.TabIndex = 504;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);

            // 
            // btnYes
            // 
            this.btnYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnYes.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnYes.Location = new System.Drawing.Point(516, 367);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(140, 45);
            this.btnYes.TabIndex = 505;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);

            // PARCalibration
            this.PARCalibration.BackColor = System.Drawing.Color.White;
            this.PARCalibration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PARCalibration.BackgroundImage")));
            this.PARCalibration.Font = new System.Drawing.Font("Calibri", 18F);
            this.PARCalibration.Location = new System.Drawing.Point(0, 0);
            this.PARCalibration.Name = "PARCalibration";
            this.PARCalibration.Size = new System.Drawing.Size(1280, 750);
            this.PARCalibration.TabIndex = 510;
            this.PARCalibration.Visible = false;

            // 
            // PARCalibrationWarning
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.TabPages_Background;

            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.PARCalibration);

            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 18F);
            this.Name = "PARCalibrationWarning";
            this.Size = new System.Drawing.Size(1280, 750);
            this.ResumeLayout(false);
        }
    }
}
