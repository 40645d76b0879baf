/*
 * Drives the Advanced tab's pages (output settings, compass calibration, lens alignment and PAR
 * calibration) by raising their buttons' Click events and reading their private controls by
 * reflection. Each test then checks the settings, wand readings and WandMonitor state the page
 * leaves behind. Tests that need the wand call AttachWand, which turns WandMonitor's polling off
 * and plugs in WandStandIn with a state string. Dispose, which xUnit calls after each test on that
 * test's own instance, unplugs the wand and turns polling back on. Lens alignment and the
 * unplugged-wand test use pages inside the running MainForm, so they run their steps on its thread
 * through AppHost; the other pages are built and clicked on the test thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using RENTELIO.CI110.App;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.UI.TabPages;
using RENTELIO.CI110.App.Utils;
using Xunit;

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// The Advanced tab's pages, clicked through their own buttons, with the wand stand-in.
    /// </summary>
    public class AdvancedTests : IDisposable
    {
        /// <summary>
        /// Wand state handed to WandStandIn.Attach, one key=value per line; the PAR span test swaps
        /// its par=0 for par=500 to set the sensor reading.
        /// </summary>
        private const string State = "serial=CI110-0001\nfirmware=1.2.3.4\npresses=0\npar=0\n";

        /// <summary>
        /// Reads a private instance field, such as a page's control, by name; a wrong name makes
        /// GetField return null, and the cast call then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object aPage, string aName)
        {
            return (T)aPage.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aPage);
        }

        /// <summary>
        /// Raises the button's Click, as a press does; PerformClick needs a shown window.
        /// </summary>
        private static void Click(object aPage, string aButton)
        {
            // Runs on the calling thread; tests that work on the running window wrap it in
            // AppHost.Run.
            AppHost.Raise(Field<Button>(aPage, aButton), "Click");
        }

        /// <summary>
        /// Plugs in the program's own wand, with its polling stopped so the test has it alone.
        /// </summary>
        private static void AttachWand(string aState)
        {
            // Reading AppHost.Form starts the main window on first use, so the program is running
            // before the wand is plugged in.
            Assert.NotNull(AppHost.Form);
            WandMonitor.UpdateState = false;
            WandStandIn.Attach(aState);
            // Returns only once WandMonitor sees the wand, so the test does not race the plug-in.
            Assert.True(WandStandIn.WaitFor(() => WandMonitor.IsPresent()));
        }

        /// <summary>
        /// xUnit calls this after every test in this class, including those that never plug the
        /// wand in, so the next test finds the wand unplugged and polling on.
        /// </summary>
        public void Dispose()
        {
            WandStandIn.Detach();
            Assert.True(WandStandIn.WaitFor(() => !WandMonitor.IsPresent()));
            WandMonitor.UpdateState = true;
        }

        [Fact]
        public void OutputSettingsChangeTheFileNameAndImageFormatOfTheNextSave()
        {
            // A fresh GUID-named folder holds nothing yet, so the Single call below counts only
            // this test's save.
            string lFolder = Path.Combine(Path.GetTempPath(), "ci110-output-" + Guid.NewGuid().ToString("N"));
            // Order is folder, prefix, format; the finally block restores from the same indexes.
            string[] lBefore = { Settings.Default.OutputFolder, Settings.Default.FilenamePrefix, Settings.Default.OutputFormat };
            OutputSettings lPage = new OutputSettings();
            try
            {
                lPage.Setup();
                Field<TextBox>(lPage, "txtOutputFolder").Text = lFolder;
                Field<TextBox>(lPage, "txtFilenamePrefix").Text = "plotA";
                Field<ComboBox>(lPage, "lstOutputFormat").Text = "jpg";
                // Cancel must leave all three settings as they were.
                Click(lPage, "btnCancel");
                Assert.Equal(lBefore, new[] { Settings.Default.OutputFolder, Settings.Default.FilenamePrefix, Settings.Default.OutputFormat });

                // Setup reloads the fields from the settings, so the text typed before Cancel is
                // gone.
                lPage.Setup();
                Assert.Equal(lBefore[0], Field<TextBox>(lPage, "txtOutputFolder").Text);
                Field<TextBox>(lPage, "txtOutputFolder").Text = lFolder;
                Field<TextBox>(lPage, "txtFilenamePrefix").Text = "plotA";
                Field<ComboBox>(lPage, "lstOutputFormat").Text = "jpg";
                // OK stores the typed values, which the save below must follow.
                Click(lPage, "btnOK");

                Measurement lMeasurement = new Measurement();
                lMeasurement.CameraImage = new Bitmap(16, 16);
                // GetNewFileName reads the folder and prefix just set, and the saved zip names its
                // image entry with the OutputFormat extension.
                Measurement.Save(DataUtil.GetNewFileName(lMeasurement), lMeasurement);

                string lFile = Directory.GetFiles(lFolder).Single();
                Assert.StartsWith("plotA_", Path.GetFileName(lFile));
                using (ZipFile lArchive = ZipFile.Read(lFile))
                {
                    Assert.Contains("CameraImage.jpg", lArchive.EntryFileNames);
                }
            }
            finally
            {
                Settings.Default.OutputFolder = lBefore[0];
                Settings.Default.FilenamePrefix = lBefore[1];
                Settings.Default.OutputFormat = lBefore[2];
                // Save writes the old values back to the stored user settings as well as to
                // memory.
                Settings.Default.Save();
                if (Directory.Exists(lFolder))
                {
                    Directory.Delete(lFolder, true);
                }
            }
        }

        [Fact]
        public void CompassCalibrationReportsTheWandsConfirmationOrItsAbsence()
        {
            AttachWand(State);
            CompassCalibration lPage = new CompassCalibration();
            lPage.Setup();

            // Start enables Finish and turns WandMonitor's polling off while the calibration runs.
            Click(lPage, "btnStart");
            Assert.True(Field<Button>(lPage, "btnFinish").Enabled);
            Assert.False(WandMonitor.UpdateState);
            // Finish reports the wand's confirmation and turns polling back on.
            Click(lPage, "btnFinish");
            Assert.Equal("Calibration finished: the wand confirmed it.", Field<Label>(lPage, "lblStatus").Text);
            Assert.True(WandMonitor.UpdateState);

            // With the wand unplugged it cannot confirm; waiting on Device.Attached makes the
            // device object itself see the wand as gone before Start is pressed.
            WandStandIn.Detach();
            Assert.True(WandStandIn.WaitFor(() => !WandMonitor.Device.Attached));
            Click(lPage, "btnStart");
            Assert.Equal("The wand did not confirm the start of the calibration.", Field<Label>(lPage, "lblStatus").Text);
            // A failed start leaves Finish disabled and polling on, so the monitor is not left
            // stopped.
            Assert.False(Field<Button>(lPage, "btnFinish").Enabled);
            Assert.True(WandMonitor.UpdateState);
        }

        /// <summary>
        /// Opens Camera Lens Alignment from the Advanced tab, with the camera stand-in showing a
        /// blank picture saved at aPicture, and waits until Apply can be pressed.
        /// </summary>
        private static void OpenLensAlignment(LensAlignment aPage, string aPicture)
        {
            // The camera is told, through the variable, to show this blank 64x48 PNG.
            new Bitmap(64, 48).Save(aPicture, System.Drawing.Imaging.ImageFormat.Png);
            Environment.SetEnvironmentVariable("CAMERA_STANDIN_IMAGE", aPicture);
            // Switching tabs and PerformClick touch live controls, so they run on the window
            // thread; PerformClick works here because the window is shown.
            AppHost.Run(() =>
            {
                AppHost.Form.tabPages.CurrentPage = TabPages.TabPage.Advanced;
                AppHost.Click(AppHost.Form.Controls.Find("tpAdvanced", true).Single(), "btnCameraLensAlignment");
            });
            // Each check runs on the window thread, which owns the button.
            Assert.True(WandStandIn.WaitFor(() => AppHost.Run(() => Field<Button>(aPage, "btnApply").Enabled)));
        }

        [Fact]
        public void LensAlignmentApplyWritesTheOffsetsToTheWandAndTheSettings()
        {
            AttachWand(State);
            float[] lBefore = { Settings.Default.LensOffsetX, Settings.Default.LensOffsetY };
            string lPicture = Path.Combine(Path.GetTempPath(), "ci110-lens-" + Guid.NewGuid().ToString("N") + ".png");
            // The page already lives inside MainForm; Find searches all nested controls, and
            // Single throws unless there is exactly one.
            LensAlignment lPage = (LensAlignment)AppHost.Form.Controls.Find("tpLensAlignment", true).Single();
            try
            {
                OpenLensAlignment(lPage, lPicture);
                AppHost.Run(() =>
                {
                    // Offsets 1.25 and 3.5 with a viewable range of 170 are set and applied on the
                    // window thread, as a user's change would be.
                    Field<FrameAlignment>(lPage, "ucFrameAlignment").SetValues(1.25f, 3.5f, 170);
                    Click(lPage, "btnApply");
                });

                // The wand holds the offsets in hundredths: 1.25 becomes 125 and 3.5 becomes 350.
                short lX, lY;
                WandMonitor.Device.GetCameraOffsetX(out lX);
                WandMonitor.Device.GetCameraOffsetY(out lY);
                Assert.Equal(new short[] { 125, 350 }, new[] { lX, lY });
                // The settings keep the offsets as given, and Apply turns polling back on.
                Assert.Equal(new[] { 1.25f, 3.5f }, new[] { Settings.Default.LensOffsetX, Settings.Default.LensOffsetY });
                Assert.True(WandMonitor.UpdateState);
            }
            finally
            {
                // The sliders' one-shot refresh moves the preview, so it runs before the camera stops.
                WandStandIn.WaitFor(() => AppHost.Run(() => !Field<Timer>(Field<FrameAlignment>(lPage, "ucFrameAlignment"), "refreshValues").Enabled));
                // Cancel, a return to the Measurement tab and Camera.Stop(true) close the view on
                // the window thread, so the next test opens it afresh.
                AppHost.Run(() =>
                {
                    Click(lPage, "btnCancel");
                    AppHost.Form.tabPages.CurrentPage = TabPages.TabPage.Measurement;
                    Camera.Stop(true);
                });
                Settings.Default.LensOffsetX = lBefore[0];
                Settings.Default.LensOffsetY = lBefore[1];
                Environment.SetEnvironmentVariable("CAMERA_STANDIN_IMAGE", null);
                File.Delete(lPicture);
            }
        }

        /// <summary>
        /// Runs aClick on the window's thread, closing the message box it shows, and tells whether
        /// it ended within 30 seconds and showed one.
        /// </summary>
        private static bool[] ClickAnsweringMessage(Action aClick)
        {
            bool lShown = false;
            // BeginInvoke instead of Invoke lets the test thread wait a bounded time; if the click
            // hangs, WaitOne returns false after 30 seconds instead of blocking forever.
            IAsyncResult lClick = AppHost.Form.BeginInvoke(new Action(() => AppHost.AnswerModal(aClick, aBox =>
            {
                // Set on the window thread and read after the wait.
                lShown = true;
                aBox.Close();
            })));
            // The first entry says the click ended in time; the second says a modal box was shown
            // and closed.
            return new[] { lClick.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)), lShown };
        }

        [Fact]
        public void ApplyAndSetSpanWithTheWandUnpluggedEndAndSaySo()
        {
            // No AttachWand here: every earlier Dispose, and the host's start, leave the wand
            // unplugged, which this test needs.
            Assert.NotNull(AppHost.Form);
            float[] lBefore = { Settings.Default.LensOffsetX, Settings.Default.LensOffsetY };
            // Kept to show that Set Span changes nothing without a wand.
            ushort lMaxPARBefore = WandMonitor.LastMaxPAR;
            string lPicture = Path.Combine(Path.GetTempPath(), "ci110-lens-" + Guid.NewGuid().ToString("N") + ".png");
            LensAlignment lPage = (LensAlignment)AppHost.Form.Controls.Find("tpLensAlignment", true).Single();
            try
            {
                OpenLensAlignment(lPage, lPicture);
                AppHost.Run(() => Field<FrameAlignment>(lPage, "ucFrameAlignment").SetValues(1.25f, 0, 170));
                // Apply with no wand shows a message box, which gets closed, and still returns;
                // both flags must be true.
                Assert.Equal(new[] { true, true }, ClickAnsweringMessage(() => Click(lPage, "btnApply")));
                // The settings take the offsets even though the wand could not.
                Assert.Equal(new[] { 1.25f, 0f }, new[] { Settings.Default.LensOffsetX, Settings.Default.LensOffsetY });
                Assert.True(WandMonitor.UpdateState);

                // Closed with Cancel, the view no longer answers the tab strip's changes.
                WandStandIn.WaitFor(() => AppHost.Run(() => !Field<Timer>(Field<FrameAlignment>(lPage, "ucFrameAlignment"), "refreshValues").Enabled));
                AppHost.Run(() => Click(lPage, "btnCancel"));
                // TabChanged's delegate sits in a private field of the same name; the page must
                // not be the target of any handler left in it.
                Delegate lTabChanged = (Delegate)typeof(TabPages).GetField("TabChanged", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppHost.Form.tabPages);
                Assert.DoesNotContain(lPage, lTabChanged.GetInvocationList().Select(d => d.Target));

                // Created on the window thread, where its controls belong and the clicks below
                // run.
                PARCalibration lPAR = AppHost.Run(() => new PARCalibration());
                AppHost.Run(() => Field<TrackBarPlus>(lPAR, "trkSpanPAR").Value = 1000);
                // Setting the span with no wand also ends in a message box.
                Assert.Equal(new[] { true, true }, ClickAnsweringMessage(() => Click(lPAR, "btnSetSpanPAR")));
                // LastMaxPAR is untouched, since no span reached a wand.
                Assert.Equal(lMaxPARBefore, WandMonitor.LastMaxPAR);
            }
            finally
            {
                // Waited for a while only, so a window thread that is still held lets the test fail.
                AppHost.Form.BeginInvoke(new Action(() =>
                {
                    AppHost.Form.tabPages.CurrentPage = TabPages.TabPage.Measurement;
                    Camera.Stop(true);
                })).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30));
                Settings.Default.LensOffsetX = lBefore[0];
                Settings.Default.LensOffsetY = lBefore[1];
                Environment.SetEnvironmentVariable("CAMERA_STANDIN_IMAGE", null);
                File.Delete(lPicture);
            }
        }

        [Fact]
        public void PARCalibrationOKSavesASunfleckChangeMadeJustBefore()
        {
            double lBefore = Settings.Default.SunfleckRatio;
            PARCalibration lPage = new PARCalibration();
            new Panel().Controls.Add(lPage);
            try
            {
                lPage.Setup();
                // The new value is 70 unless 70 is already stored, then 60, so the slider always
                // differs from the setting and only a save on OK can make the check pass.
                Field<TrackBarPlus>(lPage, "trkSunfleckRatio").Value = lBefore == 70 ? 60 : 70;
                Click(lPage, "btnOK");
                Assert.Equal(lBefore == 70 ? 60 : 70, Settings.Default.SunfleckRatio);
            }
            finally
            {
                // Restored both in memory and in the stored user settings.
                Settings.Default.SunfleckRatio = lBefore;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void PARSpanIsWrittenToTheWandAndReadBack()
        {
            AttachWand(State);
            // The wand's maximum PAR before the span, put back in the finally block.
            ushort lMaxPARBefore;
            WandMonitor.Device.GetMaximumPAR(out lMaxPARBefore);
            PARCalibration lPage = new PARCalibration();
            try
            {
                // 500 under the light that the span slider says is 1000.
                WandStandIn.Attach(State.Replace("par=0", "par=500"));
                // The slider gives the light the sensor sees: 1000 PAR.
                Field<TrackBarPlus>(lPage, "trkSpanPAR").Value = 1000;
                Click(lPage, "btnSetSpanPAR");
                // Polling is turned off again after the click, so the reads below talk to the wand
                // alone.
                WandMonitor.UpdateState = false;

                ushort lMaxPAR;
                WandMonitor.Device.GetMaximumPAR(out lMaxPAR);
                // A raw 500 under 1000 PAR yields a maximum of 10000, on the wand and in
                // WandMonitor.LastMaxPAR alike.
                Assert.Equal(10000, lMaxPAR);
                Assert.Equal(10000, WandMonitor.LastMaxPAR);
                // A fresh reading with the raw 500 now converts to 1000 PAR, matching the slider
                // to one decimal place.
                Assert.True(WandMonitor.Device.UpdateState());
                Assert.Equal(1000f, WandMonitor.Device.PARSensors[0], 1);
            }
            finally
            {
                // A span taken at the zero leaves the stand-in uncalibrated for the other tests.
                WandStandIn.Attach(State);
                // SetSpanPAR at par=0, then SetPARMax with the old maximum, return the wand to its
                // earlier calibration, and LastMaxPAR is reset to match.
                WandMonitor.Device.SetSpanPAR();
                WandMonitor.Device.SetPARMax(lMaxPARBefore);
                WandMonitor.LastMaxPAR = lMaxPARBefore;
            }
        }
    }
}
