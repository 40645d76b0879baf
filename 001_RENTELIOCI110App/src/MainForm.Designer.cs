using System;

using System.Windows.Forms;
using System.Drawing;
using RENTELIO.CI110.App.Utils;

using System.ComponentModel;

using RENTELIO.Common.USBStack;
using RENTELIO.CI110.App.UI.TabPages;
using RENTELIO.CI110.App.Devices;
using Microsoft.Win32;
using System.Deployment.Application;

namespace RENTELIO.CI110.App
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabPages = new RENTELIO.CI110.App.UI.TabPages.TabPages();
            this.tpMeasurement = new RENTELIO.CI110.App.UI.TabPages.MeasurementTab();
            this.tpAdvanced = new RENTELIO.CI110.App.UI.TabPages.AdvancedTab();
            this.tpReview = new RENTELIO.CI110.App.UI.TabPages.ReviewTab();
            this.SuspendLayout();
            // 
            // tabPages
            // 
            this.tabPages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPages.BackgroundImage")));
            this.tabPages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPages.CameraMode = false;
            this.tabPages.CurrentPage = RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage.Measurement;
            this.tabPages.Location = new System.Drawing.Point(0, 6);
            this.tabPages.Margin = new System.Windows.Forms.Padding(0);
            this.tabPages.Name = "tabPages";
            this.tabPages.Size = new System.Drawing.Size(1280, 48);
            this.tabPages.TabIndex = 48;
            this.tabPages.TabChanged += new System.EventHandler(this.tabPages_TabChanged);
            // 
            // tpMeasurement
            // 
            this.tpMeasurement.BackColor = System.Drawing.Color.White;
            this.tpMeasurement.BackgroundImage = RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.tpMeasurement.EnableButton = false;
            this.tpMeasurement.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpMeasurement.Location = new System.Drawing.Point(0, 50);
            this.tpMeasurement.Name = "tpMeasurement";
            this.tpMeasurement.Size = new System.Drawing.Size(1280, 750);
            this.tpMeasurement.TabIndex = 49;
            // 
            // tpAdvanced
            // 
            this.tpAdvanced.BackColor = System.Drawing.Color.White;
            this.tpAdvanced.BackgroundImage = RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.tpAdvanced.Font = new System.Drawing.Font("Calibri", 18F);
            this.tpAdvanced.Location = new System.Drawing.Point(0, 50);
            this.tpAdvanced.Name = "tpAdvanced";
            this.tpAdvanced.Size = new System.Drawing.Size(1280, 750);
            this.tpAdvanced.TabIndex = 56;
            this.tpAdvanced.Visible = false;
            // 
            // tpReview
            // 
            this.tpReview.BackColor = System.Drawing.Color.White;
            this.tpReview.BackgroundImage = RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.tpReview.Font = new System.Drawing.Font("Calibri", 18F);
            this.tpReview.Location = new System.Drawing.Point(0, 50);
            this.tpReview.Name = "tpReview";
            this.tpReview.Size = new System.Drawing.Size(1280, 750);
            this.tpReview.TabIndex = 54;
            this.tpReview.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabPages);
            this.Controls.Add(this.tpMeasurement);
            this.Controls.Add(this.tpAdvanced);
            this.Controls.Add(this.tpReview);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = RENTELIO.CI110.App.Properties.Resources.icon;
            this.Location = new System.Drawing.Point(-1000, -1000);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Plant Canopy Analysis System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
        public RENTELIO.CI110.App.UI.TabPages.ReviewTab tpReview;
        private RENTELIO.CI110.App.UI.TabPages.AdvancedTab tpAdvanced;
        public TabPages tabPages;
        public MeasurementTab tpMeasurement;
    }
}
