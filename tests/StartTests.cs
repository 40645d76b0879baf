using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RENTELIO.CI110.App;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.Properties;
using Xunit;
using Page = RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage;

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// Job 1 (start and the tab strip), job 8 (keypad) and job 14 (hardware info, WandMonitor).
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Looks a control up by name anywhere below the main form, for controls the test cannot
        /// reach as a form field; Single throws unless exactly one control carries the name.
        /// </summary>
        private static Control Find(string aName)
        {
            return AppHost.Form.Controls.Find(aName, true).Single();
        }

        [Fact]
        public void MainWindowStartsOnMeasurementAndTheStripSwitchesPages()
        {
            AppHost.Run(() =>
            {
                MainForm lForm = AppHost.Form;
                Assert.True(lForm.Visible);
                Assert.Equal(Page.Measurement, lForm.tabPages.CurrentPage);
                Assert.True(lForm.tpMeasurement.Visible);

                // Each switch checks both that the chosen page is shown and that the page before
                // it is hidden.
                lForm.tabPages.CurrentPage = Page.Review;
                Assert.True(lForm.tpReview.Visible);
                Assert.False(lForm.tpMeasurement.Visible);

                lForm.tabPages.CurrentPage = Page.Advanced;
                Assert.True(Find("tpAdvanced").Visible);
                Assert.False(lForm.tpReview.Visible);

                // Switching back to Measurement leaves the form on the page it started on.
                lForm.tabPages.CurrentPage = Page.Measurement;
                Assert.True(lForm.tpMeasurement.Visible);
                Assert.False(Find("tpAdvanced").Visible);
            });
        }

        [Fact]
        public void KeypadEntryReachesTheTrackBarAndAnEntryOutOfRangeIsRefused()
        {
            TrackBarPlus lTrackBar = AppHost.Run(() => new TrackBarPlus { Minimum = 0, Maximum = 100, Value = 50 });
            DialogResult lResult = DialogResult.None;
            bool lStayedOpen = false;

            // The keypad is modal, so AnswerModal shows it and runs the clicks against the open
            // keypad; lResult gets what ShowKeypad returns once the keypad closes.
            AppHost.AnswerModal(() => lResult = Keypad.ShowKeypad(lTrackBar), lKeypad =>
            {
                // OK with nothing typed must neither close the keypad nor set a result.
                AppHost.Click(lKeypad, "btnOK");
                lStayedOpen = lKeypad.Visible && lKeypad.DialogResult == DialogResult.None;

                // Typing 1, 5, 0 gives 150, above the maximum of 100, so OK is refused and the
                // slider stays at 50.
                AppHost.Click(lKeypad, "btnKey1");
                AppHost.Click(lKeypad, "btnKey5");
                AppHost.Click(lKeypad, "btnKey0");
                AppHost.Click(lKeypad, "btnOK");
                lStayedOpen &= lKeypad.DialogResult == DialogResult.None && lTrackBar.Value == 50;

                // Back drops the last digit, leaving 15, which lies inside 0 to 100, so OK now
                // closes the keypad with OK and sets the slider.
                AppHost.Click(lKeypad, "btnBack");
                AppHost.Click(lKeypad, "btnOK");
            });

            Assert.True(lStayedOpen);
            Assert.Equal(DialogResult.OK, lResult);
            Assert.Equal(15, lTrackBar.Value);
        }

        /// <summary>
        /// A new range keeps a value that lies inside it and clamps one outside it, and a slider
        /// made wider after its first paint paints its new width too.
        /// </summary>
        [Fact]
        public void TrackBarKeepsItsValueInANewRangeAndPaintsAllOfItselfAfterAResize()
        {
            AppHost.Run(() =>
            {
                TrackBarPlus lTrackBar = new TrackBarPlus { Minimum = 0, Maximum = 100, Value = 50 };
                int lChanges = 0;
                lTrackBar.ValueChanged += (s, e) => lChanges++;
                // Raising the minimum to 10 and lowering the maximum to 90 both leave 50 inside
                // the range, so it is kept; a maximum of 40 puts 50 outside, clamping the value to
                // 40, which must raise ValueChanged.
                lTrackBar.Minimum = 10;
                lTrackBar.Maximum = 90;
                Assert.Equal(50, lTrackBar.Value);
                lTrackBar.Maximum = 40;
                Assert.Equal(40, lTrackBar.Value);
                Assert.NotEqual(0, lChanges);

                using (Bitmap lBefore = new Bitmap(462, 120))
                using (Bitmap lAfter = new Bitmap(600, 120))
                using (Graphics lGraphics = Graphics.FromImage(lAfter))
                {
                    // The first paint is at 462 pixels wide; widening to 600 afterwards checks
                    // that the later paint covers the added width.
                    lTrackBar.DrawToBitmap(lBefore, new Rectangle(0, 0, 462, 120));
                    lTrackBar.Width = 600;
                    // The target is cleared to black so a white pixel at x 590, past the old width
                    // of 462, can only come from the second paint.
                    lGraphics.Clear(Color.Black);
                    lTrackBar.DrawToBitmap(lAfter, new Rectangle(0, 0, 600, 120));
                    Assert.Equal(Color.White.ToArgb(), lAfter.GetPixel(590, 110).ToArgb());
                }
            });
        }

        [Fact]
        public void WandMonitorFollowsTheWandAndTheAdvancedTabShowsIt()
        {
            MainForm lForm = AppHost.Form;
            // The sunfleck settings are fixed before the wand attaches so the expected sunfleck
            // count does not depend on stored user settings.
            Settings.Default.SunfleckMinimumPAR = 150;
            Settings.Default.SunfleckRatio = 50;
            // Six sensors read 800 and eighteen read 100, so the mean PAR is (6 × 800 + 18 × 100)
            // / 24 = 275, and the six bright sensors are 25 percent of the 24.
            WandStandIn.Attach("serial=CI110-123456789\nfirmware=1.2.3.4\npar=" + string.Join(",", Enumerable.Repeat("800", 6).Concat(Enumerable.Repeat("100", 18))) + "\n");
            try
            {
                // WandMonitor picks up the wand on its own, so the test polls with WaitFor instead
                // of checking once.
                Assert.True(WandStandIn.WaitFor(() => WandMonitor.IsPresent() && WandMonitor.CurrentPAR() == 275));
                Assert.Equal(25, WandMonitor.CurrentSunflecks());

                AppHost.Run(() => lForm.tabPages.CurrentPage = Page.Advanced);
                Assert.True(WandStandIn.WaitFor(() => AppHost.Run(() => Find("lblFirmwareVersion").Text) == "v1.2.3 build 4"));
                Assert.True(WandStandIn.WaitFor(() => AppHost.Run(() => Find("lblHardwareSerialNumber").Text) == "123.456.789"));
            }
            finally
            {
                // Detaching in finally removes the state file even when an assertion above fails.
                WandStandIn.Detach();
            }

            // Once the file is gone, WandMonitor must report no wand and a PAR of -1, and the
            // Advanced page must show "Device not found".
            Assert.True(WandStandIn.WaitFor(() => !WandMonitor.IsPresent()));
            Assert.Equal(-1, WandMonitor.CurrentPAR());
            Assert.True(WandStandIn.WaitFor(() => AppHost.Run(() => Find("lblFirmwareVersion").Text) == "Device not found"));
            AppHost.Run(() => lForm.tabPages.CurrentPage = Page.Measurement);
        }
    }
}
