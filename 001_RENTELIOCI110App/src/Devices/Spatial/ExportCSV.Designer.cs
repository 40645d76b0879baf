using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using RENTELIO.CI110.App.Utils;
using ReviewTab = RENTELIO.CI110.App.UI.TabPages.ReviewTab;
using Binarization = RENTELIO.CI110.App.Imaging.Binarization;

namespace RENTELIO.CI110.App.Devices.Spatial
{
    public class ExportCSV : UserControl
    {
        private Button btnBack;
        private Label lblTitle;
        private Button btnNext;
        private Label label7;
        private SaveFileDialog exportDataDialog;
        private System.Windows.Forms.ProgressBar progressBar1;
        private IContainer components = null;

        public ExportCSV()
        {
            InitializeComponent();
            this.VisibleChanged += new System.EventHandler( ExportCSV_VisibleChanged );
        }

        #region UI Events
        private void ExportCSV_VisibleChanged( object sender, EventArgs e )
        {
            if( this.Visible )
            {
                if( LicenseManager.UsageMode == LicenseUsageMode.Runtime )
                {
                }
            }
        }

        private void btnBack_Click( object sender, EventArgs e )
        {
            this.Visible = false;
        }

        private void btnNext_Click( object sender, EventArgs e )
        {
            btnNext.Enabled = false;
            try
            {
                // Make sure the default name is filled in
                if( exportDataDialog.FileName.Length == 0 )
                {
                    exportDataDialog.FileName = "Untitled_" + DateTime.Now.Ticks.ToString() + ".csv";
                }
                exportDataDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );

                // Display the save dialog to the user
                if( exportDataDialog.ShowDialog( this ) == DialogResult.OK )
                {
                    //
                    // Setup base csv lines
                    //
                    this.Cursor = Cursors.WaitCursor;

                    StreamWriter writer;

                    try
                    {
                        writer = File.CreateText( exportDataDialog.FileName );
                    }
                    catch( Exception ex )
                    {
                        MessageBox.Show( "Error writing to: " + exportDataDialog.FileName + "\n\nIf this file is open in Excel or another app, first close that app then try again" );
                        btnNext.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    int i = 0;
                    ProgressBar progBar = null;
                    try
                    {
                        writer.WriteLine( "File Name, Date Saved, Longitude, Latitude, Altitude, Tags, Leaf Area Index, Mean Leaf Angle, Transmission Coefficient, Sunflecks, PAR, Gap Fraction Mode, Gap Fraction Threshold, Camera Viewable Range, Camera Exposure, Camera Brightness, Camera Contrast, Camera Saturation, Camera Gain, Camera Hue, Image Brightness, Image Contrast, Image Gamma, GPS Lock, GPS Quality, GPS Satellite Count, Compass Bearing" );

                        foreach( ListViewItem item in Program.MainForm.tpReview.lstRecords.Items )
                        {
                            if( item.Text.Equals( "a", StringComparison.InvariantCultureIgnoreCase ) )
                            {
                                i++;
                            }
                        }

                        progBar = new ProgressBar( "Exporting", i, 0, 0, false );
                        progBar.StartPosition = FormStartPosition.CenterScreen;
                        progBar.Show();

                        foreach( ListViewItem item in Program.MainForm.tpReview.lstRecords.Items )
                        {
                            if( item.Text.Equals( "a", StringComparison.InvariantCultureIgnoreCase ) )
                            {
                                progBar.progressBarControl.Value += 1;
                                Application.DoEvents();

                                DataUtil.ReviewRecord record = ReviewTab.ReviewRecords[ (int)item.Tag ];

                                // Reload the measurement
                                Data.Measurement measurement = Data.Measurement.Load( Path.Combine( Properties.Settings.Default.OutputFolder, record.FileName ) );
                                if( measurement.MeasurementImage == null )
                                {
                                    LegacyDLLUtil.SetupEx( 0, 0, 0, 0 );
                                    LegacyDLLUtil.Measure( measurement );
                                }

                                // Produce the CSV
                                writer.Write( record.FileName + ", " );
                                writer.Write( record.DateSaved + ", " );

                                string x = measurement.Longitude;
                                string y = measurement.Latitude;
                                string z = measurement.Altitude;
                                if( !x.Contains( "-" ) ) x = "0" + x;
                                if( !y.Contains( "-" ) ) y = "0" + y;
                                if( !z.Contains( "-" ) ) z = "0" + z;

                                // Values are stored as the current culture writes them; the file
                                // always takes a point as decimal separator, as a comma would shift the
                                // columns.
                                writer.Write( Double.Parse( x ).ToString( "#0.000000", CultureInfo.InvariantCulture ) + ", " );
                                writer.Write( Double.Parse( y ).ToString( "#0.000000", CultureInfo.InvariantCulture ) + ", " );
                                writer.Write( Double.Parse( z ).ToString( "#0.00", CultureInfo.InvariantCulture ) + ", " );
                                writer.Write( measurement.LocationTags.Replace( ",", "" ) + ", " );
                                writer.Write( measurement.LeafArea.Trim().Replace( ",", "." ) + ", " );
                                writer.Write( measurement.LeafAngle.Trim().Replace( ",", "." ) + ", " );
                                writer.Write( measurement.GapFraction.Trim().Replace( ",", "." ) + ", " );
                                writer.Write( measurement.Sunflecks.Trim().Replace( ",", "." ) + ", " );
                                writer.Write( measurement.PAR.Trim().Replace( ",", "." ) + ", " );

                                if( measurement.BinaryConversionMethod == ( int )Binarization.BinarizationMethod.Otsu )
                                {
                                    writer.Write( "Otsu Method, " );
                                }
                                else if( measurement.BinaryConversionMethod == ( int )Binarization.BinarizationMethod.Entropy )
                                {
                                    writer.Write( "Entropy Crossover Method, " );
                                }
                                else
                                {
                                    writer.Write( "Manual Threshold, " );
                                }
                                writer.Write( measurement.BinaryConversionThreshold.ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );

                                writer.Write( measurement.CameraSettings.ViewableRange.ToString().Trim() + ", " );

                                if( measurement.CameraSettings.Exposure_Automatic )
                                {
                                    writer.Write( "Automatic, " );
                                }
                                else
                                {
                                    writer.Write( ( measurement.CameraSettings.Exposure * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                }

                                writer.Write( ( measurement.CameraSettings.Brightness * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( measurement.CameraSettings.Contrast * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( measurement.CameraSettings.Saturation * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( measurement.CameraSettings.Gain * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( measurement.CameraSettings.Hue * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( measurement.ImageBrightness * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( measurement.ImageContrast * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( measurement.ImageGamma * 100 ).ToString( "#0.00", CultureInfo.InvariantCulture ) + "%, " );
                                writer.Write( ( int.Parse( "0" + measurement.GPSSatelliteCount ) > 0 ? "Yes" : "No" ) + ", " );
                                writer.Write( "N/A, " );   // GPS quality not supported yet
                                writer.Write( measurement.GPSSatelliteCount.Trim() + ", " );
                                writer.Write( measurement.CompassBearing.ToString( "#0.00", CultureInfo.InvariantCulture ) );
                                writer.Write( "\r\n" );
                            }
                        }
                    }
                    finally
                    {
                        // Closed also when a record fails to load or to parse, so the file is not
                        // left open and locked.
                        writer.Close();
                        writer.Dispose();

                        if( progBar != null )
                        {
                            progBar.Close();
                        }
                    }

                    this.Cursor = Cursors.Default;
                    if( i == 0 ) // Nothing exported
                    {
                        MessageBox.Show( this, "No records were exported.", "Error exporting CSV", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                    else if( MessageBox.Show( this, i + " records were exported.  Would you like to open this file now?", "Export complete", MessageBoxButtons.YesNo ) == DialogResult.Yes )
                    {
                        try
                        {
                            Process p = Process.Start( new ProcessStartInfo( exportDataDialog.FileName ) );
                        }
                        catch( Exception ex )
                        {
                            if( ex.Message.Contains( "No application is associated" ) )
                            {
                                MessageBox.Show( this, "No program is associated in Windows with CSV files.", "Error opening exported CSV file", MessageBoxButtons.OK, MessageBoxIcon.Error );
                            }
                            else
                            {
                                MessageBox.Show( this, ex.Message, "Error opening exported CSV file", MessageBoxButtons.OK, MessageBoxIcon.Error );
                            }
                        }
                    }
                }
            }
            finally
            {
                // Restored also when the export fails.
                btnNext.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( ExportCSV ) );
            this.btnBack = new Button();
            this.lblTitle = new Label();
            this.btnNext = new Button();
            this.label7 = new Label();
            this.exportDataDialog = new SaveFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            //
            // btnBack
            //
            this.btnBack.BackColor = Color.FromArgb( 224, 224, 224 );
            this.btnBack.Font = new Font( "Calibri", 20F );
            this.btnBack.Location = new Point( 14, 495 );
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size( 140, 45 );
            this.btnBack.TabIndex = 97;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler( this.btnBack_Click );
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.White;
            this.lblTitle.Font = new Font( "Calibri", 26F );
            this.lblTitle.ForeColor = Color.FromArgb( 57, 78, 114 );
            this.lblTitle.Location = new Point( 10, 24 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size( 706, 42 );
            this.lblTitle.TabIndex = 99;
            this.lblTitle.Text = "Export Measurements as CSV (Excel Compatible)";
            //
            // btnNext
            //
            this.btnNext.BackColor = Color.FromArgb( 224, 224, 224 );
            this.btnNext.Font = new Font( "Calibri", 20F );
            this.btnNext.Location = new Point( 160, 495 );
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size( 140, 45 );
            this.btnNext.TabIndex = 100;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler( this.btnNext_Click );
            //
            // label7
            //
            this.label7.BackColor = Color.White;
            this.label7.Font = new Font( "Calibri", 11F );
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point( 17, 85 );
            this.label7.Name = "label7";
            this.label7.Size = new Size( 972, 60 );
            this.label7.TabIndex = 109;
            this.label7.Text = resources.GetString( "label7.Text" );
            //
            // exportDataDialog
            //
            this.exportDataDialog.Filter = "Spreadsheet compatible (CSV)|*.csv";
            //
            // progressBar1
            //
            this.progressBar1.Location = new Point( 77, 251 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size( 822, 51 );
            this.progressBar1.TabIndex = 113;
            //
            // ExportCSV
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add( this.progressBar1 );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.btnNext );
            this.Controls.Add( this.lblTitle );
            this.Controls.Add( this.btnBack );
            this.Font = new Font( "Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            this.MaximumSize = new Size( 1010, 550 );
            this.MinimumSize = new Size( 1010, 550 );
            this.Name = "ExportCSV";
            this.Size = new Size( 1010, 550 );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
