using System;
using System.Windows.Forms;

namespace RENTELIO.CI110.App.UI.TabPages
{
    /// <summary>
    /// Advanced tab page that starts and finishes the wand's compass calibration.
    /// </summary>
    public partial class CompassCalibration : UserControl
    {
        public CompassCalibration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called each time the page is opened from the Advanced tab.
        /// </summary>
        public void Setup()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
