namespace RENTELIO.CI110.App
{
    partial class Exposure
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Exposure));
            this.refreshValues = new System.Windows.Forms.Timer(this.components);
            this.btnExposure = new RENTELIO.CI110.App.KeypadButton();
            this.trkExposure = new RENTELIO.CI110.App.TrackBarPlus();
            this.lblExposurePerc = new System.Windows.Forms.Label();
            this.lblCameraMode = new System.Windows.Forms.Label();
            this.lstExposureMode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // refreshValues
            // 
            this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
            // 
            // btnExposure
            // 
            this.btnExposure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExposure.BackgroundImage")));
            this.btnExposure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExposure.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExposure.Location = new System.Drawing.Point(401, 165);
            this.btnExposure.Name = "btnExposure";
            this.btnExposure.Size = new System.Drawing.Size(33, 43);
            this.btnExposure.TabIndex = 102;
            this.btnExposure.Click += new System.EventHandler(this.btnExposure_Click);
            // 
            // trkExposure
            // 
            this.trkExposure.BackColor = System.Drawing.Color.White;
            this.trkExposure.Location = new System.Drawing.Point(3, 119);
            this.trkExposure.Maximum = 100D;
            this.trkExposure.Minimum = 1D;
            this.trkExposure.Name = "trkExposure";
            this.trkExposure.Size = new System.Drawing.Size(397, 120);
            this.trkExposure.TabIndex = 101;
            this.trkExposure.Title = "Exposure";
            this.trkExposure.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkExposure.Value = 1D;
            this.trkExposure.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkExposure.ValueChanged += new System.EventHandler(this.trkExposure_ValueChanged);
            this.trkExposure.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkExposure_MouseDown);
            this.trkExposure.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkExposure_MouseUp);
            // 
            // lblExposurePerc
            // 
            this.lblExposurePerc.Font = new System.Drawing.Font("Calibri", 18F * Program.scaleFactor);
            this.lblExposurePerc.Location = new System.Drawing.Point(384, 124);
            this.lblExposurePerc.Margin = new System.Windows.Forms.Padding(0);
            this.lblExposurePerc.Name = "lblExposurePerc";
            this.lblExposurePerc.Size = new System.Drawing.Size(47, 23);
            this.lblExposurePerc.TabIndex = 110;
            this.lblExposurePerc.Text = "%";
            // 
            // lblCameraMode
            // 
            this.lblCameraMode.AutoSize = true;
            this.lblCameraMode.Font = new System.Drawing.Font("Calibri", 13F * Program.scaleFactor);
            this.lblCameraMode.Location = new System.Drawing.Point(-1, 22);
            this.lblCameraMode.Name = "lblCameraMode";
            this.lblCameraMode.Size = new System.Drawing.Size(114, 22);
            this.lblCameraMode.TabIndex = 116;
            this.lblCameraMode.Text = "Camera Mode";
            // 
            // lstExposureMode
            // 
            this.lstExposureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstExposureMode.Font = new System.Drawing.Font("Calibri", 22F * Program.scaleFactor);
            this.lstExposureMode.FormattingEnabled = true;
            this.lstExposureMode.Items.AddRange(new object[] {
            "Automatic",
            "Manual"});
            this.lstExposureMode.Location = new System.Drawing.Point(3, 47);
            this.lstExposureMode.Name = "lstExposureMode";
            this.lstExposureMode.Size = new System.Drawing.Size(437, 44);
            this.lstExposureMode.TabIndex = 115;
            this.lstExposureMode.SelectedIndexChanged += new System.EventHandler(this.lstExposureMode_SelectedIndexChanged);
            // 
            // Exposure
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblCameraMode);
            this.Controls.Add(this.lstExposureMode);
            this.Controls.Add(this.lblExposurePerc);
            this.Controls.Add(this.btnExposure);
            this.Controls.Add(this.trkExposure);
            this.DoubleBuffered = true;
            this.Name = "Exposure";
            this.Size = new System.Drawing.Size(464, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer refreshValues;
        private RENTELIO.CI110.App.KeypadButton btnExposure;
        private RENTELIO.CI110.App.TrackBarPlus trkExposure;
        private System.Windows.Forms.Label lblExposurePerc;
        private System.Windows.Forms.Label lblCameraMode;
        private System.Windows.Forms.ComboBox lstExposureMode;
    }
}
