using System;
using System.Windows.Forms;

namespace RENTELIO.CI110.App.UI.TabPages
{
    /// <summary>
    /// Advanced tab page for the output folder, file name prefix and image format.
    /// </summary>
    public partial class OutputSettings : UserControl
    {
        public OutputSettings()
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
