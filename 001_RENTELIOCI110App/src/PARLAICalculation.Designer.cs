#pragma warning disable 1591

namespace RENTELIO.CI110.App
{
    partial class PARLAICalculation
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
            this.lblPARAboveCanopy = new System.Windows.Forms.Label();
            this.btnPARAbove = new RENTELIO.CI110.App.KeypadButton();
            this.trkPARAboveCanopy = new RENTELIO.CI110.App.TrackBarPlus();
            this.btnCHI = new RENTELIO.CI110.App.KeypadButton();
            this.lblCHI = new System.Windows.Forms.Label();
            this.trkLeafDistribution = new RENTELIO.CI110.App.TrackBarPlus();
            this.btnSolarZenith = new RENTELIO.CI110.App.KeypadButton();
            this.lblSolarZenith = new System.Windows.Forms.Label();
            this.trkSolarZenith = new RENTELIO.CI110.App.TrackBarPlus();
            this.SuspendLayout();
            // 
            // refreshValues
            // 
            this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
            // 
            // lblPARAboveCanopy
            // 
            this.lblPARAboveCanopy.Font = new System.Drawing.Font("Calibri", 15F);
            this.lblPARAboveCanopy.Location = new System.Drawing.Point(386, 25);
            this.lblPARAboveCanopy.Margin = new System.Windows.Forms.Padding(0);
            this.lblPARAboveCanopy.Name = "lblPARAboveCanopy";
            this.lblPARAboveCanopy.Size = new System.Drawing.Size(94, 30);
            this.lblPARAboveCanopy.TabIndex = 110;
            this.lblPARAboveCanopy.Text = "PAR";
            // 
            // btnPARAbove
            // 
            this.btnPARAbove.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keypad;
            this.btnPARAbove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPARAbove.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPARAbove.Location = new System.Drawing.Point(401, 61);
            this.btnPARAbove.Name = "btnPARAbove";
            this.btnPARAbove.Size = new System.Drawing.Size(33, 43);
            this.btnPARAbove.TabIndex = 102;
            this.btnPARAbove.Click += new System.EventHandler(this.btnPARAbove_Click);
            // 
            // trkPARAboveCanopy
            // 
            this.trkPARAboveCanopy.BackColor = System.Drawing.Color.White;
            this.trkPARAboveCanopy.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkPARAboveCanopy.Location = new System.Drawing.Point(3, 16);
            this.trkPARAboveCanopy.Maximum = 2000D;
            this.trkPARAboveCanopy.Minimum = 1D;
            this.trkPARAboveCanopy.Name = "trkPARAboveCanopy";
            this.trkPARAboveCanopy.Size = new System.Drawing.Size(397, 120);
            this.trkPARAboveCanopy.TabIndex = 101;
            this.trkPARAboveCanopy.Title = "Light Above Canopy";
            this.trkPARAboveCanopy.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkPARAboveCanopy.Value = 1350D;
            this.trkPARAboveCanopy.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkPARAboveCanopy.ValueChanged += new System.EventHandler(this.trkPARAboveCanopy_ValueChanged);
            // 
            // btnCHI
            // 
            this.btnCHI.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keypad;
            this.btnCHI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCHI.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHI.Location = new System.Drawing.Point(401, 190);
            this.btnCHI.Name = "btnCHI";
            this.btnCHI.Size = new System.Drawing.Size(33, 43);
            this.btnCHI.TabIndex = 112;
            this.btnCHI.Click += new System.EventHandler(this.btnCHI_Click);
            // 
            // lblCHI
            // 
            this.lblCHI.Font = new System.Drawing.Font("Calibri", 15F);
            this.lblCHI.Location = new System.Drawing.Point(386, 153);
            this.lblCHI.Margin = new System.Windows.Forms.Padding(0);
            this.lblCHI.Name = "lblCHI";
            this.lblCHI.Size = new System.Drawing.Size(94, 30);
            this.lblCHI.TabIndex = 113;
            this.lblCHI.Text = "(Chi)";
            // 
            // trkLeafDistribution
            // 
            this.trkLeafDistribution.BackColor = System.Drawing.Color.White;
            this.trkLeafDistribution.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkLeafDistribution.Location = new System.Drawing.Point(3, 145);
            this.trkLeafDistribution.Maximum = 10D;
            this.trkLeafDistribution.Minimum = 0.01D;
            this.trkLeafDistribution.Name = "trkLeafDistribution";
            this.trkLeafDistribution.Size = new System.Drawing.Size(397, 120);
            this.trkLeafDistribution.TabIndex = 111;
            this.trkLeafDistribution.Title = "Leaf Distribution Factor";
            this.trkLeafDistribution.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkLeafDistribution.Value = 1D;
            this.trkLeafDistribution.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Decimal;
            this.trkLeafDistribution.ValueChanged += new System.EventHandler(this.trkPARAboveCanopy_ValueChanged);
            // 
            // btnSolarZenith
            // 
            this.btnSolarZenith.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keypad;
            this.btnSolarZenith.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSolarZenith.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSolarZenith.Location = new System.Drawing.Point(401, 316);
            this.btnSolarZenith.Name = "btnSolarZenith";
            this.btnSolarZenith.Size = new System.Drawing.Size(33, 43);
            this.btnSolarZenith.TabIndex = 115;
            this.btnSolarZenith.Load += new System.EventHandler(this.btnSolarZenith_Load);
            this.btnSolarZenith.Click += new System.EventHandler(this.btnSolarZenith_Click);
            // 
            // lblSolarZenith
            // 
            this.lblSolarZenith.Font = new System.Drawing.Font("Calibri", 15F);
            this.lblSolarZenith.Location = new System.Drawing.Point(386, 280);
            this.lblSolarZenith.Margin = new System.Windows.Forms.Padding(0);
            this.lblSolarZenith.Name = "lblSolarZenith";
            this.lblSolarZenith.Size = new System.Drawing.Size(94, 30);
            this.lblSolarZenith.TabIndex = 116;
            this.lblSolarZenith.Text = "Degrees";
            // 
            // trkSolarZenith
            // 
            this.trkSolarZenith.BackColor = System.Drawing.Color.White;
            this.trkSolarZenith.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.trkSolarZenith.Location = new System.Drawing.Point(3, 271);
            this.trkSolarZenith.Maximum = 90D;
            this.trkSolarZenith.Minimum = 1D;
            this.trkSolarZenith.Name = "trkSolarZenith";
            this.trkSolarZenith.Size = new System.Drawing.Size(397, 120);
            this.trkSolarZenith.TabIndex = 114;
            this.trkSolarZenith.Title = "Solar Zenith";
            this.trkSolarZenith.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.trkSolarZenith.Value = 57D;
            this.trkSolarZenith.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Integer;
            this.trkSolarZenith.ValueChanged += new System.EventHandler(this.trkPARAboveCanopy_ValueChanged);
            // 
            // PARLAICalculation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSolarZenith);
            this.Controls.Add(this.lblCHI);
            this.Controls.Add(this.lblPARAboveCanopy);
            this.Controls.Add(this.trkPARAboveCanopy);
            this.Controls.Add(this.btnSolarZenith);
            this.Controls.Add(this.trkSolarZenith);
            this.Controls.Add(this.btnCHI);
            this.Controls.Add(this.trkLeafDistribution);
            this.Controls.Add(this.btnPARAbove);
            this.DoubleBuffered = true;
            this.Name = "PARLAICalculation";
            this.Size = new System.Drawing.Size(464, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private KeypadButton btnPARAbove;
        private TrackBarPlus trkPARAboveCanopy;
        private System.Windows.Forms.Timer refreshValues;
        private System.Windows.Forms.Label lblPARAboveCanopy;
        private KeypadButton btnCHI;
        private System.Windows.Forms.Label lblCHI;
        private TrackBarPlus trkLeafDistribution;
        private KeypadButton btnSolarZenith;
        private System.Windows.Forms.Label lblSolarZenith;
        private TrackBarPlus trkSolarZenith;
    }
}
