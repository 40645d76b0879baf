using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace RENTELIO.CI110.App
{
    partial class FrameAlignment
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameAlignment));
			this.refreshValues = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnLeftOffset = new RENTELIO.CI110.App.KeypadButton();
			this.trkLeftOffset = new RENTELIO.CI110.App.TrackBarPlus();
			this.btnTopOffset = new RENTELIO.CI110.App.KeypadButton();
			this.trkTopOffset = new RENTELIO.CI110.App.TrackBarPlus();
			this.lblLensSetup = new System.Windows.Forms.Label();
			this.lstFieldOfView = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// refreshValues
			// 
			this.refreshValues.Tick += new System.EventHandler(this.refreshValues_Tick);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Calibri", 18F);
			this.label1.Location = new System.Drawing.Point(384, 21);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 38);
			this.label1.TabIndex = 125;
			this.label1.Text = "%";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Calibri", 18F);
			this.label2.Location = new System.Drawing.Point(384, 150);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 38);
			this.label2.TabIndex = 124;
			this.label2.Text = "%";
			// 
			// btnLeftOffset
			// 
			this.btnLeftOffset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLeftOffset.BackgroundImage")));
			this.btnLeftOffset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnLeftOffset.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLeftOffset.Location = new System.Drawing.Point(401, 190);
			this.btnLeftOffset.Name = "btnLeftOffset";
			this.btnLeftOffset.Size = new System.Drawing.Size(33, 43);
			this.btnLeftOffset.TabIndex = 120;
			this.btnLeftOffset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftOffset_MouseUp);
			// 
			// trkLeftOffset
			// 
			this.trkLeftOffset.BackColor = System.Drawing.Color.White;
			this.trkLeftOffset.Font = new System.Drawing.Font("Segoe UI", 10.8F);
			this.trkLeftOffset.Location = new System.Drawing.Point(3, 145);
			this.trkLeftOffset.Maximum = 25D;
			this.trkLeftOffset.Minimum = 0D;
			this.trkLeftOffset.Name = "trkLeftOffset";
			this.trkLeftOffset.Size = new System.Drawing.Size(397, 120);
			this.trkLeftOffset.TabIndex = 119;
			this.trkLeftOffset.Title = "Left Offset";
			this.trkLeftOffset.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
			this.trkLeftOffset.Value = 14.5D;
			this.trkLeftOffset.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Decimal;
			this.trkLeftOffset.ValueChanged += new System.EventHandler(this.trkLeftOffset_ValueChanged);
			// 
			// btnTopOffset
			// 
			this.btnTopOffset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTopOffset.BackgroundImage")));
			this.btnTopOffset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnTopOffset.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTopOffset.Location = new System.Drawing.Point(401, 61);
			this.btnTopOffset.Name = "btnTopOffset";
			this.btnTopOffset.Size = new System.Drawing.Size(33, 43);
			this.btnTopOffset.TabIndex = 118;
			this.btnTopOffset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTopOffset_MouseUp);
			// 
			// trkTopOffset
			// 
			this.trkTopOffset.BackColor = System.Drawing.Color.White;
			this.trkTopOffset.Font = new System.Drawing.Font("Segoe UI", 10.8F);
			this.trkTopOffset.Location = new System.Drawing.Point(3, 16);
			this.trkTopOffset.Maximum = 5D;
			this.trkTopOffset.Minimum = 0D;
			this.trkTopOffset.Name = "trkTopOffset";
			this.trkTopOffset.Size = new System.Drawing.Size(397, 120);
			this.trkTopOffset.TabIndex = 117;
			this.trkTopOffset.Title = "Top Offset";
			this.trkTopOffset.TitleFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
			this.trkTopOffset.Value = 2.25D;
			this.trkTopOffset.ValueMask = RENTELIO.CI110.App.TrackBarPlus.ValueMasks.Decimal;
			this.trkTopOffset.ValueChanged += new System.EventHandler(this.trkTopOffset_ValueChanged);
			// 
			// lblLensSetup
			// 
			this.lblLensSetup.AutoSize = true;
			this.lblLensSetup.Font = new System.Drawing.Font("Calibri", 13F);
			this.lblLensSetup.Location = new System.Drawing.Point(3, 258);
			this.lblLensSetup.Name = "lblLensSetup";
			this.lblLensSetup.Size = new System.Drawing.Size(141, 22);
			this.lblLensSetup.TabIndex = 127;
			this.lblLensSetup.Text = "Lens Field of View";
			// 
			// lstFieldOfView
			// 
			this.lstFieldOfView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstFieldOfView.Font = new System.Drawing.Font("Calibri", 22F);
			this.lstFieldOfView.ForeColor = System.Drawing.Color.Black;
			this.lstFieldOfView.FormattingEnabled = true;
			this.lstFieldOfView.Items.AddRange(new object[] {
            "150",
            "170"});
			this.lstFieldOfView.Location = new System.Drawing.Point(7, 283);
			this.lstFieldOfView.Name = "lstFieldOfView";
			this.lstFieldOfView.Size = new System.Drawing.Size(437, 44);
			this.lstFieldOfView.TabIndex = 126;
			// 
			// FrameAlignment
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblLensSetup);
			this.Controls.Add(this.lstFieldOfView);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnLeftOffset);
			this.Controls.Add(this.trkLeftOffset);
			this.Controls.Add(this.btnTopOffset);
			this.Controls.Add(this.trkTopOffset);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FrameAlignment";
			this.Size = new System.Drawing.Size(464, 400);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Timer refreshValues;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private KeypadButton btnLeftOffset;
		private TrackBarPlus trkLeftOffset;
		private KeypadButton btnTopOffset;
		private TrackBarPlus trkTopOffset;
		private System.Windows.Forms.Label lblLensSetup;
		private System.Windows.Forms.ComboBox lstFieldOfView;
	}
}
