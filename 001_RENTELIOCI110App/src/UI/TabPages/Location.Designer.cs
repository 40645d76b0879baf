using RENTELIO.CI110.App.UserControls.SharedControls;

namespace RENTELIO.CI110.App.UI.TabPages
{
    partial class Location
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Location));
            this.refreshValues = new System.Windows.Forms.Timer(this.components);
            this.lblLongitudeTitle = new System.Windows.Forms.Label();
            this.lblLatitudeTitle = new System.Windows.Forms.Label();
            this.lblTagsTitle = new System.Windows.Forms.Label();
            this.txtTagsValue = new System.Windows.Forms.TextBox();
            this.txtLongitudeValue = new System.Windows.Forms.TextBox();
            this.txtLatitudeValue = new System.Windows.Forms.TextBox();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnLatitude = new RENTELIO.CI110.App.KeypadButton();
            this.btnLongitude = new RENTELIO.CI110.App.KeypadButton();
            this.btnTags = new RENTELIO.CI110.App.KeyboardButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // refreshValues
            // 
            this.refreshValues.Interval = 10000;
            this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
            // 
            // lblLongitudeTitle
            // 
            this.lblLongitudeTitle.AutoSize = true;
            this.lblLongitudeTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblLongitudeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblLongitudeTitle.Location = new System.Drawing.Point(1, 28);
            this.lblLongitudeTitle.Name = "lblLongitudeTitle";
            this.lblLongitudeTitle.Size = new System.Drawing.Size(82, 22);
            this.lblLongitudeTitle.TabIndex = 96;
            this.lblLongitudeTitle.Text = "Longitude";
            // 
            // lblLatitudeTitle
            // 
            this.lblLatitudeTitle.AutoSize = true;
            this.lblLatitudeTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblLatitudeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblLatitudeTitle.Location = new System.Drawing.Point(1, 121);
            this.lblLatitudeTitle.Name = "lblLatitudeTitle";
            this.lblLatitudeTitle.Size = new System.Drawing.Size(70, 22);
            this.lblLatitudeTitle.TabIndex = 97;
            this.lblLatitudeTitle.Text = "Latitude";
            // 
            // lblTagsTitle
            // 
            this.lblTagsTitle.AutoSize = true;
            this.lblTagsTitle.BackColor = System.Drawing.Color.White;
            this.lblTagsTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblTagsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblTagsTitle.Location = new System.Drawing.Point(1, 222);
            this.lblTagsTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTagsTitle.Name = "lblTagsTitle";
            this.lblTagsTitle.Size = new System.Drawing.Size(42, 22);
            this.lblTagsTitle.TabIndex = 498;
            this.lblTagsTitle.Text = "Tags";
            this.lblTagsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTagsValue
            // 
            this.txtTagsValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.txtTagsValue.Font = new System.Drawing.Font("Calibri", 24F);
            this.txtTagsValue.ForeColor = System.Drawing.Color.Black;
            this.txtTagsValue.Location = new System.Drawing.Point(5, 247);
            this.txtTagsValue.Multiline = true;
            this.txtTagsValue.Name = "txtTagsValue";
            this.txtTagsValue.Size = new System.Drawing.Size(354, 43);
            this.txtTagsValue.TabIndex = 499;
            this.txtTagsValue.TextChanged += new System.EventHandler(this.txtTagsValue_TextChanged);
            this.txtTagsValue.Leave += new System.EventHandler(this.txtTagsValue_Leave);
            // 
            // txtLongitudeValue
            // 
            this.txtLongitudeValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.txtLongitudeValue.Font = new System.Drawing.Font("Calibri", 24F);
            this.txtLongitudeValue.ForeColor = System.Drawing.Color.Black;
            this.txtLongitudeValue.Location = new System.Drawing.Point(5, 53);
            this.txtLongitudeValue.Multiline = true;
            this.txtLongitudeValue.Name = "txtLongitudeValue";
            this.txtLongitudeValue.Size = new System.Drawing.Size(354, 43);
            this.txtLongitudeValue.TabIndex = 504;
            this.txtLongitudeValue.Text = "0.000000°";
            this.txtLongitudeValue.TextChanged += new System.EventHandler(this.txtLongitudeValue_TextChanged);
            this.txtLongitudeValue.Enter += new System.EventHandler(this.txtLongitudeValue_Enter);
            this.txtLongitudeValue.Leave += new System.EventHandler(this.txtCoordinateValue_Leave);
            this.txtLongitudeValue.Leave += new System.EventHandler(this.txtLongitudeValue_Leave);
            // 
            // txtLatitudeValue
            // 
            this.txtLatitudeValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.txtLatitudeValue.Font = new System.Drawing.Font("Calibri", 24F);
            this.txtLatitudeValue.ForeColor = System.Drawing.Color.Black;
            this.txtLatitudeValue.Location = new System.Drawing.Point(5, 148);
            this.txtLatitudeValue.Multiline = true;
            this.txtLatitudeValue.Name = "txtLatitudeValue";
            this.txtLatitudeValue.Size = new System.Drawing.Size(354, 43);
            this.txtLatitudeValue.TabIndex = 506;
            this.txtLatitudeValue.Text = "0.000000°";
            this.txtLatitudeValue.TextChanged += new System.EventHandler(this.txtLongitudeValue_TextChanged);
            this.txtLatitudeValue.Enter += new System.EventHandler(this.txtLongitudeValue_Enter);
            this.txtLatitudeValue.Leave += new System.EventHandler(this.txtCoordinateValue_Leave);
            this.txtLatitudeValue.Leave += new System.EventHandler(this.txtLatitudeValue_Leave);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnLatitude);
            this.pnlControls.Controls.Add(this.btnLongitude);
            this.pnlControls.Controls.Add(this.btnTags);
            this.pnlControls.Controls.Add(this.txtLatitudeValue);
            this.pnlControls.Controls.Add(this.txtLongitudeValue);
            this.pnlControls.Controls.Add(this.txtTagsValue);
            this.pnlControls.Controls.Add(this.lblTagsTitle);
            this.pnlControls.Controls.Add(this.lblLatitudeTitle);
            this.pnlControls.Controls.Add(this.lblLongitudeTitle);
            this.pnlControls.Location = new System.Drawing.Point(0, -3);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(443, 400);
            this.pnlControls.TabIndex = 513;
            // 
            // btnLatitude
            // 
            this.btnLatitude.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLatitude.BackgroundImage")));
            this.btnLatitude.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLatitude.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLatitude.Location = new System.Drawing.Point(366, 148);
            this.btnLatitude.Name = "btnLatitude";
            this.btnLatitude.Size = new System.Drawing.Size(33, 43);
            this.btnLatitude.TabIndex = 514;
            this.btnLatitude.Click += new System.EventHandler(this.btnLatitude_Click);
            // 
            // btnLongitude
            // 
            this.btnLongitude.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLongitude.BackgroundImage")));
            this.btnLongitude.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLongitude.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLongitude.Location = new System.Drawing.Point(366, 53);
            this.btnLongitude.Name = "btnLongitude";
            this.btnLongitude.Size = new System.Drawing.Size(33, 43);
            this.btnLongitude.TabIndex = 513;
            this.btnLongitude.Click += new System.EventHandler(this.btnLongitude_Click);
            // 
            // btnTags
            // 
            this.btnTags.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTags.BackgroundImage")));
            this.btnTags.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTags.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTags.Location = new System.Drawing.Point(365, 247);
            this.btnTags.Name = "btnTags";
            this.btnTags.Size = new System.Drawing.Size(69, 43);
            this.btnTags.TabIndex = 512;
            this.btnTags.Click += new System.EventHandler(this.btnTags_Click);
            // 
            // Location
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.Controls.Add(this.pnlControls);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Location";
            this.Size = new System.Drawing.Size(464, 400);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer refreshValues;

        private System.Windows.Forms.Label lblLongitudeTitle;
        private System.Windows.Forms.Label lblLatitudeTitle;
        private System.Windows.Forms.Label lblTagsTitle;
        private System.Windows.Forms.TextBox txtTagsValue;
        private System.Windows.Forms.TextBox txtLongitudeValue;
        private System.Windows.Forms.TextBox txtLatitudeValue;
        private KeyboardButton btnTags;
        private System.Windows.Forms.Panel pnlControls;
        private KeypadButton btnLatitude;
        private KeypadButton btnLongitude;
    }
}
