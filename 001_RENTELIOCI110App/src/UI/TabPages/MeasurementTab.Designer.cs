using RENTELIO.CI110.App.DirectShow;
using RENTELIO.CI110.App.Imaging;
using RENTELIO.CI110.App.Data;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.UserControls.SharedControls;
using RENTELIO.CI110.App.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace RENTELIO.CI110.App.UI.TabPages
{
    partial class MeasurementTab
    {
        public static ManualResetEvent UIDoneDrawing = new ManualResetEvent(true);
        public static ManualResetEvent UIDoneSaving = new ManualResetEvent(true);
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
                         int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private Label lblDistributionStats;
        private Label lblAzimuthStats;
        private Label lblExtinctionCoefficientStats;
        private Label lblTransmissionCoefficientStats;
        private Label lblZenithStats;
        private Button btnSave;
        private Button btnEditData;
        private Button btnStart;
        private Label lblPARLAITitle;
        private Label lblPARLAI;
        private Label lblGPSLockTitle;
        private Label lblGPSLockValue;
        private Label lblPARTitle;
        private Label lblPARValue;
        private Label lblSunflecksTitle;
        private Label lblSunflecksValue;
        private Label lblLeafDistributionTitle;
        private Label lblAzimuthDivsTitle;
        private Label lblZenithExtinctionCoefficientTitle;
        private Label lblZenithTransmissionCoefficientTitle;
        private Label lblZenithDivsTitle;
        private Label lblTransmissionCoefficientTitle;
        private Label lblMeanLeafAngleTitle;
        private Label lblLeafAreaIndexTitle;
        private Label lblTransmissionCoefficientValue;
        private Label lblMeanLeafAngleValue;
        private Label lblLeafAreaIndexValue;
        private System.Windows.Forms.Timer timerDrawCompass;
        private OpenFileDialog importImageDialog;
        private System.Windows.Forms.Timer buttonMonitor;
        private PictureBox picThumbnail;
        private Panel pnlOptions;
        public PictureBoxEx pnlCameraImage;
        private ComboBox lstOptions;
        private Exposure ucExposure;
        private ColorControl ucColorControl;
        private SkyLeafFilter ucSkyLeafFilter;
        private BinaryConversion ucBinaryConversion;
        private AzimuthSelection ucAzimuthSelection;
        private ZenithSelection ucZenithSelection;
        private Location ucLocation;
        private PictureBox picLogo;
        private CameraContrastBrightness ucCameraContrastBrightness;
        public PictureBoxEx PreviewImagePictureBox;
        private PARSensors ucPARSensors;
        private ImageContrastBrightnessGamma ucImageContrastBrightnessGamma;
        private PARLAICalculation ucPARLAICalculation;
        private FileDetails ucFileDetails;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Graphics g = this.CreateGraphics();
            g.Dispose();
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementTab));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblDistributionStats = new System.Windows.Forms.Label();
            this.lblAzimuthStats = new System.Windows.Forms.Label();
            this.lblExtinctionCoefficientStats = new System.Windows.Forms.Label();
            this.lblTransmissionCoefficientStats = new System.Windows.Forms.Label();
            this.lblZenithStats = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnEditData = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblPARLAITitle = new System.Windows.Forms.Label();
            this.lblPARLAI = new System.Windows.Forms.Label();
            this.lblGPSLockTitle = new System.Windows.Forms.Label();
            this.lblGPSLockValue = new System.Windows.Forms.Label();
            this.lblPARTitle = new System.Windows.Forms.Label();
            this.lblPARValue = new System.Windows.Forms.Label();
            this.lblSunflecksTitle = new System.Windows.Forms.Label();
            this.lblSunflecksValue = new System.Windows.Forms.Label();
            this.lblLeafDistributionTitle = new System.Windows.Forms.Label();
            this.lblAzimuthDivsTitle = new System.Windows.Forms.Label();
            this.lblZenithExtinctionCoefficientTitle = new System.Windows.Forms.Label();
            this.lblZenithTransmissionCoefficientTitle = new System.Windows.Forms.Label();
            this.lblZenithDivsTitle = new System.Windows.Forms.Label();
            this.lblTransmissionCoefficientTitle = new System.Windows.Forms.Label();
            this.lblMeanLeafAngleTitle = new System.Windows.Forms.Label();
            this.lblLeafAreaIndexTitle = new System.Windows.Forms.Label();
            this.lblTransmissionCoefficientValue = new System.Windows.Forms.Label();
            this.lblMeanLeafAngleValue = new System.Windows.Forms.Label();
            this.lblLeafAreaIndexValue = new System.Windows.Forms.Label();
            this.timerDrawCompass = new System.Windows.Forms.Timer(this.components);
            this.importImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonMonitor = new System.Windows.Forms.Timer(this.components);
            this.picThumbnail = new System.Windows.Forms.PictureBox();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.ucImageContrastBrightnessGamma = new RENTELIO.CI110.App.ImageContrastBrightnessGamma();
            this.ucFileDetails = new RENTELIO.CI110.App.FileDetails();
            this.ucPARLAICalculation = new RENTELIO.CI110.App.PARLAICalculation();
            this.ucPARSensors = new RENTELIO.CI110.App.PARSensors();
            this.ucCameraContrastBrightness = new RENTELIO.CI110.App.CameraContrastBrightness();
            this.ucLocation = new RENTELIO.CI110.App.UI.TabPages.Location();
            this.ucZenithSelection = new RENTELIO.CI110.App.UI.TabPages.ZenithSelection();
            this.ucAzimuthSelection = new RENTELIO.CI110.App.UI.TabPages.AzimuthSelection();
            this.ucBinaryConversion = new RENTELIO.CI110.App.BinaryConversion();
            this.ucSkyLeafFilter = new RENTELIO.CI110.App.SkyLeafFilter();
            this.ucColorControl = new RENTELIO.CI110.App.ColorControl();
            this.lstOptions = new System.Windows.Forms.ComboBox();
            this.ucExposure = new RENTELIO.CI110.App.Exposure();
            this.PreviewImagePictureBox = new RENTELIO.CI110.App.UserControls.SharedControls.PictureBoxEx();
            this.pnlCameraImage = new RENTELIO.CI110.App.UserControls.SharedControls.PictureBoxEx();

            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.RENTELIO_Logo;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLogo.Location = new System.Drawing.Point(1168, 654);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(83, 87);
            this.picLogo.TabIndex = 94;
            this.picLogo.TabStop = false;
            // 
            // lblDistributionStats
            // 
            this.lblDistributionStats.Font = new System.Drawing.Font("Calibri", 16F);
            this.lblDistributionStats.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblDistributionStats.Location = new System.Drawing.Point(408, 183);
            this.lblDistributionStats.Name = "lblDistributionStats";
            this.lblDistributionStats.Size = new System.Drawing.Size(77, 285);
            this.lblDistributionStats.TabIndex = 79;
            this.lblDistributionStats.Text = "0.0000";
            // 
            // lblAzimuthStats
            // 
            this.lblAzimuthStats.Font = new System.Drawing.Font("Calibri", 16F);
            this.lblAzimuthStats.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblAzimuthStats.Location = new System.Drawing.Point(297, 183);
            this.lblAzimuthStats.Name = "lblAzimuthStats";
            this.lblAzimuthStats.Size = new System.Drawing.Size(112, 285);
            this.lblAzimuthStats.TabIndex = 75;
            this.lblAzimuthStats.Text = "0° - 90°";
            // 
            // lblExtinctionCoefficientStats
            // 
            this.lblExtinctionCoefficientStats.Font = new System.Drawing.Font("Calibri", 16F);
            this.lblExtinctionCoefficientStats.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblExtinctionCoefficientStats.Location = new System.Drawing.Point(200, 183);
            this.lblExtinctionCoefficientStats.Name = "lblExtinctionCoefficientStats";
            this.lblExtinctionCoefficientStats.Size = new System.Drawing.Size(89, 285);
            this.lblExtinctionCoefficientStats.TabIndex = 70;
            this.lblExtinctionCoefficientStats.Text = "0.0000";
            // 
            // lblTransmissionCoefficientStats
            // 
            this.lblTransmissionCoefficientStats.Font = new System.Drawing.Font("Calibri", 16F);
            this.lblTransmissionCoefficientStats.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblTransmissionCoefficientStats.Location = new System.Drawing.Point(111, 183);
            this.lblTransmissionCoefficientStats.Name = "lblTransmissionCoefficientStats";
            this.lblTransmissionCoefficientStats.Size = new System.Drawing.Size(83, 285);
            this.lblTransmissionCoefficientStats.TabIndex = 65;
            this.lblTransmissionCoefficientStats.Text = "0.0000";
            // 
            // lblZenithStats
            // 
            this.lblZenithStats.Font = new System.Drawing.Font("Calibri", 16F);
            this.lblZenithStats.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblZenithStats.Location = new System.Drawing.Point(17, 183);
            this.lblZenithStats.Name = "lblZenithStats";
            this.lblZenithStats.Size = new System.Drawing.Size(90, 285);
            this.lblZenithStats.TabIndex = 56;
            this.lblZenithStats.Text = "7.50°";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnSave.ForeColor = System.Drawing.Color.Green;
            this.btnSave.Location = new System.Drawing.Point(313, 685);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 45);
            this.btnSave.TabIndex = 93;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEditData
            // 
            this.btnEditData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnEditData.Enabled = false;
            this.btnEditData.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnEditData.Location = new System.Drawing.Point(167, 685);
            this.btnEditData.Name = "btnEditData";
            this.btnEditData.Size = new System.Drawing.Size(140, 45);
            this.btnEditData.TabIndex = 92;
            this.btnEditData.Text = "Data";
            this.btnEditData.UseVisualStyleBackColor = false;
            this.btnEditData.Click += new System.EventHandler(this.btnEditData_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStart.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnStart.Location = new System.Drawing.Point(21, 685);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(140, 45);
            this.btnStart.TabIndex = 91;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblPARLAITitle
            // 
            this.lblPARLAITitle.AutoSize = true;
            this.lblPARLAITitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblPARLAITitle.Location = new System.Drawing.Point(232, 508);
            this.lblPARLAITitle.Name = "lblPARLAITitle";
            this.lblPARLAITitle.Size = new System.Drawing.Size(135, 22);
            this.lblPARLAITitle.TabIndex = 89;
            this.lblPARLAITitle.Text = "PAR LAI";
            // 
            // lblPARLAI
            // 
            this.lblPARLAI.AutoSize = true;
            this.lblPARLAI.Font = new System.Drawing.Font("Calibri", 22F);
            this.lblPARLAI.ForeColor = System.Drawing.Color.Gray;
            this.lblPARLAI.Location = new System.Drawing.Point(233, 530);
            this.lblPARLAI.Name = "lblPARLAI";
            this.lblPARLAI.Size = new System.Drawing.Size(68, 37);
            this.lblPARLAI.TabIndex = 90;
            this.lblPARLAI.Text = "N/A";
            // 
            // lblGPSLockTitle
            // 
            this.lblGPSLockTitle.AutoSize = true;
            this.lblGPSLockTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblGPSLockTitle.Location = new System.Drawing.Point(341, 508);
            this.lblGPSLockTitle.Name = "lblGPSLockTitle";
            this.lblGPSLockTitle.Size = new System.Drawing.Size(76, 22);
            this.lblGPSLockTitle.TabIndex = 87;
            this.lblGPSLockTitle.Text = "GPS Data";
            // 
            // lblGPSLockValue
            // 
            this.lblGPSLockValue.AutoSize = true;
            this.lblGPSLockValue.Font = new System.Drawing.Font("Calibri", 22F);
            this.lblGPSLockValue.ForeColor = System.Drawing.Color.Red;
            this.lblGPSLockValue.Location = new System.Drawing.Point(338, 530);
            this.lblGPSLockValue.Name = "lblGPSLockValue";
            this.lblGPSLockValue.Size = new System.Drawing.Size(52, 37);
            this.lblGPSLockValue.TabIndex = 88;
            this.lblGPSLockValue.Text = "No";
            // 
            // lblPARTitle
            // 
            this.lblPARTitle.AutoSize = true;
            this.lblPARTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblPARTitle.Location = new System.Drawing.Point(128, 508);
            this.lblPARTitle.Name = "lblPARTitle";
            this.lblPARTitle.Size = new System.Drawing.Size(38, 22);
            this.lblPARTitle.TabIndex = 85;
            this.lblPARTitle.Text = "PAR";
            // 
            // lblPARValue
            // 
            this.lblPARValue.AutoSize = true;
            this.lblPARValue.Font = new System.Drawing.Font("Calibri", 22F);
            this.lblPARValue.ForeColor = System.Drawing.Color.Orange;
            this.lblPARValue.Location = new System.Drawing.Point(125, 530);
            this.lblPARValue.Name = "lblPARValue";
            this.lblPARValue.Size = new System.Drawing.Size(70, 37);
            this.lblPARValue.TabIndex = 86;
            this.lblPARValue.Text = "0.0";
            // 
            // lblSunflecksTitle
            // 
            this.lblSunflecksTitle.AutoSize = true;
            this.lblSunflecksTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblSunflecksTitle.Location = new System.Drawing.Point(19, 508);
            this.lblSunflecksTitle.Name = "lblSunflecksTitle";
            this.lblSunflecksTitle.Size = new System.Drawing.Size(78, 22);
            this.lblSunflecksTitle.TabIndex = 83;
            this.lblSunflecksTitle.Text = "Sunflecks";
            // 
            // lblSunflecksValue
            // 
            this.lblSunflecksValue.AutoSize = true;
            this.lblSunflecksValue.Font = new System.Drawing.Font("Calibri", 22F);
            this.lblSunflecksValue.ForeColor = System.Drawing.Color.Orange;
            this.lblSunflecksValue.Location = new System.Drawing.Point(16, 530);
            this.lblSunflecksValue.Name = "lblSunflecksValue";
            this.lblSunflecksValue.Size = new System.Drawing.Size(76, 37);
            this.lblSunflecksValue.TabIndex = 84;
            this.lblSunflecksValue.Text = "0.0%";
            // 
            // lblLeafDistributionTitle
            // 
            this.lblLeafDistributionTitle.Font = new System.Drawing.Font("Calibri", 10F);
            this.lblLeafDistributionTitle.Location = new System.Drawing.Point(410, 147);
            this.lblLeafDistributionTitle.Name = "lblLeafDistributionTitle";
            this.lblLeafDistributionTitle.Size = new System.Drawing.Size(80, 48);
            this.lblLeafDistributionTitle.TabIndex = 60;
            this.lblLeafDistributionTitle.Text = "Leaf Distribution";
            // 
            // lblAzimuthDivsTitle
            // 
            this.lblAzimuthDivsTitle.Font = new System.Drawing.Font("Calibri", 10F);
            this.lblAzimuthDivsTitle.Location = new System.Drawing.Point(299, 147);
            this.lblAzimuthDivsTitle.Name = "lblAzimuthDivsTitle";
            this.lblAzimuthDivsTitle.Size = new System.Drawing.Size(87, 48);
            this.lblAzimuthDivsTitle.TabIndex = 59;
            this.lblAzimuthDivsTitle.Text = "Azimuth Divisions";
            // 
            // lblZenithExtinctionCoefficientTitle
            // 
            this.lblZenithExtinctionCoefficientTitle.Font = new System.Drawing.Font("Calibri", 10F);
            this.lblZenithExtinctionCoefficientTitle.Location = new System.Drawing.Point(202, 147);
            this.lblZenithExtinctionCoefficientTitle.Name = "lblZenithExtinctionCoefficientTitle";
            this.lblZenithExtinctionCoefficientTitle.Size = new System.Drawing.Size(87, 48);
            this.lblZenithExtinctionCoefficientTitle.TabIndex = 58;
            this.lblZenithExtinctionCoefficientTitle.Text = "Extinction Coefficient";
            // 
            // lblZenithTransmissionCoefficientTitle
            // 
            this.lblZenithTransmissionCoefficientTitle.Font = new System.Drawing.Font("Calibri", 10F);
            this.lblZenithTransmissionCoefficientTitle.Location = new System.Drawing.Point(113, 147);
            this.lblZenithTransmissionCoefficientTitle.Name = "lblZenithTransmissionCoefficientTitle";
            this.lblZenithTransmissionCoefficientTitle.Size = new System.Drawing.Size(87, 48);
            this.lblZenithTransmissionCoefficientTitle.TabIndex = 57;
            this.lblZenithTransmissionCoefficientTitle.Text = "Transmission Coefficient";
            // 
            // lblZenithDivsTitle
            // 
            this.lblZenithDivsTitle.Font = new System.Drawing.Font("Calibri", 10F);
            this.lblZenithDivsTitle.Location = new System.Drawing.Point(18, 147);
            this.lblZenithDivsTitle.Name = "lblZenithDivsTitle";
            this.lblZenithDivsTitle.Size = new System.Drawing.Size(87, 48);
            this.lblZenithDivsTitle.TabIndex = 55;
            this.lblZenithDivsTitle.Text = "Zenith Divisions";
            // 
            // lblTransmissionCoefficientTitle
            // 
            this.lblTransmissionCoefficientTitle.AutoSize = true;
            this.lblTransmissionCoefficientTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblTransmissionCoefficientTitle.Location = new System.Drawing.Point(375, 30);
            this.lblTransmissionCoefficientTitle.Name = "lblTransmissionCoefficientTitle";
            this.lblTransmissionCoefficientTitle.Size = new System.Drawing.Size(188, 22);
            this.lblTransmissionCoefficientTitle.TabIndex = 50;
            this.lblTransmissionCoefficientTitle.Text = "Transmission Coefficient";
            this.lblTransmissionCoefficientTitle.Visible = false;
            // 
            // lblMeanLeafAngleTitle
            // 
            this.lblMeanLeafAngleTitle.AutoSize = true;
            this.lblMeanLeafAngleTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblMeanLeafAngleTitle.Location = new System.Drawing.Point(192, 30);
            this.lblMeanLeafAngleTitle.Name = "lblMeanLeafAngleTitle";
            this.lblMeanLeafAngleTitle.Size = new System.Drawing.Size(132, 22);
            this.lblMeanLeafAngleTitle.TabIndex = 49;
            this.lblMeanLeafAngleTitle.Text = "Mean Leaf Angle";
            // 
            // lblLeafAreaIndexTitle
            // 
            this.lblLeafAreaIndexTitle.AutoSize = true;
            this.lblLeafAreaIndexTitle.Font = new System.Drawing.Font("Calibri", 13F);
            this.lblLeafAreaIndexTitle.Location = new System.Drawing.Point(17, 30);
            this.lblLeafAreaIndexTitle.Name = "lblLeafAreaIndexTitle";
            this.lblLeafAreaIndexTitle.Size = new System.Drawing.Size(124, 22);
            this.lblLeafAreaIndexTitle.TabIndex = 48;
            this.lblLeafAreaIndexTitle.Text = "Leaf Area Index";
            // 
            // lblTransmissionCoefficientValue
            // 
            this.lblTransmissionCoefficientValue.AutoSize = true;
            this.lblTransmissionCoefficientValue.Font = new System.Drawing.Font("Calibri", 45F);
            this.lblTransmissionCoefficientValue.ForeColor = System.Drawing.Color.Green;
            this.lblTransmissionCoefficientValue.Location = new System.Drawing.Point(366, 43);
            this.lblTransmissionCoefficientValue.Name = "lblTransmissionCoefficientValue";
            this.lblTransmissionCoefficientValue.Size = new System.Drawing.Size(197, 73);
            this.lblTransmissionCoefficientValue.TabIndex = 54;
            this.lblTransmissionCoefficientValue.Text = "0.0000";
            this.lblTransmissionCoefficientValue.Visible = false;
            // 
            // lblMeanLeafAngleValue
            // 
            this.lblMeanLeafAngleValue.AutoSize = true;
            this.lblMeanLeafAngleValue.Font = new System.Drawing.Font("Calibri", 45F);
            this.lblMeanLeafAngleValue.ForeColor = System.Drawing.Color.Green;
            this.lblMeanLeafAngleValue.Location = new System.Drawing.Point(183, 43);
            this.lblMeanLeafAngleValue.Name = "lblMeanLeafAngleValue";
            this.lblMeanLeafAngleValue.Size = new System.Drawing.Size(157, 73);
            this.lblMeanLeafAngleValue.TabIndex = 53;
            this.lblMeanLeafAngleValue.Text = "0.00°";
            // 
            // lblLeafAreaIndexValue
            // 
            this.lblLeafAreaIndexValue.AutoSize = true;
            this.lblLeafAreaIndexValue.Font = new System.Drawing.Font("Calibri", 45F);
            this.lblLeafAreaIndexValue.ForeColor = System.Drawing.Color.Green;
            this.lblLeafAreaIndexValue.Location = new System.Drawing.Point(8, 43);
            this.lblLeafAreaIndexValue.Name = "lblLeafAreaIndexValue";
            this.lblLeafAreaIndexValue.Size = new System.Drawing.Size(137, 73);
            this.lblLeafAreaIndexValue.TabIndex = 52;
            this.lblLeafAreaIndexValue.Text = "0.00";
            // 
            // timerDrawCompass
            // 
            this.timerDrawCompass.Interval = 500;
            this.timerDrawCompass.Tick += new System.EventHandler(this.timerDrawCompass_Tick);
            // 
            // importImageDialog
            // 
            this.importImageDialog.Filter = "Image Files|*.tiff;*.jpg;*.png;*.bmp;*.gif";
            this.importImageDialog.Title = "Import Plant Canopy Image";
            // 
            // buttonMonitor
            // 
            this.buttonMonitor.Interval = 150;
            this.buttonMonitor.Tick += new System.EventHandler(this.buttonMonitor_Tick);
            // 
            // picThumbnail
            // 
            this.picThumbnail.BackColor = Color.Transparent;
            this.picThumbnail.Location = new System.Drawing.Point(1168, 25);
            this.picThumbnail.Name = "picThumbnail";
            this.picThumbnail.Size = new System.Drawing.Size(80, 80);
            this.picThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
            this.picThumbnail.TabIndex = 128;
            this.picThumbnail.TabStop = false;
            this.picThumbnail.Click += new EventHandler(this.picThumbnail_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(ucFileDetails);
            this.pnlOptions.Controls.Add(ucPARLAICalculation);
            this.pnlOptions.Controls.Add(this.ucImageContrastBrightnessGamma);
            this.pnlOptions.Controls.Add(this.ucPARSensors);
            this.pnlOptions.Controls.Add(this.ucCameraContrastBrightness);
            this.pnlOptions.Controls.Add(this.ucLocation);
            this.pnlOptions.Controls.Add(this.ucZenithSelection);
            this.pnlOptions.Controls.Add(this.ucAzimuthSelection);
            this.pnlOptions.Controls.Add(this.ucBinaryConversion);
            this.pnlOptions.Controls.Add(this.ucSkyLeafFilter);
            this.pnlOptions.Controls.Add(this.ucColorControl);
            this.pnlOptions.Controls.Add(this.lstOptions);
            this.pnlOptions.Controls.Add(this.ucExposure);
            this.pnlOptions.Location = new System.Drawing.Point(7, 15);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(485, 660);
            this.pnlOptions.TabIndex = 130;
            // 
            // ucImageContrastBrightnessGamma
            // 
            this.ucImageContrastBrightnessGamma.BackColor = System.Drawing.Color.White;
            this.ucImageContrastBrightnessGamma.Location = new System.Drawing.Point(16, 76);
            this.ucImageContrastBrightnessGamma.Name = "ucImageContrastBrightnessGamma";
            this.ucImageContrastBrightnessGamma.Size = new System.Drawing.Size(464, 400);
            this.ucImageContrastBrightnessGamma.TabIndex = 144;
            this.ucImageContrastBrightnessGamma.Visible = false;
            // 
            // ucFileDetails
            // 
            this.ucFileDetails.BackColor = System.Drawing.Color.White;
            this.ucFileDetails.Location = new System.Drawing.Point(16, 76);
            this.ucFileDetails.Name = "ucFileDetails";
            this.ucFileDetails.Size = new System.Drawing.Size(464, 400);
            this.ucFileDetails.TabIndex = 1145;
            this.ucFileDetails.Visible = false;
            // 
            // ucPARLAICalculation
            // 
            this.ucPARLAICalculation.BackColor = System.Drawing.Color.White;
            this.ucPARLAICalculation.Location = new System.Drawing.Point(16, 76);
            this.ucPARLAICalculation.Name = "ucPARLAICalculation";
            this.ucPARLAICalculation.Size = new System.Drawing.Size(464, 400);
            this.ucPARLAICalculation.TabIndex = 1144;
            this.ucPARLAICalculation.Visible = false;
            // 
            // ucPARSensors
            // 
            this.ucPARSensors.BackColor = System.Drawing.Color.White;
            this.ucPARSensors.Location = new System.Drawing.Point(16, 76);
            this.ucPARSensors.Name = "ucPARSensors";
            this.ucPARSensors.Size = new System.Drawing.Size(464, 400);
            this.ucPARSensors.TabIndex = 143;
            this.ucPARSensors.Visible = false;
            // 
            // ucCameraContrastBrightness
            // 
            this.ucCameraContrastBrightness.BackColor = System.Drawing.Color.White;
            this.ucCameraContrastBrightness.Location = new System.Drawing.Point(16, 76);
            this.ucCameraContrastBrightness.Name = "ucCameraContrastBrightness";
            this.ucCameraContrastBrightness.Size = new System.Drawing.Size(464, 400);
            this.ucCameraContrastBrightness.TabIndex = 141;
            this.ucCameraContrastBrightness.Visible = false;
            // 
            // ucLocation
            // 
            this.ucLocation.BackColor = System.Drawing.Color.White;
            this.ucLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLocation.BackgroundImage")));
            this.ucLocation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucLocation.Location = new System.Drawing.Point(16, 76);
            this.ucLocation.Name = "ucLocation";
            this.ucLocation.Size = new System.Drawing.Size(464, 400);
            this.ucLocation.TabIndex = 140;
            this.ucLocation.Visible = false;
            // 
            // ucZenithSelection
            // 
            this.ucZenithSelection.BackColor = System.Drawing.Color.White;
            this.ucZenithSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucZenithSelection.BackgroundImage")));
            this.ucZenithSelection.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucZenithSelection.Location = new System.Drawing.Point(16, 76);
            this.ucZenithSelection.Name = "ucZenithSelection";
            this.ucZenithSelection.Size = new System.Drawing.Size(464, 400);
            this.ucZenithSelection.TabIndex = 139;
            this.ucZenithSelection.Visible = false;
            // 
            // ucAzimuthSelection
            // 
            this.ucAzimuthSelection.BackColor = System.Drawing.Color.White;
            this.ucAzimuthSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAzimuthSelection.BackgroundImage")));
            this.ucAzimuthSelection.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAzimuthSelection.Location = new System.Drawing.Point(16, 76);
            this.ucAzimuthSelection.Name = "ucAzimuthSelection";
            this.ucAzimuthSelection.Size = new System.Drawing.Size(464, 400);
            this.ucAzimuthSelection.TabIndex = 138;
            this.ucAzimuthSelection.Visible = false;
            // 
            // ucBinaryConversion
            // 
            this.ucBinaryConversion.BackColor = System.Drawing.Color.White;
            this.ucBinaryConversion.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucBinaryConversion.Location = new System.Drawing.Point(16, 76);
            this.ucBinaryConversion.Name = "ucBinaryConversion";
            this.ucBinaryConversion.Size = new System.Drawing.Size(464, 400);
            this.ucBinaryConversion.TabIndex = 137;
            this.ucBinaryConversion.Visible = false;
            // 
            // ucSkyLeafFilter
            // 
            this.ucSkyLeafFilter.BackColor = System.Drawing.Color.White;
            this.ucSkyLeafFilter.CurrentSample = RENTELIO.CI110.App.SkyLeafFilter.ColorSamples.LightestSky1;
            this.ucSkyLeafFilter.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSkyLeafFilter.Location = new System.Drawing.Point(16, 76);
            this.ucSkyLeafFilter.Name = "ucSkyLeafFilter";
            this.ucSkyLeafFilter.Size = new System.Drawing.Size(464, 400);
            this.ucSkyLeafFilter.TabIndex = 135;
            this.ucSkyLeafFilter.Visible = false;
            // 
            // ucColorControl
            // 
            this.ucColorControl.BackColor = System.Drawing.Color.White;
            this.ucColorControl.Location = new System.Drawing.Point(16, 76);
            this.ucColorControl.Name = "ucColorControl";
            this.ucColorControl.Size = new System.Drawing.Size(464, 400);
            this.ucColorControl.TabIndex = 134;
            this.ucColorControl.Visible = false;
            // 
            // lstOptions
            // 
            this.lstOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOptions.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstOptions.FormattingEnabled = true;
            this.lstOptions.Items.AddRange(new object[] {
            "Brightness, Contrast & Gamma",
            "Sky & Leaf Filter",
            "Gap Fraction Threshold",
            "Azimuth Divisons",
            "Zenith Divisons",
            "Location"});
            this.lstOptions.Location = new System.Drawing.Point(7, 10);
            this.lstOptions.MaxDropDownItems = 10;
            this.lstOptions.Name = "lstOptions";
            this.lstOptions.Size = new System.Drawing.Size(476, 53);
            this.lstOptions.TabIndex = 130;
            this.lstOptions.SelectedIndexChanged += new System.EventHandler(this.lstOptions_SelectedIndexChanged);
            // 
            // ucExposure
            // 
            this.ucExposure.BackColor = System.Drawing.Color.White;
            this.ucExposure.Location = new System.Drawing.Point(16, 76);
            this.ucExposure.Name = "ucExposure";
            this.ucExposure.Size = new System.Drawing.Size(464, 400);
            this.ucExposure.TabIndex = 132;
            this.ucExposure.Visible = false;
            // 
            // PreviewImagePictureBox
            // 
            this.PreviewImagePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.PreviewImagePictureBox.Location = new System.Drawing.Point(535, 15);
            this.PreviewImagePictureBox.Name = "PreviewImagePictureBox";
            this.PreviewImagePictureBox.Size = new System.Drawing.Size(725, 725);
            this.PreviewImagePictureBox.TabIndex = 51;

            // 
            // pnlCameraImage
            // 
            this.pnlCameraImage.BackColor = System.Drawing.Color.Blue;
            this.pnlCameraImage.Image = ((System.Drawing.Bitmap)(resources.GetObject("pnlCameraImage.Image")));
            this.pnlCameraImage.Location = new System.Drawing.Point(547, 27);
            this.pnlCameraImage.Name = "pnlCameraImage";
            this.pnlCameraImage.Size = new System.Drawing.Size(701, 701);
            this.pnlCameraImage.TabIndex = 131;
            // 
            // MeasurementTab
            // 
            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.picThumbnail);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.PreviewImagePictureBox);
            this.Controls.Add(this.pnlCameraImage);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEditData);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.lblTransmissionCoefficientTitle);
            this.Controls.Add(this.lblDistributionStats);
            this.Controls.Add(this.lblAzimuthStats);
            this.Controls.Add(this.lblExtinctionCoefficientStats);
            this.Controls.Add(this.lblTransmissionCoefficientStats);
            this.Controls.Add(this.lblZenithStats);
            this.Controls.Add(this.lblPARLAITitle);
            this.Controls.Add(this.lblPARLAI);
            this.Controls.Add(this.lblGPSLockTitle);
            this.Controls.Add(this.lblGPSLockValue);
            this.Controls.Add(this.lblPARTitle);
            this.Controls.Add(this.lblPARValue);
            this.Controls.Add(this.lblSunflecksTitle);
            this.Controls.Add(this.lblSunflecksValue);
            this.Controls.Add(this.lblLeafDistributionTitle);
            this.Controls.Add(this.lblAzimuthDivsTitle);
            this.Controls.Add(this.lblZenithExtinctionCoefficientTitle);
            this.Controls.Add(this.lblZenithTransmissionCoefficientTitle);
            this.Controls.Add(this.lblZenithDivsTitle);
            this.Controls.Add(this.lblMeanLeafAngleTitle);
            this.Controls.Add(this.lblLeafAreaIndexTitle);
            this.Controls.Add(this.lblMeanLeafAngleValue);
            this.Controls.Add(this.lblLeafAreaIndexValue);
            this.Controls.Add(this.lblTransmissionCoefficientValue);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MeasurementTab";
            this.Size = new System.Drawing.Size(1024, 552);
            this.Load += new System.EventHandler(this.MeasurementTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
            this.pnlOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
