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

        private void button1_Click(object sender, EventArgs e)
        {
            // The button colour is the only toggle state here: each click swaps green and silver.
            if(button1.ForeColor == Color.Green)
            {
                button1.ForeColor = Color.Silver;
            }
            else
            {
                button1.ForeColor = Color.Green;
            }
        }
    }
}
