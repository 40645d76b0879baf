/*
 * Drives the Review tab of the running window and the record helpers behind it. The facts cover
 * listing and filtering saved .ci110 archives, opening and deleting them, CSV, KML and HTML-page
 * export, and reading records in the older text format. SaveRecord writes each fact's archives
 * with fixed fields, and Search and MarkAll fill and mark the tab's list. Answer runs an export on
 * the window's thread while a timer answers the modal forms it opens in the order given. InCulture
 * switches the thread's culture, so the French facts can check the exports' point decimals under
 * fr-FR. Dispose returns the window to the Measurement tab after each fact.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using RENTELIO.CI110.App;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Devices.Spatial;
using RENTELIO.CI110.App.UI.TabPages;
using RENTELIO.CI110.App.Utils;
using Xunit;
using Page = RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage;

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// Jobs 9 to 13: the Review tab's list, open, delete, CSV and KML export, and the conversion of
    /// records of the previous version.
    /// </summary>
    public class ReviewTests : IDisposable
    {
        /// <summary>
        /// Leaves the window on the Measurement tab, where the other tests expect it.
        /// </summary>
        public void Dispose()
        {
            // xUnit creates and disposes an instance of this class for each fact, so this runs
            // after every one of them.
            AppHost.Run(() => AppHost.Form.tabPages.CurrentPage = Page.Measurement);
        }

        /// <summary>
        /// Saves a record; one given aCameraImage is saved with that picture and, as a trigger
        /// saves it, without analysis.
        /// </summary>
        private static string SaveRecord(string aFolder, string aName, string aTags, string aLongitude, string aLatitude, Bitmap aCameraImage = null)
        {
            // Every record gets the same save time and a stored leaf area of 2.50, which the CSV
            // and KML facts look for.
            Measurement lMeasurement = new Measurement();
            lMeasurement.DateSaved = new DateTime(2024, 5, 6, 7, 8, 9);
            lMeasurement.LocationTags = aTags;
            lMeasurement.Longitude = aLongitude;
            lMeasurement.Latitude = aLatitude;
            lMeasurement.LeafArea = "2.50";
            lMeasurement.CameraImage = new Bitmap(8, 8);
            lMeasurement.MeasurementImage = new Bitmap(8, 8);
            // With aCameraImage the record keeps only that picture and no MeasurementImage. The
            // French CSV fact and the KML fact rely on the export measuring such a record itself.
            if (aCameraImage != null)
            {
                lMeasurement.CameraImage = aCameraImage;
                lMeasurement.MeasurementImage = null;
            }
            string lPath = Path.Combine(aFolder, aName + ".ci110");
            Measurement.Save(lPath, lMeasurement);
            return lPath;
        }

        /// <summary>
        /// Shows the Review tab listing the records that match aKeywords, as the Search button does.
        /// </summary>
        private static ReviewTab Search(string aKeywords)
        {
            // This must run on the window's thread, so callers wrap it in AppHost.Run.
            ReviewTab lReview = AppHost.Form.tpReview;
            AppHost.Form.tabPages.CurrentPage = Page.Review;
            lReview.lstSearchKeywords.Text = aKeywords;
            AppHost.Click(lReview, "btnSearch");
            return lReview;
        }

        /// <summary>
        /// Marks every listed record with the Select All button, which reads Clear All after an
        /// earlier Select All until it is pressed again.
        /// </summary>
        private static void MarkAll(ReviewTab aReview)
        {
            // The loop ends once every listed item's text is "a". A first click that clears an
            // earlier marking is therefore followed by one that marks, and an empty list needs no
            // click.
            while (aReview.lstRecords.Items.Cast<ListViewItem>().Any(i => i.Text != "a"))
            {
                AppHost.Click(aReview, "btnSelectAll");
            }
        }

        /// <summary>
        /// Runs aShow on the window's thread and answers the modal forms it opens, in turn, with
        /// aAnswers; any further one is closed. Under Mono the file dialogs are such forms too.
        /// </summary>
        private static void Answer(Action aShow, params Action<Form>[] aAnswers)
        {
            AppHost.Run(() =>
            {
                // lSeen limits each modal form to one answer, since the timer keeps firing while a
                // form stays open.
                HashSet<Form> lSeen = new HashSet<Form>();
                int lNext = 0;
                // A Windows Forms timer ticks on this same thread, so its ticks run only while
                // aShow's modal forms pump messages, and that is when the answers are given.
                System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 200 };
                lTimer.Tick += (s, e) =>
                {
                    // The last visible modal form in Application.OpenForms is taken as the one on
                    // top.
                    Form lModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (lModal != null && lSeen.Add(lModal))
                    {
                        // Answers go out in the order the forms appear. Any form beyond aAnswers
                        // is closed so that aShow can return.
                        if (lNext < aAnswers.Length)
                            aAnswers[lNext++](lModal);
                        else
                            lModal.Close();
                    }
                };
                lTimer.Start();
                aShow();
                // The timer is disposed once aShow returns, so no tick outlives the call.
                lTimer.Dispose();
            });
        }

        private static Action<Form> Press(string aText)
        {
            // Button text is compared with & removed, since & marks an access key. First throws if
            // no button has the text.
            return f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == aText).PerformClick();
        }

        private static Action<Form> SaveAs(string aPath)
        {
            return f =>
            {
                // Only plain ComboBox controls count, not subclasses. The topmost one is taken as
                // the file name box and given the full path.
                f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = aPath;
                Press("Save")(f);
            };
        }

        /// <summary>
        /// Runs aCode with the thread's culture set to aName, as on a system set up for that
        /// language, and restores it.
        /// </summary>
        private static void InCulture(string aName, Action aCode)
        {
            // Only CurrentCulture changes, the culture that number and date formatting follow; the
            // UI culture stays as it was.
            CultureInfo lCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(aName);
            try
            {
                aCode();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = lCulture;
            }
        }

        [Fact]
        public void GetReviewRecordsFindsFiltersByKeywordAndCaps()
        {
            string lFolder = Path.Combine(Path.GetTempPath(), "ci110-review-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lFolder);
            // Record a has a position, while b and c have blank coordinates. notes.txt also holds
            // oak but is not an archive, so the list has three records.
            SaveRecord(lFolder, "a", "oak north", "-122.5", "45.6");
            SaveRecord(lFolder, "b", "maple", "", "");
            SaveRecord(lFolder, "c", "oak south", "", "");
            File.WriteAllText(Path.Combine(lFolder, "notes.txt"), "oak");

            DataUtil.ReviewRecord[] lAll = DataUtil.GetReviewRecords(lFolder, "", 100);
            Assert.Equal(new[] { "a.ci110", "b.ci110", "c.ci110" }, lAll.Select(r => r.FileName).OrderBy(n => n));
            DataUtil.ReviewRecord lA = lAll.Single(r => r.FileName == "a.ci110");
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), lA.DateSaved);
            Assert.Equal("-122.500, 45.600", lA.Location);

            // Keywords match tags without regard to case, and the location text matches too. The
            // last argument caps the number of records returned.
            Assert.Equal(new[] { "oak north", "oak south" }, DataUtil.GetReviewRecords(lFolder, "OAK", 100).Select(r => r.Tags).OrderBy(t => t));
            Assert.Single(DataUtil.GetReviewRecords(lFolder, "-122.5", 100));
            Assert.Single(DataUtil.GetReviewRecords(lFolder, "", 1));
            Directory.Delete(lFolder, true);
        }

        [Fact]
        public void OpenShowsTheRecordOnTheMeasurementTabWithUpdate()
        {
            // The record goes into AppHost.OutputFolder with a tag that only this fact uses, so
            // the search lists it as item 0.
            string lPath = SaveRecord(AppHost.OutputFolder, "rvopen", "rvopen-tag", "-122.5", "45.6");
            AppHost.Run(() =>
            {
                ReviewTab lReview = Search("rvopen-tag");
                lReview.lstRecords.Items[0].Selected = true;
                AppHost.Click(lReview, "btnOpen");

                // Open switches to the Measurement tab with the record as the current file and its
                // tags loaded, and the save button then reads Update.
                Assert.Equal(Page.Measurement, AppHost.Form.tabPages.CurrentPage);
                Assert.Equal(lPath, Program.CurrentFileName);
                Assert.Equal("rvopen-tag", Program.CurrentMeasurement.LocationTags);
                Assert.Equal("Update", AppHost.Form.tpMeasurement.Controls.Find("btnSave", true).Single().Text);
            });
            File.Delete(lPath);
        }

        [Fact]
        public void DeleteRemovesTheMarkedRecordsFilesAndRows()
        {
            string[] lPaths = { SaveRecord(AppHost.OutputFolder, "rvdel1", "rvdel", "", ""), SaveRecord(AppHost.OutputFolder, "rvdel2", "rvdel", "", "") };
            AppHost.Run(() =>
            {
                ReviewTab lReview = Search("rvdel");
                Assert.Equal(2, lReview.lstRecords.Items.Count);
                lReview.lstRecords.Items[0].Selected = true;
                MarkAll(lReview);
                AppHost.Click(lReview, "btnDelete");

                Assert.Empty(lReview.lstRecords.Items);
            });
            // File.Exists serves as the predicate: neither archive may remain after Delete.
            Assert.DoesNotContain(lPaths, File.Exists);
        }

        [Fact]
        public void CsvExportOfTwoRecordsHasTheHeaderAndTwoRows()
        {
            string[] lPaths = { SaveRecord(AppHost.OutputFolder, "rvcsv1", "rvcsv one", "-122.5", "45.6"), SaveRecord(AppHost.OutputFolder, "rvcsv2", "rvcsv two", "", "") };
            string lCsv = Path.Combine(AppHost.OutputFolder, "rv.csv");
            ReviewTab lReview = AppHost.Run(() => Search("rvcsv"));
            AppHost.Run(() => MarkAll(lReview));

            // The save dialog gets lCsv, and then each of the next two modal forms is answered No.
            Answer(() => CSVUtil.Export(lReview), SaveAs(lCsv), Press("No"), Press("No"));

            string[] lLines = File.ReadAllLines(lCsv);
            // The file holds the header plus one row for each marked record.
            Assert.Equal(3, lLines.Length);
            Assert.StartsWith("File Name, Date Saved, Longitude, Latitude, Altitude, Tags, Leaf Area Index,", lLines[0]);
            // Each row gives coordinates to six decimals and altitude as 0.00, followed by the
            // tags and the stored leaf area. Blank coordinates come out as 0.000000.
            Assert.Contains(lLines, l => l.StartsWith("rvcsv1.ci110, ") && l.Contains(", -122.500000, 45.600000, 0.00, rvcsv one, 2.50, "));
            Assert.Contains(lLines, l => l.StartsWith("rvcsv2.ci110, ") && l.Contains(", 0.000000, 0.000000, 0.00, rvcsv two, 2.50, "));
            Array.ForEach(lPaths.Concat(new[] { lCsv }).ToArray(), File.Delete);
        }

        [Fact]
        public void CsvExportOnAFrenchSystemWritesPointDecimalsAndLeavesNoPartOfAFailedRecord()
        {
            // The first record is stored as a French system writes it and is measured in the
            // export; the second one's "45.6", written elsewhere, fails there after its first
            // columns.
            string[] lPaths = { SaveRecord(AppHost.OutputFolder, "rvfr1", "rvfr", "-122,5", "45,6", new Bitmap(640, 480)), SaveRecord(AppHost.OutputFolder, "rvfr2", "rvfr", "-122.5", "45.6") };
            string lCsv = Path.Combine(AppHost.OutputFolder, "rvfr.csv");
            ReviewTab lReview = AppHost.Run(() => Search("rvfr"));
            AppHost.Run(() => MarkAll(lReview));

            // The export runs under fr-FR and takes one more answer than the plain export: an OK
            // between the two No answers.
            Answer(() => InCulture("fr-FR", () => CSVUtil.Export(lReview)), SaveAs(lCsv), Press("No"), Press("OK"), Press("No"));

            string[] lLines = File.ReadAllLines(lCsv);
            // Only the header and the first record remain, so the failed record leaves no part of
            // a line. Because the header and every row split into 27 fields, no decimal comma can
            // have slipped into the numbers.
            Assert.Equal(2, lLines.Length);
            Assert.All(lLines, l => Assert.Equal(27, l.Split(',').Length));
            Assert.StartsWith("rvfr1.ci110, ", lLines[1]);
            Assert.Contains(", -122.500000, 45.600000, 0.00, rvfr, ", lLines[1]);
            Array.ForEach(lPaths.Concat(new[] { lCsv }).ToArray(), File.Delete);
        }

        [Fact]
        public void KmlExportWritesPlacemarksForTheRecordsWithAPositionAndMeasuresThoseWithoutAnalysis()
        {
            // With its left half black and its right half white, the picture gives the record
            // saved with it something to measure.
            Bitmap lLeftHalfLeaves = new Bitmap(640, 480);
            using (Graphics lGraphics = Graphics.FromImage(lLeftHalfLeaves))
            {
                lGraphics.Clear(Color.White);
                lGraphics.FillRectangle(Brushes.Black, 0, 0, 320, 480);
            }
            string[] lPaths = { SaveRecord(AppHost.OutputFolder, "rvkml1", "rvkml", "-122.5", "45.6"), SaveRecord(AppHost.OutputFolder, "rvkml2", "rvkml", "", ""), SaveRecord(AppHost.OutputFolder, "rvkml3", "rvkml", "-122.25", "45.75", lLeftHalfLeaves) };
            string lKml = Path.Combine(AppHost.OutputFolder, "rv.kml");
            Assert.NotNull(AppHost.Form);
            Measurement lCurrent = Program.CurrentMeasurement;
            // lExpected holds the result of AnalysisTests.Measure for the same record, the values
            // that the export's own measuring must match.
            Measurement lExpected = AnalysisTests.Measure(Measurement.Load(lPaths[2]));
            // During the live preview the current measurement has no camera image.
            Program.CurrentMeasurement = new Measurement();
            Control lExport = AppHost.Run(() =>
            {
                ReviewTab lReview = Search("rvkml");
                MarkAll(lReview);
                Control lPage = lReview.Controls.Find("ExportKMLControl", true).Single();
                // The export page is made visible so that its Next button can be clicked.
                lPage.Visible = true;
                return lPage;
            });

            // Only the save dialog and one No are answered; Answer closes any later form.
            Answer(() => AppHost.Click(lExport, "btnNext"), SaveAs(lKml), Press("No"));
            AppHost.Run(() => lExport.Visible = false);
            Program.CurrentMeasurement = lCurrent;

            XmlDocument lDocument = new XmlDocument();
            lDocument.Load(lKml);
            XmlNamespaceManager lNames = new XmlNamespaceManager(lDocument.NameTable);
            lNames.AddNamespace("k", "http://www.opengis.net/kml/2.2");
            lNames.AddNamespace("gx", "http://www.google.com/kml/ext/2.2");
            // rvkml2 has blank coordinates and gets no placemark, and the other two placemarks are
            // named by file name.
            Assert.Equal(new[] { "rvkml1.ci110", "rvkml3.ci110" }, lDocument.SelectNodes("/k:kml/k:Document/k:Placemark/k:name", lNames).Cast<XmlNode>().Select(n => n.InnerText).OrderBy(n => n));
            // Coordinates are written as longitude,latitude with points. Ordinal sort puts -122.25
            // first because 2 comes before 5.
            Assert.Equal(new[] { "-122.25,45.75", "-122.5,45.6" }, lDocument.SelectNodes("//k:Point/k:coordinates", lNames).Cast<XmlNode>().Select(n => n.InnerText).OrderBy(n => n));
            // The tour has one FlyTo for each placemark.
            Assert.Equal(2, lDocument.SelectNodes("/k:kml/k:Document/gx:Tour/gx:Playlist/gx:FlyTo", lNames).Count);
            // rvkml1 shows its stored 2.50, while rvkml3's values come from measuring. The
            // trailing < pins the whole value up to the next markup.
            Assert.Contains("Leaf Area Index: 2.50", lDocument.SelectSingleNode("//k:Placemark[k:name='rvkml1.ci110']/k:description", lNames).InnerText);
            string lMeasured = lDocument.SelectSingleNode("//k:Placemark[k:name='rvkml3.ci110']/k:description", lNames).InnerText;
            Assert.Contains("Leaf Area Index: " + lExpected.LeafArea + "<", lMeasured);
            Assert.Contains("Transmission Coefficient: " + lExpected.GapFraction + "<", lMeasured);
            Array.ForEach(lPaths.Concat(new[] { lKml }).ToArray(), File.Delete);
        }

        [Fact]
        public void KmlTemplateTakesTheAfternoonHourAndAPointDecimalPosition()
        {
            // The record is saved with comma decimals, as a French system writes them.
            string lPath = SaveRecord(AppHost.OutputFolder, "rvkmlpm", "rvkmlpm", "-122,5", "45,6");
            // Started for its output folder, where the template looks the record up.
            Assert.NotNull(AppHost.Form);
            Measurement lMeasurement = Measurement.Load(lPath);
            // An evening hour checks that the timestamp keeps 24-hour time.
            lMeasurement.DateSaved = new DateTime(2024, 5, 6, 19, 8, 9);
            Measurement.Save(lPath, lMeasurement);
            string lText = null;

            // The template gets only the file name and looks the record up by it. Under fr-FR its
            // placeholders must still fill with 19, not 7, and with point decimals.
            InCulture("fr-FR", () => lText = KMLUtil.UpdateKMLTemplate("%TIMESTAMP% %LONGITUDE%,%LATITUDE%", new DataUtil.ReviewRecord { FileName = "rvkmlpm.ci110" }));

            Assert.Equal("2024-05-06 19:08:09 -122.5,45.6", lText);
            File.Delete(lPath);
        }

        [Fact]
        public void HtmlExportPageWritesKmlUnderTheKmlExtensionWhicheverTypeIsPicked()
        {
            string lPath = SaveRecord(AppHost.OutputFolder, "rvhtml", "rvhtml", "-122.5", "45.6");
            string lName = Path.Combine(AppHost.OutputFolder, "rvhtml");
            Control lPage = AppHost.Run(() =>
            {
                ReviewTab lReview = Search("rvhtml");
                MarkAll(lReview);
                // A new ExportHTML page is added to the Review tab so that its Next button exports
                // the marked records.
                Control lHtml = new ExportHTML();
                lReview.Controls.Add(lHtml);
                return lHtml;
            });
            Action<Form> lLastTypeAndName = f =>
            {
                // The bottommost plain ComboBox is taken as the file type list. Its last type is
                // picked before the name, which is given without an extension.
                ComboBox lTypes = f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).Last();
                lTypes.SelectedIndex = lTypes.Items.Count - 1;
                SaveAs(lName)(f);
            };

            Answer(() => AppHost.Click(lPage, "btnNext"), lLastTypeAndName, Press("No"));
            AppHost.Run(() => lPage.Dispose());

            // Whatever type was picked, the output is written under .kml, and no .csv is written.
            Assert.False(File.Exists(lName + ".csv"));
            Assert.Contains("<name>rvhtml.ci110</name>", File.ReadAllText(lName + ".kml"));
            Array.ForEach(new[] { lPath, lName + ".kml" }, File.Delete);
        }

        /// <summary>
        /// Old records with Windows or Unix line breaks, the settings file's last line without one.
        /// </summary>
        [Theory]
        [InlineData("\r\n")]
        [InlineData("\n")]
        public void LegacyDataUtilReadsAnOldRecordPairIntoAMeasurement(string aBreak)
        {
            string lFolder = Path.Combine(Path.GetTempPath(), "ci110-legacy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lFolder);
            // The three files share the stem Plot7: Plot7D.txt holds the data, Plot7S.txt the
            // settings and Plot7O.png the image.
            File.WriteAllText(Path.Combine(lFolder, "Plot7D.txt"), string.Join(aBreak,
                "Timestamp: 2009-06-01 10:30:00", "Longitude: -122.5", "Latitude: 45.6", "Tags: old oak", "PAR: 512",
                "Sunflecks: 12.5%", "Leaf Area Index: 2.34", "Mean Leaf Angle: 41.2\u00b0", "Transmission coefficient for diffuse penetration: 0.21", "",
                "Zenith Divisions", "10, 0.95, 0.12", "45, 0.80, 0.25", "",
                "Azimuth Divisions", "0 - 180, 0.45", "180 - 360, 0.55", ""));
            // The settings lines are joined with no final break, so the last line ends the file.
            File.WriteAllText(Path.Combine(lFolder, "Plot7S.txt"), string.Join(aBreak, "Viewable Range: 170", "Zenith Divs: 2", "Azimuth Divs: 2", "Threshold: 45"));
            new Bitmap(4, 4).Save(Path.Combine(lFolder, "Plot7O.png"), System.Drawing.Imaging.ImageFormat.Png);

            // The keyword matches the Tags line. The location shows five decimals here, where
            // current records show three.
            LegacyDataUtil.ReviewRecord lRecord = LegacyDataUtil.GetReviewRecords(lFolder, "oak", int.MaxValue).Single();
            Assert.Equal("-122.50000, 45.60000", lRecord.Location);
            Measurement lMeasurement = LegacyDataUtil.GetMeasurementRecord(lRecord);

            Assert.Equal(new DateTime(2009, 6, 1, 10, 30, 0), lMeasurement.DateSaved);
            // The % sign is stripped from Sunflecks and the degree sign from Mean Leaf Angle.
            Assert.Equal(new[] { "old oak", "-122.5", "45.6", "512", "12.5", "2.34", "41.2", "0.21" }, new[] { lMeasurement.LocationTags, lMeasurement.Longitude, lMeasurement.Latitude, lMeasurement.PAR, lMeasurement.Sunflecks, lMeasurement.LeafArea, lMeasurement.LeafAngle, lMeasurement.GapFraction });
            // Each Zenith Divisions row splits into the angle, the extinction coefficient and the
            // transmission coefficient. Each Azimuth Divisions row gives its value after the range
            // to LeafDistribution.
            Assert.Equal(new[] { "10", "45" }, lMeasurement.ZenithAngles);
            Assert.Equal(new[] { "0.95", "0.80" }, lMeasurement.ExtinctionCoefficients);
            Assert.Equal(new[] { "0.12", "0.25" }, lMeasurement.TransmissionCoefficients);
            Assert.Equal(new[] { "0.45", "0.55" }, lMeasurement.LeafDistribution);
            // Viewable Range, Zenith Divs and Azimuth Divs come from the settings file, and
            // Threshold fills BinaryConversionThreshold.
            Assert.Equal(new[] { 170, 2, 2 }, new[] { lMeasurement.CameraSettings.ViewableRange, lMeasurement.ZenithDivisions, lMeasurement.AzimuthDivions });
            Assert.Equal(45, lMeasurement.BinaryConversionThreshold);
            // The camera image is the 4 by 4 PNG.
            Assert.Equal(4, lMeasurement.CameraImage.Width);
            Directory.Delete(lFolder, true);
        }
    }
}
