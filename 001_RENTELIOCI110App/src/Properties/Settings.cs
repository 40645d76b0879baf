using System;
using System.Configuration;
using System.IO;

namespace RENTELIO.CI110.App.Properties
{
    /// <summary>
    /// Fills the one default that a constant cannot give: the output folder under the user's
    /// documents, the same CI-110 folder where the Review tab looks for records of the previous
    /// version.
    /// </summary>
    public sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsLoaded += Settings_SettingsLoaded;
        }

        private void Settings_SettingsLoaded(object sender, SettingsLoadedEventArgs e)
        {
            if (this.OutputFolder.Length == 0)
            {
                this.OutputFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CI-110");
            }
        }
    }
}
