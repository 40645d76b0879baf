namespace RENTELIO.CI110.App
{
    partial class KeypadButton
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
            this.SuspendLayout();
            // 
            // KeypadButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = RENTELIO.CI110.App.Properties.Resources.Keypad;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "KeypadButton";
            this.Size = new System.Drawing.Size(33, 43);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeypadButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeypadButton_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
