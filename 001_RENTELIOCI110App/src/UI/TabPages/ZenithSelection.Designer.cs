namespace RENTELIO.CI110.App.UI.TabPages
{
    partial class ZenithSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenithSelection));
            this.lblExcludedArea1 = new System.Windows.Forms.Label();
            this.lblExcludedAreaDegreeMark = new System.Windows.Forms.Label();
            this.refreshImage = new System.Windows.Forms.Timer(this.components);
            this.lblExcludedArea2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnZenithDivs = new KeypadButton();
            this.btnBlankout1 = new KeypadButton();
            this.trkStartingAngle = new TrackBarPlus();
            this.trkDivisions = new TrackBarPlus();
            this.btnBlankout2 = new KeypadButton();
            this.trkEndingAngle = new TrackBarPlus();
            this.SuspendLayout();
            // 
            // lblExcludedArea1
            // 
            this.lblExcludedArea1.Font = new System.Drawing.Font("Calibri", 30F);
            this.lblExcludedArea1.ForeColor = System.Drawing.Color.Black;
            this.lblExcludedArea1.Location = new System.Drawing.Point(224, 139);
            this.lblExcludedArea1.Margin = new System.Windows.Forms.Padding(0);
            this.lblExcludedArea1.Name = "lblExcludedArea1";
            this.lblExcludedArea1.Size = new System.Drawing.Size(172, 40);
            this.lblExcludedArea1.TabIndex = 110;
            this.lblExcludedArea1.Text = "0 - 0";
            this.lblExcludedArea1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblExcludedAreaDegreeMark
            // 
            this.lblExcludedAreaDegreeMark.Font = new System.Drawing.Font("Calibri", 20F);
            this.lblExcludedAreaDegreeMark.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblExcludedAreaDegreeMark.Location = new System.Drawing.Point(383, 142);
            this.lblExcludedAreaDegreeMark.Margin = new System.Windows.Forms.Padding(0);
            this.lblExcludedAreaDegreeMark.Name = "lblExcludedAreaDegreeMark";
            this.lblExcludedAreaDegreeMark.Size = new System.Drawing.Size(39, 29);
            this.lblExcludedAreaDegreeMark.TabIndex = 111;
            this.lblExcludedAreaDegreeMark.Text = "°";
            // 
            // refreshImage
            // 
            this.refreshImage.Tick += new System.EventHandler(this.refreshImage_Tick);
            // 
            // lblExcludedArea2
            // 
            this.lblExcludedArea2.Font = new System.Drawing.Font("Calibri", 30F);
            this.lblExcludedArea2.ForeColor = System.Drawing.Color.Black;
            this.lblExcludedArea2.Location = new System.Drawing.Point(215, 281);
            this.lblExcludedArea2.Margin = new System.Windows.Forms.Padding(0);
            this.lblExcludedArea2.Name = "lblExcludedArea2";
            this.lblExcludedArea2.Size = new System.Drawing.Size(181, 40);
            this.lblExcludedArea2.TabIndex = 118;
            this.lblExcludedArea2.Text = "170 - 170";
            this.lblExcludedArea2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Calibri", 20F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.label2.Location = new System.Drawing.Point(383, 284);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 29);
            this.label2.TabIndex = 119;
            this.label2.Text = "°";
            // 
            // btnZenithDivs
            // 
            this.btnZenithDivs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZenithDivs.BackgroundImage")));
            this.btnZenithDivs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnZenithDivs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZenithDivs.Location = new System.Drawing.Point(401, 61);
            this.btnZenithDivs.Name = "btnZenithDivs";
            this.btnZenithDivs.Size = new System.Drawing.Size(33, 43);
            this.btnZenithDivs.TabIndex = 117;
            this.btnZenithDivs.Click += new System.EventHandler(this.btnZenithDivs_Click);
            // 
            // btnBlankout1
            // 
            this.btnBlankout1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBlankout1.BackgroundImage")));
            this.btnBlankout1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBlankout1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlankout1.Location = new System.Drawing.Point(401, 190);
            this.btnBlankout1.Name = "btnBlankout1";
            this.btnBlankout1.Size = new System.Drawing.Size(33, 43);
            this.btnBlankout1.TabIndex = 115;
            this.btnBlankout1.Click += new System.EventHandler(this.btnBlankout1_Click);
            // 
            // trkStartingAngle
            // 
            this.trkStartingAngle.BackColor = System.Drawing.Color.White;
            this.trkStartingAngle.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkStartingAngle.Location = new System.Drawing.Point(3, 145);
            this.trkStartingAngle.Maximum = 170D;
            this.trkStartingAngle.Minimum = 0D;
            this.trkStartingAngle.Name = "trkStartingAngle";
            this.trkStartingAngle.Size = new System.Drawing.Size(397, 120);
            this.trkStartingAngle.TabIndex = 94;
            this.trkStartingAngle.Title = "Inner Excluded Area";
            this.trkStartingAngle.TitleFontColor = System.Drawing.Color.FromArgb(57, 78, 114);
            this.trkStartingAngle.Value = 170D;
            this.trkStartingAngle.ValueMask = TrackBarPlus.ValueMasks.Integer;
            this.trkStartingAngle.ValueChanged += new System.EventHandler(this.trkDivisions_ValueChanged);
            // 
            // trkDivisions
            // 
            this.trkDivisions.BackColor = System.Drawing.Color.White;
            this.trkDivisions.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkDivisions.Location = new System.Drawing.Point(3, 16);
            this.trkDivisions.Maximum = 10D;
            this.trkDivisions.Minimum = 1D;
            this.trkDivisions.Name = "trkDivisions";
            this.trkDivisions.Size = new System.Drawing.Size(397, 120);
            this.trkDivisions.TabIndex = 93;
            this.trkDivisions.Title = "Number of Divisions";
            this.trkDivisions.TitleFontColor = System.Drawing.Color.FromArgb(57, 78, 114);
            this.trkDivisions.Value = 5D;
            this.trkDivisions.ValueMask = TrackBarPlus.ValueMasks.Integer;
            this.trkDivisions.ValueChanged += new System.EventHandler(this.trkDivisions_ValueChanged);
            // 
            // btnBlankout2
            // 
            this.btnBlankout2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBlankout2.BackgroundImage")));
            this.btnBlankout2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBlankout2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlankout2.Location = new System.Drawing.Point(401, 328);
            this.btnBlankout2.Name = "btnBlankout2";
            this.btnBlankout2.Size = new System.Drawing.Size(33, 43);
            this.btnBlankout2.TabIndex = 116;
            this.btnBlankout2.ClientSizeChanged += new System.EventHandler(this.btnBlankout2_ClientSizeChanged);
            this.btnBlankout2.Click += new System.EventHandler(this.btnBlankout2_Click);
            // 
            // trkEndingAngle
            // 
            this.trkEndingAngle.BackColor = System.Drawing.Color.White;
            this.trkEndingAngle.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkEndingAngle.Location = new System.Drawing.Point(3, 283);
            this.trkEndingAngle.Maximum = 170D;
            this.trkEndingAngle.Minimum = 0D;
            this.trkEndingAngle.Name = "trkEndingAngle";
            this.trkEndingAngle.Size = new System.Drawing.Size(397, 109);
            this.trkEndingAngle.TabIndex = 95;
            this.trkEndingAngle.Title = "Outer Excluded Area";
            this.trkEndingAngle.TitleFontColor = System.Drawing.Color.FromArgb(57, 78, 114);
            this.trkEndingAngle.Value = 170D;
            this.trkEndingAngle.ValueMask = TrackBarPlus.ValueMasks.Integer;
            this.trkEndingAngle.ValueChanged += new System.EventHandler(this.trkDivisions_ValueChanged);
            // 
            // ZenithSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblExcludedArea2);
            this.Controls.Add(this.btnZenithDivs);
            this.Controls.Add(this.btnBlankout1);
            this.Controls.Add(this.lblExcludedAreaDegreeMark);
            this.Controls.Add(this.lblExcludedArea1);
            this.Controls.Add(this.trkStartingAngle);
            this.Controls.Add(this.trkDivisions);
            this.Controls.Add(this.btnBlankout2);
            this.Controls.Add(this.trkEndingAngle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZenithSelection";
            this.Size = new System.Drawing.Size(464, 400);
            this.Load += new System.EventHandler(this.ZenithSelection_Load);
            this.VisibleChanged += new System.EventHandler(this.ZenithSelection_VisibleChanged);
            this.ResumeLayout(false);

        }

        private TrackBarPlus trkDivisions;
        private TrackBarPlus trkStartingAngle;
        private TrackBarPlus trkEndingAngle;
        private System.Windows.Forms.Label lblExcludedArea1;
        private System.Windows.Forms.Label lblExcludedAreaDegreeMark;
        private System.Windows.Forms.Timer refreshImage;
        private KeypadButton btnZenithDivs;
        private KeypadButton btnBlankout2;
        private KeypadButton btnBlankout1;
        private System.Windows.Forms.Label lblExcludedArea2;
        private System.Windows.Forms.Label label2;
    }
}
