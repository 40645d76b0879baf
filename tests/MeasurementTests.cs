/*
 * Drives the running window's Measurement tab and the measurement archive through xUnit facts,
 * with window work run on the window's thread through AppHost.Run. Live sets the camera picture,
 * the sunfleck settings and the wand's readings, then starts the preview and hands the tab to a
 * fact's capture steps. In its finally it stops the camera and detaches the wand, so the next fact
 * starts from the same state. The other facts call Measurement and DataUtil directly: the location
 * boxes and keypad, the azimuth drag, the archive that Save writes and Load reads, the image
 * format choice, new file names and review records. Facts that set the output folder, format,
 * prefix or current measurement put the old value back in a finally.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DirectShowLib;
using Ionic.Zip;
using RENTELIO.CI110.App;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.DirectShow;
using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.UI.TabPages;
using RENTELIO.CI110.App.Utils;
using Xunit;
using Page = RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage;

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// Jobs 2, 5 and 6: the live measurement's capture (Pause and the wand's trigger) with the
    /// camera and wand stand-ins, and the .ci110 archive that Save writes and Load reads.
    /// </summary>
    public class MeasurementTests
    {
        /// <summary>
        /// Six of the 24 sensors at 1500 and the rest at 200: PAR 525, and with a sunfleck minimum
        /// of 150 and a ratio of 50% (750 here) 25% sunflecks.
        /// </summary>
        private static readonly string Wand = "serial=CI110-0006\nfirmware=2.0.0.6\nbearing=90\nfix=1\nlatitude=40.01\nlongitude=-105.25\naltitude=1655\nsatellites=8\npar=" + string.Join(" ", Enumerable.Repeat("1500", 6).Concat(Enumerable.Repeat("200", 18))) + "\n";

        private static string TempPath(string aExtension)
        {
            // The GUID in its 32-digit N form keeps paths from different calls and runs apart;
            // aExtension may be empty, as for the trigger fact's output folder.
            return Path.Combine(Path.GetTempPath(), "ci110-measurement-test-" + Guid.NewGuid().ToString("N") + aExtension);
        }

        private static Bitmap Filled(int aWidth, int aHeight, Color aColor)
        {
            // The caller owns the returned bitmap; the Graphics is disposed before the return, so
            // the bitmap is free to save or draw on.
            Bitmap lBitmap = new Bitmap(aWidth, aHeight, PixelFormat.Format24bppRgb);
            using (Graphics lGraphics = Graphics.FromImage(lBitmap))
            {
                lGraphics.Clear(aColor);
            }
            return lBitmap;
        }

        /// <summary>
        /// Runs aCapture between Start and the end of the live preview on the Measurement tab, with
        /// the camera stand-in showing an orange picture and the wand stand-in at Wand.
        /// </summary>
        private static void Live(Action<MeasurementTab> aCapture)
        {
            MeasurementTab lTab = AppHost.Form.tpMeasurement;
            // The file named by CAMERA_STANDIN_IMAGE is the picture the camera shows. Its orange,
            // 200, 80, 20, is what the captures later check with R > 150 and R > G > B, a test
            // that still holds after scaling.
            string lPicture = TempPath(".png");
            Filled(64, 48, Color.FromArgb(200, 80, 20)).Save(lPicture, ImageFormat.Png);
            Environment.SetEnvironmentVariable("CAMERA_STANDIN_IMAGE", lPicture);
            // With these values the cut for Wand's readings comes to 750, so only the six 1500
            // readings count as sunflecks. Six of 24 is a quarter, the 25 that the captures
            // expect.
            Settings.Default.SunfleckMinimumPAR = 150;
            Settings.Default.SunfleckRatio = 50;
            // A wand seen unplugged first takes its press count afresh, so no press is pending.
            WandStandIn.Detach();
            // Asserting WaitFor's result makes the fact fail here if the monitor still reports a
            // wand, rather than attaching over one it never saw leave.
            Assert.True(WandStandIn.WaitFor(() => !WandMonitor.IsPresent()));
            WandStandIn.Attach(Wand + "presses=0\n");
            try
            {
                // 525 is the mean of Wand's readings: (6 x 1500 + 18 x 200) / 24 = 12600 / 24.
                // Waiting for it shows the monitor has read the new data and not only noticed the
                // device.
                Assert.True(WandStandIn.WaitFor(() => WandMonitor.IsPresent() && WandMonitor.CurrentPAR() == 525));
                AppHost.Run(() =>
                {
                    // Start is clicked with the Measurement page current, and the camera must
                    // report Started before aCapture runs.
                    AppHost.Form.tabPages.CurrentPage = Page.Measurement;
                    AppHost.Click(lTab, "btnStart");
                });
                Assert.Equal(Camera.CameraState.Started, Camera.State);
                aCapture(lTab);
            }
            finally
            {
                AppHost.Run(() =>
                {
                    if (Camera.State == Camera.CameraState.Started)
                    {
                        // btnStart toggles: while the camera runs, a click pauses and captures, as
                        // the Pause fact shows. It is clicked only when a fact left the camera
                        // running.
                        AppHost.Click(lTab, "btnStart");
                    }
                    // A hard stop lets the camera go and the trigger's timer, which the camera's
                    // start turned on, is stopped: both are back as before the first Start.
                    Camera.Stop(true);
                    // EnableButton is cleared because the trigger fact reads it as true after its
                    // save, so a later fact does not start with it set.
                    lTab.EnableButton = false;
                });
                WandStandIn.Detach();
                // The result is not asserted, so cleanup goes on to clear the variable and delete
                // the picture whether or not the wand is seen to leave in time.
                WandStandIn.WaitFor(() => !WandMonitor.IsPresent());
                Environment.SetEnvironmentVariable("CAMERA_STANDIN_IMAGE", null);
                File.Delete(lPicture);
            }
        }

        [Fact]
        public void PauseGrabsTheCameraFrameAndTheWandsPARAndSunflecks()
        {
            Live(aTab =>
            {
                // A click on btnStart while the camera runs is the Pause. It stops the camera and
                // fills Program.CurrentMeasurement with the frame and the wand's PAR and
                // sunflecks.
                AppHost.Run(() => AppHost.Click(aTab, "btnStart"));

                Assert.Equal(Camera.CameraState.Stopped, Camera.State);
                Assert.Equal("525", Program.CurrentMeasurement.PAR);
                Assert.Equal("25", Program.CurrentMeasurement.Sunflecks);
                // The 64 by 48 picture comes back as a 640 by 480 frame, so the pixel at 320, 240
                // is its centre. That pixel must still be the orange, with red strongest and blue
                // weakest.
                Assert.Equal(new Size(640, 480), AppHost.Run(() => Program.CurrentMeasurement.CameraImage.Size));
                Color lPixel = AppHost.Run(() => Program.CurrentMeasurement.CameraImage.GetPixel(320, 240));
                Assert.True(lPixel.R > 150 && lPixel.R > lPixel.G && lPixel.G > lPixel.B, lPixel.ToString());
            });
        }

        [Fact]
        public void CameraPropertyReadsAsAFractionAndInitCameraKeepsARunningGraphOrBuildsOneAfterRelease()
        {
            Live(aTab =>
            {
                AppHost.Run(() =>
                {
                    // The stand-in's exposure runs from -11 to -2, so -6 lies 5/9 of the way.
                    DirectShowHelper.DirectShowSampleGrabber.m_CameraControl.Set(CameraControlProperty.Exposure, -6, CameraControlFlags.Manual);
                    // GetProperty maps the value onto 0 to 1 across the control's range: (-6 -
                    // -11) / (-2 - -11) = 5/9, compared to three decimals.
                    Assert.Equal(5f / 9, DirectShowHelper.GetProperty(CameraControlProperty.Exposure), 3);

                    // InitCamera on a running graph returns true and keeps the same grabber
                    // object, so a second call does not rebuild the camera.
                    VideoSampleGrabber lGrabber = DirectShowHelper.DirectShowSampleGrabber;
                    Assert.True(DirectShowHelper.InitCamera(false, aTab.pnlCameraImage));
                    Assert.Same(lGrabber, DirectShowHelper.DirectShowSampleGrabber);

                    // After Release the next InitCamera must build a new grabber. The Pause click
                    // below then shows that the new graph still delivers the orange frame.
                    DirectShowHelper.Release();
                    Assert.True(DirectShowHelper.InitCamera(false, aTab.pnlCameraImage));
                    Assert.NotSame(lGrabber, DirectShowHelper.DirectShowSampleGrabber);
                    AppHost.Click(aTab, "btnStart");
                });
                Color lPixel = AppHost.Run(() => Program.CurrentMeasurement.CameraImage.GetPixel(320, 240));
                Assert.True(lPixel.R > 150 && lPixel.R > lPixel.G && lPixel.G > lPixel.B, lPixel.ToString());
            });
        }

        [Fact]
        public void TriggerPressSavesARecordResetsTheTriggerAndLeavesAFreshMeasurement()
        {
            string lFolder = TempPath("");
            string lOutputFolder = Settings.Default.OutputFolder;
            Settings.Default.OutputFolder = lFolder;
            try
            {
                Live(aTab =>
                {
                    Measurement lLive = Program.CurrentMeasurement;
                    // The GPS lock label reading Yes shows that the wand's fix has reached the tab
                    // before the press is sent.
                    Assert.True(WandStandIn.WaitFor(() => AppHost.Run(() => aTab.Controls.Find("lblGPSLockValue", true).Single().Text) == "Yes"));
                    // Reattaching with presses=1 raises the press count from the 0 set in Live,
                    // which the app takes as one trigger press; a save into OutputFolder follows.
                    WandStandIn.Attach(Wand + "presses=1\n");
                    // The output folder may not exist until the save creates it, so its existence
                    // is part of the wait, and exactly one archive must appear.
                    Assert.True(WandStandIn.WaitFor(() => Directory.Exists(lFolder) && Directory.GetFiles(lFolder, "*.ci110").Length == 1));
                    // After the save the button is enabled again and the device's TriggerState is
                    // back to false, ready for the next press.
                    Assert.True(WandStandIn.WaitFor(() => AppHost.Run(() => aTab.EnableButton && !WandMonitor.Device.TriggerState)));

                    // The saved archive carries the PAR, sunflecks and GPS fields from Wand and a
                    // 640 by 480 camera frame.
                    Measurement lSaved = Measurement.Load(Directory.GetFiles(lFolder, "*.ci110").Single());
                    Assert.Equal("525", lSaved.PAR);
                    Assert.Equal("25", lSaved.Sunflecks);
                    Assert.Equal(new[] { "Yes", "40.01", "-105.25", "1655", "8" }, new[] { lSaved.GPSLock, lSaved.Latitude, lSaved.Longitude, lSaved.Altitude, lSaved.GPSSatelliteCount });
                    Assert.Equal(new Size(640, 480), lSaved.CameraImage.Size);
                    // After saving, the app puts a new Measurement in place, not on disk and with
                    // no file name, and it leaves the camera running for the next press.
                    Assert.NotSame(lLive, Program.CurrentMeasurement);
                    Assert.False(Program.CurrentMeasurement.OnDisk);
                    Assert.Equal(string.Empty, Program.CurrentFileName);
                    Assert.Equal(Camera.CameraState.Started, Camera.State);
                });
            }
            finally
            {
                Settings.Default.OutputFolder = lOutputFolder;
                if (Directory.Exists(lFolder))
                {
                    Directory.Delete(lFolder, true);
                }
            }
        }

        [Fact]
        public void LocationEntriesAreStoredAsTheNumbersTheBoxesShowAndSaveThenSucceeds()
        {
            Control lLocation = AppHost.Form.tpMeasurement.Controls.Find("ucLocation", true).Single();
            TextBox lLatitude = (TextBox)lLocation.Controls.Find("txtLatitudeValue", true).Single();
            TextBox lLongitude = (TextBox)lLocation.Controls.Find("txtLongitudeValue", true).Single();
            // lType sets a box's text and raises Leave, the event on which the box's entry is
            // stored in the current measurement.
            Action<TextBox, string> lType = (aBox, aText) =>
            {
                aBox.Text = aText;
                AppHost.Raise(aBox, "Leave");
            };
            Measurement lCurrent = Program.CurrentMeasurement;
            string lPath = TempPath(".ci110");
            try
            {
                // A new Measurement keeps this fact's entries off the one the window had, which
                // the finally puts back.
                Program.CurrentMeasurement = new Measurement();
                // btnBack is pressed first, and then each character of the entry is pressed on the
                // button named btnKey followed by that character. OK stores 45.5 as 45.500000, to
                // six decimals.
                AppHost.AnswerModal(() => AppHost.Raise(lLocation.Controls.Find("btnLatitude", true).Single(), "Click"), aKeypad =>
                {
                    AppHost.Click(aKeypad, "btnBack");
                    "45.5".ToList().ForEach(c => AppHost.Click(aKeypad, "btnKey" + c));
                    AppHost.Click(aKeypad, "btnOK");
                });
                Assert.Equal("45.500000", Program.CurrentMeasurement.Latitude);

                // The one-second refresh writes the degree sign into a focused box.
                AppHost.Run(() => lType(lLongitude, "-105.250000\u00b0"));
                // The stored longitude loses the degree sign while the box keeps it, so text
                // written by the refresh reads back as the same number.
                Assert.Equal(new[] { "-105.250000", "-105.250000\u00b0" }, new[] { Program.CurrentMeasurement.Longitude, AppHost.Run(() => lLongitude.Text) });
                Measurement.Save(lPath, Program.CurrentMeasurement);
                // LoadReviewRecord shows longitude first and then latitude, each to three
                // decimals.
                Assert.Equal("-105.250, 45.500", Measurement.LoadReviewRecord(lPath).Location);

                // Text that is not a number is not stored as typed. The box then shows the stored
                // value plus a degree sign, and the saved record reads that latitude as 0.000.
                AppHost.Run(() => lType(lLatitude, "abc"));
                Assert.Equal(AppHost.Run(() => lLatitude.Text), Program.CurrentMeasurement.Latitude + "\u00b0");
                Measurement.Save(lPath, Program.CurrentMeasurement);
                Assert.Equal("-105.250, 0.000", Measurement.LoadReviewRecord(lPath).Location);

                // A southern latitude: a refused entry leaves the keypad open, so it is cancelled.
                AppHost.AnswerModal(() => AppHost.Raise(lLocation.Controls.Find("btnLatitude", true).Single(), "Click"), aKeypad =>
                {
                    "-33.5".ToList().ForEach(c => AppHost.Click(aKeypad, "btnKey" + c));
                    // If the keypad is still open after OK, with DialogResult None, Cancel closes
                    // it so AnswerModal can return. Either way the latitude must end as
                    // -33.500000.
                    AppHost.Click(aKeypad, "btnOK");
                    if (aKeypad.DialogResult == DialogResult.None)
                    {
                        AppHost.Click(aKeypad, "btnCancel");
                    }
                });
                Assert.Equal("-33.500000", Program.CurrentMeasurement.Latitude);
            }
            finally
            {
                Program.CurrentMeasurement = lCurrent;
                File.Delete(lPath);
            }
        }

        [Fact]
        public void LocationBoxBeingTypedInKeepsItsTextWhileTheCameraRuns()
        {
            Live(aTab =>
            {
                ComboBox lOptions = (ComboBox)aTab.Controls.Find("lstOptions", true).Single();
                TextBox lLatitude = (TextBox)aTab.Controls.Find("txtLatitudeValue", true).Single();
                // The wand's fix has reached the measurement, so the refresh has a value to show.
                Assert.True(WandStandIn.WaitFor(() => AppHost.Run(() => Program.CurrentMeasurement.Latitude) == "40.01"));
                AppHost.Run(() =>
                {
                    // Choosing Location shows the location boxes. The latitude box gets focus and
                    // a value that differs from the measurement's 40.01.
                    lOptions.SelectedItem = "Location";
                    lLatitude.Focus();
                    lLatitude.Text = "-33.5";
                });
                // A pause of 1.5 seconds outlasts at least one pass of the one-second refresh, and
                // the focused box must keep -33.5 through it.
                Thread.Sleep(1500);
                Assert.Equal("-33.5", AppHost.Run(() => lLatitude.Text));
                // Option 0 is chosen again so later facts start on the tab's first option.
                AppHost.Run(() => lOptions.SelectedIndex = 0);
            });
        }

        /// <summary>
        /// Job 7, Azimuth Divisons: a press at 45 degrees, a move to 135 and, before the next
        /// redraw, the release at 150 exclude 45 to 150.
        /// </summary>
        [Fact]
        public void AzimuthDragExcludesFromThePressToTheReleasePoint()
        {
            MeasurementTab lTab = AppHost.Form.tpMeasurement;
            ComboBox lOptions = (ComboBox)lTab.Controls.Find("lstOptions", true).Single();
            // lMouse calls the protected OnMouseDown, OnMouseMove or OnMouseUp of Control by
            // reflection on the preview picture box. The tab's mouse handlers then run as they
            // would for a left-button drag at the given point.
            Action<string, int, int> lMouse = (aEvent, aX, aY) => typeof(Control).GetMethod("OnMouse" + aEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lTab.PreviewImagePictureBox, new object[] { new MouseEventArgs(MouseButtons.Left, 1, aX, aY, 0) });
            Measurement lCurrent = Program.CurrentMeasurement;
            try
            {
                AppHost.Run(() =>
                {
                    Program.CurrentMeasurement = new Measurement();
                    AppHost.Form.tabPages.CurrentPage = Page.Measurement;
                    lOptions.SelectedItem = "Azimuth Divisons";
                    // The Up point differs from the last Move point, so the expected 150 shows
                    // that the end angle is taken from the release and not from the move at 135.
                    lMouse("Down", 562, 162);
                    lMouse("Move", 562, 562);
                    lMouse("Up", 462, 536);
                });
                Thread.Sleep(500);
                // Both angles are rounded to whole degrees before they are compared.
                Assert.Equal(new[] { 45.0, 150.0 }, AppHost.Run(() => new[] { Math.Round(Program.CurrentMeasurement.AzimuthBlackoutAngle1), Math.Round(Program.CurrentMeasurement.AzimuthBlackoutAngle2) }));
            }
            finally
            {
                AppHost.Run(() =>
                {
                    lOptions.SelectedIndex = 0;
                    Program.CurrentMeasurement = lCurrent;
                });
            }
        }

        [Fact]
        public void SaveWritesTheArchiveThatLoadReadsBackAndANullImageDropsItsEntry()
        {
            string lPath = TempPath(".ci110");
            Measurement lMeasurement = new Measurement();
            // A fixed save time lets Load and LoadReviewRecord be checked for an exact round trip.
            lMeasurement.DateSaved = new DateTime(2024, 5, 6, 7, 8, 9);
            lMeasurement.ImageFileFormat = "jpg";
            lMeasurement.PAR = "525";
            lMeasurement.Sunflecks = "25";
            lMeasurement.Longitude = "-122.5";
            lMeasurement.Latitude = "45.6";
            lMeasurement.LocationTags = "oak";
            lMeasurement.ZenithDivisions = 3;
            lMeasurement.TransmissionCoefficients = new[] { "0.10", "0.20", "0.30" };
            lMeasurement.CameraImage = Filled(640, 480, Color.Blue);
            lMeasurement.MeasurementImage = Filled(320, 240, Color.White);
            try
            {
                Measurement.Save(lPath, lMeasurement);
                using (ZipFile lZip = new ZipFile(lPath))
                {
                    // Ordinal order puts capitals before lower case, so cache.dat sorts last. Both
                    // images take their .jpg extension from ImageFileFormat.
                    Assert.Equal(new[] { "CameraImage.jpg", "Measurement.XML", "MeasurementImage.jpg", "cache.dat" }, lZip.EntryFileNames.OrderBy(n => n, StringComparer.Ordinal));
                }

                Measurement lLoaded = Measurement.Load(lPath);
                Assert.Equal(lMeasurement.DateSaved, lLoaded.DateSaved);
                Assert.True(lLoaded.OnDisk);
                Assert.Equal(new[] { "525", "25", "-122.5", "45.6", "oak" }, new[] { lLoaded.PAR, lLoaded.Sunflecks, lLoaded.Longitude, lLoaded.Latitude, lLoaded.LocationTags });
                Assert.Equal(3, lLoaded.ZenithDivisions);
                Assert.Equal(lMeasurement.TransmissionCoefficients, lLoaded.TransmissionCoefficients);
                Assert.Equal(new Size(640, 480), lLoaded.CameraImage.Size);
                // JPEG is lossy, so the fact checks only for a strong blue channel and not the
                // exact colour.
                Assert.True(lLoaded.CameraImage.GetPixel(320, 240).B > 200);
                Assert.Equal(new Size(320, 240), lLoaded.MeasurementImage.Size);

                DataUtil.ReviewRecord lRecord = Measurement.LoadReviewRecord(lPath);
                // The review record's file name is the last part of the path, and its location is
                // longitude then latitude to three decimals.
                Assert.Equal(new[] { Path.GetFileName(lPath), "-122.500, 45.600", "oak" }, new[] { lRecord.FileName, lRecord.Location, lRecord.Tags });
                Assert.Equal(lMeasurement.DateSaved, lRecord.DateSaved);

                // Saving with a null MeasurementImage writes no entry for it, and Load then gives
                // a null image.
                lLoaded.MeasurementImage = null;
                Measurement.Save(lPath, lLoaded);
                using (ZipFile lZip = new ZipFile(lPath))
                {
                    Assert.DoesNotContain("MeasurementImage.jpg", lZip.EntryFileNames);
                }
                Assert.Null(Measurement.Load(lPath).MeasurementImage);
            }
            finally
            {
                File.Delete(lPath);
            }
        }

        [Fact]
        public void GetImageFormatMatchesThePrefixTakesTheSettingWhenEmptyAndFallsBackToPng()
        {
            string lSetting = Settings.Default.OutputFormat;
            try
            {
                Measurement lMeasurement = new Measurement();
                // Matching ignores case and surrounding spaces, as " JPG " and "Tiff" show.
                foreach (var lChoice in new[] { Tuple.Create(" JPG ", ImageFormat.Jpeg), Tuple.Create("bmp", ImageFormat.Bmp), Tuple.Create("Tiff", ImageFormat.Tiff), Tuple.Create("gif", ImageFormat.Gif), Tuple.Create("exif", ImageFormat.Exif) })
                {
                    lMeasurement.ImageFileFormat = lChoice.Item1;
                    Assert.Equal(lChoice.Item2, Measurement.getImageFormat(lMeasurement));
                }

                // A blank format takes OutputFormat from the settings and writes it back into the
                // measurement.
                Settings.Default.OutputFormat = "bmp";
                lMeasurement.ImageFileFormat = " ";
                Assert.Equal(ImageFormat.Bmp, Measurement.getImageFormat(lMeasurement));
                Assert.Equal("bmp", lMeasurement.ImageFileFormat);

                // An unknown name falls back to PNG and sets both the measurement's format and the
                // OutputFormat setting to png; the finally restores the setting.
                lMeasurement.ImageFileFormat = "webp";
                Assert.Equal(ImageFormat.Png, Measurement.getImageFormat(lMeasurement));
                Assert.Equal(new[] { "png", "png" }, new[] { lMeasurement.ImageFileFormat, Settings.Default.OutputFormat });
            }
            finally
            {
                Settings.Default.OutputFormat = lSetting;
            }
        }

        [Fact]
        public void NewFileNameJoinsFolderPrefixAndSaveTime()
        {
            string[] lBefore = { Settings.Default.OutputFolder, Settings.Default.FilenamePrefix };
            try
            {
                Measurement lSaved = new Measurement();
                lSaved.DateSaved = new DateTime(2024, 1, 2, 3, 4, 5);
                // The name joins folder, prefix and save time as
                // folder\prefix_yyyy-MM-dd_HHmmss.ci110.
                Settings.Default.OutputFolder = @"C:\out";
                Settings.Default.FilenamePrefix = "P";
                Assert.Equal(@"C:\out\P_2024-01-02_030405.ci110", DataUtil.GetNewFileName(lSaved));

                // A folder with a trailing separator gets no doubled one, and an empty prefix
                // drops the underscore. The time therefore starts right after the seven characters
                // of C:\out\.
                Settings.Default.OutputFolder = @"C:\out\";
                Settings.Default.FilenamePrefix = "";
                // A measurement never saved gets the current time. Starting the window a second
                // early covers the name's cut to whole seconds.
                DateTime lStart = DateTime.Now.AddSeconds(-1);
                string lName = DataUtil.GetNewFileName(new Measurement());
                Assert.StartsWith(@"C:\out\", lName);
                Assert.EndsWith(".ci110", lName);
                Assert.InRange(DateTime.ParseExact(lName.Substring(7, 17), "yyyy-MM-dd_HHmmss", null), lStart, DateTime.Now);
            }
            finally
            {
                Settings.Default.OutputFolder = lBefore[0];
                Settings.Default.FilenamePrefix = lBefore[1];
            }
        }

        [Fact]
        public void ReviewRecordShowsTheLocationAndKeepsOnlyRecordsTheFilterFinds()
        {
            Measurement lMeasurement = new Measurement();
            lMeasurement.DateSaved = new DateTime(2024, 5, 6, 7, 8, 9);
            lMeasurement.Longitude = "-122.5";
            lMeasurement.Latitude = "45.6";
            lMeasurement.LocationTags = "Oak grove";

            // An empty filter keeps the record, and BuildRecord reduces the path to its file name.
            DataUtil.ReviewRecord lRecord = DataUtil.BuildRecord(lMeasurement, @"C:\out\a.ci110", "");
            Assert.Equal(new[] { "a.ci110", "-122.500, 45.600", "Oak grove" }, new[] { lRecord.FileName, lRecord.Location, lRecord.Tags });
            // The filter matches tags without regard to case, and it also matches the save time
            // written as yyyy-MM-dd HH:mm. A filter found nowhere yields null, which drops the
            // record.
            Assert.NotNull(DataUtil.BuildRecord(lMeasurement, "a.ci110", "GROVE"));
            Assert.NotNull(DataUtil.BuildRecord(lMeasurement, "a.ci110", "2024-05-06 07:08"));
            Assert.Null(DataUtil.BuildRecord(lMeasurement, "a.ci110", "pine"));

            // Empty coordinates show as 0.000, but text that is not a number makes BuildRecord
            // throw FormatException.
            lMeasurement.Longitude = "";
            lMeasurement.Latitude = "";
            Assert.Equal("0.000, 0.000", DataUtil.BuildRecord(lMeasurement, "a.ci110", "").Location);
            lMeasurement.Latitude = "north";
            Assert.Throws<FormatException>(() => DataUtil.BuildRecord(lMeasurement, "a.ci110", ""));
        }
    }
}
