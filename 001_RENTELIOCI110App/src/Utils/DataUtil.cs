/*
 * Builds output file names for measurements and the ReviewRecord summaries shown in the review
 * list. GetReviewRecords scans a folder newest first, loads a record from each .ci110 file, keeps
 * those that pass a text filter, and stops at a maximum. BuildRecord makes one record from a
 * measurement already in memory and applies the same filter. The filter matches, ignoring case, a
 * substring of the date in "yyyy-MM-dd HH:mm:ss" form, the file name, the tags or the location.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using RENTELIO.CI110.App.Data;

namespace RENTELIO.CI110.App.Utils
{
    public class DataUtil
    {
        public class ReviewRecord
        {
            public DateTime DateSaved;
            public String Tags;
            public String Location;
            public String FileName;
        }

        /// <summary>
        /// A measurement already on disk keeps its saved date. A new one uses its DateSaved if set,
        /// or the current time if DateSaved is MinValue. For example, with prefix "Site" and output
        /// folder "C:\Data", the result is "C:\Data\Site_&lt;yyyy-MM-dd_HHmmss&gt;.ci110". The
        /// backslash is added only if the folder lacks one.
        /// </summary>
        public static string GetNewFileName(Measurement aMeasurement)
        {
            String fileName = "";

            DateTime currentDate = aMeasurement.DateSaved;
            if (!aMeasurement.OnDisk)
            {
                currentDate = DateTime.Now;

                if (aMeasurement.DateSaved == DateTime.MinValue)
                {
                    fileName = currentDate.ToString("yyyy-MM-dd_HHmmss");
                }
                else
                {
                    fileName = aMeasurement.DateSaved.ToString("yyyy-MM-dd_HHmmss");
                }
            }
            else
            {
                fileName = aMeasurement.DateSaved.ToString("yyyy-MM-dd_HHmmss");
            }//ends if

            //Append filename prefix?
            if (Properties.Settings.Default.FilenamePrefix.Length > 0)
                fileName = Properties.Settings.Default.FilenamePrefix + "_" + fileName;

            //Append folder?
            if (Properties.Settings.Default.OutputFolder.EndsWith("\\"))
                fileName = Properties.Settings.Default.OutputFolder + fileName;
            else
                fileName = Properties.Settings.Default.OutputFolder + "\\" + fileName;

            return fileName + ".ci110";
        }

        public static ReviewRecord[] GetReviewRecords(String aPath, String aFilter, int aMax)
        {
            ArrayList records = new ArrayList();

            // A missing folder is created, so the scan below returns an empty array instead of
            // throwing.
            if (!Directory.Exists(aPath))
                Directory.CreateDirectory(aPath);

            int returnCount = 0;

            //Sort by create date, newest first.
            FileSystemInfo[] fileList = new DirectoryInfo(aPath).GetFileSystemInfos();
            // Entries are sorted by creation time and then reversed, so the newest come first.
            // Folders are included but are dropped by the extension test.
            var orderedFileList =
              (from f in fileList
              orderby f.CreationTime
              select f).Reverse();

            foreach (FileSystemInfo fsi in orderedFileList)
            {
                string fileName = fsi.FullName;

                if (fileName.EndsWith(".ci110", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A file that yields no record is skipped and not counted.
                    ReviewRecord rr = Measurement.LoadReviewRecord(fileName);
                    if (rr != null)
                    {
                        // Check filter
                        bool ignore = false;
                        // ignore starts true for a non-empty filter and is cleared by any match; only
                        // records with ignore false are kept.
                        if (aFilter != string.Empty)
                        {
                            ignore = true;
                            if (rr.DateSaved.ToString("yyyy-MM-dd HH:mm:ss").IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                                ignore = false;

                            if (rr.FileName.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                                ignore = false;

                            if (rr.Tags.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                                ignore = false;

                            if (rr.Location.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                                ignore = false;
                        }

                        if (ignore == false)
                        {
                            returnCount++;
                            records.Add(rr);
                        }
                    }

                    // The check runs after the add and stops once aMax records are held.
                    if (returnCount >= aMax)
                        break;
                }
            }

            return (ReviewRecord[])records.ToArray(typeof(ReviewRecord));
        }

        public static ReviewRecord BuildRecord(Measurement aMeasurement, String aFile, String aFilter)
        {
            Boolean ignore = false;
            ReviewRecord rr = null;

            rr = new ReviewRecord();

            rr.DateSaved = aMeasurement.DateSaved;
            rr.FileName = Path.GetFileName(aFile);

            // The coordinates get the same "0" prefix that the CSV export uses, so empty strings
            // parse as 0.
            String Longitude = aMeasurement.Longitude;
            String Latitude = aMeasurement.Latitude;

            if (!Longitude.Contains("-"))
            {
                Longitude = "0" + Longitude;
            }

            if (!Latitude.Contains("-"))
            {
                Latitude = "0" + Latitude;
            }

            // Unlike the export, this uses the current culture with three decimals. For example,
            // "12.3456" and "45.6789" give "12.346, 45.679", and a culture with a comma decimal
            // separator writes "12,346, 45,679".
            rr.Location = double.Parse(Longitude).ToString("#0.000") + ", " + double.Parse(Latitude).ToString("#0.000");
            rr.Tags = aMeasurement.LocationTags;

            // Check filter
            if (aFilter != string.Empty)
            {
                ignore = true;
                if (rr.DateSaved.ToString("yyyy-MM-dd HH:mm:ss").IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                    ignore = false;

                if (rr.FileName.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                    ignore = false;

                if (rr.Tags.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                    ignore = false;

                if (rr.Location.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) > -1)
                    ignore = false;
            }

            // Null tells the caller that the filter excluded the record. An empty filter keeps
            // every record.
            if (ignore)
                rr = null;

            return rr;
        }
    }//ends DataUtil
}
