namespace RENTELIO.CI110.App
{
    partial class SuntrackConfiguration
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnEnableSuntracks = new System.Windows.Forms.Button();
            this.lblEnableSuntracks = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnEnableSuntracks
            // 
            this.btnEnableSuntracks.Enabled = true;
            this.btnEnableSuntracks.Font = new System.Drawing.Font("Wingdings", 22F * Program.scaleFactor);
            this.btnEnableSuntracks.ForeColor = System.Drawing.Color.Green;
            this.btnEnableSuntracks.Location = new System.Drawing.Point(3, 47);
            this.btnEnableSuntracks.Name = "btnEnableSuntracks";
            this.btnEnableSuntracks.Padding = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.btnEnableSuntracks.Size = new System.Drawing.Size(50, 43);
            this.btnEnableSuntracks.TabIndex = 115;
            this.btnEnableSuntracks.Tag = "";
            this.btnEnableSuntracks.Text = "ü";
            this.btnEnableSuntracks.UseVisualStyleBackColor = true;
            this.btnEnableSuntracks.Click += new System.EventHandler(this.btnEnableSuntracks_Click);
            // 
            // lblEnableSuntracks
            // 
            this.lblEnableSuntracks.AutoSize = true;
            this.lblEnableSuntracks.Font = new System.Drawing.Font("Calibri", 18F * Program.scaleFactor);
            this.lblEnableSuntracks.ForeColor = System.Drawing.Color.FromArgb(57, 78, 114);
            this.lblEnableSuntracks.Location = new System.Drawing.Point(69, 47);
            this.lblEnableSuntracks.Name = "lblEnableSuntracks";
            this.lblEnableSuntracks.Size = new System.Drawing.Size(311, 29);
            this.lblEnableSuntracks.TabIndex = 116;
            this.lblEnableSuntracks.Text = "Render solar path over images";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Calibri", 12F * Program.scaleFactor);
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(70, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(373, 64);
            this.label1.TabIndex = 117;
            this.label1.Text = "This feature uses the current time and location to render the sun's path over the image of measured areas.";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Calibri", 12F * Program.scaleFactor);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(70, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(373, 23);
            this.label2.TabIndex = 118;
            this.label2.Text = "GPS Lock is required for this feature to work properly.";
            // 
            // SuntrackConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblEnableSuntracks);
            this.Controls.Add(this.btnEnableSuntracks);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SuntrackConfiguration";
            this.Size = new System.Drawing.Size(464, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnEnableSuntracks;
        private System.Windows.Forms.Label lblEnableSuntracks;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
