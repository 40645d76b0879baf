namespace RENTELIO.CI110.App.UI.TabPages
{
    partial class OutputSettings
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
            this.lblOutputFolderTitle = new System.Windows.Forms.Label();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFilenamePrefixTitle = new System.Windows.Forms.Label();
            this.txtFilenamePrefix = new System.Windows.Forms.TextBox();
            this.btnFilenamePrefix = new RENTELIO.CI110.App.KeyboardButton();
            this.lblOutputFormatTitle = new System.Windows.Forms.Label();
            this.lstOutputFormat = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblOutputFolderTitle
            // 
            this.lblOutputFolderTitle.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblOutputFolderTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblOutputFolderTitle.Location = new System.Drawing.Point(23, 21);
            this.lblOutputFolderTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblOutputFolderTitle.Name = "lblOutputFolderTitle";
            this.lblOutputFolderTitle.Size = new System.Drawing.Size(423, 32);
            this.lblOutputFolderTitle.TabIndex = 558;
            this.lblOutputFolderTitle.Text = "Output Folder";
            this.lblOutputFolderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.txtOutputFolder.Font = new System.Drawing.Font("Calibri", 24F);
            this.txtOutputFolder.ForeColor = System.Drawing.Color.Black;
            this.txtOutputFolder.Location = new System.Drawing.Point(29, 56);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(930, 47);
            this.txtOutputFolder.TabIndex = 559;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnBrowse.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnBrowse.Location = new System.Drawing.Point(979, 57);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(269, 45);
            this.btnBrowse.TabIndex = 560;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFilenamePrefixTitle
            // 
            this.lblFilenamePrefixTitle.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblFilenamePrefixTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblFilenamePrefixTitle.Location = new System.Drawing.Point(23, 131);
            this.lblFilenamePrefixTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblFilenamePrefixTitle.Name = "lblFilenamePrefixTitle";
            this.lblFilenamePrefixTitle.Size = new System.Drawing.Size(423, 32);
            this.lblFilenamePrefixTitle.TabIndex = 561;
            this.lblFilenamePrefixTitle.Text = "Measurement Filename Prefix";
            this.lblFilenamePrefixTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFilenamePrefix
            // 
            this.txtFilenamePrefix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.txtFilenamePrefix.Font = new System.Drawing.Font("Calibri", 24F);
            this.txtFilenamePrefix.ForeColor = System.Drawing.Color.Black;
            this.txtFilenamePrefix.Location = new System.Drawing.Point(29, 166);
            this.txtFilenamePrefix.Name = "txtFilenamePrefix";
            this.txtFilenamePrefix.Size = new System.Drawing.Size(354, 47);
            this.txtFilenamePrefix.TabIndex = 562;
            // 
            // btnFilenamePrefix
            // 
            this.btnFilenamePrefix.Location = new System.Drawing.Point(389, 168);
            this.btnFilenamePrefix.Name = "btnFilenamePrefix";
            this.btnFilenamePrefix.Size = new System.Drawing.Size(69, 43);
            this.btnFilenamePrefix.TabIndex = 563;
            this.btnFilenamePrefix.Click += new System.EventHandler(this.btnFilenamePrefix_Click);
            // 
            // lblOutputFormatTitle
            // 
            this.lblOutputFormatTitle.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblOutputFormatTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblOutputFormatTitle.Location = new System.Drawing.Point(23, 241);
            this.lblOutputFormatTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblOutputFormatTitle.Name = "lblOutputFormatTitle";
            this.lblOutputFormatTitle.Size = new System.Drawing.Size(423, 32);
            this.lblOutputFormatTitle.TabIndex = 564;
            this.lblOutputFormatTitle.Text = "Image File Format";
            this.lblOutputFormatTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstOutputFormat
            // 
            this.lstOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOutputFormat.Font = new System.Drawing.Font("Calibri", 22F);
            this.lstOutputFormat.ForeColor = System.Drawing.Color.Black;
            this.lstOutputFormat.FormattingEnabled = true;
            this.lstOutputFormat.Items.AddRange(new object[] {
            "bmp",
            "gif",
            "jpg",
            "png",
            "tiff"});
            this.lstOutputFormat.Location = new System.Drawing.Point(29, 276);
            this.lstOutputFormat.Name = "lstOutputFormat";
            this.lstOutputFormat.Size = new System.Drawing.Size(354, 44);
            this.lstOutputFormat.TabIndex = 565;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnCancel.Location = new System.Drawing.Point(17, 680);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 45);
            this.btnCancel.TabIndex = 566;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnOK.Location = new System.Drawing.Point(163, 680);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 45);
            this.btnOK.TabIndex = 567;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "The folder selected will be used to store new records.";
            // 
            // OutputSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.Controls.Add(this.lblOutputFolderTitle);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFilenamePrefixTitle);
            this.Controls.Add(this.txtFilenamePrefix);
            this.Controls.Add(this.btnFilenamePrefix);
            this.Controls.Add(this.lblOutputFormatTitle);
            this.Controls.Add(this.lstOutputFormat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 18F);
            this.Name = "OutputSettings";
            this.Size = new System.Drawing.Size(1280, 750);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOutputFolderTitle;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFilenamePrefixTitle;
        private System.Windows.Forms.TextBox txtFilenamePrefix;
        private RENTELIO.CI110.App.KeyboardButton btnFilenamePrefix;
        private System.Windows.Forms.Label lblOutputFormatTitle;
        private System.Windows.Forms.ComboBox lstOutputFormat;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
