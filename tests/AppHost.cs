using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RENTELIO.CI110.App;
using RENTELIO.CI110.App.Data;

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// Starts the program's main window once for the whole test run, as Program.Main does, on a
    /// thread of its own, and runs test code on that thread.
    /// </summary>
    public static class AppHost
    {
        public static readonly string OutputFolder = Path.Combine(Path.GetTempPath(), "ci110-test-output-" + Guid.NewGuid().ToString("N"));
        private static readonly Lazy<MainForm> mForm = new Lazy<MainForm>(Start);

        public static MainForm Form
        {
            get { return mForm.Value; }
        }

        private static MainForm Start()
        {
            // The wand stand-in reads its state file from the variable this sets.
            WandStandIn.Detach();
            Directory.CreateDirectory(OutputFolder);
            RENTELIO.CI110.App.Properties.Settings.Default.OutputFolder = OutputFolder;

            MainForm lForm = null;
            ManualResetEvent lShown = new ManualResetEvent(false);
            Thread lThread = new Thread(() =>
            {
                Program.CurrentMeasurement = new Measurement();
                lForm = Program.MainForm = new MainForm();
                lForm.Shown += (s, e) => lShown.Set();
                Application.Run(lForm);
            });
            lThread.SetApartmentState(ApartmentState.STA);
            lThread.IsBackground = true;
            lThread.Start();
            lShown.WaitOne(TimeSpan.FromMinutes(1));
            return lForm;
        }

        public static T Run<T>(Func<T> aCode)
        {
            return (T)Form.Invoke(aCode);
        }

        public static void Run(Action aCode)
        {
            Form.Invoke(aCode);
        }

        /// <summary>
        /// Runs aShow on the window's thread; while it waits in a modal form, aAnswer gets that
        /// form (the newest one open) on the same thread.
        /// </summary>
        public static void AnswerModal(Action aShow, Action<Form> aAnswer)
        {
            Run(() =>
            {
                System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 200 };
                lTimer.Tick += (s, e) =>
                {
                    Form lModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (lModal != null)
                    {
                        lTimer.Stop();
                        aAnswer(lModal);
                    }
                };
                lTimer.Start();
                aShow();
                lTimer.Dispose();
            });
        }

        /// <summary>
        /// Raises aControl's event aEvent (Click, Leave, ...) as the user's action does; unlike
        /// PerformClick it needs no shown window and works on any control.
        /// </summary>
        public static void Raise(Control aControl, string aEvent)
        {
            typeof(Control).GetMethod("On" + aEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aControl, new object[] { EventArgs.Empty });
        }

        public static void Click(Control aParent, string aName)
        {
            ((Button)aParent.Controls.Find(aName, true).Single()).PerformClick();
        }
    }
}
