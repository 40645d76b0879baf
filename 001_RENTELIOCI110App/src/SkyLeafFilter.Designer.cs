using RENTELIO.CI110.App.UserControls.SharedControls;

namespace RENTELIO.CI110.App
{
    partial class SkyLeafFilter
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkyLeafFilter));
            this.refreshValues = new System.Windows.Forms.Timer(this.components);
            this.pnlSkyLightest1 = new System.Windows.Forms.Panel();
            this.pnlSkyDarkest1 = new System.Windows.Forms.Panel();
            this.pnlLeafAreaDarkest1 = new System.Windows.Forms.Panel();
            this.pnlLeafAreaLightest1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblIntensityPerc = new System.Windows.Forms.Label();
            this.pnlLeafAreaDarkest2 = new System.Windows.Forms.Panel();
            this.pnlSkyLightest2 = new System.Windows.Forms.Panel();
            this.pnlLeafAreaLightest2 = new System.Windows.Forms.Panel();
            this.pnlSkyDarkest2 = new System.Windows.Forms.Panel();
            this.pnlLeafAreaDarkest3 = new System.Windows.Forms.Panel();
            this.pnlSkyLightest3 = new System.Windows.Forms.Panel();
            this.pnlLeafAreaLightest3 = new System.Windows.Forms.Panel();
            this.pnlSkyDarkest3 = new System.Windows.Forms.Panel();
            this.btnIntensity = new KeypadButton();
            this.trkIntensity = new TrackBarPlus();
            this.pnlInstructions = new System.Windows.Forms.Panel();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.pnlInstructions.SuspendLayout();
            this.SuspendLayout();
            // 
            // refreshValues
            // 
            this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
            // 
            // pnlSkyLightest1
            // 
            this.pnlSkyLightest1.BackColor = System.Drawing.Color.White;
            this.pnlSkyLightest1.ForeColor = System.Drawing.Color.DimGray;
            this.pnlSkyLightest1.Location = new System.Drawing.Point(5, 59);
            this.pnlSkyLightest1.Name = "pnlSkyLightest1";
            this.pnlSkyLightest1.Size = new System.Drawing.Size(100, 64);
            this.pnlSkyLightest1.TabIndex = 0;
            this.pnlSkyLightest1.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlSkyLightest1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlSkyLightest1.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlSkyDarkest1
            // 
            this.pnlSkyDarkest1.BackColor = System.Drawing.Color.White;
            this.pnlSkyDarkest1.ForeColor = System.Drawing.Color.DimGray;
            this.pnlSkyDarkest1.Location = new System.Drawing.Point(107, 59);
            this.pnlSkyDarkest1.Name = "pnlSkyDarkest1";
            this.pnlSkyDarkest1.Size = new System.Drawing.Size(100, 64);
            this.pnlSkyDarkest1.TabIndex = 1;
            this.pnlSkyDarkest1.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlSkyDarkest1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlSkyDarkest1.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlLeafAreaDarkest1
            // 
            this.pnlLeafAreaDarkest1.BackColor = System.Drawing.Color.White;
            this.pnlLeafAreaDarkest1.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLeafAreaDarkest1.Location = new System.Drawing.Point(337, 59);
            this.pnlLeafAreaDarkest1.Name = "pnlLeafAreaDarkest1";
            this.pnlLeafAreaDarkest1.Size = new System.Drawing.Size(100, 64);
            this.pnlLeafAreaDarkest1.TabIndex = 3;
            this.pnlLeafAreaDarkest1.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlLeafAreaDarkest1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlLeafAreaDarkest1.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlLeafAreaLightest1
            // 
            this.pnlLeafAreaLightest1.BackColor = System.Drawing.Color.White;
            this.pnlLeafAreaLightest1.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLeafAreaLightest1.Location = new System.Drawing.Point(235, 59);
            this.pnlLeafAreaLightest1.Name = "pnlLeafAreaLightest1";
            this.pnlLeafAreaLightest1.Size = new System.Drawing.Size(100, 64);
            this.pnlLeafAreaLightest1.TabIndex = 2;
            this.pnlLeafAreaLightest1.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlLeafAreaLightest1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlLeafAreaLightest1.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Calibri", 18F * Program.scaleFactor);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(57, 78, 114);
            this.label5.Location = new System.Drawing.Point(231, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(199, 31);
            this.label5.TabIndex = 126;
            this.label5.Text = "Foliage Colors";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Calibri", 18F * Program.scaleFactor);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(57, 78, 114);
            this.label6.Location = new System.Drawing.Point(-1, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(204, 31);
            this.label6.TabIndex = 127;
            this.label6.Text = "Sky Colors";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIntensityPerc
            // 
            this.lblIntensityPerc.Font = new System.Drawing.Font("Calibri", 18F * Program.scaleFactor);
            this.lblIntensityPerc.Location = new System.Drawing.Point(384, 272);
            this.lblIntensityPerc.Margin = new System.Windows.Forms.Padding(0);
            this.lblIntensityPerc.Name = "lblIntensityPerc";
            this.lblIntensityPerc.Size = new System.Drawing.Size(47, 23);
            this.lblIntensityPerc.TabIndex = 128;
            this.lblIntensityPerc.Text = "%";
            this.lblIntensityPerc.Visible = false;
            // 
            // pnlLeafAreaDarkest2
            // 
            this.pnlLeafAreaDarkest2.BackColor = System.Drawing.Color.White;
            this.pnlLeafAreaDarkest2.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLeafAreaDarkest2.Location = new System.Drawing.Point(337, 124);
            this.pnlLeafAreaDarkest2.Name = "pnlLeafAreaDarkest2";
            this.pnlLeafAreaDarkest2.Size = new System.Drawing.Size(100, 64);
            this.pnlLeafAreaDarkest2.TabIndex = 132;
            this.pnlLeafAreaDarkest2.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlLeafAreaDarkest2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlLeafAreaDarkest2.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlSkyLightest2
            // 
            this.pnlSkyLightest2.BackColor = System.Drawing.Color.White;
            this.pnlSkyLightest2.ForeColor = System.Drawing.Color.DimGray;
            this.pnlSkyLightest2.Location = new System.Drawing.Point(5, 124);
            this.pnlSkyLightest2.Name = "pnlSkyLightest2";
            this.pnlSkyLightest2.Size = new System.Drawing.Size(100, 64);
            this.pnlSkyLightest2.TabIndex = 129;
            this.pnlSkyLightest2.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlSkyLightest2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlSkyLightest2.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlLeafAreaLightest2
            // 
            this.pnlLeafAreaLightest2.BackColor = System.Drawing.Color.White;
            this.pnlLeafAreaLightest2.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLeafAreaLightest2.Location = new System.Drawing.Point(235, 124);
            this.pnlLeafAreaLightest2.Name = "pnlLeafAreaLightest2";
            this.pnlLeafAreaLightest2.Size = new System.Drawing.Size(100, 64);
            this.pnlLeafAreaLightest2.TabIndex = 131;
            this.pnlLeafAreaLightest2.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlLeafAreaLightest2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlLeafAreaLightest2.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlSkyDarkest2
            // 
            this.pnlSkyDarkest2.BackColor = System.Drawing.Color.White;
            this.pnlSkyDarkest2.ForeColor = System.Drawing.Color.DimGray;
            this.pnlSkyDarkest2.Location = new System.Drawing.Point(107, 124);
            this.pnlSkyDarkest2.Name = "pnlSkyDarkest2";
            this.pnlSkyDarkest2.Size = new System.Drawing.Size(100, 64);
            this.pnlSkyDarkest2.TabIndex = 130;
            this.pnlSkyDarkest2.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlSkyDarkest2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlSkyDarkest2.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlLeafAreaDarkest3
            // 
            this.pnlLeafAreaDarkest3.BackColor = System.Drawing.Color.White;
            this.pnlLeafAreaDarkest3.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLeafAreaDarkest3.Location = new System.Drawing.Point(337, 189);
            this.pnlLeafAreaDarkest3.Name = "pnlLeafAreaDarkest3";
            this.pnlLeafAreaDarkest3.Size = new System.Drawing.Size(100, 64);
            this.pnlLeafAreaDarkest3.TabIndex = 136;
            this.pnlLeafAreaDarkest3.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlLeafAreaDarkest3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlLeafAreaDarkest3.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlSkyLightest3
            // 
            this.pnlSkyLightest3.BackColor = System.Drawing.Color.White;
            this.pnlSkyLightest3.ForeColor = System.Drawing.Color.DimGray;
            this.pnlSkyLightest3.Location = new System.Drawing.Point(5, 189);
            this.pnlSkyLightest3.Name = "pnlSkyLightest3";
            this.pnlSkyLightest3.Size = new System.Drawing.Size(100, 64);
            this.pnlSkyLightest3.TabIndex = 133;
            this.pnlSkyLightest3.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlSkyLightest3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlSkyLightest3.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlLeafAreaLightest3
            // 
            this.pnlLeafAreaLightest3.BackColor = System.Drawing.Color.White;
            this.pnlLeafAreaLightest3.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLeafAreaLightest3.Location = new System.Drawing.Point(235, 189);
            this.pnlLeafAreaLightest3.Name = "pnlLeafAreaLightest3";
            this.pnlLeafAreaLightest3.Size = new System.Drawing.Size(100, 64);
            this.pnlLeafAreaLightest3.TabIndex = 135;
            this.pnlLeafAreaLightest3.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlLeafAreaLightest3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlLeafAreaLightest3.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // pnlSkyDarkest3
            // 
            this.pnlSkyDarkest3.BackColor = System.Drawing.Color.White;
            this.pnlSkyDarkest3.ForeColor = System.Drawing.Color.DimGray;
            this.pnlSkyDarkest3.Location = new System.Drawing.Point(107, 189);
            this.pnlSkyDarkest3.Name = "pnlSkyDarkest3";
            this.pnlSkyDarkest3.Size = new System.Drawing.Size(100, 64);
            this.pnlSkyDarkest3.TabIndex = 134;
            this.pnlSkyDarkest3.Click += new System.EventHandler(this.pnlSkyLightest_Click);
            this.pnlSkyDarkest3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSkyDarkest3_Paint);
            this.pnlSkyDarkest3.DoubleClick += new System.EventHandler(this.pnlLeafAreaDarkest3_DoubleClick);
            // 
            // btnIntensity
            // 
            this.btnIntensity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIntensity.BackgroundImage")));
            this.btnIntensity.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnIntensity.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIntensity.Location = new System.Drawing.Point(401, 313);
            this.btnIntensity.Name = "btnIntensity";
            this.btnIntensity.Size = new System.Drawing.Size(33, 43);
            this.btnIntensity.TabIndex = 125;
            this.btnIntensity.Visible = false;
            this.btnIntensity.Click += new System.EventHandler(this.btnIntensity_Click);
            // 
            // trkIntensity
            // 
            this.trkIntensity.BackColor = System.Drawing.Color.White;
            this.trkIntensity.Location = new System.Drawing.Point(3, 267);
            this.trkIntensity.Maximum = 100D;
            this.trkIntensity.Minimum = 1D;
            this.trkIntensity.Name = "trkIntensity";
            this.trkIntensity.Size = new System.Drawing.Size(397, 120);
            this.trkIntensity.TabIndex = 124;
            this.trkIntensity.Title = "Effect Tolerance";
            this.trkIntensity.TitleFontColor = System.Drawing.Color.FromArgb(57, 78, 114);
            this.trkIntensity.Value = 1D;
            this.trkIntensity.ValueMask = TrackBarPlus.ValueMasks.Integer;
            this.trkIntensity.Visible = false;
            this.trkIntensity.ValueChanged += new System.EventHandler(this.trkIntensity_ValueChanged);
            this.trkIntensity.VisibleChanged += new System.EventHandler(this.trkIntensity_VisibleChanged);
            this.trkIntensity.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trkIntensity_MouseMove);
            this.trkIntensity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkIntensity_MouseUp);
            // 
            // pnlInstructions
            // 
            this.pnlInstructions.Controls.Add(this.lblInstructions);
            this.pnlInstructions.Location = new System.Drawing.Point(0, 259);
            this.pnlInstructions.Name = "pnlInstructions";
            this.pnlInstructions.Size = new System.Drawing.Size(461, 137);
            this.pnlInstructions.TabIndex = 137;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Font = new System.Drawing.Font("Calibri", 12F * Program.scaleFactor);
            this.lblInstructions.Location = new System.Drawing.Point(5, 12);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(432, 125);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = resources.GetString("lblInstructions.Text");
            // 
            // SkyLeafFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlInstructions);
            this.Controls.Add(this.pnlLeafAreaDarkest3);
            this.Controls.Add(this.pnlSkyLightest3);
            this.Controls.Add(this.pnlLeafAreaLightest3);
            this.Controls.Add(this.pnlSkyDarkest3);
            this.Controls.Add(this.pnlLeafAreaDarkest2);
            this.Controls.Add(this.pnlSkyLightest2);
            this.Controls.Add(this.pnlLeafAreaLightest2);
            this.Controls.Add(this.pnlSkyDarkest2);
            this.Controls.Add(this.lblIntensityPerc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnIntensity);
            this.Controls.Add(this.trkIntensity);
            this.Controls.Add(this.pnlLeafAreaDarkest1);
            this.Controls.Add(this.pnlLeafAreaLightest1);
            this.Controls.Add(this.pnlSkyDarkest1);
            this.Controls.Add(this.pnlSkyLightest1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SkyLeafFilter";
            this.Size = new System.Drawing.Size(464, 400);
            this.pnlInstructions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer refreshValues;
        private KeypadButton btnIntensity;
        private TrackBarPlus trkIntensity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblIntensityPerc;
        public System.Windows.Forms.Panel pnlSkyLightest1;
        public System.Windows.Forms.Panel pnlSkyDarkest1;
        public System.Windows.Forms.Panel pnlLeafAreaDarkest1;
        public System.Windows.Forms.Panel pnlLeafAreaLightest1;
        public System.Windows.Forms.Panel pnlLeafAreaDarkest2;
        public System.Windows.Forms.Panel pnlSkyLightest2;
        public System.Windows.Forms.Panel pnlLeafAreaLightest2;
        public System.Windows.Forms.Panel pnlSkyDarkest2;
        public System.Windows.Forms.Panel pnlLeafAreaDarkest3;
        public System.Windows.Forms.Panel pnlSkyLightest3;
        public System.Windows.Forms.Panel pnlLeafAreaLightest3;
        public System.Windows.Forms.Panel pnlSkyDarkest3;
        private System.Windows.Forms.Panel pnlInstructions;
        private System.Windows.Forms.Label lblInstructions;
    }
}
