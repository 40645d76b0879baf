using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.Properties;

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
        /// Called each time the page is opened from the Advanced tab. The controls show the saved
        /// settings; nothing changes until OK.
        /// </summary>
        public void Setup()
        {
            txtOutputFolder.Text = Settings.Default.OutputFolder;
            txtFilenamePrefix.Text = Settings.Default.FilenamePrefix;
            // The list holds the formats that Measurement.getImageFormat knows and an image
            // encoder writes.
            lstOutputFormat.Text = Settings.Default.OutputFormat;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = txtOutputFolder.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtOutputFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnFilenamePrefix_Click(object sender, EventArgs e)
        {
            Keyboard lKeyboard = new Keyboard(txtFilenamePrefix, "Measurement Filename Prefix");
            lKeyboard.ShowDialog(this);
        }

        /// <summary>
        /// Saves the three settings; DataUtil.GetNewFileName and a new measurement's first save
        /// read them.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.OutputFolder = txtOutputFolder.Text;
            Settings.Default.FilenamePrefix = txtFilenamePrefix.Text;
            Settings.Default.OutputFormat = lstOutputFormat.Text;
            Settings.Default.Save();
            Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Visible = false;
        }
    }
}
