/*
 * Gives the keypad button a pressed look by swapping its background image on mouse down and
 * restoring it on mouse up.
 */
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
    public partial class KeypadButton : UserControl
    {
        public KeypadButton()
        {
            InitializeComponent();
        }

        private void KeypadButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = Properties.Resources.Keypad;
        }

        private void KeypadButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = Properties.Resources.Keypad_down;
            // The button repaints at once so the pressed image shows.
            this.Refresh();
        }
    }
}
