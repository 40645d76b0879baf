using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using RENTELIO.CI110.App.Data;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// Entry point and the state that every page shares: the main window, the measurement being
    /// worked on and the archive it belongs to.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The main window, set before it is shown.
        /// </summary>
        public static MainForm MainForm = null;

        /// <summary>
        /// The measurement shown on the Measurement tab.
        /// </summary>
        public static Measurement CurrentMeasurement = null;

        /// <summary>
        /// Archive of the current measurement; empty until it is saved or opened.
        /// </summary>
        public static string CurrentFileName = string.Empty;

        /// <summary>
        /// Saves running in the background; waited for before the program ends.
        /// </summary>
        public static List<Thread> AsyncSaveThreads = new List<Thread>();

        /// <summary>
        /// Factor applied to the designer font sizes of the option pages.
        /// </summary>
        public static float scaleFactor = 1.0f;

        /// <summary>
        /// Sweep of camera settings with one capture each; off unless turned on.
        /// </summary>
        public static bool ObvanorMode = false;

        /// <summary>
        /// Shutter sound played when a frame is captured.
        /// </summary>
        public static SoundPlayer snapEffect = new SoundPlayer(Properties.Resources.snap);

        /// <summary>
        /// Creates the current measurement and the main window, and runs it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CurrentMeasurement = new Measurement();
            MainForm = new MainForm();

            // The designer parks the borderless window off screen; it is placed at the centre of
            // the primary screen, or at its top left corner when the screen is smaller.
            Rectangle lScreen = Screen.PrimaryScreen.Bounds;
            MainForm.Location = new Point(
                lScreen.X + Math.Max(0, (lScreen.Width - MainForm.Width) / 2),
                lScreen.Y + Math.Max(0, (lScreen.Height - MainForm.Height) / 2));

            Application.Run(MainForm);

            foreach (Thread lSaveThread in AsyncSaveThreads)
            {
                lSaveThread.Join();
            }
        }
    }
}
