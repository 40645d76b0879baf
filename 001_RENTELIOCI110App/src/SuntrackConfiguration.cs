/*
 * A settings panel with one glyph button whose foreground color is its only on/off state; each
 * click flips that color between green and silver.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace RENTELIO.CI110.App
{
    public partial class SuntrackConfiguration : UserControl
    {
        public SuntrackConfiguration()
        {
            InitializeComponent();
        }

        private void btnEnableSuntracks_Click(object sender, EventArgs e)
        {
            // Any color other than green, silver included, switches back to green.
            if(btnEnableSuntracks.ForeColor == Color.Green)
            {
                btnEnableSuntracks.ForeColor = Color.Silver;
            }
            else
            {
                btnEnableSuntracks.ForeColor = Color.Green;
            }
        }
    }
}
