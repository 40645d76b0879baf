using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace RENTELIO.CI110.App.Utils
{
    /// <summary>
    /// Hands the WinUSB driver package that ships with the program to the system's installer.
    /// </summary>
    public static class DriverUtils
    {
        /// <summary>
        /// Starts Windows' driver installer, pnputil, elevated, on Driver\CI110Wand.inf beside the
        /// program; it adds the package to the driver store and installs it on an attached wand.
        /// Elsewhere the stand-in that the build puts beside the program (stubs/driverinstaller)
        /// takes the same arguments. Only a failure to start the installer is reported here.
        /// </summary>
        public static void InstallDriver()
        {
            ProcessStartInfo lStartInfo = new ProcessStartInfo();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                lStartInfo.FileName = "pnputil.exe";
                lStartInfo.Verb = "runas";
            }
            else
            {
                lStartInfo.FileName = Path.Combine(Application.StartupPath, "pnputil");
            }
            lStartInfo.Arguments = "-i -a \"" + Path.Combine(Application.StartupPath, "Driver", "CI110Wand.inf") + "\"";
            lStartInfo.UseShellExecute = true;

            try
            {
                Process.Start(lStartInfo);
            }
            catch (Exception ex)
            {
                LogUtil.Write(LogUtil.RecordType.Error, ex.Source, ex.ToString());
                MessageBox.Show("The driver installer could not be started. " + ex.Message, "Plant Canopy Analysis System", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
