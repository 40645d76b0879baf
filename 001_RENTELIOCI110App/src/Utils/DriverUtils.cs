using System;

namespace RENTELIO.CI110.App.Utils
{
    /// <summary>
    /// Hands the WinUSB driver package that ships with the program to the system's installer.
    /// </summary>
    public static class DriverUtils
    {
        public static void InstallDriver()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
