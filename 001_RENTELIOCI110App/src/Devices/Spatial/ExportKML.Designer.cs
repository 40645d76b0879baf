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
            this.picCompass = new System.Windows.Forms.PictureBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.exportDataDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblGoogleEarthInstalled = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCompass)).BeginInit();
            this.SuspendLayout();
            // 
            // picCompass
            // 
            this.picCompass.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picCompass.BackColor = System.Drawing.Color.White;
            this.picCompass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picCompass.Image = global::RENTELIO.CI110.App.Properties.Resources.googleearth;
            this.picCompass.Location = new System.Drawing.Point(484, 14);
            this.picCompass.Name = "picCompass";
            this.picCompass.Size = new System.Drawing.Size(525, 525);
            this.picCompass.TabIndex = 6;
            this.picCompass.TabStop = false;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnReset.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnReset.Location = new System.Drawing.Point(14, 495);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(140, 45);
            this.btnReset.TabIndex = 97;
            this.btnReset.Text = "Back";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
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
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button2.Font = new System.Drawing.Font("Calibri", 20F);
            this.button2.Location = new System.Drawing.Point(20, 346);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(379, 45);
            this.button2.TabIndex = 110;
            this.button2.Text = "Download Google Earth";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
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
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.picCompass);
            this.Controls.Add(this.lblWelcome);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.MaximumSize = new System.Drawing.Size(1010, 550);
            this.MinimumSize = new System.Drawing.Size(1010, 550);
            this.Name = "ExportKML";
            this.Size = new System.Drawing.Size(1010, 550);
            ((System.ComponentModel.ISupportInitialize)(this.picCompass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picCompass;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.SaveFileDialog exportDataDialog;
        private System.Windows.Forms.Label lblGoogleEarthInstalled;
    }
}
