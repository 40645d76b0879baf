namespace RENTELIO.CI110.App
{
	partial class PARSensors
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
			this.refreshValues = new System.Windows.Forms.Timer(this.components);
			this.lblSunflecksTitle = new System.Windows.Forms.Label();
			this.lblPARTitle = new System.Windows.Forms.Label();
			this.lblPARValue = new System.Windows.Forms.Label();
			this.lblSunflecksValue = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblSunflecksTitle
			// 
			this.lblSunflecksTitle.BackColor = System.Drawing.Color.White;
			this.lblSunflecksTitle.Font = new System.Drawing.Font("Calibri", 18F);
			this.lblSunflecksTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
			this.lblSunflecksTitle.Location = new System.Drawing.Point(3, 210);
			this.lblSunflecksTitle.Name = "lblSunflecksTitle";
			this.lblSunflecksTitle.Size = new System.Drawing.Size(144, 23);
			this.lblSunflecksTitle.TabIndex = 513;
			this.lblSunflecksTitle.Text = "Sunflecks";
			this.lblSunflecksTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblPARTitle
			// 
			this.lblPARTitle.BackColor = System.Drawing.Color.White;
			this.lblPARTitle.Font = new System.Drawing.Font("Calibri", 18F);
			this.lblPARTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
			this.lblPARTitle.Location = new System.Drawing.Point(3, 26);
			this.lblPARTitle.Name = "lblPARTitle";
			this.lblPARTitle.Size = new System.Drawing.Size(144, 23);
			this.lblPARTitle.TabIndex = 512;
			this.lblPARTitle.Text = "PAR";
			this.lblPARTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblPARValue
			// 
			this.lblPARValue.BackColor = System.Drawing.Color.White;
			this.lblPARValue.Font = new System.Drawing.Font("Calibri", 100F, System.Drawing.FontStyle.Bold);
			this.lblPARValue.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblPARValue.Location = new System.Drawing.Point(-12, 30);
			this.lblPARValue.Margin = new System.Windows.Forms.Padding(0);
			this.lblPARValue.Name = "lblPARValue";
			this.lblPARValue.Size = new System.Drawing.Size(469, 144);
			this.lblPARValue.TabIndex = 511;
			this.lblPARValue.Text = "0.0";
			this.lblPARValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSunflecksValue
			// 
			this.lblSunflecksValue.BackColor = System.Drawing.Color.White;
			this.lblSunflecksValue.Font = new System.Drawing.Font("Calibri", 100F, System.Drawing.FontStyle.Bold);
			this.lblSunflecksValue.ForeColor = System.Drawing.Color.Goldenrod;
			this.lblSunflecksValue.Location = new System.Drawing.Point(-9, 214);
			this.lblSunflecksValue.Margin = new System.Windows.Forms.Padding(0);
			this.lblSunflecksValue.Name = "lblSunflecksValue";
			this.lblSunflecksValue.Size = new System.Drawing.Size(466, 144);
			this.lblSunflecksValue.TabIndex = 510;
			this.lblSunflecksValue.Text = "0.0%";
			this.lblSunflecksValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PARSensors
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblSunflecksTitle);
			this.Controls.Add(this.lblPARTitle);
			this.Controls.Add(this.lblPARValue);
			this.Controls.Add(this.lblSunflecksValue);
			this.DoubleBuffered = true;
			this.Name = "PARSensors";
			this.Size = new System.Drawing.Size(464, 400);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Timer refreshValues;
		private System.Windows.Forms.Label lblSunflecksTitle;
		private System.Windows.Forms.Label lblPARTitle;
		public System.Windows.Forms.Label lblPARValue;
		public System.Windows.Forms.Label lblSunflecksValue;
	}
}
