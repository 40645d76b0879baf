/*
 * Attaches this process to the console of the process that launched it, so that output can reach
 * the command prompt. The result of AttachConsole is not checked.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RENTELIO.CI110.App.Utils
{
    class ConsoleUtil
    { 
        [DllImport("kernel32.dll")]
        private static extern bool AttachConsole(int dwProcessId);

        private const int ATTACH_PARENT_PROCESS = -1;

        internal static void AttachConsoleForCommandLineMode()
        {
            AttachConsole(ATTACH_PARENT_PROCESS);
        }
    }
}//end namespace RENTELIO.CI110.App.Utils
