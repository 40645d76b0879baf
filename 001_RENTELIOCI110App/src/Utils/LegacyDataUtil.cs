using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Properties;


namespace RENTELIO.CI110.App.Utils
{
    /// <summary>
    /// Reads older measurement captures, where each capture is a set of files sharing one name stem
    /// and differing in a suffix letter.
    /// </summary>
    public class LegacyDataUtil
    {

        //read a collection of results given a specific file extention filter
        public static ReviewRecord[] GetReviewRecords(string aPath, string aFilter, int aMax)
        {
            //helper List to store results
            ArrayList records = new ArrayList();

            //optmize to a number of records?  otherwise all of the records will be iterated over.  can be unpredictable with 10K records.

            // this will create the directory if it doesn't exist
            if (!Directory.Exists(aPath)) Directory.CreateDirectory(aPath);

            // The check sits before each file, so at most aMax records are returned.
            int count = 0;

            //iterate over every file, specific by our filter.  abort if we hit our max cap
            string[] files = Directory.GetFiles(aPath);

            foreach (String file in files)
            {
                // A zero or negative aMax returns no record.
                if (count >= aMax) break;
                ReviewRecord record = BuildRecord(file, aFilter);
                if (record != null)
                {
                    count = count + 1;
                    records.Add(record);
                }
            }

            //return our results
            return (ReviewRecord[])records.ToArray(typeof(ReviewRecord));
        }

        //build a rich review/measurement record out of a target file.
        public static ReviewRecord BuildRecord(string aFile, string aFilter)
        {

            ///this is tested for legacy support, the additional data file extentions for images is manadatory.

            //leverage the D extention file which is the first file written out during the legacy capture
            if (aFile.EndsWith("D.txt"))
            {


                //read the entire file into a string helper
                string fileData = File.ReadAllText(aFile);

                //see if it matches a filter (if the filter exists)
                bool found = false;

                // The filter is a case-insensitive substring search over the whole data file, so
                // it can match any field, not only tags.
                if (aFilter != null && aFilter.Length > 0)
                {

                    if (fileData.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        found = true;
                    }
                }
                else
                {
                    found = true;
                }



                //we found our results, initializes the object model with results and return it.
                if (found == true)
                {
                    ReviewRecord result = new ReviewRecord();
                    result.DataFile = aFile;
                    // The swap is on the path as found, so the derived paths keep its case and
                    // also name the files where names are case-sensitive.
                    result.SettingsFile = aFile.Replace("D.txt", "S.txt");
                    result.OriginalImageFile = aFile.Replace("D.txt", "O.");
                    result.ProcessedImageFile = aFile.Replace("D.txt", "P.");
                    result.RawImageFile = aFile.Replace("D.txt", "R.");
                    
                    // The first image type found wins; with none found the extension stays empty
                    // and the image paths end in a bare dot.
                    string imageFileExtension = "";
                    if (File.Exists(result.OriginalImageFile + "png"))
                    {
                        imageFileExtension = "png";
                    }
                    else if (File.Exists(result.OriginalImageFile + "TIFF"))
                    {
                        imageFileExtension = "TIFF";
                    }
                    else if (File.Exists(result.OriginalImageFile + "JPG"))
                    {
                        imageFileExtension = "JPG";
                    }
                    else if (File.Exists(result.OriginalImageFile + "BMP"))
                    {
                        imageFileExtension = "BMP";
                    }


                    result.OriginalImageFile = result.OriginalImageFile + imageFileExtension;
                    result.ProcessedImageFile = result.ProcessedImageFile + imageFileExtension;
                    result.RawImageFile = result.RawImageFile + imageFileExtension;

                    DateTime.TryParse(ReadDataField(fileData, "Timestamp:", ""), out result.TimeStamp);

                    string Longitude = ReadDataField(fileData, "Longitude:", "0");
                    string Latitude = ReadDataField(fileData, "Latitude:", "0");
                    // A "0" prefix on values without a minus sign makes a bare ".5" parse as 0.5.
                    if (Longitude.Contains("-") == false) Longitude = "0" + Longitude;
                    if (Latitude.Contains("-") == false) Latitude = "0" + Latitude;
                    // Location reads as "longitude, latitude" with five decimals, e.g.
                    // "-122.12345, 045.5" becomes "-122.12345, 45.50000".
                    result.Location = double.Parse(Longitude).ToString("#0.00000") + ", " + double.Parse(Latitude).ToString("#0.00000");
                    result.Tags = ReadDataField(fileData, "Tags:", "");

                    return result;
                }


            }

            //no results of our filter was found.
            return null;
        }


        //A key method, find the value of a key in a previously parsed file.
        public static string ReadDataField(string aFileData, string aField, string aDefaultValue)
        {
            // Returns the text after the key up to the next line break (carriage return or line
            // feed) or the end of the file, trimmed and with degree signs removed.
            if (aFileData.IndexOf(aField) == -1) return aDefaultValue;

            int start = aFileData.IndexOf(aField) + aField.Length;
            int end = aFileData.IndexOfAny(new char[] { '\r', '\n' }, start);
            if (end == -1) end = aFileData.Length;
            return aFileData.Substring(start, end - start).Trim().Replace("°", "").Replace("�", "");
        }

        /// <summary>
        /// The pixels are copied into a fresh bitmap and the loaded one is disposed, so the image
        /// file is not held open afterwards. A palette image is copied into 32 bpp ARGB, as no
        /// Graphics can draw on an indexed bitmap.
        /// </summary>
        private static System.Drawing.Bitmap loadBitmap(string aPath)
        {
            Bitmap result = null;
            if (File.Exists(aPath))
            {
                Bitmap image = new Bitmap(aPath);
                result = new System.Drawing.Bitmap(image.Width, image.Height, (image.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : image.PixelFormat);
                Graphics g = Graphics.FromImage(result);
                g.DrawImageUnscaled(image, 0, 0);
                g.Dispose();
                image.Dispose();
                image = null;
            }


            return result;
        }


        //convers a legacy file (I and S) into a modern measurement class populate with all the metrics
        public static Measurement GetMeasurementRecord(ReviewRecord aRecord)
        {

            // A data or settings file that can't be read leaves an empty string, and every field
            // then takes its default.
            string fileData = "";
            try
            {
                // Line feeds alone become CR LF, which the zenith and azimuth tables below split on.
                fileData = File.ReadAllText(aRecord.DataFile).Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            string fileSettings = "";
            try
            {
                fileSettings = File.ReadAllText(aRecord.SettingsFile);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            

            ////create a mesaurement object
            Measurement measurement = new Measurement();

            // e.g. "capo.png" gives "png".
            measurement.ImageFileFormat = Path.GetExtension(aRecord.OriginalImageFile).Replace(".", "").ToLower();
            measurement.CameraImageFile = aRecord.OriginalImageFile;
            measurement.CameraImage = loadBitmap(measurement.CameraImageFile);

            // The int and float parses below throw on non-numeric text; only the compass bearing
            // is guarded.
            measurement.CameraSettings.ViewableRange = int.Parse(ReadDataField(fileSettings, "Viewable Range:", "180"));

            measurement.AzimuthDivions = int.Parse(ReadDataField(fileSettings, "Azimuth Divs:", "1"));
            measurement.AzimuthBlackoutAngle1 = double.Parse(ReadDataField(fileSettings, "Azimuth Starting Angle:", "360"));
            measurement.AzimuthBlackoutAngle2 = double.Parse(ReadDataField(fileSettings, "Azimuth Ending Angle:", "0"));
            measurement.ZenithDivisions = int.Parse(ReadDataField(fileSettings, "Zenith Divs:", "1"));
            measurement.ZenithBlackoutAngle1 = double.Parse(ReadDataField(fileSettings, "Zenith Starting Angle:", "90"));
            measurement.ZenithBlackoutAngle2 = double.Parse(ReadDataField(fileSettings, "Zenith Ending Angle:", "0"));

 

            measurement.BinaryConversionMethod = (int)Imaging.Binarization.BinarizationMethod.Manual;
            measurement.BinaryConversionThreshold = double.Parse(ReadDataField(fileSettings, "Threshold:", "50"));

            // These four calibration values go into the shared application settings, not the
            // measurement, so loading a record changes them for the whole program. As with the
            // lens offsets below, a missing key or settings file keeps today's value.
            Settings.Default.SunflecksSpan = float.Parse(ReadDataField(fileSettings, "Sunflecks Span:", Settings.Default.SunflecksSpan.ToString("R")));
            Settings.Default.SunflecksZero = float.Parse(ReadDataField(fileSettings, "Sunflecks Zero:", Settings.Default.SunflecksZero.ToString("R")));
            Settings.Default.PARSpan = float.Parse(ReadDataField(fileSettings, "PAR Span:", Settings.Default.PARSpan.ToString("R")));
            Settings.Default.PARZero = float.Parse(ReadDataField(fileSettings, "PAR Zero:", Settings.Default.PARZero.ToString("R")));

            measurement.ImageBrightness = float.Parse(ReadDataField(fileSettings, "Brightness:", ".5"));
            measurement.ImageContrast = float.Parse(ReadDataField(fileSettings, "Contrast:", ".5"));
            measurement.ImageGamma = float.Parse(ReadDataField(fileSettings, "Gamma:", ".5"));


            measurement.CameraSettings.Exposure = float.Parse(ReadDataField(fileSettings, "Exposure:", ".5"));
            measurement.CameraSettings.Exposure_Automatic = bool.Parse(ReadDataField(fileSettings, "Automatic Exposure:", "false"));
            measurement.CameraSettings.Hue = float.Parse(ReadDataField(fileSettings, "Hue:", ".5"));
            measurement.CameraSettings.Gain = float.Parse(ReadDataField(fileSettings, "Gain:", ".5"));
            measurement.CameraSettings.Contrast = float.Parse(ReadDataField(fileSettings, "Camera Contrast:", ".5"));
            measurement.CameraSettings.Brightness = float.Parse(ReadDataField(fileSettings, "Camera Brightness:", ".5"));
            measurement.CameraSettings.Saturation = float.Parse(ReadDataField(fileSettings, "Saturation:", ".5"));
            measurement.CameraSettings.Sharpness = float.Parse(ReadDataField(fileSettings, "Sharpness:", ".5"));
            measurement.CameraSettings.ColorEnabled = bool.Parse(ReadDataField(fileSettings, "Color:", "false"));
            // The parse default is the current application setting written with the current
            // culture, so a missing key keeps today's lens offset.
            measurement.CameraSettings.LensOffsetX = float.Parse(ReadDataField(fileSettings, "Camera Lens Offset X:", Settings.Default.LensOffsetX.ToString()));
            measurement.CameraSettings.LensOffsetY = float.Parse(ReadDataField(fileSettings, "Camera Lens Offset Y:", Settings.Default.LensOffsetY.ToString()));

            measurement.SkyCloudFilterDarkestLeafArea1 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterDarkestLeafArea1:", "-1"));
            measurement.SkyCloudFilterDarkestLeafArea2 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterDarkestLeafArea2:", "-1"));
            measurement.SkyCloudFilterDarkestLeafArea3 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterDarkestLeafArea3:", "-1"));
            measurement.SkyCloudFilterDarkestSky1 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterDarkestSky1:", "-1"));
            measurement.SkyCloudFilterDarkestSky2 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterDarkestSky2:", "-1"));
            measurement.SkyCloudFilterDarkestSky3 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterDarkestSky3:", "-1"));
            measurement.SkyCloudFilterLightestLeafArea1 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterLightestLeafArea1:", "-1"));
            measurement.SkyCloudFilterLightestLeafArea2 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterLightestLeafArea2:", "-1"));
            measurement.SkyCloudFilterLightestLeafArea3 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterLightestLeafArea3:", "-1"));
            measurement.SkyCloudFilterLightestSky1 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterLightestSky1:", "-1"));
            measurement.SkyCloudFilterLightestSky2 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterLightestSky2:", "-1"));
            measurement.SkyCloudFilterLightestSky3 = int.Parse(ReadDataField(fileSettings, "SkyCloudFilterLightestSky3:", "-1"));

            measurement.Latitude = ReadDataField(fileData, "Latitude:", "0");
            measurement.Longitude = ReadDataField(fileData, "Longitude:", "0");
            measurement.LocationTags = ReadDataField(fileData, "Tags:", "");
            measurement.PAR = ReadDataField(fileData, "PAR:", "0");

            measurement.Sunflecks = ReadDataField(fileData, "Sunflecks:", "0.0").Replace("%", "");

            measurement.GPSQuality = ReadDataField(fileData, "GPS Quality:", "");

            try
            {
                // An unparseable bearing falls back to 0 instead of abandoning the whole load.
                measurement.CompassBearing = double.Parse(ReadDataField(fileData, "Compass Bearing:", "0"));
            }
            catch (Exception ex)
            {
                measurement.CompassBearing = 0;
            }

            measurement.LeafArea = ReadDataField(fileData, "Leaf Area Index:", "0.0");
            measurement.LeafAngle = ReadDataField(fileData, "Mean Leaf Angle:", "0.0").Replace("°", "");
            measurement.GapFraction = ReadDataField(fileData, "Transmission coefficient for diffuse penetration:", "0.0");

      
            try
            {
                List<string> ZenithAngleList = new List<string>();
                List<string> ExtinctionList = new List<string>();
                List<string> TransmissionList = new List<string>();
                // Reads the lines after the "Zenith Divisions" heading up to the next blank line;
                // each line is "angle, extinction, transmission".
                int AngleLocationZenith = fileData.IndexOf("Zenith Divisions");
                int Start = fileData.IndexOf("\r\n", AngleLocationZenith) + 2;
                int End = fileData.IndexOf("\r\n\r\n", Start);

                // Splitting on '\r' leaves a leading '\n' on later lines, which Trim removes.
                string[] ZenithAngles = fileData.Substring(Start, End - Start).Split('\r');
                foreach (string Line in ZenithAngles)
                {
                    String[] Fields = Line.Split(',');
                    // Lines with fewer than three comma parts throw, and all three zenith arrays
                    // are then left unset.
                    ZenithAngleList.Add(Fields[0].Trim());
                    ExtinctionList.Add(Fields[1].Trim());
                    TransmissionList.Add(Fields[2].Trim());
                }

                measurement.ZenithAngles = ZenithAngleList.ToArray();
                measurement.ExtinctionCoefficients = ExtinctionList.ToArray();
                measurement.TransmissionCoefficients = TransmissionList.ToArray();
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }
     
            try
            {
                List<string> DirectionSectors = new List<string>();
                List<string> DirectionSectorValues = new List<string>();
                // Azimuth lines are "angle, value"; the section may run to the end of the file,
                // and lines without a comma are skipped.
                int AngleLocationAzimuth = fileData.IndexOf("Azimuth Divisions");
                int Start2 = fileData.IndexOf("\r\n", AngleLocationAzimuth) + 2;
                int End2 = fileData.IndexOf("\r\n\r\n", Start2);
                string tmp = "";

                if (End2 != -1)
                {
                    tmp = fileData.Substring(Start2, End2 - Start2);
                }
                else
                {
                    tmp = fileData.Substring(Start2);
                }
                string[] AzimuthAngles = tmp.Split('\r');
                foreach (string Line in AzimuthAngles)
                {
                    String[] Fields = Line.Split(',');
                    if (Fields.Length > 1)
                    {
                        DirectionSectors.Add(Fields[0].Trim());
                        DirectionSectorValues.Add(Fields[1].Trim());
                    }
                }
   
                measurement.LeafDistribution = DirectionSectorValues.ToArray();
                measurement.AzimuthAngles = DirectionSectors.ToArray();
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }

            //provide users with the correct date.   this is somewhat backwards, but if the capture was saved on a computer other than this one, we should attempt
            //to use the proper historical date.
            DateTime.TryParse(ReadDataField(fileData, "Timestamp:", ""), out measurement.DateSaved);

           


            return measurement;
        }



        //A simple class to model a review record, typically passed about the system in arrays and List.
        public class ReviewRecord
        {
            public string DataFile;
            public string SettingsFile;
            public string RawImageFile;
            public string OriginalImageFile;
            public string ProcessedImageFile;


            public DateTime TimeStamp;
            public string Location;
            public string Tags;
        }

    }
}
