#pragma warning disable 1591

namespace RENTELIO.CI110.App
{
    partial class FileDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileDetails));
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.lnkFilePath = new System.Windows.Forms.LinkLabel();
            this.btnFileName = new RENTELIO.CI110.App.KeyboardButton();
            this.SuspendLayout();
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.txtFileName.Font = new System.Drawing.Font("Calibri", 24F);
            this.txtFileName.ForeColor = System.Drawing.Color.Black;
            this.txtFileName.Location = new System.Drawing.Point(3, 61);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(354, 47);
            this.txtFileName.TabIndex = 512;
            this.txtFileName.Text = "...";
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.Leave += new System.EventHandler(this.txtFileName_Leave);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblFileName.Location = new System.Drawing.Point(-1, 34);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(83, 22);
            this.lblFileName.TabIndex = 511;
            this.lblFileName.Text = "File Name";
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblFilePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblFilePath.Location = new System.Drawing.Point(-1, 163);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(72, 22);
            this.lblFilePath.TabIndex = 514;
            this.lblFilePath.Text = "File Path";
            // 
            // lnkFilePath
            // 
            this.lnkFilePath.Font = new System.Drawing.Font("Calibri", 24F);
            this.lnkFilePath.Location = new System.Drawing.Point(3, 193);
            this.lnkFilePath.Name = "lnkFilePath";
            this.lnkFilePath.Size = new System.Drawing.Size(429, 166);
            this.lnkFilePath.TabIndex = 516;
            this.lnkFilePath.TabStop = true;
            this.lnkFilePath.Text = "...";
            this.lnkFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFilePath_LinkClicked);
            // 
            // btnFileName
            // 
            this.btnFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileName.BackgroundImage")));
            this.btnFileName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFileName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFileName.Location = new System.Drawing.Point(363, 61);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(69, 43);
            this.btnFileName.TabIndex = 513;
            this.btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
            // 
            // FileDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lnkFilePath);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.btnFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.DoubleBuffered = true;
            this.Name = "FileDetails";
            this.Size = new System.Drawing.Size(464, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblFileName;
        private RENTELIO.CI110.App.KeyboardButton btnFileName;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.LinkLabel lnkFilePath;
    }
}
