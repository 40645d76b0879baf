namespace RENTELIO.CI110.App.Devices.Spatial
{
    partial class ExportKML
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportKML));
            this.picGoogleEarth = new System.Windows.Forms.PictureBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDownloadGoogleEarth = new System.Windows.Forms.Button();
            this.exportDataDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblGoogleEarthInstalled = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picGoogleEarth)).BeginInit();
            this.SuspendLayout();
            // 
            // picGoogleEarth
            // 
            this.picGoogleEarth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picGoogleEarth.BackColor = System.Drawing.Color.White;
            this.picGoogleEarth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picGoogleEarth.Image = global::RENTELIO.CI110.App.Properties.Resources.googleearth;
            this.picGoogleEarth.Location = new System.Drawing.Point(484, 14);
            this.picGoogleEarth.Name = "picGoogleEarth";
            this.picGoogleEarth.Size = new System.Drawing.Size(525, 525);
            this.picGoogleEarth.TabIndex = 6;
            this.picGoogleEarth.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnBack.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnBack.Location = new System.Drawing.Point(14, 495);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(140, 45);
            this.btnBack.TabIndex = 97;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 26F);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblTitle.Location = new System.Drawing.Point(10, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(389, 42);
            this.lblTitle.TabIndex = 99;
            this.lblTitle.Text = "Export Measurement KML";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnNext.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnNext.Location = new System.Drawing.Point(160, 495);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(140, 45);
            this.btnNext.TabIndex = 100;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblWelcome
            // 
            this.lblWelcome.BackColor = System.Drawing.Color.White;
            this.lblWelcome.Font = new System.Drawing.Font("Calibri", 11F);
            this.lblWelcome.ForeColor = System.Drawing.Color.Black;
            this.lblWelcome.Location = new System.Drawing.Point(17, 177);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(441, 165);
            this.lblWelcome.TabIndex = 108;
            this.lblWelcome.Text = resources.GetString("lblWelcome.Text");
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Calibri", 11F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(17, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(441, 75);
            this.label7.TabIndex = 109;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // btnDownloadGoogleEarth
            // 
            this.btnDownloadGoogleEarth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDownloadGoogleEarth.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnDownloadGoogleEarth.Location = new System.Drawing.Point(20, 346);
            this.btnDownloadGoogleEarth.Name = "btnDownloadGoogleEarth";
            this.btnDownloadGoogleEarth.Size = new System.Drawing.Size(379, 45);
            this.btnDownloadGoogleEarth.TabIndex = 110;
            this.btnDownloadGoogleEarth.Text = "Download Google Earth";
            this.btnDownloadGoogleEarth.UseVisualStyleBackColor = false;
            this.btnDownloadGoogleEarth.Click += new System.EventHandler(this.btnDownloadGoogleEarth_Click);
            // 
            // exportDataDialog
            // 
            this.exportDataDialog.Filter = "Keyhole Markup Language|*.kml";
            // 
            // lblGoogleEarthInstalled
            // 
            this.lblGoogleEarthInstalled.AutoSize = true;
            this.lblGoogleEarthInstalled.BackColor = System.Drawing.Color.White;
            this.lblGoogleEarthInstalled.Font = new System.Drawing.Font("Calibri", 20F);
            this.lblGoogleEarthInstalled.ForeColor = System.Drawing.Color.Green;
            this.lblGoogleEarthInstalled.Location = new System.Drawing.Point(13, 352);
            this.lblGoogleEarthInstalled.Name = "lblGoogleEarthInstalled";
            this.lblGoogleEarthInstalled.Size = new System.Drawing.Size(448, 33);
            this.lblGoogleEarthInstalled.TabIndex = 111;
            this.lblGoogleEarthInstalled.Text = "Google Earth is installed on this system.";
            this.lblGoogleEarthInstalled.Visible = false;
            // 
            // ExportKML
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lblGoogleEarthInstalled);
            this.Controls.Add(this.btnDownloadGoogleEarth);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.picGoogleEarth);
            this.Controls.Add(this.lblWelcome);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.MaximumSize = new System.Drawing.Size(1010, 550);
            this.MinimumSize = new System.Drawing.Size(1010, 550);
            this.Name = "ExportKML";
            this.Size = new System.Drawing.Size(1010, 550);
            ((System.ComponentModel.ISupportInitialize)(this.picGoogleEarth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picGoogleEarth;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnDownloadGoogleEarth;
        private System.Windows.Forms.SaveFileDialog exportDataDialog;
        private System.Windows.Forms.Label lblGoogleEarthInstalled;
    }
}
