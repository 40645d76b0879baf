/*
 * Writes the measurements listed in the review tab to a CSV file the user picks, one row per
 * record, and can also save each record's camera and measurement images to a folder beside it.
 * Export walks the review list twice: first to count the rows for the progress bar, then to load
 * each Measurement from the output folder and write its row. A record that fails to load or write
 * is logged, its partial row is cut off, and the loop goes on. At the end the user is told how
 * many rows were written and may open the file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Properties;
using System.IO;
using System.Reflection;

namespace RENTELIO.CI110.App.Utils
{
    public class CSVUtil
    {
        public static void Export(IWin32Window aWindow)
        {
            // A fresh dialog starts with an empty file name, so a default of "Untitled_" plus the
            // current tick count is always offered.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Spreadsheet compatible (CSV)|*.csv";
            if (sfd.FileName.Length == 0)
                sfd.FileName = "Untitled_" + DateTime.Now.Ticks + ".csv";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (sfd.ShowDialog(aWindow) == DialogResult.OK)
            {
                StreamWriter csv = null;
                // If the file can't be created, Export returns here, before the image question and
                // before any folder is made.
                try { csv = File.CreateText(sfd.FileName); }
                catch (Exception ex)
                {
                    MessageBox.Show("Error writing to: " + sfd.FileName +
                        "\n\nIf this file is open in Excel or another app, first close that app then try again");
                    return;
                }

                Boolean includeImages = false;
                String imageFolder = "";
                if (MessageBox.Show("Would you like to export the images in addition to the data?", "Plant Canopy Analysis System", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    includeImages = true;
                    // The folder name is the CSV path with its extension removed plus "_images".
                    // For example, "C:\x\data.csv" becomes "C:\x\data." after ChangeExtension,
                    // then "C:\x\data" after TrimEnd, then "C:\x\data_images".
                    imageFolder = Path.ChangeExtension(sfd.FileName, "").TrimEnd(new char[] { '.' }) + "_images";
                    MessageBox.Show("Images will be exported to the following folder: " + imageFolder);

                    if (!Directory.Exists(imageFolder))
                    {
                        Directory.CreateDirectory(imageFolder);
                    }//end if
                }//end if

                //Write CSV header
                csv.WriteLine("File Name, Date Saved, Longitude, Latitude, Altitude, Tags, Leaf Area Index, Mean Leaf Angle, Transmission Coefficient, Sunflecks, PAR, Gap Fraction Mode, Gap Fraction Threshold, Camera Viewable Range, Camera Exposure, Camera Brightness, Camera Contrast, Camera Saturation, Camera Gain, Camera Hue, Image Brightness, Image Contrast, Image Gamma, GPS Lock, GPS Quality, GPS Satellite Count, Compass Bearing");

                //Get number of visible records.
                int recordCount = 0;
                // Only list items whose text equals "a", ignoring case, are counted. The second
                // loop uses the same test, so the progress bar's maximum matches the number of
                // steps it takes.
                foreach (ListViewItem lvi in Program.MainForm.tpReview.lstRecords.Items)
                {
                    if (lvi.Text.Equals("a", StringComparison.InvariantCultureIgnoreCase))
                    {
                        recordCount++;
                    }
                }//next

                // Rows actually written; a skipped record is not counted.
                int exportedCount = 0;
                ProgressBar pb = new ProgressBar("Exporting", recordCount, 0, 0, false);
                pb.StartPosition = FormStartPosition.CenterScreen;
                pb.Show();

                //For each visible record, write a row to the CSV
                foreach (ListViewItem lvi in Program.MainForm.tpReview.lstRecords.Items)
                {
                    if (lvi.Text.Equals("a", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Each counted record moves the bar one step, and DoEvents lets the
                        // progress window repaint while the export runs on the UI thread.
                        pb.progressBarControl.Value++;
                        Application.DoEvents();

                        // The item's Tag holds an index into ReviewTab.ReviewRecords, which gives
                        // the file name and date of the record.
                        DataUtil.ReviewRecord rr = UI.TabPages.ReviewTab.ReviewRecords[(int)lvi.Tag];
                        // Where this record's row starts, so that a failed record can be cut off.
                        csv.Flush();
                        long rowStart = csv.BaseStream.Position;
                        try
                        {
                            // Any exception from here to the end of the row, including a missing
                            // file, goes to the catch below, and the record is skipped.
                            Measurement m = Measurement.Load(Path.Combine(Settings.Default.OutputFolder, rr.FileName));
                            // When no measurement image is stored, the camera image is used as the
                            // thumbnail and the measurement is passed to LegacyDLLUtil.Measure
                            // after SetupEx(0, 0, 0, 0). This runs before any image or value is
                            // read from the record.
                            if (m.MeasurementImage == null)
                            {
                                LegacyDLLUtil.SetupEx(0, 0, 0, 0);
                                m.CameraImageThumbnail = m.CameraImage;
                                LegacyDLLUtil.Measure(m);
                            }//end if

                            // Save the images
                            if (includeImages)
                            {
                                // Camera Image
                                MemoryStream ms = new MemoryStream();
                                ImageFormat image_format;
                                image_format = Measurement.getImageFormat(m);

                                // The extension comes from the static ImageFormat property that
                                // equals the record's format, by its name in lower case, with
                                // "jpeg" shortened. For example, ImageFormat.Png gives "png" and
                                // ImageFormat.Jpeg gives "jpg". If no property matches, or more
                                // than one does, Single throws and the record is skipped.
                                String imageExt = typeof(ImageFormat).GetProperties(BindingFlags.Public | BindingFlags.Static).ToList().ConvertAll(property => property.GetValue(null, null)).Single(image_format.Equals).ToString().ToLower().Replace("jpeg", "jpg");
                                m.CameraImage.Save(Path.Combine(imageFolder, "CameraImage_" + Path.ChangeExtension(rr.FileName, imageExt)), image_format);

                                ms = new MemoryStream();
                                image_format = Measurement.getImageFormat(m);

                                imageExt = typeof(ImageFormat).GetProperties(BindingFlags.Public | BindingFlags.Static).ToList().ConvertAll(property => property.GetValue(null, null)).Single(image_format.Equals).ToString().ToLower().Replace("jpeg", "jpg");
                                // Both images are named after the record's file with a prefix and
                                // the new extension. For example, "abc.ci110" becomes
                                // "MeasurementImage_abc.png".
                                m.MeasurementImage.Save(Path.Combine(imageFolder,"MeasurementImage_" + Path.ChangeExtension(rr.FileName, imageExt)), image_format);


                            }//end if

                            csv.Write(rr.FileName + ", ");
                            // The date is written in the current culture's default DateTime
                            // format.
                            csv.Write(rr.DateSaved + ", ");
                            String Longitude = m.Longitude;
                            String Latitude = m.Latitude;
                            String Altitude = m.Altitude;

                            // The "0" prefix makes an empty coordinate parse as 0 and leaves a
                            // positive one unchanged. For example, "" becomes "0", and "12.5"
                            // becomes "012.5", which parses as 12.5. A value with a minus sign is
                            // left as it is.
                            if (!Longitude.Contains("-"))
                            {
                                Longitude = "0" + Longitude;
                            }

                            if (!Latitude.Contains("-"))
                            {
                                Latitude = "0" + Latitude;
                            }

                            if (!Altitude.Contains("-"))
                            {
                                Altitude = "0" + Altitude;
                            }

                            // Values are stored as the current culture writes them; the file
                            // always takes a point as decimal separator, as a comma would shift the
                            // columns.
                            csv.Write(double.Parse(Longitude).ToString("#0.000000", CultureInfo.InvariantCulture) + ", ");
                            csv.Write(double.Parse(Latitude).ToString("#0.000000", CultureInfo.InvariantCulture) + ", ");
                            csv.Write(double.Parse(Altitude).ToString("#0.00", CultureInfo.InvariantCulture) + ", ");
                            // Commas are removed from the tags and swapped for points in the
                            // numeric strings. Each comma would otherwise start a new column.
                            csv.Write(m.LocationTags.Replace(",", "") + ", ");
                            csv.Write(m.LeafArea.Trim().Replace(",", ".") + ", ");
                            csv.Write(m.LeafAngle.Trim().Replace(",", ".") + ", ");
                            // The GapFraction value fills the "Transmission Coefficient" column.
                            // The header has 27 columns, and each row writes 27 fields in the same
                            // order, so adding a column means changing both.
                            csv.Write(m.GapFraction.Trim().Replace(",", ".") + ", ");
                            csv.Write(m.Sunflecks.Trim().Replace(",", ".") + ", ");
                            csv.Write(m.PAR.Trim().Replace(",", ".") + ", ");
                            // Any method value other than Otsu or Entropy is reported as a manual
                            // threshold.
                            if (m.BinaryConversionMethod == (int)Imaging.Binarization.BinarizationMethod.Otsu)
                                csv.Write("Otsu Method, ");
                            else if (m.BinaryConversionMethod == (int)Imaging.Binarization.BinarizationMethod.Entropy)
                                csv.Write("Entropy Crossover Method, ");
                            else
                                csv.Write("Manual Threshold, ");
                            csv.Write(m.BinaryConversionThreshold.ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write(m.CameraSettings.ViewableRange.ToString().Trim() + ", ");
                            if (m.CameraSettings.Exposure_Automatic)
                                csv.Write("Automatic, ");
                            else
                                csv.Write((m.CameraSettings.Exposure * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.CameraSettings.Brightness * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.CameraSettings.Contrast * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.CameraSettings.Saturation * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.CameraSettings.Gain * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.CameraSettings.Hue * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.ImageBrightness * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.ImageContrast * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            csv.Write((m.ImageGamma * 100).ToString("#0.00", CultureInfo.InvariantCulture) + "%, ");
                            // GPS lock is "Yes" when the satellite count parses above zero. An
                            // empty count becomes "0" and gives "No", and "7" becomes "07" and
                            // gives "Yes".
                            csv.Write(((int.Parse("0" + m.GPSSatelliteCount) > 0) ? "Yes" : "No") + ", ");
                            csv.Write("N/A, ");
                            csv.Write(m.GPSSatelliteCount.Trim() + ", ");
                            csv.Write(m.CompassBearing.ToString("#0.00", CultureInfo.InvariantCulture));
                            // Rows end with CRLF whatever the platform's newline is.
                            csv.Write("\r\n");
                            // The count rises only after the whole row has been written, so it
                            // counts complete rows only.
                            exportedCount++;
                        }//end try
                        catch (Exception ex)
                        {
                            // A failed record is logged and skipped, and the columns already
                            // written for it are cut off so that the next row starts on its own line.
                            csv.Flush();
                            // The flush first empties the writer's buffer, so no part of the
                            // failed row is written after the cut.
                            csv.BaseStream.SetLength(rowStart);
                            LogUtil.Write(LogUtil.RecordType.Error, ex.Source, ex.ToString());
                            MessageBox.Show("Error exporting record: " + rr.FileName + "\n\nThis record will be skipped.", "Export Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }//end catch
                    }//end if
                }//next

                // The file is closed before it may be opened, so the viewer sees all the rows and
                // the file is not locked.
                csv.Close();
                csv.Dispose();

                pb.Close();

                if (exportedCount == 0)
                {
                    MessageBox.Show(aWindow, "No records were exported.", "Error exporting CSV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (MessageBox.Show(aWindow, exportedCount + " records were exported.  Would you like to open this file now?", "Export complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            // Process.Start with the file path opens it in the application Windows
                            // associates with .csv.
                            System.Diagnostics.Process prc = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(sfd.FileName));
                        }// end try
                        catch (Exception ex)
                        {
                            // The missing-association case is found by the exception's message
                            // text, and it gets its own explanation.
                            if (ex.Message.Contains("No application is associated"))
                            {
                                MessageBox.Show(aWindow, "No program is associated in Windows with CSV files.", "Error opening exported CSV file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(aWindow, ex.Message, "Error opening exported CSV file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }//end catch
                    }//end if
                }//end if
            }//end if
        }//end Export
    }//end CSVUtil
}
