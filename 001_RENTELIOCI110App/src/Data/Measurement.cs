/*
 * Holds one measurement's settings, results and images, and stores them as a single archive
 * written through CompressionUtil. Save writes a small 'ÿ'-separated cache.dat entry first, then
 * the XML from SerializeMeasurement, then each non-null Bitmap encoded in the format
 * getImageFormat picks, deleting stale image entries before writing new ones. LoadReviewRecord
 * reads only cache.dat for quick listing. Load deserializes the XML and, unless told to skip them,
 * rebuilds both bitmaps from their entries. Fields marked XmlIgnore never reach the XML and live
 * only in memory, while CameraSettings is serialized inside the measurement XML.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Ionic.Zip;
using Ionic.Zlib;
using System.Drawing.Imaging;

using RENTELIO.CI110.App.Utils;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.Properties;
using System.Windows.Forms;
using System.Reflection;

namespace RENTELIO.CI110.App.Data
{
    /// <summary>
    /// Both serializer helpers build an XmlRootAttribute with this same name and nullability, so
    /// files written and read agree with this declaration.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "MeasurementXML", IsNullable = true)]
    public class Measurement
    {
        //Measurement Information
        public DateTime DateSaved = Constants.NullDate;
        /// <summary>
        /// DateSaved starts as Constants.NullDate, which is DateTime.MinValue, so a new measurement
        /// reports false until a caller assigns a date; Save does not set it.
        /// </summary>
        public bool OnDisk { get { return DateSaved != DateTime.MinValue; } }

        public String OriginalImageFilePath = "";

        /// <summary>
        /// Bitmaps can't go through XmlSerializer, so Save stores them as separate archive entries
        /// and Load restores them from those entries.
        /// </summary>
        [XmlIgnore]
        public Bitmap CameraImage = null;
        [XmlIgnore]
        public Bitmap CameraImageThumbnail = null;

        [XmlIgnore]
        public Bitmap MeasurementImage = null;
        [XmlIgnore]
        public Bitmap MeasurementImageThumbnail = null;

        /// <summary>
        /// Empty until getImageFormat fills it from Settings.Default.OutputFormat; it is then kept
        /// in the XML, so a reloaded measurement keeps its image format.
        /// </summary>
        public String ImageFileFormat = String.Empty;

        //Filenames for unloaded saved data
        [XmlIgnore]
        public String CameraImageFile = String.Empty;
        [XmlIgnore]
        public String CameraImageThumbnailFile = String.Empty;
        [XmlIgnore]
        public String MeasurementImageFile = String.Empty;
        [XmlIgnore]
        public String MeasurementImageThumbnailFile = String.Empty;
        public CameraSettings CameraSettings = new CameraSettings();

        public bool CompassPresent = false;
        public double CompassBearing = 0.0;
        public String GPSQuality = "N/A";
        public String GPSSatelliteCount = "0";
        public String GPSLock = "No";

        public String Altitude = String.Empty;
        public String Longitude = String.Empty;
        public String Latitude = String.Empty;

        public String LocationTags = String.Empty;

        public int ZenithDivisions = 10;
        public double ZenithBlackoutAngle1 = 0;
        public double ZenithBlackoutAngle2 = 85;
        /// <summary>
        /// Each array starts with ten empty entries, matching the default ZenithDivisions of 10,
        /// and is kept as strings so it serializes as text.
        /// </summary>
        public string[] ZenithAngles = new string[] { "", "", "", "", "", "", "", "", "", "" };
        public string[] ExtinctionCoefficients = new string[] { "", "", "", "", "", "", "", "", "", "" };
        public string[] TransmissionCoefficients = new string[] { "", "", "", "", "", "", "", "", "", "" };

        public int AzimuthDivions = 10;
        public double AzimuthBlackoutAngle1 = 0;
        public double AzimuthBlackoutAngle2 = 0;
        /// <summary>
        /// Ten empty entries each, matching the default AzimuthDivions of 10.
        /// </summary>
        public string[] AzimuthAngles = new string[] { "", "", "", "", "", "", "", "", "", "" };
        public string[] LeafDistribution = new string[] { "", "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// These initializers read the application settings, and XmlSerializer runs them before
        /// filling in elements, so any element missing from a stored XML keeps the current setting
        /// instead of zero. The same holds for Chi, PARAboveCanopy and SolarZenith below.
        /// </summary>
        public float ImageContrast = RENTELIO.CI110.App.Properties.Settings.Default.Default_Contrast;
        public float ImageBrightness = RENTELIO.CI110.App.Properties.Settings.Default.Default_Brightness;
        public float ImageGamma = RENTELIO.CI110.App.Properties.Settings.Default.Default_Gamma;

        /// <summary>
        /// Only the XmlEnum text is defined here; BinaryConversionMethod below holds the value cast
        /// to int, so the XML records the number (DirectVariance is 1), not these names.
        /// </summary>
        [Serializable]
        public enum ConversionMethod
        {
            [XmlEnum("Manual")]
            Manual,
            [XmlEnum("DirectVariance")]
            DirectVariance,
            [XmlEnum("EntropyVariance")]
            EntropyVariance
        }

        //For binary conversion
        public int BinaryConversionMethod = (int)ConversionMethod.DirectVariance;
        public double BinaryConversionThreshold = 50;

        /// <summary>
        /// Three numbered sets of four bounds, lightest and darkest for sky and for leaf area, each
        /// paired with an Intensity field further down.
        /// </summary>
        public int SkyCloudFilterLightestSky1 = -1;
        public int SkyCloudFilterDarkestSky1 = -1;
        public int SkyCloudFilterLightestLeafArea1 = -1;
        public int SkyCloudFilterDarkestLeafArea1 = -1;

        public int SkyCloudFilterLightestSky2 = -1;
        public int SkyCloudFilterDarkestSky2 = -1;
        public int SkyCloudFilterLightestLeafArea2 = -1;
        public int SkyCloudFilterDarkestLeafArea2 = -1;

        public int SkyCloudFilterLightestSky3 = -1;
        public int SkyCloudFilterDarkestSky3 = -1;
        public int SkyCloudFilterLightestLeafArea3 = -1;
        public int SkyCloudFilterDarkestLeafArea3 = -1;

        public double IntensitySkyCloudFilterLightestSky1 = 10;
        public double IntensitySkyCloudFilterDarkestSky1 = 10;
        public double IntensitySkyCloudFilterLightestLeafArea1 = 10;
        public double IntensitySkyCloudFilterDarkestLeafArea1 = 10;

        public double IntensitySkyCloudFilterLightestSky2 = 10;
        public double IntensitySkyCloudFilterDarkestSky2 = 10;
        public double IntensitySkyCloudFilterLightestLeafArea2 = 10;
        public double IntensitySkyCloudFilterDarkestLeafArea2 = 10;

        public double IntensitySkyCloudFilterLightestSky3 = 10;
        public double IntensitySkyCloudFilterDarkestSky3 = 10;
        public double IntensitySkyCloudFilterLightestLeafArea3 = 10;
        public double IntensitySkyCloudFilterDarkestLeafArea3 = 10;

        /// <summary>
        /// Results are kept as strings with "0" as the starting text.
        /// </summary>
        public String PAR = "0";
        public String Sunflecks = "0";
        public String LeafArea = "0";
        public String LeafAngle = "0";
        public String GapFraction = "0";
        public double Chi = RENTELIO.CI110.App.Properties.Settings.Default.Default_PARLeafDistributionFactor;
        public double PARAboveCanopy = RENTELIO.CI110.App.Properties.Settings.Default.Default_PARLAI_AboveCanopy;
        public double SolarZenith = RENTELIO.CI110.App.Properties.Settings.Default.Default_PARSolarZenith;
        public bool SuntrackConfigurationEnabled = false;

        /// <summary>
        /// Creates the target folder if needed, then writes or replaces entries in the archive at
        /// aFilePath in a fixed order: cache.dat, Measurement.XML, then the measurement and camera
        /// images. The cache and XML are stored with CompressionLevel.None, the images with
        /// BestSpeed.
        /// </summary>
        public static void Save(String aFilePath, Measurement obj)
        {
            if (Directory.Exists(System.IO.Path.GetDirectoryName(aFilePath)) == false)
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(aFilePath));

            CompressionLevel cachingCompressionLevel = CompressionLevel.BestSpeed;

            //Fast-Caching system.  Compresses just a small chunk of info to quickly load
            DataUtil.ReviewRecord reviewRecord = DataUtil.BuildRecord(obj, System.IO.Path.GetFileName(aFilePath), "");
            // Fields are joined with 'ÿ', and any 'ÿ' inside a field becomes a space, so splitting
            // on 'ÿ' gives back four parts; a tag "aÿb", for example, is stored as "a b".
            String cache = reviewRecord.DateSaved.Ticks.ToString().Replace('ÿ', ' ') + 'ÿ' +
                            reviewRecord.FileName.Replace('ÿ', ' ') + 'ÿ' +
                            reviewRecord.Location.Replace('ÿ', ' ') + 'ÿ' +
                            reviewRecord.Tags.Replace('ÿ', ' ');

            CompressionUtil.CompressFile(cache, "cache.dat", aFilePath, CompressionLevel.None);
            //Save the XML for the measurement
            MemoryStream ms = new MemoryStream();
            // SerializeMeasurement disposes only its XmlWriter, which by default leaves the target
            // stream open, so ms can still be rewound and read.
            Measurement.SerializeMeasurement(ms, obj);
            // Rewound so the written XML is read from its first byte rather than from the end.
            ms.Position = 0;
            CompressionUtil.CompressFile(ms, "Measurement.XML", aFilePath, CompressionLevel.None);
            ms.Close();

            //Save the measurement image (2 MB)
            if (obj.MeasurementImage == null)
            {
                // With no image in memory, any earlier stored image is removed, so a later Load
                // won't bring back an image the measurement no longer has.
                if (CompressionUtil.ContainsFile("MeasurementImage", aFilePath) == true)
                    CompressionUtil.DeleteFile("MeasurementImage", aFilePath);
            }
            else
            {
                if (CompressionUtil.ContainsFile("MeasurementImage", aFilePath) == true)
                    CompressionUtil.DeleteFile("MeasurementImage", aFilePath);

                ms = new MemoryStream();
                // getImageFormat may rewrite obj.ImageFileFormat and the OutputFormat setting; the
                // camera image below uses the same format.
                ImageFormat imageFormat = getImageFormat(obj);
                obj.MeasurementImage.Save(ms, imageFormat);
                ms.Position = 0;
                // Finds the public static ImageFormat property equal to the chosen format and uses
                // its ToString text, lowercased, as the entry extension: Jpeg gives "jpeg" and
                // then "jpg", Png gives "png". Single throws if no property matches.
                var extension = typeof(ImageFormat)
                    .GetProperties(BindingFlags.Static | BindingFlags.Public).ToList()
                    .ConvertAll(new Converter<PropertyInfo, object>(property => property.GetValue(null, null))).Single(image_format => image_format.Equals(imageFormat)).ToString().ToLower().Replace("jpeg", "jpg");
                CompressionUtil.CompressFile(ms, "MeasurementImage." + extension, aFilePath, cachingCompressionLevel);
            }

            // Same steps as the measurement image: remove the old entry, encode, and write it as
            // CameraImage plus the extension.
            if (obj.CameraImage == null)
            {
                if (CompressionUtil.ContainsFile("CameraImage", aFilePath) == true)
                    CompressionUtil.DeleteFile("CameraImage", aFilePath);
            }
            else
            {
                // As for the measurement image, a change of image format leaves no older entry.
                if (CompressionUtil.ContainsFile("CameraImage", aFilePath) == true)
                    CompressionUtil.DeleteFile("CameraImage", aFilePath);

                ms = new MemoryStream();
                ImageFormat imageFormat = getImageFormat(obj);
                obj.CameraImage.Save(ms, imageFormat);
                ms.Position = 0;
                var extension = typeof(ImageFormat)
                    .GetProperties(BindingFlags.Static | BindingFlags.Public).ToList()
                    .ConvertAll(new Converter<PropertyInfo, object>(property => property.GetValue(null, null))).Single(image_format => image_format.Equals(imageFormat)).ToString().ToLower().Replace("jpeg", "jpg");
                CompressionUtil.CompressFile(ms, "CameraImage." + extension, aFilePath, cachingCompressionLevel);
            }
        }

        /// <summary>
        /// Maps ImageFileFormat to a GDI+ ImageFormat by a case-insensitive prefix test. It fills
        /// an empty value from Settings.Default.OutputFormat first and writes the trimmed text
        /// back. For example " JPG" becomes "JPG" and maps to Jpeg. "jpeg" or "tif" match no
        /// prefix, so the measurement and the OutputFormat setting are both set to "png" and Png is
        /// returned.
        /// </summary>
        public static ImageFormat getImageFormat(Measurement aMeasurement)
        {
            ImageFormat _output_format = null;
            if (aMeasurement.ImageFileFormat.Trim().Length == 0)
                aMeasurement.ImageFileFormat = RENTELIO.CI110.App.Properties.Settings.Default.OutputFormat;

            aMeasurement.ImageFileFormat = aMeasurement.ImageFileFormat.Trim();

            if (aMeasurement.ImageFileFormat.StartsWith("bmp", StringComparison.InvariantCultureIgnoreCase)) { _output_format = System.Drawing.Imaging.ImageFormat.Bmp; }
            else if (aMeasurement.ImageFileFormat.StartsWith("png", StringComparison.InvariantCultureIgnoreCase)) { _output_format = System.Drawing.Imaging.ImageFormat.Png; }
            else if (aMeasurement.ImageFileFormat.StartsWith("tiff", StringComparison.InvariantCultureIgnoreCase)) { _output_format = System.Drawing.Imaging.ImageFormat.Tiff; }
            else if (aMeasurement.ImageFileFormat.StartsWith("jpg", StringComparison.InvariantCultureIgnoreCase)) { _output_format = System.Drawing.Imaging.ImageFormat.Jpeg; }
            else if (aMeasurement.ImageFileFormat.StartsWith("exif", StringComparison.InvariantCultureIgnoreCase)) { _output_format = System.Drawing.Imaging.ImageFormat.Exif; }
            else if (aMeasurement.ImageFileFormat.StartsWith("gif", StringComparison.InvariantCultureIgnoreCase)) { _output_format = System.Drawing.Imaging.ImageFormat.Gif; }

            if (_output_format == null)
            {
                _output_format = ImageFormat.Png;
                RENTELIO.CI110.App.Properties.Settings.Default.OutputFormat = "png";
                aMeasurement.ImageFileFormat = "png";
            }
            return _output_format;
        }

        public static Measurement Load(String aFilePath)
        {
            return Measurement.Load(aFilePath, false);
        }

        /// <summary>
        /// Skip images may be set to true to prevent the system from having to load in multiple measurement files (which can take time)
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <param name="aSkipImages"></param>
        /// <returns></returns>
        public static Measurement Load(String aFilePath, bool aSkipImages)
        {
            Measurement obj = null;
            // Any failure decompressing or parsing Measurement.XML is logged and shown in a
            // message box, and becomes a null result with no images read.
            try
            {

                MemoryStream ms = CompressionUtil.DecompressFile("Measurement.XML", aFilePath);
                ms.Position = 0;
                obj = DeserializeMeasurement(ms);
                ms.Close();
            }
            catch (Exception xcpt)
            {
                RENTELIO.CI110.App.LogUtil.Write(LogUtil.RecordType.Error, xcpt.Source.ToString(), xcpt.ToString());
                MessageBox.Show("Error loading record", "Plant Canopy Analysis System", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // Images are looked up by entry name without the extension Save appends. Each Bitmap
            // is built over the decompressed stream, which is left open because GDI+ needs a
            // bitmap's source stream for the bitmap's lifetime.
            if (aSkipImages == false)
            {
                //This part has to de-compress and other stuff in between to get it to work
                if (CompressionUtil.ContainsFile("MeasurementImage", aFilePath) == true)
                    obj.MeasurementImage = new Bitmap(CompressionUtil.DecompressFile("MeasurementImage", aFilePath));
                if (CompressionUtil.ContainsFile("CameraImage", aFilePath) == true)
                    obj.CameraImage = new Bitmap(CompressionUtil.DecompressFile("CameraImage", aFilePath));
            }
            return obj;
        }

        /// <summary>
        /// Reads only cache.dat, so listing many archives avoids parsing XML or decoding images. It
        /// returns null when DecompressFile yields no stream. A cache that fails to parse, such as
        /// one with fewer than four fields or non-numeric ticks, yields a record dated now that
        /// carries only the archive's file name.
        /// </summary>
        public static DataUtil.ReviewRecord LoadReviewRecord(String aFilePath)
        {
            DataUtil.ReviewRecord reviewRecord = null;
            
            MemoryStream ms = CompressionUtil.DecompressFile("cache.dat", aFilePath);

            try
            {
                if (ms != null)
                {
                    // Fields come in the order Save writes them: ticks, file name, location, tags.
                    // Where the default encoding is UTF-8 (Mono) the entry starts with a byte
                    // order mark, which is dropped.
                    String[] vars = System.Text.Encoding.Default.GetString(ms.ToArray()).TrimStart('\uFEFF').Split('ÿ');
                    reviewRecord = new DataUtil.ReviewRecord();
                    // The first field holds DateTime ticks as Save wrote them, so new
                    // DateTime(ticks) restores the exact saved value.
                    reviewRecord.DateSaved = new DateTime(long.Parse(vars[0]));
                    reviewRecord.FileName = vars[1];
                    reviewRecord.Location = vars[2];
                    reviewRecord.Tags = vars[3];
                }
            }

            catch (Exception xcpt)
            {
                reviewRecord = new DataUtil.ReviewRecord();
                reviewRecord.DateSaved = DateTime.Now;
                reviewRecord.FileName = System.IO.Path.GetFileName(aFilePath);
            }

            return reviewRecord;
        }

        /// <summary>
        /// Reads UTF-8 XML with the same MeasurementXML root that SerializeMeasurement writes. DTD
        /// processing is prohibited, so a document with a DOCTYPE throws, and the null resolver
        /// means no external entity or schema is fetched.
        /// </summary>
        private static Measurement DeserializeMeasurement(Stream aFile)
        {
            XmlRootAttribute _root_attribute = new XmlRootAttribute();
            _root_attribute.ElementName = "MeasurementXML";
            _root_attribute.IsNullable = true;

            StreamReader reader = new StreamReader(aFile, System.Text.Encoding.UTF8);
            XmlSerializer xmls = new XmlSerializer(typeof(Measurement), _root_attribute);
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            return (Measurement)xmls.Deserialize(XmlReader.Create(reader, readerSettings));
        }

        /// <summary>
        /// Writes indented UTF-8 XML using the platform newline; disposing the writer at the end of
        /// the using block flushes everything into output.
        /// </summary>
        private static void SerializeMeasurement(Stream output, Measurement obj)
        {
            XmlRootAttribute _root_attribute = new XmlRootAttribute();
            _root_attribute.ElementName = "MeasurementXML";
            _root_attribute.IsNullable = true;

            XmlSerializer xmls = new XmlSerializer(obj.GetType(), _root_attribute);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = UTF8Encoding.UTF8;
            settings.Indent = true;
            settings.NewLineChars = Environment.NewLine;
            settings.ConformanceLevel = ConformanceLevel.Document;
            using (XmlWriter writer = XmlWriter.Create(output, settings))
            {
                xmls.Serialize(writer, obj);
            }
        }
    }

    //Global Data - Stuff that doesn't belog to the tab pages, but is still required for the operation of the program
    [Serializable, XmlRoot(ElementName = "SettingsXML")]
    class Constants
    {
        /// <summary>
        /// DateTime.MinValue serves as "no date"; Measurement.OnDisk tests against the same value.
        /// </summary>
        public static DateTime NullDate = DateTime.MinValue;
    }

    [Serializable, XmlRoot(ElementName = "SettingsXML")]
    public class CameraSettings
    {
        /// <summary>
        /// Field initializers run before this body, so the values set here win: Saturation and Hue
        /// end up 0.6 rather than 0.5, and exposure, camera contrast and brightness, lens offsets
        /// and ViewableRange come from settings. Gain and WhiteBalance_Automatic keep their
        /// initializers. XmlSerializer calls this constructor too, so elements missing from a
        /// stored file keep these values.
        /// </summary>
        public CameraSettings()
        {
            Saturation = 0.6f;
            Hue = 0.6f;
            Sharpness = 0.5f;
            ColorEnabled = true;
            Exposure_Automatic = Settings.Default.Default_ExposureAutomatic;
            Exposure = Settings.Default.Default_Exposure;
            Contrast = Settings.Default.Default_CameraContrast;
            Brightness = Settings.Default.Default_CameraBrightness;

            LensOffsetX = Settings.Default.LensOffsetX;
            LensOffsetY = Settings.Default.LensOffsetY;

            // Replaces the initializer of 170 with Settings.Default.LensFormat.
            ViewableRange = Settings.Default.LensFormat;
        }

        public float LensOffsetX = 0.0f;
        public float LensOffsetY = 0.0f;

        public float Saturation = 0.5f;
        public float Gain = 0;
        public float Hue = 0.5f;
        public float Sharpness = 0.5f;
        public bool ColorEnabled = true;

        public bool Exposure_Automatic = false;
        public float Exposure = 0;

        public float Contrast = 0;
        public float Brightness = 0;

        public bool WhiteBalance_Automatic = false;

        public int ViewableRange = 170;
    }
}
