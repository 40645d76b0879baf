#pragma warning disable 1591

namespace RENTELIO.CI110.App
{
    partial class LensAlignment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LensAlignment));
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.loadingTimer = new System.Windows.Forms.Timer(this.components);
            this.closingTimer = new System.Windows.Forms.Timer(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlCameraImage = new RENTELIO.CI110.App.UserControls.SharedControls.PictureBoxEx();
            this.ucFrameAlignment = new RENTELIO.CI110.App.FrameAlignment();
            this.FrameAlignmentPictureBox = new RENTELIO.CI110.App.UserControls.SharedControls.PictureBoxEx();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnApply.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnApply.Location = new System.Drawing.Point(309, 680);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(140, 45);
            this.btnApply.TabIndex = 549;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnCancel.Location = new System.Drawing.Point(17, 680);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 45);
            this.btnCancel.TabIndex = 550;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "The folder selected will be used to store new records.";
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // loadingTimer
            // 
            this.loadingTimer.Tick += new System.EventHandler(this.loadingTimer_Tick);
            // 
            // closingTimer
            // 
            this.closingTimer.Tick += new System.EventHandler(this.closingTimer_Tick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnOK.Location = new System.Drawing.Point(163, 680);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 45);
            this.btnOK.TabIndex = 564;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlCameraImage
            // 
            this.pnlCameraImage.BackColor = System.Drawing.Color.Black;
            this.pnlCameraImage.Image = ((System.Drawing.Bitmap)(resources.GetObject("pnlCameraImage.Image")));
            this.pnlCameraImage.Location = new System.Drawing.Point(504, 29);
            this.pnlCameraImage.Name = "pnlCameraImage";
            this.pnlCameraImage.Size = new System.Drawing.Size(701, 701);
            this.pnlCameraImage.TabIndex = 131;
            // 
            // ucFrameAlignment
            // 
            this.ucFrameAlignment.BackColor = System.Drawing.Color.White;
            this.ucFrameAlignment.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucFrameAlignment.Location = new System.Drawing.Point(17, 17);
            this.ucFrameAlignment.Name = "ucFrameAlignment";
            this.ucFrameAlignment.Size = new System.Drawing.Size(464, 402);
            this.ucFrameAlignment.TabIndex = 551;
            // 
            // FrameAlignmentPictureBox
            // 
            this.FrameAlignmentPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.FrameAlignmentPictureBox.Image = global::RENTELIO.CI110.App.Properties.Resources.DefaultCircleImage;
            this.FrameAlignmentPictureBox.Location = new System.Drawing.Point(492, 17);
            this.FrameAlignmentPictureBox.Name = "FrameAlignmentPictureBox";
            this.FrameAlignmentPictureBox.Size = new System.Drawing.Size(725, 725);
            this.FrameAlignmentPictureBox.TabIndex = 51;
            // 
            // LensAlignment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlCameraImage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.ucFrameAlignment);
            this.Controls.Add(this.FrameAlignmentPictureBox);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 18F);
            this.Name = "LensAlignment";
            this.Size = new System.Drawing.Size(1280, 750);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private RENTELIO.CI110.App.FrameAlignment ucFrameAlignment;
        private UserControls.SharedControls.PictureBoxEx FrameAlignmentPictureBox;
        private UserControls.SharedControls.PictureBoxEx pnlCameraImage;
        private System.Windows.Forms.Timer loadingTimer;
        private System.Windows.Forms.Timer closingTimer;
        private System.Windows.Forms.Button btnOK;

    }
}
