/*
 * Runs the measurement screen: a live camera preview framed by a compass ring, capture by the
 * Start/Pause button, the Save button or a wand trigger polled by a timer, import of an image file
 * when no camera or wand is present, and display of the results that LegacyDLLUtil.Measure stores
 * on the measurement. The methods share Program.CurrentMeasurement and the flags savingRecord,
 * showProcessing and RealShowMeasurement, which drawCameraImages reads to choose what fills the
 * preview circle. DrawVisibleLayer paints the border and compass ring first, then calls
 * drawCameraImages for the inner disc. lstOptions picks which option control is shown and attached
 * to the preview box, and UpdateOptionsList rebuilds its entries when the camera or file state
 * changes.
 */
using RENTELIO.CI110.App.DirectShow;
using RENTELIO.CI110.App.Imaging;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace RENTELIO.CI110.App.UI.TabPages
{
    public partial class MeasurementTab : UserControl
    {
        /// <summary>
        /// Border art drawn once in the constructor at 725 x 725 as concentric ellipses with the
        /// middle left clear. DrawVisibleLayer copies it into the compass buffer on every redraw,
        /// so the ring does not need to be drawn again from scratch.
        /// </summary>
        private Bitmap cameraImageBackgroundBorder = null;
        /// <summary>
        /// Inner disc of the border, inset 20 px on each side, which gives (20, 20, 685, 685) for
        /// the 725 bitmap. DrawVisibleLayer draws only in the ring outside it and drawCameraImages
        /// clips to inside it, so the two draws split the preview without overlapping.
        /// </summary>
        public Rectangle cameraImageBackgroundBorderRect = Rectangle.Empty;
        /// <summary>
        /// Holds the measurement being saved while SaveRecord swaps Program.CurrentMeasurement for
        /// a new one, so its settings can be carried over to the new one.
        /// </summary>
        private Measurement LastMeasurement = null;
        /// <summary>
        /// Thread started for Obvanor mode in btnStart_Click; it runs ObvanorModeTask.
        /// </summary>
        public Thread ObvanorModeThread = null;
        /// <summary>
        /// Set true at the start of btnStart_Click and false at its end.
        /// </summary>
        public bool startingCamera = false;

        /// <summary>
        /// Image the preview box shows, created on first use at 725 x 725 and reused.
        /// DrawVisibleLayer paints the ring into it and drawCameraImages paints the inner disc, so
        /// DrawVisibleLayer must have run once before drawCameraImages has a bitmap to draw into.
        /// </summary>
        public Bitmap PreviewImageBitmap = null;

        private bool stillDrawVisibleLayer = false;
        public bool skipOffset = false;
        /// <summary>
        /// When true, buttonMonitor_Tick clears it, stops the camera and rebuilds the options list
        /// on its next tick.
        /// </summary>
        public bool StopCamera = false;
        /// <summary>
        /// Option text that was active at the previous selection change;
        /// lstOptions_SelectedIndexChanged uses it to hide and detach the old control and to ignore
        /// a repeat of the same choice.
        /// </summary>
        private string lastOptionsText = "";

        /// <summary>
        /// Builds the layout, prepares the border art and the round camera panel, then loads
        /// Program.CurrentMeasurement with the default camera image so the tab opens on a blank
        /// measurement. The camera panel stays hidden until StartRecordingVideo shows it.
        /// </summary>
        public MeasurementTab()
        {
            InitializeComponent();
            pnlCameraImage.Visible = false;
            UpdateOptionsList();

            // Each ellipse is inset by half its pen width so its stroke stays inside the 725
            // bitmap: the 20 px dark ring drawn at (10, 10, 705, 705) covers 0 to 20 px from the
            // edge, and the thin light rings sit on the outer edge.
            cameraImageBackgroundBorder = new Bitmap(725, 725);
            Graphics borderGraphics = Graphics.FromImage(cameraImageBackgroundBorder);
            borderGraphics.SmoothingMode = SmoothingMode.HighQuality;
            borderGraphics.CompositingQuality = CompositingQuality.HighQuality;
            borderGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            int borderWidth = 20;
            cameraImageBackgroundBorderRect = new Rectangle(borderWidth, borderWidth, cameraImageBackgroundBorder.Width - borderWidth * 2, cameraImageBackgroundBorder.Height - borderWidth * 2);
            borderGraphics.DrawEllipse(new Pen(Color.FromArgb(38, 38, 38), 20), 10, 10, cameraImageBackgroundBorder.Width - 20, cameraImageBackgroundBorder.Height - 20);
            borderGraphics.DrawEllipse(new Pen(Color.FromArgb(16, 16, 16), 6), 18, 18, cameraImageBackgroundBorder.Width - 36, cameraImageBackgroundBorder.Height - 36);
            borderGraphics.DrawEllipse(new Pen(Color.White, 2), 1, 1, cameraImageBackgroundBorder.Width - 2, cameraImageBackgroundBorder.Height - 2);
            borderGraphics.DrawEllipse(new Pen(Color.FromArgb(240, 240, 240), 2), 2, 2, cameraImageBackgroundBorder.Width - 4, cameraImageBackgroundBorder.Height - 4);
            borderGraphics.DrawEllipse(new Pen(Color.FromArgb(180, 180, 180), 2), 4, 4, cameraImageBackgroundBorder.Width - 8, cameraImageBackgroundBorder.Height - 8);
            borderGraphics.Flush();
            borderGraphics.Dispose();
            PreviewImagePictureBox.Image = cameraImageBackgroundBorder;

            // Clips the 701 x 701 camera panel to a 685 ellipse starting 8 px in, so the video
            // shows as a disc. The panel sits 12 px inside the preview box, and 12 + 8 = 20
            // matches the 20 px inset of the border's inner circle.
            GraphicsPath cameraPath = new GraphicsPath();
            cameraPath.AddEllipse(8, 8, 685, 685);
            pnlCameraImage.Region = new Region(cameraPath);

            // Lens offsets are percentages of the image size that shift the picture inside the
            // circle. drawCameraImages replaces them with the saved settings when a camera is
            // present and the measurement is not from disk; imported images get the same 14.5 and
            // 2.5.
            Program.CurrentMeasurement.CameraSettings.LensOffsetX = 14.5f;
            Program.CurrentMeasurement.CameraSettings.LensOffsetY = 2.5f;
            Program.CurrentMeasurement.CameraImage = Camera.GetDefaultCameraImage();
            Program.CurrentMeasurement.CameraImageThumbnail = Camera.GetCameraImageThumbnail(Program.CurrentMeasurement.CameraImage);
            // The forced draw paints the ring and the inner disc even though the control is not
            // yet shown, since DrawVisibleLayer otherwise returns when Visible is false.
            LoadMeasurement(Program.CurrentMeasurement);
            DrawVisibleLayer(true, false);

            // The handler is attached to the tab and to the options panel only, so presses on
            // other child controls do not move the window.
            this.MouseDown += new MouseEventHandler(MeasurementTab_MouseDown);
            pnlOptions.MouseDown += new MouseEventHandler(MeasurementTab_MouseDown);
        }

        /// <summary>
        /// Left-button press handler that turns a press on the tab background into a window drag.
        /// </summary>
        private void MeasurementTab_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Dragging anywhere on the tab moves the main window by posing as a caption click,
                // but only when the window is not maximized, and only on Windows, where user32 is.
                if (Program.MainForm.WindowState != FormWindowState.Maximized && Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // Releasing the mouse capture this control took on the press lets the sent
                    // caption click start the system's window move while the button is still down.
                    ReleaseCapture();
                    SendMessage(Program.MainForm.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
        }

        public void Setup()
        {
        }

        #region Form Event Handlers

        /// <summary>
        /// Fills the result labels from the strings and arrays of a measured Measurement. PAR,
        /// LeafArea and LeafAngle go through Double.Parse, which throws on text that is not a
        /// number; when called from LoadMeasurement that is swallowed by its outer catch, leaving
        /// the zeroed labels from ResetMeasurementCalculations. The zenith and azimuth tables need
        /// TransmissionCoefficients, ExtinctionCoefficients and LeafDistribution to hold at least
        /// as many entries as there are divisions.
        /// </summary>
        private void LoadMeasurementCalculations(Measurement aMeasurement)
        {
            bool result;
            double sunflecksValue = 0;
            // Sunflecks is stored as text: "42.5" shows as "42.5%", while text carrying a percent
            // sign, such as "0.0%", fails TryParse and shows as "0".
            result = Double.TryParse(aMeasurement.Sunflecks, out sunflecksValue);

            if (result)
            {
                // Capped at 100, so a stored 123.4 shows as "100.0%"; negative values are not
                // raised here.
                if (sunflecksValue > 100)
                {
                    sunflecksValue = 100;
                }
                lblSunflecksValue.Text = sunflecksValue.ToString("#0.0") + "%";
            }
            else
            {
                lblSunflecksValue.Text = "0";
            }

            lblPARValue.Text = Double.Parse(aMeasurement.PAR).ToString("#0.0");
            // PAR LAI is computed from the measurement's chi, above-canopy PAR, the PAR reading
            // and the solar zenith, then turned into text so it can be screened before parsing.
            string parLAI = PARLAIUtil.GetLAI(aMeasurement.Chi, aMeasurement.PARAboveCanopy, Double.Parse(aMeasurement.PAR), aMeasurement.SolarZenith).ToString();
            double parLAIValue = 0;
            // Any character other than a digit or '.' turns the whole result into "0", so a
            // negative "-0.5", an exponent form such as "1E-05", text like "NaN", or a comma
            // decimal separator from the current culture all end up showing "0.00".
            foreach (char c in parLAI)
            {
                if ((!Char.IsNumber(c)) && (c != '.'))
                {
                    parLAI = "0";
                    break;
                }
            }
            result = Double.TryParse(parLAI, out parLAIValue);
            if (result)
            {
                lblPARLAI.Text = parLAIValue.ToString("#0.00");
            }
            else
            {
                lblPARLAI.Text = "0";
            }


            lblLeafAreaIndexValue.Text = Double.Parse(aMeasurement.LeafArea).ToString("#0.00");
            // The stored angle may carry a degree sign; it is stripped before parsing and put back
            // after formatting, so "34.567°" shows as "34.57°".
            lblMeanLeafAngleValue.Text = Double.Parse(aMeasurement.LeafAngle.Replace("°", "")).ToString("#0.00") + "°";
            lblTransmissionCoefficientValue.Text = aMeasurement.GapFraction;

            // The zenith range between the two blackout angles is split into ZenithDivisions equal
            // bands, and each row shows its band's middle angle. From 0 to 60 with 4 divisions the
            // width is 15 and the half width 7.5, so the rows read 7.50°, 22.50°, 37.50° and
            // 52.50°.
            double zenithWidth = ((aMeasurement.ZenithBlackoutAngle2 - aMeasurement.ZenithBlackoutAngle1) / aMeasurement.ZenithDivisions);
            double startAngle = aMeasurement.ZenithBlackoutAngle1;
            double endAngle = aMeasurement.ZenithBlackoutAngle2;
            double zenithInterval = ((aMeasurement.ZenithBlackoutAngle2 - aMeasurement.ZenithBlackoutAngle1) / aMeasurement.ZenithDivisions / 2.0);

            lblZenithStats.Text = "";
            lblExtinctionCoefficientStats.Text = "";
            lblTransmissionCoefficientStats.Text = "";

            // Each pass appends one line to three stacked labels, so row i of the zenith,
            // transmission and extinction columns lines up by line count; with zero divisions all
            // three stay empty.
            for (int i = 0; i < aMeasurement.ZenithDivisions; ++i)
            {
                lblZenithStats.Text += (aMeasurement.ZenithBlackoutAngle1 + (zenithWidth * i) + zenithInterval).ToString("#0.00") + "°\n";
                double nextOffset = startAngle + ((i + 0.5) * zenithInterval);
                lblTransmissionCoefficientStats.Text += aMeasurement.TransmissionCoefficients[i] + "\n";
                lblExtinctionCoefficientStats.Text += aMeasurement.ExtinctionCoefficients[i] + "\n";
            }

            lblExtinctionCoefficientStats.Invalidate();
            lblTransmissionCoefficientStats.Invalidate();
            double azimuthLow = 0;
            double azimuthHigh = 0;

            if (aMeasurement.AzimuthBlackoutAngle1 < aMeasurement.AzimuthBlackoutAngle2)
            {
                azimuthLow = aMeasurement.AzimuthBlackoutAngle1;
                azimuthHigh = aMeasurement.AzimuthBlackoutAngle2;
            }
            else
            {
                azimuthLow = aMeasurement.AzimuthBlackoutAngle2;
                azimuthHigh = aMeasurement.AzimuthBlackoutAngle1;
            }

            // Azimuth rows split the full 360° evenly: with 4 divisions each row is 90° wide,
            // giving "0° - 90°" through "270° - 360°", and 7 divisions give rounded bounds such as
            // "51° - 103°".
            double azimuthWidth = ((double)360 / aMeasurement.AzimuthDivions);

            lblAzimuthStats.Text = "";
            lblDistributionStats.Text = "";

            for (int i = 0; i < aMeasurement.AzimuthDivions; ++i)
            {
                lblAzimuthStats.Text += (azimuthWidth * i).ToString("#0") + "° - " + (azimuthWidth * (i + 1)).ToString("#0") + "°\n";
                lblDistributionStats.Text += aMeasurement.LeafDistribution[i] + "\n";
            }

            lblAzimuthStats.Invalidate();
            lblDistributionStats.Invalidate();
            // Pumps pending messages so the rewritten labels paint before the caller goes on to
            // its next step.
            Application.DoEvents();
        }

        /// <summary>
        /// Puts every result label back to zero while still building the zenith and azimuth row
        /// headings from the measurement's current angles and division counts, so the tables have
        /// the right rows before results exist. The band arithmetic is the same as in
        /// LoadMeasurementCalculations.
        /// </summary>
        private void ResetMeasurementCalculations(Measurement aMeasurement)
        {
            lblSunflecksValue.Text = "0.0%"; lblPARValue.Text = "0.0"; lblLeafAreaIndexValue.Text = "0.00"; lblMeanLeafAngleValue.Text = "0.00°"; lblTransmissionCoefficientValue.Text = "0.00";

            double zenithWidth = ((aMeasurement.ZenithBlackoutAngle2 - aMeasurement.ZenithBlackoutAngle1) / aMeasurement.ZenithDivisions);
            double startAngle = aMeasurement.ZenithBlackoutAngle1;
            double endAngle = aMeasurement.ZenithBlackoutAngle2;
            double zenithInterval = ((aMeasurement.ZenithBlackoutAngle2 - aMeasurement.ZenithBlackoutAngle1) / aMeasurement.ZenithDivisions / 2.0);

            lblZenithStats.Text = ""; lblExtinctionCoefficientStats.Text = ""; lblTransmissionCoefficientStats.Text = "";

            for (int i = 0; i < aMeasurement.ZenithDivisions; ++i)
            {
                lblZenithStats.Text += (aMeasurement.ZenithBlackoutAngle1 + (zenithWidth * i) + zenithInterval).ToString("#0.00") + "°\n";
                double nextOffset = startAngle + ((i + 0.5) * zenithInterval);
                lblTransmissionCoefficientStats.Text += "0.00\n";
                lblExtinctionCoefficientStats.Text += "0.00\n";
            }

            lblExtinctionCoefficientStats.Invalidate();
            lblTransmissionCoefficientStats.Invalidate();

            double azimuthLow = 0;
            double azimuthHigh = 0;

            if (aMeasurement.AzimuthBlackoutAngle1 < aMeasurement.AzimuthBlackoutAngle2)
            {
                azimuthLow = aMeasurement.AzimuthBlackoutAngle1;
                azimuthHigh = aMeasurement.AzimuthBlackoutAngle2;
            }
            else
            {
                azimuthLow = aMeasurement.AzimuthBlackoutAngle2;
                azimuthHigh = aMeasurement.AzimuthBlackoutAngle1;
            }

            double azimuthWidth = ((double)360 / aMeasurement.AzimuthDivions);

            lblAzimuthStats.Text = ""; lblDistributionStats.Text = "";

            for (int i = 0; i < aMeasurement.AzimuthDivions; ++i)
            {
                lblAzimuthStats.Text += (azimuthWidth * i).ToString("#0") + "° - " + (azimuthWidth * (i + 1)).ToString("#0") + "°\n";
                lblDistributionStats.Text += "0.00\n";
            }

            lblAzimuthStats.Invalidate();
            lblDistributionStats.Invalidate();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows a measurement on the tab: clears the result labels, prepares the camera images,
        /// sets the GPS indicator, switches between the live-preview and review layouts, runs the
        /// measurement if it has no result image yet, then fills the labels and applies the chosen
        /// option again. Any exception anywhere in it is swallowed, so a failure leaves the screen
        /// as far as it got.
        /// </summary>
        public void LoadMeasurement(Measurement aMeasurement)
        {
            try
            {
                ResetMeasurementCalculations(aMeasurement);
                try
                {
                    // A measurement read from disk keeps its own image and only gains a thumbnail
                    // if it lacks one; a new measurement has its camera image replaced with the
                    // default image.
                    if (aMeasurement.OnDisk)
                    {
                        if (aMeasurement.CameraImageThumbnail == null)
                        {
                            aMeasurement.CameraImageThumbnail = Camera.GetCameraImageThumbnail(aMeasurement.CameraImage);
                        }

                        // With DirectShowHelper turned off, btnSave_Click takes its first branch,
                        // which saves this record in place instead of grabbing a new frame; the
                        // button then reads "Update".
                        DirectShowHelper.Enabled = false;
                        btnSave.Text = "Update";
                    }
                    else
                    {
                        aMeasurement.CameraImage = Camera.GetDefaultCameraImage();
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.Write(LogUtil.RecordType.Error, ex.Source, ex.ToString());
                }
                //GPS Check

                if (aMeasurement.GPSLock.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                {
                    lblGPSLockValue.Text = "Yes";
                    lblGPSLockValue.ForeColor = Color.DarkGreen;
                }
                else
                {
                    lblGPSLockValue.Text = "No";
                    lblGPSLockValue.ForeColor = Color.Red;
                }

                // New measurements get the live-preview layout; one from disk refreshes the small
                // thumbnail only when the results view ("Edit" on the button) is already open.
                if (!aMeasurement.OnDisk)
                {
                    SetupDialogForLivePreview();
                }
                else
                {
                    if (btnEditData.Text.Equals("Edit"))
                    {
                        this.toggleEditDataImage();
                    }
                }

                // With the options panel open the preview stays on the camera view. With it
                // hidden, the main form's measurement tab is set to show the result, and the
                // measurement is run first if it has no result thumbnail, with the processing
                // circle drawn before the run and the result drawn after it.
                if (pnlOptions.Visible)
                {
                    Program.MainForm.tpMeasurement.RealShowMeasurement = false;
                    UpdateOptionsList();
                }
                else
                {
                    if (aMeasurement.MeasurementImageThumbnail == null)
                    {
                        showProcessing = true;
                        DrawVisibleLayer(true);

                        Application.DoEvents();
                        LegacyDLLUtil.Measure(aMeasurement);
                        showProcessing = false;

                        DrawVisibleLayer(true);
                        Application.DoEvents();
                    }
                    Program.MainForm.tpMeasurement.RealShowMeasurement = true;

                }
                // The labels are filled after any measurement run above, so they show what that
                // run produced.
                LoadMeasurementCalculations(aMeasurement);
                // A null sender gets past the same-option check in
                // lstOptions_SelectedIndexChanged, so the option control is shown and attached
                // again even when the choice has not changed.
                lstOptions_SelectedIndexChanged(null, null);
            }
            catch { }
        }

        /// <summary>
        /// When true, drawCameraImages shows the result thumbnail in the preview circle and
        /// toggleEditDataImage puts the camera image in the small thumbnail; when false the roles
        /// swap and the preview follows the selected option.
        /// </summary>
        public bool RealShowMeasurement = false;

        /// <summary>
        /// Layout for working on a new measurement: hides the transmission headline, opens the
        /// options panel and enables all three buttons with their capture-time captions.
        /// </summary>
        private void SetupDialogForLivePreview()
        {
            lblTransmissionCoefficientTitle.Visible = false;
            lblTransmissionCoefficientValue.Visible = false;
            btnEditData.Text = "Data";
            pnlOptions.Visible = true;
            btnStart.Visible = true;
            btnStart.Enabled = true;
            btnEditData.Enabled = true;
            btnSave.Enabled = true;
            btnSave.Text = "Save";
        }

        /// <summary>
        /// Thread body for the background branch of SaveRecord: stamps the save time, makes a new
        /// file name and writes the file off the UI thread.
        /// </summary>
        private void AsyncSave(object aMeasurement)
        {
            Program.CurrentMeasurement.DateSaved = DateTime.Now;
            Program.CurrentFileName = DataUtil.GetNewFileName(Program.CurrentMeasurement);
            Measurement.Save(Program.CurrentFileName, Program.CurrentMeasurement);
        }

        /// <summary>
        /// True while a capture or save is under way. drawCameraImages then paints the saving
        /// circle in place of any image, and DrawVisibleLayer takes its path that invalidates the
        /// whole preview.
        /// </summary>
        public bool savingRecord = false;

        /// <summary>
        /// True while a slow step runs, such as LegacyDLLUtil.Measure or stopping the camera;
        /// callers set it, draw once so the processing circle shows, then clear it. In
        /// drawCameraImages it ranks below savingRecord.
        /// </summary>
        public bool showProcessing = false;

        /// <summary>
        /// Writes Program.CurrentMeasurement to disk and, when aLoadNew is set, replaces it with a
        /// fresh Measurement seeded from the one just saved. The review tab is first told to reload
        /// its data and its search box is cleared, so the new record shows there. savingRecord is
        /// cleared at the end whatever the caller set.
        /// </summary>
        private void SaveRecord(bool aLoadNew, bool aWait)
        {
            ((MainForm)this.ParentForm).tpReview.LoadDefaultData = true;
            ((MainForm)this.ParentForm).tpReview.lstSearchKeywords.Text = "";
            LastMeasurement = Program.CurrentMeasurement;
            aWait = true;

            if (aWait)
            {
                // A file name is made only the first time; a later save of the same measurement
                // writes over the same file, which is how "Update" rewrites a record.
                if (Program.CurrentFileName == string.Empty)
                {
                    Program.CurrentMeasurement.DateSaved = DateTime.Now;
                    Program.CurrentFileName = DataUtil.GetNewFileName(Program.CurrentMeasurement);
                }
                Measurement.Save(Program.CurrentFileName, Program.CurrentMeasurement);
            }

            else
            {
                Thread saveThread = new Thread(new ParameterizedThreadStart(AsyncSave));
                saveThread.IsBackground = true;
                saveThread.Priority = ThreadPriority.Lowest;
                Program.AsyncSaveThreads.Add(saveThread);
                saveThread.Start(LastMeasurement);
            }
            // The new measurement takes its camera and image settings, sky and leaf filter
            // samples, zenith and azimuth setup and binary conversion choice from the measurement
            // just saved, so back-to-back captures are processed the same way; the lens format
            // comes from the settings.
            if (aLoadNew)
            {
                Program.CurrentFileName = string.Empty;
                Program.CurrentMeasurement = new Measurement();
                Program.CurrentMeasurement.CameraSettings.Exposure = LastMeasurement.CameraSettings.Exposure;
                Program.CurrentMeasurement.CameraSettings.Exposure_Automatic = LastMeasurement.CameraSettings.Exposure_Automatic;
                Program.CurrentMeasurement.CameraSettings.ColorEnabled = LastMeasurement.CameraSettings.ColorEnabled;
                Program.CurrentMeasurement.CameraSettings.Hue = LastMeasurement.CameraSettings.Hue;
                Program.CurrentMeasurement.CameraSettings.ViewableRange = Properties.Settings.Default.LensFormat;
                Program.CurrentMeasurement.CameraSettings.Saturation = LastMeasurement.CameraSettings.Saturation;
                Program.CurrentMeasurement.CameraSettings.Sharpness = LastMeasurement.CameraSettings.Sharpness;
                Program.CurrentMeasurement.CameraSettings.Brightness = LastMeasurement.CameraSettings.Brightness;
                Program.CurrentMeasurement.CameraSettings.Contrast = LastMeasurement.CameraSettings.Contrast;
                Program.CurrentMeasurement.CameraSettings.WhiteBalance_Automatic = LastMeasurement.CameraSettings.WhiteBalance_Automatic;
                Program.CurrentMeasurement.ImageContrast = LastMeasurement.ImageContrast;
                Program.CurrentMeasurement.ImageBrightness = LastMeasurement.ImageBrightness;
                Program.CurrentMeasurement.ImageGamma = LastMeasurement.ImageGamma;
                Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea1 = LastMeasurement.SkyCloudFilterDarkestLeafArea1;
                Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea2 = LastMeasurement.SkyCloudFilterDarkestLeafArea2;
                Program.CurrentMeasurement.SkyCloudFilterDarkestLeafArea3 = LastMeasurement.SkyCloudFilterDarkestLeafArea3;
                Program.CurrentMeasurement.SkyCloudFilterDarkestSky1 = LastMeasurement.SkyCloudFilterDarkestSky1;
                Program.CurrentMeasurement.SkyCloudFilterDarkestSky2 = LastMeasurement.SkyCloudFilterDarkestSky2;
                Program.CurrentMeasurement.SkyCloudFilterDarkestSky3 = LastMeasurement.SkyCloudFilterDarkestSky3;
                Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea1 = LastMeasurement.SkyCloudFilterLightestLeafArea1;
                Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea2 = LastMeasurement.SkyCloudFilterLightestLeafArea2;
                Program.CurrentMeasurement.SkyCloudFilterLightestLeafArea3 = LastMeasurement.SkyCloudFilterLightestLeafArea3;
                Program.CurrentMeasurement.ZenithAngles = LastMeasurement.ZenithAngles;
                Program.CurrentMeasurement.ZenithBlackoutAngle1 = LastMeasurement.ZenithBlackoutAngle1;
                Program.CurrentMeasurement.ZenithBlackoutAngle2 = LastMeasurement.ZenithBlackoutAngle2;
                Program.CurrentMeasurement.AzimuthAngles = LastMeasurement.AzimuthAngles;
                Program.CurrentMeasurement.AzimuthBlackoutAngle1 = LastMeasurement.AzimuthBlackoutAngle1;
                Program.CurrentMeasurement.AzimuthBlackoutAngle2 = LastMeasurement.AzimuthBlackoutAngle2;
                Program.CurrentMeasurement.BinaryConversionMethod = LastMeasurement.BinaryConversionMethod;
                Program.CurrentMeasurement.BinaryConversionThreshold = LastMeasurement.BinaryConversionThreshold;
                Program.CurrentMeasurement.ImageBrightness = LastMeasurement.ImageBrightness;
                Program.CurrentMeasurement.ImageContrast = LastMeasurement.ImageContrast;
                Program.CurrentMeasurement.ImageGamma = LastMeasurement.ImageGamma;
                Program.CurrentMeasurement.LocationTags = Properties.Settings.Default.DefaultLocationTag;
                // These four assignments come after the copies above and win, so exposure,
                // automatic exposure, camera contrast and camera brightness start from the saved
                // defaults, not from the last measurement.
                Program.CurrentMeasurement.CameraSettings.Exposure = Properties.Settings.Default.Default_Exposure;
                Program.CurrentMeasurement.CameraSettings.Exposure_Automatic = Properties.Settings.Default.Default_ExposureAutomatic;
                Program.CurrentMeasurement.CameraSettings.Contrast = Properties.Settings.Default.Default_CameraContrast;
                Program.CurrentMeasurement.CameraSettings.Brightness = Properties.Settings.Default.Default_CameraBrightness;
            }

            savingRecord = false;
        }

        public double lastBinaryConversionThreshold = -1;
        private int lastBinaryConversionMethod = 0;

        #endregion

        #region Public Methods

        /// <summary>
        /// Same as passing an empty name, so the file dialog picks the image.
        /// </summary>
        public void LoadMeasurementFromDisk()
        {
            LoadMeasurementFromDisk(string.Empty);
        }

        /// <summary>
        /// Imports an image file as the camera image of Program.CurrentMeasurement, fitted into a
        /// 640 x 480 frame, and clears any earlier result so it is measured again. An empty name
        /// opens the dialog; if it is cancelled, or the file does not exist, nothing changes. A
        /// load failure is written to the console and reported in a message box.
        /// </summary>
        public void LoadMeasurementFromDisk(string aFileName)
        {
            if (aFileName == string.Empty)
            {
                if (importImageDialog.ShowDialog() == DialogResult.OK)
                {
                    aFileName = importImageDialog.FileName;
                }
            }
            if (File.Exists(aFileName))
            {
                try
                {
                    pnlCameraImage.Visible = false;
                    Program.CurrentMeasurement.OriginalImageFilePath = aFileName;
                    Bitmap OriginalImage = (Bitmap)Image.FromFile(aFileName);
                    // Imported images are rotated 180 degrees before use; the rotated copy lets
                    // the file go.
                    Bitmap FileImage = OriginalImage;
                    OriginalImage = GraphicsUtil.RotateImage(FileImage, 180);
                    FileImage.Dispose();
                    // The image is scaled to fit a 450 x 450 box and centred on a 640 x 480
                    // canvas. If the fitted size comes back as 450 x 338, the draw starts at x =
                    // -((450 - 640) / 2) = 95 and y = -((338 - 480) / 2) = 71.
                    Size NewSize = GraphicsUtil.ResizeMaintainAspectRatio(450, 450, OriginalImage.Width, OriginalImage.Height);
                    Bitmap ResizedOriginalImage = GraphicsUtil.Create24BitBitmap(640, 480);
                    ResizedOriginalImage.SetResolution(OriginalImage.HorizontalResolution, OriginalImage.VerticalResolution);
                    Graphics g = Graphics.FromImage(ResizedOriginalImage);
                    RectangleF destRect = new RectangleF(((NewSize.Width - 640) / 2) * -1, ((NewSize.Height - 480) / 2) * -1, NewSize.Width, NewSize.Height);
                    RectangleF srcRect = new RectangleF(0, 0, OriginalImage.Width, OriginalImage.Height);
                    g.DrawImage(OriginalImage, destRect, srcRect, GraphicsUnit.Pixel);
                    g.Dispose();
                    OriginalImage.Dispose();
                    Program.CurrentMeasurement.CameraImage = ResizedOriginalImage;
                    Program.CurrentMeasurement.CameraImageThumbnail = Camera.GetCameraImageThumbnail(Program.CurrentMeasurement.CameraImage);
                    // Clearing the result image and its thumbnail makes later views run the
                    // measurement again on the imported picture.
                    Program.CurrentMeasurement.MeasurementImage = null;
                    Program.CurrentMeasurement.MeasurementImageThumbnail = null;
                    Program.CurrentMeasurement.CameraSettings.LensOffsetX = 14.5f;
                    Program.CurrentMeasurement.CameraSettings.LensOffsetY = 2.5f;
                    drawCameraImages();
                    DrawVisibleLayer();
                    btnSave.Enabled = true;
                    btnEditData.Enabled = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    MessageBox.Show(@"Error loading image.");
                }
            }
        }

        /// <summary>
        /// Switches the tab into live capture: draws the processing circle once, starts the camera
        /// into the round camera panel, turns on camera mode and the compass timer, and shows the
        /// panel. If the options panel was hidden it is opened; otherwise the results view is
        /// closed.
        /// </summary>
        public void StartRecordingVideo()
        {
            Program.CurrentMeasurement.MeasurementImageThumbnail = null;
            showProcessing = true;
            DrawVisibleLayer();
            showProcessing = false;
            Application.DoEvents();

            Camera.Start(pnlCameraImage);
            btnStart.Text = "Pause";
            btnSave.Text = "Save";
            ((MainForm)this.ParentForm).tabPages.CameraMode = true;
            timerDrawCompass.Enabled = true;

            pnlCameraImage.Visible = true;
            // The preview box's transparent style lets the video window below it show only on
            // Windows; elsewhere the camera panel must lie above it.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                pnlCameraImage.BringToFront();
            }

            DirectShowHelper.HideVideoWindow();
            DirectShowHelper.UpdateAllProperties();

            if (!pnlOptions.Visible)
            {
                pnlOptions.Visible = true;
                UpdateOptionsList();
                // Setting Text selects the "Exposure" entry only if UpdateOptionsList put it in
                // the list, which it does for a started camera whose device name does not contain
                // "2821".
                lstOptions.Text = "Exposure";
            }
            else
            {
                btnEditData.Text = "Data";
                lblTransmissionCoefficientTitle.Visible = false;
            }
        }

        /// <summary>
        /// Draws only when the control is visible, and includes the camera disc.
        /// </summary>
        public void DrawVisibleLayer()
        {
            DrawVisibleLayer(false, false);
        }

        public void DrawVisibleLayer(bool aForce)
        {
            DrawVisibleLayer(aForce, false);
        }

        /// <summary>
        /// Scratch bitmap where the border and compass are composed before being copied into the
        /// preview through the ring clip; made once at 725 x 725 and reused.
        /// </summary>
        Bitmap compassDrawingBuffer = null;
        int compassCount = 0;

        /// <summary>
        /// Repaints the preview box: composes border plus compass, copies that into
        /// PreviewImageBitmap only in the ring outside the inner circle, then, unless aCompassOnly
        /// is set, has drawCameraImages fill the inner circle. With aCompassOnly only the ring is
        /// invalidated, which the compass timer uses for bearing updates.
        /// </summary>
        public void DrawVisibleLayer(bool aForce, bool aCompassOnly)
        {
            // aForce lets callers draw while the control is hidden, as the constructor and
            // LoadMeasurement do.
            if (Visible || aForce == true)
            {
                if (compassDrawingBuffer == null)
                {
                    compassDrawingBuffer = GraphicsUtil.Create32BitBitmap(725, 725);
                }
                Graphics compassDrawingGraphics = Graphics.FromImage(compassDrawingBuffer);
                compassDrawingGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                compassDrawingGraphics.SmoothingMode = SmoothingMode.None;
                compassDrawingGraphics.PixelOffsetMode = PixelOffsetMode.None;
                compassDrawingGraphics.CompositingQuality = CompositingQuality.AssumeLinear;
                // The buffer is reset to the border art on every call so the previous bearing's
                // needle does not remain.
                compassDrawingGraphics.DrawImage(cameraImageBackgroundBorder, 0, 0, 725, 725);
                if (Program.CurrentMeasurement != null)
                {
                    CompassUtil.UpdateBitmap(compassDrawingGraphics, Program.CurrentMeasurement.CompassBearing);
                }
                else
                {
                    CompassUtil.UpdateBitmap(compassDrawingGraphics, 0);
                }
                compassDrawingGraphics.Dispose();
                // Two ellipses in one path fill with the alternate rule, so the clip is the ring
                // between the 685 inner circle and the 725 outer one, leaving the inner disc for
                // drawCameraImages.
                GraphicsPath path = new GraphicsPath();
                path.AddEllipse(cameraImageBackgroundBorderRect);
                path.AddEllipse(0, 0, 725, 725);

                if (PreviewImageBitmap == null)
                {
                    PreviewImageBitmap = GraphicsUtil.Create32BitBitmap(725, 725);
                }
                Graphics previewImageGraphics = Graphics.FromImage(PreviewImageBitmap);
                previewImageGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                previewImageGraphics.SmoothingMode = SmoothingMode.None;
                previewImageGraphics.PixelOffsetMode = PixelOffsetMode.None;
                previewImageGraphics.CompositingQuality = CompositingQuality.AssumeLinear;
                previewImageGraphics.SetClip(path);
                previewImageGraphics.DrawImage(compassDrawingBuffer, 0, 0, 725, 725);

                previewImageGraphics.Flush();
                previewImageGraphics.Dispose();

                PreviewImagePictureBox.Image = PreviewImageBitmap;
                if (aCompassOnly)
                {
                    PreviewImagePictureBox.Invalidate(new Region(path));
                }
                else
                {
                    // Both branches redraw the inner disc; the second also invalidates the whole
                    // 725 square and pumps messages so the change shows at once, which happens
                    // whenever a save is under way, the camera panel is hidden, the location
                    // control is open or the camera is not started.
                    if (!savingRecord && pnlCameraImage.Visible && !ucLocation.Visible && Camera.State == Camera.CameraState.Started)
                    {
                        drawCameraImages();
                    }
                    else
                    {
                        drawCameraImages();
                        path.Reset();
                        path.AddRectangle(new Rectangle(0, 0, 725, 725));
                        PreviewImagePictureBox.Invalidate(new Region(path));
                        Application.DoEvents();
                    }
                }
                path.Dispose();
            }
        }

        #endregion

        #region View/Control Events

        /// <summary>
        /// Calls the two-argument version with a screen refresh.
        /// </summary>
        public void StopLivePreview(bool doMeasurement)
        {
            StopLivePreview(doMeasurement, true);
        }

        /// <summary>
        /// Ends live capture: turns off camera mode and the compass timer, copies the current video
        /// frame into a new CameraImage, hides and invalidates the camera panel, stops the camera
        /// and rebuilds the thumbnail. The frame is taken before Camera.Stop runs. Any exception is
        /// written to the console and the remaining steps are skipped.
        /// </summary>
        public void StopLivePreview(bool doMeasurement, bool aRefreshScreen)
        {
            try
            {
                ((MainForm)this.ParentForm).tabPages.CameraMode = false;
                timerDrawCompass.Enabled = false;
                // The bitmap is the frame's 640 x 480, the size the grab and the import give.
                Program.CurrentMeasurement.CameraImage = GraphicsUtil.Create32BitBitmap(640, 480);
                Graphics g = Graphics.FromImage(Program.CurrentMeasurement.CameraImage);
                g.DrawImageUnscaled(DirectShowHelper.getImage(), 0, 0, 640, 480);
                g.Flush();
                g.Dispose();
                pnlCameraImage.Visible = false;
                GraphicsPath p = new GraphicsPath();
                p.AddEllipse(0, 0, pnlCameraImage.Width, pnlCameraImage.Height);
                pnlCameraImage.Invalidate(new Region(p));
                Application.DoEvents();

                Application.DoEvents();
                Camera.Stop();
                // drawCameraImages draws thumbnails rather than CameraImage, so the thumbnail is
                // rebuilt here; without it the preview would keep the previous picture.
                Program.CurrentMeasurement.CameraImageThumbnail = Camera.GetCameraImageThumbnail(Program.CurrentMeasurement.CameraImage);
                if (aRefreshScreen)
                {
                    DrawVisibleLayer(true);
                }
                btnStart.Text = "Start";
                btnStart.Invalidate();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces CameraImage with the grabber's current frame, calling getImage again with no
        /// pause until it returns a non-null image, so the calling thread waits until a frame
        /// arrives. The thumbnail is cleared so drawCameraImages or toggleEditDataImage rebuilds it
        /// from the new frame.
        /// </summary>
        public void GetCameraImageOnTheFly()
        {
            Program.CurrentMeasurement.CameraImage = null;
            
            while (Program.CurrentMeasurement.CameraImage == null)
            {
                Program.CurrentMeasurement.CameraImage = DirectShowHelper.getImage();
            }

            Program.CurrentMeasurement.CameraImageThumbnail = null;
        }

        /// <summary>
        /// Paints the inner disc of PreviewImageBitmap, choosing in this order: saving circle while
        /// savingRecord, processing circle while showProcessing, result thumbnail while
        /// RealShowMeasurement, otherwise a view chosen by the selected option. Most option views
        /// redraw the camera thumbnail with the measurement's brightness, contrast and gamma
        /// applied. Every exception is swallowed, so a missing thumbnail during a switch leaves a
        /// black or partly drawn disc.
        /// </summary>
        private void drawCameraImages()
        {
            try
            {
                if (Camera.IsPresent())
                {
                    // For a live measurement the lens offsets follow the saved settings; when they
                    // differ, the new values are stored and the camera preview is attached to the
                    // camera panel again.
                    if (!Program.CurrentMeasurement.OnDisk)
                    {
                        if ((Program.CurrentMeasurement.CameraSettings.LensOffsetX != Properties.Settings.Default.LensOffsetX) ||
                            (Program.CurrentMeasurement.CameraSettings.LensOffsetY != Properties.Settings.Default.LensOffsetY))
                        {
                            //New Measurement
                            Program.CurrentMeasurement.CameraSettings.LensOffsetX = Properties.Settings.Default.LensOffsetX;
                            Program.CurrentMeasurement.CameraSettings.LensOffsetY = Properties.Settings.Default.LensOffsetY;
                            Camera.ChangeCameraPreviewControl(Program.MainForm.tpMeasurement.pnlCameraImage);
                        }
                    }
                }

                // Source rectangle of the video window's size placed at the camera offset; only
                // the result draw in the gap fraction view uses it.
                Rectangle sourceForMeasurementPreview = new Rectangle(cameraWindowOffset.X, cameraWindowOffset.Y, Camera.VideoWindowSize.Width, Camera.VideoWindowSize.Height);
                // The destination shifts the thumbnail left and up by the lens offset percentages
                // of the video window size, nudges it 5 right and 4 down, and shrinks it by 6 on
                // each axis. For a 700 x 700 window with offsets 14.5 and 2.5: x = 12 - 101 + 5 =
                // -84, y = 12 - 17 + 4 = -1, size 694 x 694.
                Rectangle destinationForMeasurementPreview = new Rectangle(cameraWindowOffset.X - (int)(Camera.VideoWindowSize.Width * (Program.CurrentMeasurement.CameraSettings.LensOffsetX / 100)) + 5,
                    cameraWindowOffset.Y - (int)(Camera.VideoWindowSize.Height * (Program.CurrentMeasurement.CameraSettings.LensOffsetY / 100)) + 3 + 1, Camera.VideoWindowSize.Width - 6, Camera.VideoWindowSize.Height - 6);

                Graphics previewImageGraphics = Graphics.FromImage(PreviewImageBitmap);
                previewImageGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                previewImageGraphics.SmoothingMode = SmoothingMode.None;
                previewImageGraphics.CompositingQuality = CompositingQuality.AssumeLinear;
                GraphicsPath path = new GraphicsPath();
                path.AddEllipse(cameraImageBackgroundBorderRect);
                // Clipping to the inner circle keeps every draw below off the border ring; the
                // clear then blackens the disc before anything is drawn on it.
                previewImageGraphics.SetClip(path);
                path.Dispose();
                previewImageGraphics.Clear(Color.Black);
                // Leaves the disc black and stops when there is no measurement, or no camera image
                // while the location control is closed, unless a save is under way, in which case
                // the saving circle is still drawn.
                if (!savingRecord && (Program.CurrentMeasurement == null || (Program.CurrentMeasurement.CameraImage == null && !ucLocation.Visible)))
                {
                    previewImageGraphics.Clear(Color.Black);
                    previewImageGraphics.Dispose();
                    return;
                }
                // The thumbnail is built lazily here, so callers only need to clear it after
                // changing CameraImage.
                if (Program.CurrentMeasurement.CameraImageThumbnail == null && Program.CurrentMeasurement.CameraImage != null)
                {
                    Program.CurrentMeasurement.CameraImageThumbnail = Camera.GetCameraImageThumbnail(Program.CurrentMeasurement.CameraImage);
                }
                if (this.savingRecord)
                {
                    previewImageGraphics.DrawImage(Properties.Resources.SavingCircle, 0, 0, 725, 725);
                }

                else if (this.showProcessing)
                {
                    previewImageGraphics.DrawImage(Properties.Resources.ProcessingCircle, 0, 0, 725, 725);
                }
                else if (RealShowMeasurement)
                {
                    if (Program.CurrentMeasurement != null && Program.CurrentMeasurement.MeasurementImageThumbnail != null)
                    {
                        previewImageGraphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        previewImageGraphics.SmoothingMode = SmoothingMode.HighQuality;
                        previewImageGraphics.CompositingQuality = CompositingQuality.HighQuality;
                        previewImageGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        previewImageGraphics.DrawImage(Program.CurrentMeasurement.MeasurementImageThumbnail, 12, 12, 701, 701);
                        previewImageGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                        previewImageGraphics.SmoothingMode = SmoothingMode.None;
                        previewImageGraphics.CompositingQuality = CompositingQuality.AssumeLinear;
                    }
                }
                else
                {
                    // The option views compare lstOptions.Text with the exact list strings, so an
                    // entry renamed in UpdateOptionsList must be renamed here and in
                    // lstOptions_SelectedIndexChanged too.
                    if (lstOptions.Text.Equals("Brightness, Contrast & Gamma"))
                    {
                        Bitmap tempBitmap = GraphicsUtil.Create24BitBitmap(Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                        Graphics gDrawingForImageEffects = Graphics.FromImage(tempBitmap);
                        gDrawingForImageEffects.DrawImage(Program.CurrentMeasurement.CameraImageThumbnail, 0, 0, Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                        gDrawingForImageEffects.Dispose();
                        // ImageBrightness, ImageContrast and ImageGamma are passed scaled by 100
                        // and truncated to int, so 1.5 becomes 150.
                        GraphicsUtil.AdjustBrightnessContrastGamma(tempBitmap, (int)(Program.CurrentMeasurement.ImageBrightness * 100), (int)(Program.CurrentMeasurement.ImageContrast * 100), (int)(Program.CurrentMeasurement.ImageGamma * 100));
                        previewImageGraphics.DrawImage(tempBitmap, destinationForMeasurementPreview);
                        tempBitmap.Dispose();
                    }

                    else if (lstOptions.Text.Equals("Azimuth Divisons") || lstOptions.Text.Equals("Zenith Divisons"))
                    {
                        Bitmap tempBitmap = GraphicsUtil.Create24BitBitmap(Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                        Graphics gDrawingForImageEffects = Graphics.FromImage(tempBitmap);
                        gDrawingForImageEffects.DrawImage(Program.CurrentMeasurement.CameraImageThumbnail, 0, 0, Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                        gDrawingForImageEffects.Dispose();
                        GraphicsUtil.AdjustBrightnessContrastGamma(tempBitmap, (int)(Program.CurrentMeasurement.ImageBrightness * 100), (int)(Program.CurrentMeasurement.ImageContrast * 100), (int)(Program.CurrentMeasurement.ImageGamma * 100));
                        previewImageGraphics.DrawImage(tempBitmap, destinationForMeasurementPreview);
                        tempBitmap.Dispose();
                    }

                    else if (lstOptions.Text.Equals("Sky & Leaf Filter"))
                    {
                        Bitmap tempBitmap = GraphicsUtil.Create24BitBitmap(Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                        Graphics gDrawingForImageEffects = Graphics.FromImage(tempBitmap);
                        gDrawingForImageEffects.DrawImage(Program.CurrentMeasurement.CameraImageThumbnail, 0, 0, Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                        gDrawingForImageEffects.Dispose();
                        GraphicsUtil.AdjustBrightnessContrastGamma(tempBitmap, (int)(Program.CurrentMeasurement.ImageBrightness * 100), (int)(Program.CurrentMeasurement.ImageContrast * 100), (int)(Program.CurrentMeasurement.ImageGamma * 100));

                        // Unless the control asks for the original, the sky and leaf filter is
                        // applied to the adjusted copy; the processing circle is drawn and pushed
                        // to the screen first so it shows while the filter runs.
                        if (!ucSkyLeafFilter.DrawOriginal)
                        {
                            previewImageGraphics.DrawImage(Properties.Resources.ProcessingCircle, 0, 0);
                            PreviewImagePictureBox.Invalidate();
                            Application.DoEvents();
                            tempBitmap = BSSkyCloudFilter.Apply(tempBitmap, Program.CurrentMeasurement);
                        }

                        previewImageGraphics.DrawImage(tempBitmap, destinationForMeasurementPreview);
                        tempBitmap.Dispose();
                    }

                    else if (ucBinaryConversion.Visible)
                    {
                        // In the gap fraction view the disc is white with the processing circle
                        // until a result thumbnail exists, and shows the camera thumbnail after
                        // that.
                        if (Program.CurrentMeasurement.MeasurementImageThumbnail == null)
                        {
                            previewImageGraphics.Clear(Color.White);
                            previewImageGraphics.DrawImage(Properties.Resources.ProcessingCircle, 0, 0, 725, 725);
                        }
                        else
                        {
                            if (!RealShowMeasurement)
                            {
                                previewImageGraphics.DrawImage(Program.CurrentMeasurement.CameraImageThumbnail, destinationForMeasurementPreview);
                            }
                            else
                            {
                                previewImageGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                previewImageGraphics.SmoothingMode = SmoothingMode.HighQuality;
                                previewImageGraphics.CompositingQuality = CompositingQuality.HighQuality;
                                previewImageGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                                previewImageGraphics.DrawImage(Program.CurrentMeasurement.MeasurementImageThumbnail, sourceForMeasurementPreview);
                                previewImageGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                                previewImageGraphics.SmoothingMode = SmoothingMode.None;
                                previewImageGraphics.CompositingQuality = CompositingQuality.AssumeLinear;
                            }
                        }
                    }
                    else if (ucLocation.Visible)
                    {
                        // While the camera is starting or running in the location view nothing is
                        // drawn over the black disc; otherwise the adjusted camera thumbnail is
                        // shown.
                        if (Camera.State == Camera.CameraState.Started || Camera.State == Camera.CameraState.Starting)
                        {
                        }
                        else
                        {
                            Bitmap tempBitmap = GraphicsUtil.Create24BitBitmap(Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                            Graphics gDrawingForImageEffects = Graphics.FromImage(tempBitmap);
                            gDrawingForImageEffects.DrawImage(Program.CurrentMeasurement.CameraImageThumbnail, 0, 0, Program.CurrentMeasurement.CameraImageThumbnail.Width, Program.CurrentMeasurement.CameraImageThumbnail.Height);
                            gDrawingForImageEffects.Dispose();
                            GraphicsUtil.AdjustBrightnessContrastGamma(tempBitmap, (int)(Program.CurrentMeasurement.ImageBrightness * 100), (int)(Program.CurrentMeasurement.ImageContrast * 100), (int)(Program.CurrentMeasurement.ImageGamma * 100));
                            previewImageGraphics.DrawImage(tempBitmap, destinationForMeasurementPreview);
                            tempBitmap.Dispose();
                        }
                    }
                    else
                    {
                        // Any other option draws the plain camera thumbnail with high-quality
                        // scaling, or leaves the disc black when there is none.
                        if (Program.CurrentMeasurement.CameraImageThumbnail == null)
                        {
                            previewImageGraphics.Clear(Color.Black);
                        }
                        else
                        {
                            previewImageGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            previewImageGraphics.SmoothingMode = SmoothingMode.HighQuality;
                            previewImageGraphics.CompositingQuality = CompositingQuality.HighQuality;
                            previewImageGraphics.DrawImage(Program.CurrentMeasurement.CameraImageThumbnail, destinationForMeasurementPreview);
                        }
                    }

                }

                previewImageGraphics.Flush();
                previewImageGraphics.ResetClip();
                previewImageGraphics.Dispose();
                if (PreviewImagePictureBox.Image != PreviewImageBitmap)
                {
                    PreviewImagePictureBox.Image = PreviewImageBitmap;
                }
            }
            catch (Exception) { }//Various exceptions are thrown while transitioning between different measurement images.
        }

        /// <summary>
        /// Compass timer. For a measurement from disk it draws the stored bearing once and stops
        /// itself. For a live one with the wand enabled it shows PAR and sunflecks, copies them
        /// into the PAR control when that is open, takes the bearing and GPS data from the wand and
        /// redraws the ring. It then keeps itself running at 100 ms instead of the designer's 500
        /// ms. Exceptions are swallowed.
        /// </summary>
        private void timerDrawCompass_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Program.CurrentMeasurement.OnDisk)
                {
                    timerDrawCompass.Enabled = false;
                    DrawVisibleLayer(true, true);
                }
                else
                {
                    if (WandMonitor.Enabled)
                    {
                        lblPARValue.ForeColor = Color.Orange;

                        // Negative PAR shows as "0.0"; otherwise "##0.#" keeps one optional
                        // decimal, so 1234.56 shows "1234.6" and 12 shows "12".
                        if (WandMonitor.CurrentPAR() < 0)
                        {
                            lblPARValue.Text = "0.0";
                        }
                        else
                        {
                            lblPARValue.Text = WandMonitor.CurrentPAR().ToString("##0.#");
                        }

                        lblSunflecksValue.ForeColor = Color.Orange;

                        // Sunflecks are clamped for display only: below 0 shows "0.0%", above 100
                        // shows "100.0%".
                        if (WandMonitor.CurrentSunflecks() < 0)
                        {
                            lblSunflecksValue.Text = "0.0%";
                        }
                        else if (WandMonitor.CurrentSunflecks() > 100)
                        {
                            lblSunflecksValue.Text = "100.0%";
                        }
                        else
                        {
                            lblSunflecksValue.Text = WandMonitor.CurrentSunflecks().ToString("##0.#") + "%";
                        }

                        // Apply to parsensors UserControl as well if the user control is active.
                        if (ucPARSensors.Visible == true)
                        {
                            ucPARSensors.lblPARValue.Text = lblPARValue.Text;
                            ucPARSensors.lblSunflecksValue.Text = lblSunflecksValue.Text;
                        }

                        // Storing the bearing on the measurement lets DrawVisibleLayer draw it;
                        // with aCompassOnly only the ring is invalidated, so the camera disc is
                        // left alone.
                        Program.CurrentMeasurement.CompassBearing = WandMonitor.Device.Bearing;
                        DrawVisibleLayer(true, true);
                        if (WandMonitor.Device.GPSFix)
                        {
                            lblGPSLockValue.Text = "Yes";
                            lblGPSLockValue.ForeColor = Color.DarkGreen;
                            // Position fields are written only while the wand reports a fix;
                            // without one the last stored values stay on the measurement.
                            Program.CurrentMeasurement.Latitude = WandMonitor.Device.Latitude.ToString();
                            Program.CurrentMeasurement.Longitude = WandMonitor.Device.Longitude.ToString();
                            Program.CurrentMeasurement.Altitude = WandMonitor.Device.Altitude.ToString();
                            Program.CurrentMeasurement.GPSSatelliteCount = WandMonitor.Device.Satellites.ToString();
                        }
                        else
                        {
                            lblGPSLockValue.Text = "No";
                            lblGPSLockValue.ForeColor = Color.Red;
                        }
                        // The measurement's GPSLock takes the label text, "Yes" or "No", which
                        // LoadMeasurement later compares without regard to case.
                        Program.CurrentMeasurement.GPSLock = lblGPSLockValue.Text;

                    } // wand is enabled.

                    timerDrawCompass.Interval = 100;
                    timerDrawCompass.Enabled = true;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Start/Pause button, which acts on its caption. The button is disabled while the handler
        /// runs, so a second click cannot re-enter while the camera starts or stops.
        /// </summary>
        public void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = false;
            startingCamera = true;
            picThumbnail.Visible = false;

            if (btnStart.Text.Equals("Start"))
            {
                btnEditData.Text = "Data";
                pnlOptions.Visible = true;
                pnlOptions.BringToFront();
                lblTransmissionCoefficientValue.SendToBack();
                lblTransmissionCoefficientValue.Visible = false;
                lblTransmissionCoefficientTitle.SendToBack();
                lblTransmissionCoefficientTitle.Visible = false;
                RealShowMeasurement = false;
                // A measurement loaded from disk (the save button reads "Update") is replaced with
                // a new one, so starting does not write over a saved record; an unsaved one is
                // reused.
                if (btnSave.Text.Equals("Update"))
                {
                    Program.CurrentMeasurement = new Measurement();
                    btnSave.Text = "Save";
                }
                Program.CurrentFileName = string.Empty;
                // The camera and location settings start from the saved defaults, which Pause and
                // btnSave_Click write back to Properties.Settings.Default.
                Program.CurrentMeasurement.LocationTags = Properties.Settings.Default.DefaultLocationTag;
                Program.CurrentMeasurement.CameraSettings.Gain = Properties.Settings.Default.Default_CameraGain;
                Program.CurrentMeasurement.CameraSettings.Hue = Properties.Settings.Default.Default_CameraHue;
                Program.CurrentMeasurement.CameraSettings.Saturation = Properties.Settings.Default.Default_CameraSaturation;
                Program.CurrentMeasurement.CameraSettings.Exposure = Properties.Settings.Default.Default_Exposure;
                Program.CurrentMeasurement.CameraSettings.Exposure_Automatic = Properties.Settings.Default.Default_ExposureAutomatic;
                Program.CurrentMeasurement.CameraSettings.Contrast = Properties.Settings.Default.Default_CameraContrast;
                Program.CurrentMeasurement.CameraSettings.Brightness = Properties.Settings.Default.Default_CameraBrightness;

                // With neither camera nor wand present, Start imports an image file instead of
                // starting the camera.
                if (!Camera.IsPresent() && !WandMonitor.IsPresent())
                {
                    LoadMeasurementFromDisk();
                }

                else
                {
                    try
                    {
                        StartRecordingVideo();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(@"Error initializing camera.");
                        DrawVisibleLayer(true);

                        Application.DoEvents();
                        btnStart.Text = "Start";
                    }
                    // The wand is enabled even when the camera failed to start, so the trigger and
                    // compass still work.
                    WandMonitor.Enabled = true;
                }
                UpdateOptionsList();
                lstOptions_SelectedIndexChanged(null, null);

                // Obvanor mode selects the last option entry and starts ObvanorModeTask on a
                // thread at the lowest priority.
                if (Program.ObvanorMode)
                {
                    lstOptions.SelectedIndex = lstOptions.Items.Count - 1;
                    this.ObvanorModeThread = new Thread(new ThreadStart(ObvanorModeTask));
                    this.ObvanorModeThread.Priority = ThreadPriority.Lowest;
                    this.ObvanorModeThread.Start();
                }
            }
            else if (btnStart.Text.Equals("Pause"))
            {
                // Pause stores the current camera settings as defaults, stops the live preview
                // with the processing circle shown, and records the wand's PAR and sunflecks on
                // the measurement, storing "0.00" and "0.0" for readings of zero or below.
                RealShowMeasurement = false;
                Properties.Settings.Default.DefaultLocationTag = Program.CurrentMeasurement.LocationTags;
                Properties.Settings.Default.Default_CameraGain = Program.CurrentMeasurement.CameraSettings.Gain;
                Properties.Settings.Default.Default_CameraHue = Program.CurrentMeasurement.CameraSettings.Hue;
                Properties.Settings.Default.Default_CameraSaturation = Program.CurrentMeasurement.CameraSettings.Saturation;
                Properties.Settings.Default.Default_Exposure = Program.CurrentMeasurement.CameraSettings.Exposure;
                Properties.Settings.Default.Default_ExposureAutomatic = Program.CurrentMeasurement.CameraSettings.Exposure_Automatic;
                Properties.Settings.Default.Default_CameraContrast = Program.CurrentMeasurement.CameraSettings.Contrast;
                Properties.Settings.Default.Default_CameraBrightness = Program.CurrentMeasurement.CameraSettings.Brightness;

                showProcessing = true;
                DrawVisibleLayer(true);

                StopLivePreview(false, true);
                showProcessing = false;

                WandMonitor.Enabled = false;

                if (WandMonitor.CurrentPAR() > 0)
                {
                    Program.CurrentMeasurement.PAR = WandMonitor.CurrentPAR().ToString();
                }
                else
                {
                    Program.CurrentMeasurement.PAR = "0.00";
                }

                if (WandMonitor.CurrentSunflecks() > 0)
                {
                    // Any percent sign is removed so LoadMeasurementCalculations can parse the
                    // value.
                    Program.CurrentMeasurement.Sunflecks = WandMonitor.CurrentSunflecks().ToString().Replace("%", "");
                }
                else
                {
                    Program.CurrentMeasurement.Sunflecks = "0.0";
                }
                btnEditData.Enabled = true;
                btnSave.Enabled = true;
                UpdateOptionsList();
                DrawVisibleLayer(true);
                Application.DoEvents();
            }
            startingCamera = false;
            btnStart.Enabled = true;

        }

        /// <summary>
        /// Steps through every combination of contrast, saturation, gain and brightness at 0, 0.25,
        /// 0.5 and 0.75, which is 4 values each and 256 captures, with automatic exposure on. For
        /// each it sets the values, fires the wand trigger and waits for the capture. When all are
        /// done it turns Obvanor mode off and tells the user.
        /// </summary>
        private void ObvanorModeTask()
        {
            int startingHashCode = 0;
            for (int contrast = 0; contrast < 100; contrast += 25)
            {
                for (int saturation = 0; saturation < 100; saturation += 25)
                {
                    for (int gain = 0; gain < 100; gain += 25)
                    {

                        for (int brightness = 0; brightness < 100; brightness += 25)
                        {
                            Program.CurrentMeasurement.CameraSettings.Exposure_Automatic = true;
                            Program.CurrentMeasurement.CameraSettings.Exposure = 0;
                            Program.CurrentMeasurement.CameraSettings.Contrast = ((float)contrast / 100);
                            Program.CurrentMeasurement.CameraSettings.Brightness = ((float)brightness / 100);
                            Program.CurrentMeasurement.CameraSettings.Saturation = ((float)saturation / 100);
                            Program.CurrentMeasurement.CameraSettings.Gain = ((float)gain / 100);
                            // The hash taken before triggering is the marker: the loop polls every
                            // 500 ms until it differs, and the trigger itself is handled by
                            // buttonMonitor_Tick on the UI thread.
                            startingHashCode = Program.CurrentMeasurement.GetHashCode();
                            WandMonitor.Device.TriggerState = true;
                            while (Program.CurrentMeasurement.GetHashCode() == startingHashCode)
                            {
                                Thread.Sleep(500);
                            }
                        }
                    }
                }
            }
            Program.ObvanorMode = false;
            MessageBox.Show(@"Obvanor Mode has been disabled.");
        }

        /// <summary>
        /// Polls every 150 ms for a stop request in StopCamera and for a wand trigger. On a trigger
        /// it locks the controls, shows the saving circle, plays the shutter sound, records PAR and
        /// sunflecks, grabs the current frame and saves it as a new record, then restores the
        /// camera view and unlocks everything.
        /// </summary>
        private void buttonMonitor_Tick(object sender, EventArgs e)
        {
            // The timer is off while the handler runs, so the DoEvents calls inside cannot start
            // another tick of this handler before this one finishes; it is turned back on at the
            // end.
            buttonMonitor.Enabled = false;
            if (StopCamera)
            {
                StopCamera = false;
                btnStart.Text = "Start";

                try
                {
                    Camera.Stop(true);
                }
                catch (Exception)
                {
                    
                }
                UpdateOptionsList();
            }
            // A trigger counts only while the wand is enabled; the wand is disabled at once and
            // enabled again only after ResetTrigger at the end.
            if (WandMonitor.Device.TriggerState && WandMonitor.Enabled)
            {
                if (Program.ObvanorMode)
                {
                    DirectShowHelper.UpdateAllProperties();
                }
                lstOptions.Enabled = false;
                pnlOptions.Enabled = false;
                WandMonitor.Enabled = false;
                // Whether the live panel was showing is remembered so it is brought back only if
                // it was.
                bool cameraWasVisible = pnlCameraImage.Visible;

                savingRecord = true;
                btnSave.Enabled = false;
                btnEditData.Enabled = false;
                btnStart.Enabled = false;
                DirectShowHelper.ignoreForASecond = false;
                pnlCameraImage.Visible = false;
                savingRecord = true;
                DrawVisibleLayer();
                PreviewImagePictureBox.Invalidate();
                PreviewImagePictureBox.Refresh();
                Application.DoEvents();
                Program.snapEffect.Play();
                // Readings of zero or below are stored as "0.00" for PAR and "0.0%" for sunflecks.
                if (WandMonitor.CurrentPAR() > 0)
                {
                    Program.CurrentMeasurement.PAR = WandMonitor.CurrentPAR().ToString();
                }
                else
                {
                    Program.CurrentMeasurement.PAR = "0.00";
                }
                if (WandMonitor.CurrentSunflecks() > 0)
                {
                    Program.CurrentMeasurement.Sunflecks = WandMonitor.CurrentSunflecks().ToString();
                }
                else
                {
                    Program.CurrentMeasurement.Sunflecks = "0.0%";
                }
                DirectShowHelper.ignoreForASecond = true;
                GetCameraImageOnTheFly();
                // aLoadNew is true, so Program.CurrentMeasurement is replaced with a new object.
                // That replacement is what ends the wait loop in ObvanorModeTask.
                SaveRecord(true, false);

                if (cameraWasVisible)
                {
                    pnlCameraImage.Visible = true;
                    DrawVisibleLayer();
                    Application.DoEvents();
                }

                WandMonitor.ResetTrigger();
                WandMonitor.Enabled = true;
                lstOptions.Enabled = true;
                pnlOptions.Enabled = true;
                btnSave.Enabled = true;
                btnEditData.Enabled = true;
                btnStart.Enabled = true;
            }
            buttonMonitor.Enabled = true;
        }

        /// <summary>
        /// Lets other code start or stop the wand polling timer.
        /// </summary>
        public bool EnableButton
        {
            get
            {
                return buttonMonitor.Enabled;
            }
            set
            {
                buttonMonitor.Enabled = value;
            }
        }

        /// <summary>
        /// Toggles between the options view ("Data" on the button) and the results view ("Edit").
        /// Going to results stops a running preview, runs the measurement if there is no result
        /// thumbnail yet, fills the labels, shows the transmission headline and the small
        /// thumbnail, and hides the options panel. Going back reopens the options and redraws the
        /// control that is open. All three buttons are enabled at the end either way.
        /// </summary>
        private void btnEditData_Click(object sender, EventArgs e)
        {
            btnEditData.Enabled = false;
            bool btnStartEnabled = btnStart.Enabled;
            bool btnSaveEnabled = btnSave.Enabled;
            btnStart.Enabled = false;
            btnSave.Enabled = false;
            if (btnEditData.Text.Equals("Data"))
            {
                btnEditData.Text = "Edit";
                showProcessing = true;
                DrawVisibleLayer(true);
                showProcessing = false;
                // The preview is stopped without a screen refresh, and PAR and sunflecks are taken
                // only when the wand reports more than zero, so otherwise the earlier values stay.
                if (DirectShowHelper.DirectShowSampleGrabber != null && Camera.State == Camera.CameraState.Started)
                {
                    StopLivePreview(false, false);
                    if (WandMonitor.CurrentPAR() > 0)
                    {
                        Program.CurrentMeasurement.PAR = WandMonitor.CurrentPAR().ToString();
                    }
                    if (WandMonitor.CurrentSunflecks() > 0)
                    {
                        Program.CurrentMeasurement.Sunflecks = WandMonitor.CurrentSunflecks().ToString();
                    }
                }
                picThumbnail.Visible = false;
                pnlOptions.Visible = true;
                pnlOptions.BringToFront();
                // Without a result thumbnail the measurement runs now, with the labels zeroed and
                // the processing circle shown; RealShowMeasurement is set before the final draw so
                // the result appears in the preview.
                if (Program.CurrentMeasurement.MeasurementImageThumbnail == null)
                {
                    ResetMeasurementCalculations(Program.CurrentMeasurement);
                    showProcessing = true;
                    DrawVisibleLayer(true, false);
                    LegacyDLLUtil.Measure(Program.CurrentMeasurement);
                    RealShowMeasurement = true;
                    showProcessing = false;
                    DrawVisibleLayer(true);
                    
                }
                else
                {
                    showProcessing = true;
                    DrawVisibleLayer(true, false);
                    showProcessing = false;
                    RealShowMeasurement = true;
                    DrawVisibleLayer(true);

                }

                // toggleEditDataImage runs after RealShowMeasurement is set, so the small
                // thumbnail shows the camera image while the preview shows the result.
                LoadMeasurementCalculations(Program.CurrentMeasurement);
                lblTransmissionCoefficientValue.BringToFront();
                lblTransmissionCoefficientValue.Visible = true;
                lblTransmissionCoefficientTitle.BringToFront();
                lblTransmissionCoefficientTitle.Visible = true;
                picThumbnail.Visible = true;
                pnlOptions.Visible = false;
                this.toggleEditDataImage();
            }
            else
            {
                btnEditData.Text = "Data";
                lblTransmissionCoefficientTitle.SendToBack();
                lblTransmissionCoefficientTitle.Visible = false;
                lblTransmissionCoefficientValue.SendToBack();
                lblTransmissionCoefficientValue.Visible = false;
                picThumbnail.Visible = false;
                pnlOptions.Visible = true;
                this.pnlOptions.Invalidate();
                Application.DoEvents();
                this.RealShowMeasurement = false;

                UpdateOptionsList();

                DrawVisibleLayer();
                Application.DoEvents();

                if (ucZenithSelection.Visible)
                {
                    ucZenithSelection.DrawZenithSelection();
                }
                if (ucAzimuthSelection.Visible)
                {
                    ucAzimuthSelection.DrawAzimuthSelection();
                }
                if (ucLocation.Visible)
                {
                    ucLocation.AttachMeasurementTab(PreviewImagePictureBox);
                }
                // The gap fraction control keeps the result view: it shows the thumbnail and sets
                // RealShowMeasurement again, as picking that option does.
                if (ucBinaryConversion.Visible)
                {
                    picThumbnail.Visible = true;
                    RealShowMeasurement = true;
                    this.toggleEditDataImage();
                    DrawVisibleLayer(true);
                }
            }
            btnEditData.Enabled = true;
            btnStart.Enabled = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Redraws the round thumbnail with whichever image the preview is not showing: the camera
        /// thumbnail while RealShowMeasurement is set, the result thumbnail otherwise, or black
        /// when there is none. Clicking it swaps the two.
        /// </summary>
        private void toggleEditDataImage()
        {
            if (picThumbnail.Image == null)
            {
                picThumbnail.Image = GraphicsUtil.Create32BitBitmap(picThumbnail.Width, picThumbnail.Height);
            }
            Graphics g = Graphics.FromImage(picThumbnail.Image);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.Clear(Color.Transparent);
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, picThumbnail.Width, picThumbnail.Height);
            g.SetClip(path);
            if (RealShowMeasurement)
            {
                if (Program.CurrentMeasurement.CameraImage == null)
                {
                    g.Clear(Color.Black);
                }
                else
                {
                    if (Program.CurrentMeasurement.CameraImageThumbnail == null)
                    {
                        Program.CurrentMeasurement.CameraImageThumbnail = Camera.GetCameraImageThumbnail(Program.CurrentMeasurement.CameraImage);
                    }

                    // The camera thumbnail is drawn into a 111 x 83 rectangle shifted by the lens
                    // offsets, as in the large preview: with 14.5 and 2.5, x = -(int)(111 x 0.145)
                    // = -16 and y = -(int)(83 x 0.025) = -2.
                    RectangleF destinationForMeasurementPreview = new RectangleF((-1) * (int)(111 * (Program.CurrentMeasurement.CameraSettings.LensOffsetX / 100)),
                        (-1) * (int)(83 * (Program.CurrentMeasurement.CameraSettings.LensOffsetY / 100)), 111, 83);

                    g.DrawImage(Program.CurrentMeasurement.CameraImageThumbnail, destinationForMeasurementPreview);
                }
            }
            else
            {
                if (Program.CurrentMeasurement.MeasurementImageThumbnail != null)
                {
                    g.DrawImage(Program.CurrentMeasurement.MeasurementImageThumbnail, -1, -1, picThumbnail.Width + 2, picThumbnail.Height + 2);
                }
                else
                {
                    g.Clear(Color.Black);
                }
            }
            // A white ring and a thinner silver ring drawn over it frame the clipped circle.
            g.DrawEllipse(new Pen(Color.White, 3), 1, 1, picThumbnail.Width - 2, picThumbnail.Height - 2);
            g.DrawEllipse(new Pen(Color.Silver, 2), 1, 1, picThumbnail.Width - 2, picThumbnail.Height - 2);
            g.Flush();
            g.Dispose();
            picThumbnail.Invalidate();
        }

        /// <summary>
        /// Save button. When DirectShowHelper is off, as LoadMeasurement sets it for a measurement
        /// from disk, it saves the measurement in place and keeps it. When on, it acts as a
        /// capture: grabs the current frame, records PAR and sunflecks, saves and starts a new
        /// measurement, as a wand trigger does. The measurement's image and PAR LAI settings are
        /// kept as defaults.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            btnSave.Enabled = false;
            btnEditData.Enabled = false;
            btnStart.Enabled = false;
            savingRecord = true;
            if (!DirectShowHelper.Enabled)
            {
                if (!Program.CurrentMeasurement.OnDisk)
                {
                    Properties.Settings.Default.DefaultLocationTag = Program.CurrentMeasurement.LocationTags;
                    Properties.Settings.Default.Default_Contrast = Program.CurrentMeasurement.ImageContrast;
                    Properties.Settings.Default.Default_Gamma = Program.CurrentMeasurement.ImageGamma;
                    Properties.Settings.Default.Default_Brightness = Program.CurrentMeasurement.ImageBrightness;
                    Properties.Settings.Default.Default_PARLAI_AboveCanopy = Program.CurrentMeasurement.PARAboveCanopy;
                    Properties.Settings.Default.Default_PARSolarZenith = Program.CurrentMeasurement.SolarZenith;
                    Properties.Settings.Default.Default_PARLeafDistributionFactor = Program.CurrentMeasurement.Chi;

                    // Make sure we are reloading the PARLAI measurements from the disk before savng .. after it is filter changed
                    Program.MainForm.tpReview.LoadDefaultData = true;
                }
                // The save here is synchronous, so the saving circle drawn first stays up until
                // the file is written.
                DrawVisibleLayer(true);

                Application.DoEvents();

                pnlCameraImage.Visible = false;
                SaveRecord(false, true);
                this.savingRecord = false;
                //Refresh Compass indicators
                DrawVisibleLayer(true);
                Application.DoEvents();
                
                // After a first save the button reads "Update", and later saves reuse the same
                // file name.
                btnSave.Text = "Update";
                if (ucAzimuthSelection.Visible)
                {
                    ucAzimuthSelection.DrawAzimuthSelection();
                }
                if (ucZenithSelection.Visible)
                {
                    ucZenithSelection.DrawZenithSelection();
                }
            }
            else
            {
                Program.MainForm.tpReview.LoadDefaultData = true;
                Properties.Settings.Default.DefaultLocationTag = Program.CurrentMeasurement.LocationTags;
                Properties.Settings.Default.Default_CameraGain = Program.CurrentMeasurement.CameraSettings.Gain;
                Properties.Settings.Default.Default_CameraHue = Program.CurrentMeasurement.CameraSettings.Hue;
                Properties.Settings.Default.Default_CameraSaturation = Program.CurrentMeasurement.CameraSettings.Saturation;
                Properties.Settings.Default.Default_Exposure = Program.CurrentMeasurement.CameraSettings.Exposure;
                Properties.Settings.Default.Default_ExposureAutomatic = Program.CurrentMeasurement.CameraSettings.Exposure_Automatic;
                Properties.Settings.Default.Default_CameraContrast = Program.CurrentMeasurement.CameraSettings.Contrast;
                Properties.Settings.Default.Default_CameraBrightness = Program.CurrentMeasurement.CameraSettings.Brightness;
                Properties.Settings.Default.Default_Contrast = Program.CurrentMeasurement.ImageContrast;
                Properties.Settings.Default.Default_Gamma = Program.CurrentMeasurement.ImageGamma;
                Properties.Settings.Default.Default_Brightness = Program.CurrentMeasurement.ImageBrightness;

                Properties.Settings.Default.Default_PARLAI_AboveCanopy = Program.CurrentMeasurement.PARAboveCanopy;
                Properties.Settings.Default.Default_PARSolarZenith = Program.CurrentMeasurement.SolarZenith;
                Properties.Settings.Default.Default_PARLeafDistributionFactor = Program.CurrentMeasurement.Chi;
                // The location control is closed by selecting the first option before the capture.
                if (ucLocation.Visible)
                {
                    lstOptions.SelectedIndex = 0;
                    Application.DoEvents();
                }
                lstOptions.Enabled = false;
                pnlOptions.Enabled = false;
                WandMonitor.Enabled = false;
                DirectShowHelper.ignoreForASecond = false;
                pnlCameraImage.Visible = false;
                DrawVisibleLayer(true);
                Program.snapEffect.Play();
                if (WandMonitor.CurrentPAR() > 0)
                {
                    Program.CurrentMeasurement.PAR = WandMonitor.CurrentPAR().ToString();
                }
                else
                {
                    Program.CurrentMeasurement.PAR = "0.00";
                }
                if (WandMonitor.CurrentSunflecks() > 0)
                {
                    Program.CurrentMeasurement.Sunflecks = WandMonitor.CurrentSunflecks().ToString();
                }
                else
                {
                    Program.CurrentMeasurement.Sunflecks = "0.0%";
                }
                DirectShowHelper.ignoreForASecond = true;
                GetCameraImageOnTheFly();

                // Saving with aLoadNew set starts a new measurement, so the preview goes back to
                // live capture with the panel shown again.
                SaveRecord(true, true);
                pnlCameraImage.Visible = true;
                DrawVisibleLayer(true);
                WandMonitor.Enabled = true;
                lstOptions.Enabled = true;
                pnlOptions.Enabled = true;
            }
            this.UpdateOptionsList();

            
            // Buttons are enabled and repainted at once rather than on the next paint.
            pnlOptions.Enabled = true; pnlOptions.Refresh();
            btnSave.Enabled = true; btnSave.Refresh();
            btnEditData.Enabled = true; btnEditData.Refresh();
            btnStart.Enabled = true; btnStart.Refresh();
        }

        /// <summary>
        /// Swaps which image the preview and the small thumbnail show.
        /// </summary>
        private void picThumbnail_Click(object sender, EventArgs e)
        {
            if (RealShowMeasurement)
            {
                RealShowMeasurement = false;
            }
            else
            {
                RealShowMeasurement = true;
            }
            this.toggleEditDataImage();
            DrawVisibleLayer(true);
        }

        # endregion

        private void MeasurementTab_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Offset of the camera image inside the preview box, matching where the camera panel sits
        /// (547 - 535 = 12, 27 - 15 = 12); drawCameraImages places the thumbnail from it.
        /// </summary>
        public Point cameraWindowOffset = new Point(12, 12);

        /// <summary>
        /// Shows the option control for the chosen entry and hides the previous one; the previous
        /// control is detached from the preview box and the new one attached. Does nothing while
        /// the tab is hidden, so lastOptionsText then keeps the old choice.
        /// </summary>
        private void lstOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // A user change to the same entry returns early; a null sender, used by internal
                // calls, always redoes the swap.
                if (lstOptions.Text == lastOptionsText && sender != null) { return; }
                if (lastOptionsText.Equals("Azimuth Divisons")) { ucAzimuthSelection.Visible = false; }
                else if (lastOptionsText.Equals("Zenith Divisons")) { ucZenithSelection.Visible = false; }
                else if (lastOptionsText.Equals("Location")) { ucLocation.Visible = false; }
                else if (lastOptionsText.Equals("Gap Fraction Threshold")) { ucBinaryConversion.Visible = false; }
                else if (lastOptionsText.Equals("Brightness, Contrast & Gamma")) { ucImageContrastBrightnessGamma.Visible = false; }
                else if (lastOptionsText.Equals("Brightness & Contrast")) { ucCameraContrastBrightness.Visible = false; }
                else if (lastOptionsText.Equals("Sky & Leaf Filter")) { ucSkyLeafFilter.Visible = false; }
                else if (lastOptionsText.Equals("Color Control")) { ucColorControl.Visible = false; }
                else if (lastOptionsText.Equals("Exposure")) { ucExposure.Visible = false; }
                else if (lastOptionsText.Equals("PAR & Sunflecks")) { ucPARSensors.Visible = false; }
                else if (lastOptionsText.Equals("PAR LAI Calculation")) { ucPARLAICalculation.Visible = false; }
                else if (lastOptionsText.Equals("File Details")) { ucFileDetails.Visible = false; }

                // Leaving the gap fraction view also hides the thumbnail and drops the result
                // view, redrawing at once.
                if (lastOptionsText.Equals("Azimuth Divisons")) { ucAzimuthSelection.DetachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("Zenith Divisons")) { ucZenithSelection.DetachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("Location")) { ucLocation.DetachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("Gap Fraction Threshold")) { ucBinaryConversion.DetachMeasurementTab(PreviewImagePictureBox); picThumbnail.Visible = false; RealShowMeasurement = false; DrawVisibleLayer(true); }
                else if (lastOptionsText.Equals("Brightness, Contrast & Gamma")) { ucImageContrastBrightnessGamma.DetachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("Brightness & Contrast")) { ucCameraContrastBrightness.DetachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("Sky & Leaf Filter")) { ucSkyLeafFilter.DetachMeasurementTab(PreviewImagePictureBox); }

                lastOptionsText = lstOptions.Text;

                string optionsText = (string)lstOptions.Items[lstOptions.SelectedIndex];
                if (optionsText.Equals("Exposure"))
                {
                    ucExposure.Visible = true;
                    ucExposure.BringToFront();
                }
                else if (optionsText.Equals("Color Control"))
                {
                    ucColorControl.Visible = true;
                    ucColorControl.BringToFront();
                }
                else if (optionsText.Equals("Sky & Leaf Filter"))
                {
                    ucSkyLeafFilter.Visible = true;
                    ucSkyLeafFilter.BringToFront();
                }
                else if (optionsText.Equals("Brightness, Contrast & Gamma"))
                {
                    ucImageContrastBrightnessGamma.Visible = true;
                    ucImageContrastBrightnessGamma.BringToFront();
                }
                else if (optionsText.Equals("Brightness & Contrast"))
                {
                    ucCameraContrastBrightness.Visible = true;
                    ucCameraContrastBrightness.BringToFront();
                }
                else if (optionsText.Equals("Gap Fraction Threshold"))
                {
                    ucBinaryConversion.Visible = true;
                    ucBinaryConversion.BringToFront();
                    picThumbnail.Visible = true;
                    RealShowMeasurement = true;
                    this.toggleEditDataImage();
                }
                else if (optionsText.Equals("Azimuth Divisons"))
                {
                    ucAzimuthSelection.Visible = true;
                    ucAzimuthSelection.BringToFront();
                }
                else if (optionsText.Equals("Zenith Divisons"))
                {
                    ucZenithSelection.Visible = true;
                    ucZenithSelection.BringToFront();
                }
                else if (optionsText.Equals("Location"))
                {
                    ucLocation.Visible = true;
                    ucLocation.BringToFront();
                }
                else if (optionsText.Equals("PAR & Sunflecks"))
                {
                    ucPARSensors.Visible = true;
                    ucPARSensors.BringToFront();
                }
                else if (optionsText.Equals("PAR LAI Calculation"))
                {
                    ucPARLAICalculation.Visible = true;
                    ucPARLAICalculation.BringToFront();
                }
                else if (optionsText.Equals("File Details"))
                {
                    ucFileDetails.Visible = true;
                    ucFileDetails.BringToFront();
                }

                // Attaching gives the chosen control the preview box; the PAR & Sunflecks entry
                // attaches nothing.
                if (optionsText.Equals("Azimuth Divisons")) { ucAzimuthSelection.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (optionsText.Equals("Zenith Divisons")) { ucZenithSelection.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (optionsText.Equals("Location")) { ucLocation.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (optionsText.Equals("Gap Fraction Threshold")) { ucBinaryConversion.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (optionsText.Equals("Brightness, Contrast & Gamma")) { ucImageContrastBrightnessGamma.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (optionsText.Equals("Brightness & Contrast")) { ucCameraContrastBrightness.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (optionsText.Equals("Sky & Leaf Filter")) { ucSkyLeafFilter.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("Color Control")) { ucColorControl.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("Exposure")) { ucExposure.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("PAR & Sunflecks")) { }
                else if (lastOptionsText.Equals("PAR LAI Calculation")) { ucPARLAICalculation.AttachMeasurementTab(PreviewImagePictureBox); }
                else if (lastOptionsText.Equals("File Details")) { ucFileDetails.AttachMeasurementTab(PreviewImagePictureBox); }
                pnlOptions.Invalidate();
            }

        }

        /// <summary>
        /// Rebuilds lstOptions for the current state and keeps the previous choice when it is still
        /// offered, else selects the first entry. A started camera gets camera options, three
        /// entries for a device whose name contains "2821" and six for others. Without a running
        /// camera the image options are offered, plus "File Details" when the current file exists.
        /// </summary>
        private void UpdateOptionsList()
        {
            string selectedOption = "";
            if (lstOptions.SelectedIndex != -1)
            {
                selectedOption = (string)lstOptions.Items[lstOptions.SelectedIndex];
            }
            // The camera list is used only while the grabber exists, its device has a name and the
            // camera is started.
            if (DirectShowHelper.DirectShowSampleGrabber != null && DirectShowHelper.DirectShowSampleGrabber.m_VideoDevice.Name != null && Camera.State == Camera.CameraState.Started)
            {
                lstOptions.Items.Clear();
                if (DirectShowHelper.DirectShowSampleGrabber.m_VideoDevice.Name.Contains("2821"))
                {
                    lstOptions.Items.AddRange(new object[] {
        					"Brightness & Contrast",
        					"Location",
        					"PAR & Sunflecks"});
                }
                else
                {
                    lstOptions.Items.AddRange(new object[] {
				    "Exposure",
				    "Color Control",
				    "Brightness & Contrast",
				    "Location",
				    "PAR & Sunflecks",
                    "PAR LAI Calculation"});
                }
            }
            else
            {
                lstOptions.Items.Clear();
                if (File.Exists(Program.CurrentFileName))
                {
                    lstOptions.Items.AddRange(new object[] {
					"Brightness, Contrast & Gamma",
					"Sky & Leaf Filter",
					"Gap Fraction Threshold",
					"Azimuth Divisons",
					"Zenith Divisons",
					"Location",
                    "PAR LAI Calculation",
                    "File Details"});
                }
                else
                {
                    lstOptions.Items.AddRange(new object[] {
					"Brightness, Contrast & Gamma",
					"Sky & Leaf Filter",
					"Gap Fraction Threshold",
					"Azimuth Divisons",
					"Zenith Divisons",
					"Location",
                    "PAR LAI Calculation"});
                }
            }

            // Assigning Text or SelectedIndex raises SelectedIndexChanged, which puts the matching
            // control on screen.
            if (lstOptions.Items.Contains(selectedOption))
            {
                lstOptions.Text = selectedOption;
            }
            else
            {
                lstOptions.SelectedIndex = 0;
            }
        }

    }
}
