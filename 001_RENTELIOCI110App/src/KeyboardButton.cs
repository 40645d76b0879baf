/*
 * Shows a keyboard picture that acts like a button. Mouse down swaps in the pressed image and
 * mouse up restores the normal one. InitializeComponent sets the normal image and wires up both
 * handlers.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RENTELIO.CI110.App
{
    public class KeyboardButton : UserControl
    {
        private IContainer components = null;

        public KeyboardButton()
        {
            InitializeComponent();
        }

        private void KeyboardButton_MouseUp( object sender, MouseEventArgs e )
        {
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keyboard;
        }

        private void KeyboardButton_MouseDown( object sender, MouseEventArgs e )
        {
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keyboard_Down;
            // Repaints at once, so the pressed image appears before the next ordinary paint.
            this.Refresh();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // KeyboardButton
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.Keyboard;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Font = new Font( "Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            this.Name = "KeyboardButton";
            this.Size = new Size( 69, 43 );
            this.MouseDown += new MouseEventHandler( this.KeyboardButton_MouseDown );
            this.MouseUp += new MouseEventHandler( this.KeyboardButton_MouseUp );
            this.ResumeLayout( false );
        }
    }
}
