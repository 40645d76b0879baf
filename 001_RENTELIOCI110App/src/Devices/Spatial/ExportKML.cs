/*
 * Exports the review list's active records to a KML file of placemarks followed by a fly-to tour,
 * then offers to open the file. On each show it checks a per-user registry key to pick between an
 * "installed" label and a download button. The export reads text templates from the program's KML
 * folder and fills each one per record with KMLUtil.UpdateKMLTemplate. It makes two passes over
 * the same list: the first writes placemarks and counts them, and that count sizes the progress
 * bar for the second pass, which writes the tour.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RENTELIO.CI110.App.Utils;
using RENTELIO.CI110.App.UI.TabPages;
using Microsoft.Win32;

namespace RENTELIO.CI110.App.Devices.Spatial
{
    public partial class ExportKML : UserControl
    {
        public ExportKML()
        {
            InitializeComponent();

            // The registry check runs whenever the control is shown, not only once at
            // construction.
            this.VisibleChanged += new EventHandler(ExportKML_VisibleChanged);
        }

        void ExportKML_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                //---Only check the registry at runtime
                if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
                {
                    RegistryKey GoogleKey;

                    // A missing key gives null, which shows the download button.
                    GoogleKey = Registry.CurrentUser.OpenSubKey(@"Software\Google\Google Earth Plus");
                    if (GoogleKey != null)
                    {
                        GoogleKey.Close();
                        lblGoogleEarthInstalled.Visible = true;
                        btnDownloadGoogleEarth.Visible = false;
                    }
                    else
                    {
                        lblGoogleEarthInstalled.Visible = false;
                        btnDownloadGoogleEarth.Visible = true;
                    }
                }
            }

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void btnDownloadGoogleEarth_Click(object sender, EventArgs e)
        {
            // Opens the address in the shell's default handler.
            Process.Start("http://www.google.com/#hl=en&source=hp&q=%22Google+Earth%22+Download&aq=f&aqi=n1g1g-c1g2g-c6&aql=&oq=&gs_rfai=CS6WaE4VQTP3oD4PSiAPy14DDBAAAAKoEBU_QBdgs&fp=c14410bd43b4a5fe");
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Disabled so that a second click cannot start another export while this one runs.
            btnNext.Enabled = false;
            try
            {
                // Keeps a name chosen on an earlier export; only an empty name gets the default.
                if (exportDataDialog.FileName.Length == 0)
                {
                    exportDataDialog.FileName = "Untitled CI-110 Tour and Placemarks.kml";
                }
                exportDataDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                if (exportDataDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    ListViewItem lviReviewItem;
                    Utils.DataUtil.ReviewRecord currentRecord;
                    ProgressBar progress = null;
                    Process p1;
                    // The review list writes a record without position in the current culture.
                    string noPosition = 0.0.ToString("#0.000") + ", " + 0.0.ToString("#0.000");

                    // Created before the inner try, so a failure here skips straight to the outer
                    // finally.
                    StreamWriter sw = File.CreateText(exportDataDialog.FileName);
                    //---Total items
                    int TotalItems = 0;
                    try
                    {
                        //---Start writing out KML file

                        string BasePath = FileUtil.GetProgramPath();
                        // Every template must exist; a missing one throws before any record is
                        // written, and the inner finally still closes the file.
                        string headerkml = File.ReadAllText(BasePath + "\\KML\\KML_Header.txt");
                        string placemarkHeader = File.ReadAllText(BasePath + "\\KML\\KML_Placemark_Header.txt");
                        string placemarkDescriptionData = File.ReadAllText(BasePath + "\\KML\\KML_Placemark_Description_Data.html");
                        string placemarkFooter = File.ReadAllText(BasePath + "\\KML\\KML_Placemark_Footer.txt");
                        string footerKML = File.ReadAllText(BasePath + "\\KML\\KML_Footer.txt");

                        string tourHeader = File.ReadAllText(BasePath + "\\KML\\KML_Tour_Header.txt");
                        string tourFlyto = File.ReadAllText(BasePath + "\\KML\\KML_Tour_FlyTo.txt");
                        string tourFooter = File.ReadAllText(BasePath + "\\KML\\KML_Tour_Footer.txt");

                        // Output order: header, every placemark, tour header, one fly-to per
                        // placemark, tour footer, footer.
                        sw.Write(headerkml);

                        //---Place marks
                        foreach (ListViewItem item in Program.MainForm.tpReview.lstRecords.Items)
                        {
                            lviReviewItem = item;
                            // Only rows whose text is "a", in either case, are exported.
                            if (lviReviewItem.Text.ToLower() == "a")
                            {
                                // The row's Tag is an index into ReviewTab.ReviewRecords.
                                currentRecord = ReviewTab.ReviewRecords[(int)lviReviewItem.Tag];

                                if (currentRecord.Location != noPosition)
                                {
                                    //---Write out the placmark by subsitituting values in the string
                                    sw.Write(KMLUtil.UpdateKMLTemplate(placemarkHeader, currentRecord));
                                    sw.Write(KMLUtil.UpdateKMLTemplate(placemarkDescriptionData, currentRecord));
                                    sw.Write(KMLUtil.UpdateKMLTemplate(placemarkFooter, currentRecord));

                                    TotalItems++;
                                }
                            }
                        }

                        //---Tour
                        progress = new ProgressBar("Exporting", TotalItems, 0, 0, false);
                        progress.StartPosition = FormStartPosition.CenterScreen;
                        progress.Show();

                        sw.Write(tourHeader);

                        foreach (ListViewItem item in Program.MainForm.tpReview.lstRecords.Items)
                        {
                            lviReviewItem = item;
                            if (lviReviewItem.Text.ToLower() == "a")
                            {
                                currentRecord = ReviewTab.ReviewRecords[(int)lviReviewItem.Tag];

                                if (currentRecord.Location != noPosition)
                                {
                                    progress.progressBarControl.Value += 1;
                                    // Lets the progress bar repaint during the loop.
                                    Application.DoEvents();

                                    //---Write out the tour fly-to by subsitituting values in the string
                                    sw.Write(KMLUtil.UpdateKMLTemplate(tourFlyto, currentRecord));
                                }
                            }
                        }

                        sw.Write(tourFooter);
                        sw.Write(footerKML);
                    }
                    finally
                    {
                        //---Close file, also when a template is missing or a write fails
                        sw.Close();
                        sw.Dispose();

                        if (progress != null)
                        {
                            progress.Close();
                        }
                    }

                    this.Cursor = Cursors.Default;

                    //---Handle output

                    if (TotalItems == 0)
                    {
                        MessageBox.Show(this, "No records were exported.  CI-110 measurement records must have a Longitude and Latitude to create KML.", "Error exporting KML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (MessageBox.Show(this, TotalItems.ToString() + " records were exported.  Would you like to open this file now?", "Export complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            try
                            {
                                // Opens the file with the program associated with its extension.
                                p1 = Process.Start(new ProcessStartInfo(exportDataDialog.FileName));
                            }
                            catch (Exception exc)
                            {
                                // Matched on message text, so this branch depends on the wording
                                // of the error.
                                if (exc.Message.Contains("No application is associated"))
                                {
                                    MessageBox.Show(this, "No program is associated in Windows with KML files.  Install Google Earth (or another KML compatible application) then try again.", "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, exc.Message, "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Restored whether the dialog was accepted or cancelled, or the export failed.
                btnNext.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }
    }
}
