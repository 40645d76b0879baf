namespace RENTELIO.CI110.App.UI.TabPages
{
    partial class TabPages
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
            this.btnMeasurement = new System.Windows.Forms.Button();
            this.btnReview = new System.Windows.Forms.Button();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMeasurement
            // 
            this.btnMeasurement.FlatAppearance.BorderSize = 0;
            this.btnMeasurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMeasurement.Font = new System.Drawing.Font("Calibri", 18F);
            this.btnMeasurement.Location = new System.Drawing.Point(12, 6);
            this.btnMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.btnMeasurement.Name = "btnMeasurement";
            this.btnMeasurement.Size = new System.Drawing.Size(200, 42);
            this.btnMeasurement.TabIndex = 0;
            this.btnMeasurement.TabStop = false;
            this.btnMeasurement.Text = "Measurement";
            this.btnMeasurement.UseVisualStyleBackColor = false;
            this.btnMeasurement.Click += new System.EventHandler(this.btnMeasurement_Click);
            // 
            // btnReview
            // 
            this.btnReview.FlatAppearance.BorderSize = 0;
            this.btnReview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReview.Font = new System.Drawing.Font("Calibri", 18F);
            this.btnReview.Location = new System.Drawing.Point(216, 6);
            this.btnReview.Margin = new System.Windows.Forms.Padding(0);
            this.btnReview.Name = "btnReview";
            this.btnReview.Size = new System.Drawing.Size(200, 42);
            this.btnReview.TabIndex = 1;
            this.btnReview.TabStop = false;
            this.btnReview.Text = "Review";
            this.btnReview.UseVisualStyleBackColor = false;
            this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.FlatAppearance.BorderSize = 0;
            this.btnAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvanced.Font = new System.Drawing.Font("Calibri", 18F);
            this.btnAdvanced.Location = new System.Drawing.Point(420, 6);
            this.btnAdvanced.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(200, 42);
            this.btnAdvanced.TabIndex = 2;
            this.btnAdvanced.TabStop = false;
            this.btnAdvanced.Text = "Advanced";
            this.btnAdvanced.UseVisualStyleBackColor = false;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // TabPages
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.Controls.Add(this.btnMeasurement);
            this.Controls.Add(this.btnReview);
            this.Controls.Add(this.btnAdvanced);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabPages";
            this.Size = new System.Drawing.Size(1280, 48);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnMeasurement;
        private System.Windows.Forms.Button btnReview;
        private System.Windows.Forms.Button btnAdvanced;
    }
}
