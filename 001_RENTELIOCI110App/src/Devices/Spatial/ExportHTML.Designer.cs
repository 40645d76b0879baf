using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using RENTELIO.CI110.App.Utils;
using ReviewTab = RENTELIO.CI110.App.UI.TabPages.ReviewTab;

namespace RENTELIO.CI110.App.Devices.Spatial
{
    public class ExportHTML : UserControl
    {
        private Button btnBack;
        private Label lblTitle;
        private Button btnNext;
        private Label label7;
        private SaveFileDialog exportDataDialog;
        private System.Windows.Forms.ProgressBar progressBar1;
        private IContainer components = null;

        public ExportHTML()
        {
            InitializeComponent();
            this.VisibleChanged += new EventHandler( ExportHTML_VisibleChanged );
        }

        #region UI Events
        private void ExportHTML_VisibleChanged( object sender, EventArgs e )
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

        private void btnDownloadGoogleEarth_Click( object sender, EventArgs e )
        {
            Process.Start( "http://www.google.com/#hl=en&source=hp&q=%22Google+Earth%22+Download&aq=f&aqi=n1g1g-c1g2g-c6&aql=&oq=&gs_rfai=CS6WaE4VQTP3oD4PSiAPy14DDBAAAAKoEBU_QBdgs&fp=c14410bd43b4a5fe" );
        }

        private void btnNext_Click( object sender, EventArgs e )
        {
            btnNext.Enabled = false;
            try
            {
                // Make sure the default name is filled in
                if( exportDataDialog.FileName.Length == 0 )
                {
                    exportDataDialog.FileName = "Untitled CI-110 Tour and Placemarks.kml";
                }
                exportDataDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );

                // Display the save dialog to the user
                if( exportDataDialog.ShowDialog( this ) == DialogResult.OK )
                {
                    //
                    // Setup base kml lines
                    //
                    this.Cursor = Cursors.WaitCursor;
                    StreamWriter writer = File.CreateText( exportDataDialog.FileName );
                    int i = 0;
                    try
                    {
                        string path = FileUtil.GetProgramPath();

                        string header = File.ReadAllText( path + @"\KML\KML_Header.txt" );
                        string placemarkHeader = File.ReadAllText( path + @"\KML\KML_Placemark_Header.txt" );
                        string placemarkBody = File.ReadAllText( path + @"\KML\KML_Placemark_Description_Data.html" );
                        string placemarkFooter = File.ReadAllText( path + @"\KML\KML_Placemark_Footer.txt" );
                        string footer = File.ReadAllText( path + @"\KML\KML_Footer.txt" );

                        string tourHeader = File.ReadAllText( path + @"\KML\KML_Tour_Header.txt" );
                        string tourBody = File.ReadAllText( path + @"\KML\KML_Tour_FlyTo.txt" );
                        string tourFooter = File.ReadAllText( path + @"\KML\KML_Tour_Footer.txt" );

                        writer.Write( header );

                        //
                        // Write placemarks
                        //

                        foreach( ListViewItem item in Program.MainForm.tpReview.lstRecords.Items )
                        {
                            if( item.Text.Equals( "a", StringComparison.InvariantCultureIgnoreCase ) )
                            {
                                DataUtil.ReviewRecord record = ReviewTab.ReviewRecords[ ( int )item.Tag ];

                                // A record that cannot be loaded gives empty text and is not counted.
                                string placemark = KMLUtil.UpdateKMLTemplate( placemarkHeader, record );
                                writer.Write( placemark );
                                writer.Write( KMLUtil.UpdateKMLTemplate( placemarkBody, record ) );
                                writer.Write( KMLUtil.UpdateKMLTemplate( placemarkFooter, record ) );
                                if( placemark.Length > 0 )
                                {
                                    i++;
                                }
                            }
                        }

                        //
                        // Add tour
                        //

                        writer.Write( tourHeader );

                        foreach( ListViewItem item in Program.MainForm.tpReview.lstRecords.Items )
                        {
                            if( item.Text.Equals( "a", StringComparison.InvariantCultureIgnoreCase ) )
                            {
                                DataUtil.ReviewRecord record = ReviewTab.ReviewRecords[ ( int )item.Tag ];
                                writer.Write( KMLUtil.UpdateKMLTemplate( tourBody, record ) );
                            }
                        }

                        writer.Write( tourFooter );

                        //
                        // Close
                        //

                        writer.Write( footer );
                    }
                    finally
                    {
                        // Closed also when a template is missing or a record fails, so the file is
                        // not left open and locked.
                        writer.Close();
                        writer.Dispose();
                    }

                    this.Cursor = Cursors.Default;

                    if( MessageBox.Show( this, i + " records were exported.  Would you like to open this file now?", "Export complete", MessageBoxButtons.YesNo ) == DialogResult.Yes )
                    {
                        try
                        {
                            Process p = Process.Start( new ProcessStartInfo( exportDataDialog.FileName ) );
                        }
                        catch( Exception ex )
                        {
                            if( ex.Message.Contains( "No application is associated" ) )
                            {
                                MessageBox.Show( this, "No program is associated in Windows with KML files.  Install Google Earth (or another KML compatible application) then try again.", "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error );
                            }
                            else
                            {
                                MessageBox.Show( this, ex.Message, "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error );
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
            ComponentResourceManager resources = new ComponentResourceManager( typeof( ExportHTML ) );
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
            this.lblTitle.Size = new Size( 735, 42 );
            this.lblTitle.TabIndex = 99;
            this.lblTitle.Text = "Export Measurements as HTML (Excel Compatible)";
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
            this.exportDataDialog.Filter = "Keyhole Markup Language|*.kml";
            //
            // progressBar1
            //
            this.progressBar1.Location = new Point( 77, 251 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size( 822, 51 );
            this.progressBar1.TabIndex = 113;
            //
            // ExportHTML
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
            this.Name = "ExportHTML";
            this.Size = new Size( 1010, 550 );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
