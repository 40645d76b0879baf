/*
 * Writes review records to a KML file the user picks, built from text templates in the program's
 * KML folder. ExportKML reads every template first. It then writes the document header, a
 * placemark (header, description, footer) for each record, a tour section with one fly-to entry
 * per record, and the footers. UpdateKMLTemplate fills each template copy from the record's
 * measurement, loaded from the output folder, by calling updateTemplateData once per key.
 * Afterwards the user is told how many placemarks were written and may open the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Properties;

namespace RENTELIO.CI110.App.Utils
{
    public class KMLUtil
    {
        public static void ExportKML(DataUtil.ReviewRecord[] aReviewRecords)
        {

            SaveFileDialog fileSaveDialog = new SaveFileDialog();
            // A new dialog starts with an empty FileName, so this default name is always offered.
            if (fileSaveDialog.FileName.Length == 0)
            {
                fileSaveDialog.FileName = "Untitled CI-110 Tour and Placemarks.kml";
            }
            // Personal is the user's Documents folder.
            fileSaveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (fileSaveDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is created, or an existing one emptied, before any template is read, so
                // a missing template leaves it empty or partial.
                StreamWriter sw = File.CreateText(fileSaveDialog.FileName);
                int itemCount = 0;
                ProgressBar progressForm = null;
                try
                {
                    string programPath = FileUtil.GetProgramPath();

                    // If any of the eight templates is missing, the read throws out of ExportKML,
                    // and the completion message is skipped.
                    string kmlHeader = File.ReadAllText(programPath + "\\KML\\KML_Header.txt");
                    string kmlPlacemarkHeader = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Header.txt");
                    string kmlPlacemarkDescription = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Description_DataAndPhotos.html");
                    string kmlPlacemarkFooter = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Footer.txt");

                    string kmlTourHeader = File.ReadAllText(programPath + "\\KML\\KML_Tour_Header.txt");
                    string kmlTourFlyTo = File.ReadAllText(programPath + "\\KML\\KML_Tour_FlyTo.txt");
                    string kmlTourFooter = File.ReadAllText(programPath + "\\KML\\KML_Tour_Footer.txt");

                    string kmlFooter = File.ReadAllText(programPath + "\\KML\\KML_Footer.txt");


                    progressForm = new ProgressBar("Exporting", aReviewRecords.Length, 0, 0, false);
                    progressForm.StartPosition = FormStartPosition.CenterScreen;
                    progressForm.Show();


                    sw.Write(kmlHeader);
                    for (int i = 0; i < aReviewRecords.Length; i++)
                    {
                        DataUtil.ReviewRecord record = aReviewRecords[i];

                        // Each template pass loads the measurement again, so every record is loaded
                        // four times in all.
                        // A record that cannot be loaded gives empty text and is not counted.
                        string placemarkHeader = UpdateKMLTemplate(kmlPlacemarkHeader, record);
                        sw.Write(placemarkHeader);
                        sw.Write(UpdateKMLTemplate(kmlPlacemarkDescription, record));
                        sw.Write(UpdateKMLTemplate(kmlPlacemarkFooter, record));

                        // A failed load still writes the description and footer calls, but both
                        // return empty text, so nothing appears for that record.
                        if (placemarkHeader.Length > 0)
                        {
                            itemCount = itemCount + 1;
                        }
                
                    }

                    sw.Write(kmlTourHeader);

                    // The records are walked a second time because KML keeps all tour entries in
                    // their own section after the placemarks.
                    for (int i = 0; i < aReviewRecords.Length; i++)
                    {
                        DataUtil.ReviewRecord record = aReviewRecords[i];
                        // A record that fails to load writes nothing here and shows its error box
                        // again, so such a record raises four error boxes in all.
                        sw.Write(UpdateKMLTemplate(kmlTourFlyTo, record));
                        // The bar advances only in this second pass, one step per record. DoEvents
                        // lets the form repaint while the loop holds the UI thread.
                        progressForm.progressBarControl.Value = progressForm.progressBarControl.Value + 1;
                        Application.DoEvents();
                    }


                    sw.Write(kmlTourFooter);
                    sw.Write(kmlFooter);
                }
                finally
                {
                    // Closed also when a template is missing or a record fails, so the file
                    // is not left open and locked.
                    sw.Close();
                    sw.Dispose();

                    if (progressForm != null)
                    {
                        progressForm.Close();
                    }
                }

                //allow our end user to see the results of their export, if a program exists on their machine, then kick off that process
                if (MessageBox.Show(itemCount + " records were exported.  Would you like to open this file now?", "Export complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    try
                    {
                        // Hands the file to Windows to open with the program registered for its
                        // extension.
                        Process p = System.Diagnostics.Process.Start(new ProcessStartInfo(fileSaveDialog.FileName));
                    }
                    catch (Exception ex)
                    {
                        // This branch depends on the exact wording of the exception message. Any
                        // other message is shown as it is.
                        if (ex.Message.Contains("No application is associated"))
                        {
                            MessageBox.Show("No program is associated in Windows with KML files.  Install Google Earth (or another KML compatible application) then try again.", "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message, "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Replaces every occurrence of the key with the value. Text without the key comes back
        /// unchanged.
        /// </summary>
        public static string updateTemplateData(string aFileData, string aField, string aValue)
        {
            int index = aFileData.IndexOf(aField);
            if (index != -1)
            {
                return aFileData.Replace(aField, aValue);
            }
            return aFileData; 
        }

        /// <summary>
        /// Returns one template copy with its keys filled from the record's stored measurement, or
        /// an empty string when the measurement cannot be loaded. ExportKML treats that empty
        /// string as a failed record.
        /// </summary>
        public static string UpdateKMLTemplate(string aHTML, DataUtil.ReviewRecord aRecord)
        {
          
            string result = aHTML;
            string fixedSampleFileName = aRecord.DateSaved.ToString("yyMMddhhmmss");

            // The measurement path joins the OutputFolder setting with the record's file name.
            Measurement measurement = Measurement.Load(Path.Combine(Settings.Default.OutputFolder, aRecord.FileName));
            if (measurement == null)
            {
                MessageBox.Show("Error loading measurement: " + Path.Combine(Settings.Default.OutputFolder, aRecord.FileName), "Plant Canopy Analysis System", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }


            // A measurement that has no MeasurementImage is passed through the legacy library's
            // setup and Measure calls before its values are read.
            if (measurement.MeasurementImage == null)
            {

                LegacyDLLUtil.SetupEx(0, 0, 0, 0);
			
                LegacyDLLUtil.Measure(measurement);
            }
        
            // "HH" is the 24-hour clock, so 1 PM comes out as 13.
            result = updateTemplateData(result, "%TIMESTAMP%", measurement.DateSaved.ToString("yyyy-MM-dd HH:mm:ss"));

            result = updateTemplateData(result, "%FILENAME%", aRecord.FileName);
            // Both image keys are always left blank.
            result = updateTemplateData(result, "%PROCESSED_IMAGE%", "");
            result = updateTemplateData(result, "%RAW_IMAGE%", "");


            // Keys are replaced in sequence, so a value containing a later key's text would also
            // be replaced by that later step.
            result = updateTemplateData(result, "%PAR%", measurement.PAR);
            result = updateTemplateData(result, "%SUNFLECKS%", measurement.Sunflecks);
            result = updateTemplateData(result, "%LEAF_AREA_INDEX%", measurement.LeafArea);
            result = updateTemplateData(result, "%MEAN_LEAF_ANGLE%", measurement.LeafAngle);
            result = updateTemplateData(result, "%TRANSMISSION_COEFFICIENT_FOR_DIFFUSE_PENETRATION%", measurement.GapFraction);

            // The position is stored as the current culture writes it; KML takes a point as
            // decimal separator and a comma between the coordinates.
            result = updateTemplateData(result, "%LATITUDE%", measurement.Latitude.Replace(",", "."));
            result = updateTemplateData(result, "%LONGITUDE%", measurement.Longitude.Replace(",", "."));
            result = updateTemplateData(result, "%ALTITUDE%", measurement.Altitude.Replace(",", "."));

            // Each division adds one line ending in "</br>"; an index past the end of a shorter
            // array is caught here, and the placeholders take the lines gathered until then.
            string zenithDivisionStats = "";
            string extinctionStats = "";
            string transmissionStats = "";
            try
            {
                for (int i = 0; i < measurement.ZenithDivisions; i++)
                {
                    zenithDivisionStats = zenithDivisionStats + measurement.ZenithAngles[i].Trim() + "</br>";
                    // The three arrays are indexed together, so a shorter one leaves the lines
                    // uneven. For example, with 3 divisions, 3 zenith angles and 2 extinction
                    // coefficients, the third pass adds a zenith line and then throws: zenith gets
                    // 3 lines, extinction and transmission get 2.
                    extinctionStats = extinctionStats + measurement.ExtinctionCoefficients[i].Trim() + "</br>";
                    transmissionStats = transmissionStats + measurement.TransmissionCoefficients[i].Trim() + "</br>";
                }
            }
            catch (Exception ex)
            {

                // A null or short array only writes the exception text to the console, and the
                // export continues with what was gathered.
                Console.Write(ex.ToString());
    
            }
            result = updateTemplateData(result, "%ZENITH_DIVISION_STATS%", zenithDivisionStats);
            result = updateTemplateData(result, "%EXTINCTION_STATS%", extinctionStats);
            result = updateTemplateData(result, "%TRANSMISSION_STATS%", transmissionStats);
           
            // Same pattern for azimuth sectors.
            string azimuthAngleStats = "";
            string leafDistribution = "";
            try
            {
                // AzimuthDivions sets the loop count. AzimuthAngles and LeafDistribution are
                // indexed together, with the same uneven result when one of them is shorter.
                for (int i = 0; i < measurement.AzimuthDivions; i++)
                {
                    azimuthAngleStats = azimuthAngleStats + measurement.AzimuthAngles[i].Trim() + "</br>";
                    leafDistribution = leafDistribution + measurement.LeafDistribution[i].Trim() + "</br>";
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }
            result = updateTemplateData(result, "%AZIMUTH_DIVISION_STATS%", azimuthAngleStats);
            result = updateTemplateData(result, "%LEAF_DISTRIBUTION%", leafDistribution);
            // The returned text goes straight into the output file with no escaping.
            return result;
        }

    }
}
