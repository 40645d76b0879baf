namespace RENTELIO.CI110.App
{
    partial class BinaryConversion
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinaryConversion));
            this.lblConversionMethod = new System.Windows.Forms.Label();
            this.lstConversionMethods = new System.Windows.Forms.ComboBox();
            this.lblThresholdPerc = new System.Windows.Forms.Label();
            this.refreshValues = new System.Windows.Forms.Timer(this.components);
            this.btnThreshold = new RENTELIO.CI110.App.KeypadButton();
            this.trkThreshold = new RENTELIO.CI110.App.TrackBarPlus();
            this.refreshControls = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblConversionMethod
            // 
            this.lblConversionMethod.AutoSize = true;
            this.lblConversionMethod.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblConversionMethod.Location = new System.Drawing.Point(-1, 22);
            this.lblConversionMethod.Name = "lblConversionMethod";
            this.lblConversionMethod.Size = new System.Drawing.Size(144, 22);
            this.lblConversionMethod.TabIndex = 112;
            this.lblConversionMethod.Text = "Threshold Method";
            // 
            // lstConversionMethods
            // 
            this.lstConversionMethods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstConversionMethods.Font = new System.Drawing.Font("Calibri", 22F);
            this.lstConversionMethods.ForeColor = System.Drawing.Color.Black;
            this.lstConversionMethods.FormattingEnabled = true;
            this.lstConversionMethods.Items.AddRange(new object[] {
            "Manual Threshold",
            "Otsu Method",
            "Entropy Crossover Method"});
            this.lstConversionMethods.Location = new System.Drawing.Point(3, 47);
            this.lstConversionMethods.Name = "lstConversionMethods";
            this.lstConversionMethods.Size = new System.Drawing.Size(437, 44);
            this.lstConversionMethods.TabIndex = 111;
            this.lstConversionMethods.SelectedIndexChanged += new System.EventHandler(this.lstConversionMethods_SelectedIndexChanged);
            // 
            // lblThresholdPerc
            // 
            this.lblThresholdPerc.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblThresholdPerc.Location = new System.Drawing.Point(384, 121);
            this.lblThresholdPerc.Margin = new System.Windows.Forms.Padding(0);
            this.lblThresholdPerc.Name = "lblThresholdPerc";
            this.lblThresholdPerc.Size = new System.Drawing.Size(47, 25);
            this.lblThresholdPerc.TabIndex = 113;
            this.lblThresholdPerc.Text = "%";
            // 
            // refreshValues
            // 
            this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
            // 
            // btnThreshold
            // 
            this.btnThreshold.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnThreshold.BackgroundImage")));
            this.btnThreshold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnThreshold.Enabled = false;
            this.btnThreshold.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThreshold.Location = new System.Drawing.Point(401, 161);
            this.btnThreshold.Name = "btnThreshold";
            this.btnThreshold.Size = new System.Drawing.Size(33, 43);
            this.btnThreshold.TabIndex = 104;
            this.btnThreshold.Click += new System.EventHandler(this.btnThreshold_Click);
            this.btnThreshold.Load += new System.EventHandler(this.btnThreshold_Load);
            this.btnThreshold.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnThreshold_MouseUp);
            // 
            // trkThreshold
            // 
            this.trkThreshold.BackColor = System.Drawing.Color.White;
            this.trkThreshold.Location = new System.Drawing.Point(3, 116);
            this.trkThreshold.Maximum = 100D;
            this.trkThreshold.Minimum = 1D;
            this.trkThreshold.Name = "trkThreshold";
            this.trkThreshold.Size = new System.Drawing.Size(397, 120);
            this.trkThreshold.TabIndex = 103;
            this.trkThreshold.Title = "Threshold Value";
            this.trkThreshold.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkThreshold.Value = 50D;
            this.trkThreshold.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Decimal;
            this.trkThreshold.ValueChanged += new System.EventHandler(this.trkThreshold_ValueChanged);
            this.trkThreshold.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkThreshold_MouseUp);
            // 
            // refreshControls
            // 
            this.refreshControls.Enabled = true;
            this.refreshControls.Interval = 1000;
            this.refreshControls.Tick += new System.EventHandler(this.refreshControls_Tick);
            // 
            // BinaryConversion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblThresholdPerc);
            this.Controls.Add(this.lblConversionMethod);
            this.Controls.Add(this.lstConversionMethods);
            this.Controls.Add(this.btnThreshold);
            this.Controls.Add(this.trkThreshold);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BinaryConversion";
            this.Size = new System.Drawing.Size(464, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblConversionMethod;
        private System.Windows.Forms.ComboBox lstConversionMethods;
        private KeypadButton btnThreshold;
        private TrackBarPlus trkThreshold;
        private System.Windows.Forms.Label lblThresholdPerc;
        private System.Windows.Forms.Timer refreshValues;
        private System.Windows.Forms.Timer refreshControls;
    }
}
