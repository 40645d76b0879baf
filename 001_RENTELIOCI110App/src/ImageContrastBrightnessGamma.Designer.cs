namespace RENTELIO.CI110.App
{
	partial class ImageContrastBrightnessGamma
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.refreshValues = new System.Windows.Forms.Timer(this.components);
			this.btnBrightness = new RENTELIO.CI110.App.KeypadButton();
			this.trkBrightness = new RENTELIO.CI110.App.TrackBarPlus();
			this.btnContrast = new RENTELIO.CI110.App.KeypadButton();
			this.trkContrast = new RENTELIO.CI110.App.TrackBarPlus();
			this.label1 = new System.Windows.Forms.Label();
			this.btnGamma = new RENTELIO.CI110.App.KeypadButton();
			this.trkGamma = new RENTELIO.CI110.App.TrackBarPlus();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Calibri", 18F);
			this.label2.Location = new System.Drawing.Point(384, 150);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 25);
			this.label2.TabIndex = 109;
			this.label2.Text = "%";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Calibri", 18F);
			this.label3.Location = new System.Drawing.Point(384, 21);
			this.label3.Margin = new System.Windows.Forms.Padding(0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 25);
			this.label3.TabIndex = 110;
			this.label3.Text = "%";
			// 
			// refreshValues
			// 
			this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
			// 
			// btnBrightness
			// 
			this.btnBrightness.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keypad;
			this.btnBrightness.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBrightness.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBrightness.Location = new System.Drawing.Point(401, 190);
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
			this.btnContrast.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keypad;
			this.btnContrast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnContrast.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnContrast.Location = new System.Drawing.Point(401, 61);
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
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Calibri", 18F);
			this.label1.Location = new System.Drawing.Point(384, 274);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 25);
			this.label1.TabIndex = 113;
			this.label1.Text = "%";
			// 
			// btnGamma
			// 
			this.btnGamma.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keypad;
			this.btnGamma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnGamma.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGamma.Location = new System.Drawing.Point(401, 314);
			this.btnGamma.Name = "btnGamma";
			this.btnGamma.Size = new System.Drawing.Size(33, 43);
			this.btnGamma.TabIndex = 112;
			this.btnGamma.Click += new System.EventHandler(this.btnGamma_Click);
			// 
			// trkGamma
			// 
			this.trkGamma.BackColor = System.Drawing.Color.White;
			this.trkGamma.Font = new System.Drawing.Font("Segoe UI", 10.8F);
			this.trkGamma.Location = new System.Drawing.Point(3, 269);
			this.trkGamma.Maximum = 100D;
			this.trkGamma.Minimum = 1D;
			this.trkGamma.Name = "trkGamma";
			this.trkGamma.Size = new System.Drawing.Size(397, 120);
			this.trkGamma.TabIndex = 111;
			this.trkGamma.Title = "Gamma";
			this.trkGamma.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
			this.trkGamma.Value = 50D;
			this.trkGamma.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
			this.trkGamma.ValueChanged += new System.EventHandler(this.trkContrast_ValueChanged);
			this.trkGamma.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkContrast_MouseDown);
			this.trkGamma.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkContrast_MouseUp);
			// 
			// ImageContrastBrightnessGamma
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.btnGamma);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trkGamma);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnBrightness);
			this.Controls.Add(this.trkBrightness);
			this.Controls.Add(this.btnContrast);
			this.Controls.Add(this.trkContrast);
			this.DoubleBuffered = true;
			this.Name = "ImageContrastBrightnessGamma";
			this.Size = new System.Drawing.Size(464, 400);
			this.VisibleChanged += new System.EventHandler(this.ImageContrastBrightnessGamma_VisibleChanged);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Timer refreshValues;
		private KeypadButton btnBrightness;
		private TrackBarPlus trkBrightness;
		private KeypadButton btnContrast;
		private TrackBarPlus trkContrast;
		private System.Windows.Forms.Label label1;
		private KeypadButton btnGamma;
		private TrackBarPlus trkGamma;
	}
}
