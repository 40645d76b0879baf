namespace RENTELIO.CI110.App
{
    partial class ColorControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorControl));
            this.refreshValues = new System.Windows.Forms.Timer(this.components);
            this.lblHueOrGainPerc = new System.Windows.Forms.Label();
            this.btnHue = new RENTELIO.CI110.App.KeypadButton();
            this.trkHueOrGain = new RENTELIO.CI110.App.TrackBarPlus();
            this.lblCameraMode = new System.Windows.Forms.Label();
            this.lstCameraMode = new System.Windows.Forms.ComboBox();
            this.lblSaturationPerc = new System.Windows.Forms.Label();
            this.btnSaturation = new RENTELIO.CI110.App.KeypadButton();
            this.trkSaturation = new RENTELIO.CI110.App.TrackBarPlus();
            this.SuspendLayout();
            // 
            // refreshValues
            // 
            this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
            // 
            // lblHueOrGainPerc
            // 
            this.lblHueOrGainPerc.Font = new System.Drawing.Font("Calibri", 18F * Program.scaleFactor);
            this.lblHueOrGainPerc.Location = new System.Drawing.Point(384, 21);
            this.lblHueOrGainPerc.Margin = new System.Windows.Forms.Padding(0);
            this.lblHueOrGainPerc.Name = "lblHueOrGainPerc";
            this.lblHueOrGainPerc.Size = new System.Drawing.Size(47, 23);
            this.lblHueOrGainPerc.TabIndex = 110;
            this.lblHueOrGainPerc.Text = "%";
            // 
            // btnHue
            // 
            this.btnHue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHue.BackgroundImage")));
            this.btnHue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHue.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnHue.Location = new System.Drawing.Point(401, 62);
            this.btnHue.Name = "btnHue";
            this.btnHue.Size = new System.Drawing.Size(33, 43);
            this.btnHue.TabIndex = 102;
            this.btnHue.Click += new System.EventHandler(this.btnHue_Click);
            // 
            // trkHueOrGain
            // 
            this.trkHueOrGain.BackColor = System.Drawing.Color.White;
            this.trkHueOrGain.Location = new System.Drawing.Point(3, 16);
            this.trkHueOrGain.Maximum = 100D;
            this.trkHueOrGain.Minimum = 1D;
            this.trkHueOrGain.Name = "trkHue";
            this.trkHueOrGain.Size = new System.Drawing.Size(397, 120);
            this.trkHueOrGain.TabIndex = 101;
            this.trkHueOrGain.Title = "Hue";
            this.trkHueOrGain.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkHueOrGain.Value = 60D;
            this.trkHueOrGain.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkHueOrGain.ValueChanged += new System.EventHandler(this.trkHueOrGain_ValueChanged);
            // 
            // lblCameraMode
            // 
            this.lblCameraMode.AutoSize = true;
            this.lblCameraMode.Font = new System.Drawing.Font("Calibri", 13F * Program.scaleFactor);
            this.lblCameraMode.Location = new System.Drawing.Point(440, 411);
            this.lblCameraMode.Name = "lblCameraMode";
            this.lblCameraMode.Size = new System.Drawing.Size(114, 22);
            this.lblCameraMode.TabIndex = 114;
            this.lblCameraMode.Text = "Camera Mode";
            this.lblCameraMode.Visible = false;
            // 
            // lstCameraMode
            // 
            this.lstCameraMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstCameraMode.Font = new System.Drawing.Font("Calibri", 22F * Program.scaleFactor);
            this.lstCameraMode.ForeColor = System.Drawing.Color.DimGray;
            this.lstCameraMode.FormattingEnabled = true;
            this.lstCameraMode.Items.AddRange(new object[] {
            "Color",
            "Black & White"});
            this.lstCameraMode.Location = new System.Drawing.Point(444, 436);
            this.lstCameraMode.Name = "lstCameraMode";
            this.lstCameraMode.Size = new System.Drawing.Size(437, 44);
            this.lstCameraMode.TabIndex = 113;
            this.lstCameraMode.Visible = false;
            this.lstCameraMode.SelectedIndexChanged += new System.EventHandler(this.lstCameraMode_SelectedIndexChanged);
            // 
            // lblSaturationPerc
            // 
            this.lblSaturationPerc.Font = new System.Drawing.Font("Calibri", 18F * Program.scaleFactor);
            this.lblSaturationPerc.Location = new System.Drawing.Point(384, 150);
            this.lblSaturationPerc.Margin = new System.Windows.Forms.Padding(0);
            this.lblSaturationPerc.Name = "lblSaturationPerc";
            this.lblSaturationPerc.Size = new System.Drawing.Size(47, 23);
            this.lblSaturationPerc.TabIndex = 117;
            this.lblSaturationPerc.Text = "%";
            // 
            // btnSaturation
            // 
            this.btnSaturation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaturation.BackgroundImage")));
            this.btnSaturation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSaturation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSaturation.Location = new System.Drawing.Point(401, 191);
            this.btnSaturation.Name = "btnSaturation";
            this.btnSaturation.Size = new System.Drawing.Size(33, 43);
            this.btnSaturation.TabIndex = 116;
            this.btnSaturation.Click += new System.EventHandler(this.btnSaturation_Click);
            // 
            // trkSaturation
            // 
            this.trkSaturation.BackColor = System.Drawing.Color.White;
            this.trkSaturation.Location = new System.Drawing.Point(3, 145);
            this.trkSaturation.Maximum = 100D;
            this.trkSaturation.Minimum = 1D;
            this.trkSaturation.Name = "trkSaturation";
            this.trkSaturation.Size = new System.Drawing.Size(397, 120);
            this.trkSaturation.TabIndex = 115;
            this.trkSaturation.Title = "Saturation";
            this.trkSaturation.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkSaturation.Value = 50D;
            this.trkSaturation.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkSaturation.ValueChanged += new System.EventHandler(this.trkHueOrGain_ValueChanged);
            // 
            // ColorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSaturationPerc);
            this.Controls.Add(this.btnSaturation);
            this.Controls.Add(this.trkSaturation);
            this.Controls.Add(this.lblCameraMode);
            this.Controls.Add(this.lstCameraMode);
            this.Controls.Add(this.lblHueOrGainPerc);
            this.Controls.Add(this.btnHue);
            this.Controls.Add(this.trkHueOrGain);
            this.DoubleBuffered = true;
            this.Name = "ColorControl";
            this.Size = new System.Drawing.Size(464, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer refreshValues;
        private System.Windows.Forms.Label lblHueOrGainPerc;
        private KeypadButton btnHue;
        private TrackBarPlus trkHueOrGain;
        private System.Windows.Forms.Label lblCameraMode;
        private System.Windows.Forms.ComboBox lstCameraMode;
        private System.Windows.Forms.Label lblSaturationPerc;
        private KeypadButton btnSaturation;
        private TrackBarPlus trkSaturation;
    }
}
