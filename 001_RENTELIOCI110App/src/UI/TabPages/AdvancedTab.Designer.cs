namespace RENTELIO.CI110.App.UI.TabPages
{
    partial class AdvancedTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedTab));
            this.fakeImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlFirmwareVersion = new System.Windows.Forms.Panel();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblFirmwareVersionTitle = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pnlCompassCalibration = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCompassCalibrationSummary = new System.Windows.Forms.Label();
            this.lblCompassCalibration = new System.Windows.Forms.Label();
            this.btnSetupCompass = new System.Windows.Forms.Button();
            this.pnlHardwareSerialNumber = new System.Windows.Forms.Panel();
            this.btnInstallDriver = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.lblHardwareSerialNumberTitle = new System.Windows.Forms.Label();
            this.lblHardwareSerialNumber = new System.Windows.Forms.Label();
            this.pnlPARSensorCalibration = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPARSensorCalibrationSummary = new System.Windows.Forms.Label();
            this.lblPARSensorCalibration = new System.Windows.Forms.Label();
            this.btnPARSensorCalibration = new System.Windows.Forms.Button();
            this.pnlCameraLensAlignment = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCameraLensAlignmentSummary = new System.Windows.Forms.Label();
            this.lblCameraLensAlignment = new System.Windows.Forms.Label();
            this.btnCameraLensAlignment = new System.Windows.Forms.Button();
            this.pnlOutputFolder = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOutputFolder = new System.Windows.Forms.Button();
            this.lblOutputFolderSummary = new System.Windows.Forms.Label();
            this.lblOutputFolder = new System.Windows.Forms.Label();
            this.pnlSoftwareVersion = new System.Windows.Forms.Panel();
            this.mnuFactoryMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.factoryMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeSerialNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCheckForUpdates = new System.Windows.Forms.Button();
            this.lblSoftwareVersion = new System.Windows.Forms.Label();
            this.btnViewReleaseNotes = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSoftwareVersionTitle = new System.Windows.Forms.Label();
            this.saveSettingsDialog = new System.Windows.Forms.SaveFileDialog();
            this.loadSettingsDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerUSB = new System.Windows.Forms.Timer(this.components);
            this.tpPARCalibrationWarning = new RENTELIO.CI110.App.PARCalibrationWarning();
            this.tpOutputSettings = new RENTELIO.CI110.App.UI.TabPages.OutputSettings();
            this.tpLensAlignment = new RENTELIO.CI110.App.LensAlignment();
            this.tpCompassCalibration = new RENTELIO.CI110.App.UI.TabPages.CompassCalibration();
            this.panel1.SuspendLayout();
            this.pnlFirmwareVersion.SuspendLayout();
            this.pnlCompassCalibration.SuspendLayout();
            this.pnlHardwareSerialNumber.SuspendLayout();
            this.pnlPARSensorCalibration.SuspendLayout();
            this.pnlCameraLensAlignment.SuspendLayout();
            this.pnlOutputFolder.SuspendLayout();
            this.pnlSoftwareVersion.SuspendLayout();
            this.mnuFactoryMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // fakeImageList
            // 
            this.fakeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth4Bit;
            this.fakeImageList.ImageSize = new System.Drawing.Size(10, 50);
            this.fakeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlFirmwareVersion);
            this.panel1.Controls.Add(this.pnlCompassCalibration);
            this.panel1.Controls.Add(this.pnlHardwareSerialNumber);
            this.panel1.Controls.Add(this.pnlPARSensorCalibration);
            this.panel1.Controls.Add(this.pnlCameraLensAlignment);
            this.panel1.Controls.Add(this.pnlOutputFolder);
            this.panel1.Controls.Add(this.pnlSoftwareVersion);
            this.panel1.Location = new System.Drawing.Point(0, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 750);
            this.panel1.TabIndex = 546;
            // 
            // pnlFirmwareVersion
            // 
            this.pnlFirmwareVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.pnlFirmwareVersion.Controls.Add(this.lblFirmwareVersion);
            this.pnlFirmwareVersion.Controls.Add(this.lblFirmwareVersionTitle);
            this.pnlFirmwareVersion.Controls.Add(this.label20);
            this.pnlFirmwareVersion.Location = new System.Drawing.Point(0, 409);
            this.pnlFirmwareVersion.Name = "pnlFirmwareVersion";
            this.pnlFirmwareVersion.Size = new System.Drawing.Size(1280, 100);
            this.pnlFirmwareVersion.TabIndex = 576;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.Font = new System.Drawing.Font("Calibri", 20F);
            this.lblFirmwareVersion.Location = new System.Drawing.Point(24, 50);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(119, 33);
            this.lblFirmwareVersion.TabIndex = 575;
            this.lblFirmwareVersion.Text = "Unknown";
            // 
            // lblFirmwareVersionTitle
            // 
            this.lblFirmwareVersionTitle.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblFirmwareVersionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblFirmwareVersionTitle.Location = new System.Drawing.Point(23, 17);
            this.lblFirmwareVersionTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblFirmwareVersionTitle.Name = "lblFirmwareVersionTitle";
            this.lblFirmwareVersionTitle.Size = new System.Drawing.Size(423, 27);
            this.lblFirmwareVersionTitle.TabIndex = 574;
            this.lblFirmwareVersionTitle.Text = "Firmware Version";
            this.lblFirmwareVersionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label20.Location = new System.Drawing.Point(0, 99);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(1280, 1);
            this.label20.TabIndex = 566;
            // 
            // pnlCompassCalibration
            // 
            this.pnlCompassCalibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.pnlCompassCalibration.Controls.Add(this.label6);
            this.pnlCompassCalibration.Controls.Add(this.lblCompassCalibrationSummary);
            this.pnlCompassCalibration.Controls.Add(this.lblCompassCalibration);
            this.pnlCompassCalibration.Controls.Add(this.btnSetupCompass);
            this.pnlCompassCalibration.Location = new System.Drawing.Point(0, 307);
            this.pnlCompassCalibration.Name = "pnlCompassCalibration";
            this.pnlCompassCalibration.Size = new System.Drawing.Size(1280, 100);
            this.pnlCompassCalibration.TabIndex = 574;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label6.Location = new System.Drawing.Point(0, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1280, 1);
            this.label6.TabIndex = 566;
            // 
            // lblCompassCalibrationSummary
            // 
            this.lblCompassCalibrationSummary.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompassCalibrationSummary.ForeColor = System.Drawing.Color.Black;
            this.lblCompassCalibrationSummary.Location = new System.Drawing.Point(24, 53);
            this.lblCompassCalibrationSummary.Name = "lblCompassCalibrationSummary";
            this.lblCompassCalibrationSummary.Size = new System.Drawing.Size(855, 47);
            this.lblCompassCalibrationSummary.TabIndex = 565;
            this.lblCompassCalibrationSummary.Text = "The compass is calibrated at the factory.  Based on local magnetic fields re-calib" +
                "ration may be required.";
            // 
            // lblCompassCalibration
            // 
            this.lblCompassCalibration.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblCompassCalibration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblCompassCalibration.Location = new System.Drawing.Point(23, 21);
            this.lblCompassCalibration.Margin = new System.Windows.Forms.Padding(0);
            this.lblCompassCalibration.Name = "lblCompassCalibration";
            this.lblCompassCalibration.Size = new System.Drawing.Size(423, 27);
            this.lblCompassCalibration.TabIndex = 558;
            this.lblCompassCalibration.Text = "Compass Calibration";
            this.lblCompassCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetupCompass
            // 
            this.btnSetupCompass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetupCompass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSetupCompass.Font = new System.Drawing.Font("Webdings", 33F);
            this.btnSetupCompass.Location = new System.Drawing.Point(1174, 14);
            this.btnSetupCompass.Name = "btnSetupCompass";
            this.btnSetupCompass.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnSetupCompass.Size = new System.Drawing.Size(75, 75);
            this.btnSetupCompass.TabIndex = 547;
            this.btnSetupCompass.Text = "4";
            this.btnSetupCompass.UseVisualStyleBackColor = false;
            this.btnSetupCompass.Click += new System.EventHandler(this.btnSetupCompass_Click);
            // 
            // pnlHardwareSerialNumber
            // 
            this.pnlHardwareSerialNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.pnlHardwareSerialNumber.Controls.Add(this.btnInstallDriver);
            this.pnlHardwareSerialNumber.Controls.Add(this.label19);
            this.pnlHardwareSerialNumber.Controls.Add(this.lblHardwareSerialNumberTitle);
            this.pnlHardwareSerialNumber.Controls.Add(this.lblHardwareSerialNumber);
            this.pnlHardwareSerialNumber.Location = new System.Drawing.Point(0, 511);
            this.pnlHardwareSerialNumber.Name = "pnlHardwareSerialNumber";
            this.pnlHardwareSerialNumber.Size = new System.Drawing.Size(1280, 100);
            this.pnlHardwareSerialNumber.TabIndex = 575;
            // 
            // btnInstallDriver
            // 
            this.btnInstallDriver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnInstallDriver.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnInstallDriver.Location = new System.Drawing.Point(979, 29);
            this.btnInstallDriver.Name = "btnInstallDriver";
            this.btnInstallDriver.Size = new System.Drawing.Size(269, 45);
            this.btnInstallDriver.TabIndex = 572;
            this.btnInstallDriver.Text = "Install Driver...";
            this.btnInstallDriver.UseVisualStyleBackColor = false;
            this.btnInstallDriver.Click += new System.EventHandler(this.btnInstallDriver_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label19.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label19.Location = new System.Drawing.Point(0, 99);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(1280, 1);
            this.label19.TabIndex = 566;
            // 
            // lblHardwareSerialNumberTitle
            // 
            this.lblHardwareSerialNumberTitle.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblHardwareSerialNumberTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblHardwareSerialNumberTitle.Location = new System.Drawing.Point(23, 15);
            this.lblHardwareSerialNumberTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblHardwareSerialNumberTitle.Name = "lblHardwareSerialNumberTitle";
            this.lblHardwareSerialNumberTitle.Size = new System.Drawing.Size(423, 27);
            this.lblHardwareSerialNumberTitle.TabIndex = 570;
            this.lblHardwareSerialNumberTitle.Text = "Hardware Serial Number";
            this.lblHardwareSerialNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHardwareSerialNumber
            // 
            this.lblHardwareSerialNumber.AutoSize = true;
            this.lblHardwareSerialNumber.Font = new System.Drawing.Font("Calibri", 20F);
            this.lblHardwareSerialNumber.Location = new System.Drawing.Point(24, 48);
            this.lblHardwareSerialNumber.Name = "lblHardwareSerialNumber";
            this.lblHardwareSerialNumber.Size = new System.Drawing.Size(199, 33);
            this.lblHardwareSerialNumber.TabIndex = 571;
            this.lblHardwareSerialNumber.Text = "Device not found";
            // 
            // pnlPARSensorCalibration
            // 
            this.pnlPARSensorCalibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.pnlPARSensorCalibration.Controls.Add(this.label10);
            this.pnlPARSensorCalibration.Controls.Add(this.lblPARSensorCalibrationSummary);
            this.pnlPARSensorCalibration.Controls.Add(this.lblPARSensorCalibration);
            this.pnlPARSensorCalibration.Controls.Add(this.btnPARSensorCalibration);
            this.pnlPARSensorCalibration.Location = new System.Drawing.Point(0, 205);
            this.pnlPARSensorCalibration.Name = "pnlPARSensorCalibration";
            this.pnlPARSensorCalibration.Size = new System.Drawing.Size(1280, 100);
            this.pnlPARSensorCalibration.TabIndex = 573;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label10.Location = new System.Drawing.Point(0, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(1280, 1);
            this.label10.TabIndex = 566;
            // 
            // lblPARSensorCalibrationSummary
            // 
            this.lblPARSensorCalibrationSummary.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPARSensorCalibrationSummary.ForeColor = System.Drawing.Color.Black;
            this.lblPARSensorCalibrationSummary.Location = new System.Drawing.Point(24, 53);
            this.lblPARSensorCalibrationSummary.Name = "lblPARSensorCalibrationSummary";
            this.lblPARSensorCalibrationSummary.Size = new System.Drawing.Size(868, 46);
            this.lblPARSensorCalibrationSummary.TabIndex = 565;
            this.lblPARSensorCalibrationSummary.Text = "PAR sensors are calibrated by the manufacture and typically do not require re-cali" +
                "bration.";
            // 
            // lblPARSensorCalibration
            // 
            this.lblPARSensorCalibration.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblPARSensorCalibration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblPARSensorCalibration.Location = new System.Drawing.Point(23, 21);
            this.lblPARSensorCalibration.Margin = new System.Windows.Forms.Padding(0);
            this.lblPARSensorCalibration.Name = "lblPARSensorCalibration";
            this.lblPARSensorCalibration.Size = new System.Drawing.Size(423, 27);
            this.lblPARSensorCalibration.TabIndex = 558;
            this.lblPARSensorCalibration.Text = "PAR Sensor Calibration";
            this.lblPARSensorCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPARSensorCalibration
            // 
            this.btnPARSensorCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPARSensorCalibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnPARSensorCalibration.Font = new System.Drawing.Font("Webdings", 33F);
            this.btnPARSensorCalibration.Location = new System.Drawing.Point(1174, 14);
            this.btnPARSensorCalibration.Name = "btnPARSensorCalibration";
            this.btnPARSensorCalibration.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnPARSensorCalibration.Size = new System.Drawing.Size(75, 75);
            this.btnPARSensorCalibration.TabIndex = 547;
            this.btnPARSensorCalibration.Text = "4";
            this.btnPARSensorCalibration.UseVisualStyleBackColor = false;
            this.btnPARSensorCalibration.Click += new System.EventHandler(this.btnPARSensorCalibration_Click);
            // 
            // pnlCameraLensAlignment
            // 
            this.pnlCameraLensAlignment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.pnlCameraLensAlignment.Controls.Add(this.label8);
            this.pnlCameraLensAlignment.Controls.Add(this.lblCameraLensAlignmentSummary);
            this.pnlCameraLensAlignment.Controls.Add(this.lblCameraLensAlignment);
            this.pnlCameraLensAlignment.Controls.Add(this.btnCameraLensAlignment);
            this.pnlCameraLensAlignment.Location = new System.Drawing.Point(0, 103);
            this.pnlCameraLensAlignment.Name = "pnlCameraLensAlignment";
            this.pnlCameraLensAlignment.Size = new System.Drawing.Size(1280, 100);
            this.pnlCameraLensAlignment.TabIndex = 572;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label8.Location = new System.Drawing.Point(0, 99);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1280, 1);
            this.label8.TabIndex = 566;
            // 
            // lblCameraLensAlignmentSummary
            // 
            this.lblCameraLensAlignmentSummary.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCameraLensAlignmentSummary.ForeColor = System.Drawing.Color.Black;
            this.lblCameraLensAlignmentSummary.Location = new System.Drawing.Point(24, 53);
            this.lblCameraLensAlignmentSummary.Name = "lblCameraLensAlignmentSummary";
            this.lblCameraLensAlignmentSummary.Size = new System.Drawing.Size(888, 46);
            this.lblCameraLensAlignmentSummary.TabIndex = 565;
            this.lblCameraLensAlignmentSummary.Text = "The lens is aligned with the camera at the factory.  Re-alignment may be required" +
                " if the instrument is dropped or damaged.";
            // 
            // lblCameraLensAlignment
            // 
            this.lblCameraLensAlignment.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblCameraLensAlignment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblCameraLensAlignment.Location = new System.Drawing.Point(23, 21);
            this.lblCameraLensAlignment.Margin = new System.Windows.Forms.Padding(0);
            this.lblCameraLensAlignment.Name = "lblCameraLensAlignment";
            this.lblCameraLensAlignment.Size = new System.Drawing.Size(423, 27);
            this.lblCameraLensAlignment.TabIndex = 558;
            this.lblCameraLensAlignment.Text = "Camera Lens Alignment";
            this.lblCameraLensAlignment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCameraLensAlignment
            // 
            this.btnCameraLensAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCameraLensAlignment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCameraLensAlignment.Font = new System.Drawing.Font("Webdings", 33F);
            this.btnCameraLensAlignment.Location = new System.Drawing.Point(1174, 13);
            this.btnCameraLensAlignment.Name = "btnCameraLensAlignment";
            this.btnCameraLensAlignment.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCameraLensAlignment.Size = new System.Drawing.Size(75, 75);
            this.btnCameraLensAlignment.TabIndex = 545;
            this.btnCameraLensAlignment.Text = "4";
            this.btnCameraLensAlignment.UseVisualStyleBackColor = false;
            this.btnCameraLensAlignment.Click += new System.EventHandler(this.btnCameraLensAlignment_Click);
            // 
            // pnlOutputFolder
            // 
            this.pnlOutputFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnlOutputFolder.Controls.Add(this.label7);
            this.pnlOutputFolder.Controls.Add(this.btnOutputFolder);
            this.pnlOutputFolder.Controls.Add(this.lblOutputFolderSummary);
            this.pnlOutputFolder.Controls.Add(this.lblOutputFolder);
            this.pnlOutputFolder.Location = new System.Drawing.Point(0, 1);
            this.pnlOutputFolder.Name = "pnlOutputFolder";
            this.pnlOutputFolder.Size = new System.Drawing.Size(1280, 100);
            this.pnlOutputFolder.TabIndex = 571;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label7.Location = new System.Drawing.Point(0, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1280, 1);
            this.label7.TabIndex = 572;
            // 
            // btnOutputFolder
            // 
            this.btnOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutputFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOutputFolder.Font = new System.Drawing.Font("Webdings", 33F);
            this.btnOutputFolder.Location = new System.Drawing.Point(1173, 12);
            this.btnOutputFolder.Name = "btnOutputFolder";
            this.btnOutputFolder.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnOutputFolder.Size = new System.Drawing.Size(75, 75);
            this.btnOutputFolder.TabIndex = 543;
            this.btnOutputFolder.Text = "4";
            this.btnOutputFolder.UseVisualStyleBackColor = false;
            this.btnOutputFolder.Click += new System.EventHandler(this.btnOutputFolder_Click);
            // 
            // lblOutputFolderSummary
            // 
            this.lblOutputFolderSummary.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputFolderSummary.ForeColor = System.Drawing.Color.Black;
            this.lblOutputFolderSummary.Location = new System.Drawing.Point(24, 53);
            this.lblOutputFolderSummary.Name = "lblOutputFolderSummary";
            this.lblOutputFolderSummary.Size = new System.Drawing.Size(855, 28);
            this.lblOutputFolderSummary.TabIndex = 565;
            this.lblOutputFolderSummary.Text = "Output Folder, Measurement Filename Prefix and Image File Format.";
            // 
            // lblOutputFolder
            // 
            this.lblOutputFolder.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblOutputFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblOutputFolder.Location = new System.Drawing.Point(23, 21);
            this.lblOutputFolder.Margin = new System.Windows.Forms.Padding(0);
            this.lblOutputFolder.Name = "lblOutputFolder";
            this.lblOutputFolder.Size = new System.Drawing.Size(423, 27);
            this.lblOutputFolder.TabIndex = 558;
            this.lblOutputFolder.Text = "Output Folder";
            this.lblOutputFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSoftwareVersion
            // 
            this.pnlSoftwareVersion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSoftwareVersion.ContextMenuStrip = this.mnuFactoryMenu;
            this.pnlSoftwareVersion.Controls.Add(this.btnCheckForUpdates);
            this.pnlSoftwareVersion.Controls.Add(this.lblSoftwareVersion);
            this.pnlSoftwareVersion.Controls.Add(this.btnViewReleaseNotes);
            this.pnlSoftwareVersion.Controls.Add(this.label5);
            this.pnlSoftwareVersion.Controls.Add(this.lblSoftwareVersionTitle);
            this.pnlSoftwareVersion.Location = new System.Drawing.Point(0, 613);
            this.pnlSoftwareVersion.Name = "pnlSoftwareVersion";
            this.pnlSoftwareVersion.Size = new System.Drawing.Size(1280, 135);
            this.pnlSoftwareVersion.TabIndex = 575;
            // 
            // mnuFactoryMenu
            // 
            this.mnuFactoryMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.factoryMenuToolStripMenuItem});
            this.mnuFactoryMenu.Name = "mnuFactoryMenu";
            this.mnuFactoryMenu.Size = new System.Drawing.Size(230, 40);
            // 
            // factoryMenuToolStripMenuItem
            // 
            this.factoryMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChangeSerialNumber});
            this.factoryMenuToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.factoryMenuToolStripMenuItem.Name = "factoryMenuToolStripMenuItem";
            this.factoryMenuToolStripMenuItem.Size = new System.Drawing.Size(229, 36);
            this.factoryMenuToolStripMenuItem.Text = "Factory Menu";
            // 
            // mnuChangeSerialNumber
            // 
            this.mnuChangeSerialNumber.Name = "mnuChangeSerialNumber";
            this.mnuChangeSerialNumber.Size = new System.Drawing.Size(347, 36);
            this.mnuChangeSerialNumber.Text = "Change Serial Number...";
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCheckForUpdates.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnCheckForUpdates.Location = new System.Drawing.Point(979, 20);
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Size = new System.Drawing.Size(269, 45);
            this.btnCheckForUpdates.TabIndex = 568;
            this.btnCheckForUpdates.Text = "Check for updates...";
            this.btnCheckForUpdates.UseVisualStyleBackColor = false;
            this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
            // 
            // lblSoftwareVersion
            // 
            this.lblSoftwareVersion.AutoSize = true;
            this.lblSoftwareVersion.Font = new System.Drawing.Font("Calibri", 20F);
            this.lblSoftwareVersion.Location = new System.Drawing.Point(24, 63);
            this.lblSoftwareVersion.Name = "lblSoftwareVersion";
            this.lblSoftwareVersion.Size = new System.Drawing.Size(221, 33);
            this.lblSoftwareVersion.TabIndex = 566;
            this.lblSoftwareVersion.Text = "Version 5.2.0.1151";
            // 
            // btnViewReleaseNotes
            // 
            this.btnViewReleaseNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnViewReleaseNotes.Font = new System.Drawing.Font("Calibri", 20F);
            this.btnViewReleaseNotes.Location = new System.Drawing.Point(980, 71);
            this.btnViewReleaseNotes.Name = "btnViewReleaseNotes";
            this.btnViewReleaseNotes.Size = new System.Drawing.Size(269, 45);
            this.btnViewReleaseNotes.TabIndex = 567;
            this.btnViewReleaseNotes.Text = "Release Notes...";
            this.btnViewReleaseNotes.UseVisualStyleBackColor = false;
            this.btnViewReleaseNotes.Click += new System.EventHandler(this.btnViewReleaseNotes_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Location = new System.Drawing.Point(0, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1280, 1);
            this.label5.TabIndex = 566;
            // 
            // lblSoftwareVersionTitle
            // 
            this.lblSoftwareVersionTitle.Font = new System.Drawing.Font("Calibri", 18F);
            this.lblSoftwareVersionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(78)))), ((int)(((byte)(114)))));
            this.lblSoftwareVersionTitle.Location = new System.Drawing.Point(23, 30);
            this.lblSoftwareVersionTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblSoftwareVersionTitle.Name = "lblSoftwareVersionTitle";
            this.lblSoftwareVersionTitle.Size = new System.Drawing.Size(423, 27);
            this.lblSoftwareVersionTitle.TabIndex = 558;
            this.lblSoftwareVersionTitle.Text = "Software Version";
            this.lblSoftwareVersionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveSettingsDialog
            // 
            this.saveSettingsDialog.Filter = "Settings Files|*.cfg";
            // 
            // loadSettingsDialog
            // 
            this.loadSettingsDialog.Filter = "Settings Files|*.cfg";
            this.loadSettingsDialog.RestoreDirectory = true;
            // 
            // timerUSB
            // 
            this.timerUSB.Interval = 1000;
            this.timerUSB.Tick += new System.EventHandler(this.timerUSB_Tick);
            // 
            // tpPARCalibrationWarning
            // 
            this.tpPARCalibrationWarning.BackColor = System.Drawing.Color.White;
            this.tpPARCalibrationWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpPARCalibrationWarning.BackgroundImage")));
            this.tpPARCalibrationWarning.Font = new System.Drawing.Font("Calibri", 18F);
            this.tpPARCalibrationWarning.Location = new System.Drawing.Point(0, 0);
            this.tpPARCalibrationWarning.Name = "tpPARCalibrationWarning";
            this.tpPARCalibrationWarning.Size = new System.Drawing.Size(1280, 750);
            this.tpPARCalibrationWarning.TabIndex = 550;
            this.tpPARCalibrationWarning.Visible = false;
            // 
            // tpOutputSettings
            // 
            this.tpOutputSettings.BackColor = System.Drawing.Color.White;
            this.tpOutputSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpOutputSettings.BackgroundImage")));
            this.tpOutputSettings.Font = new System.Drawing.Font("Calibri", 18F);
            this.tpOutputSettings.Location = new System.Drawing.Point(0, 0);
            this.tpOutputSettings.Name = "tpOutputSettings";
            this.tpOutputSettings.Size = new System.Drawing.Size(1280, 750);
            this.tpOutputSettings.TabIndex = 551;
            this.tpOutputSettings.Visible = false;
            // 
            // tpLensAlignment
            // 
            this.tpLensAlignment.BackColor = System.Drawing.Color.White;
            this.tpLensAlignment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpLensAlignment.BackgroundImage")));
            this.tpLensAlignment.Font = new System.Drawing.Font("Calibri", 18F);
            this.tpLensAlignment.Location = new System.Drawing.Point(0, 0);
            this.tpLensAlignment.Name = "tpLensAlignment";
            this.tpLensAlignment.Size = new System.Drawing.Size(1280, 750);
            this.tpLensAlignment.TabIndex = 553;
            this.tpLensAlignment.Visible = false;
            // 
            // tpCompassCalibration
            // 
            this.tpCompassCalibration.BackColor = System.Drawing.Color.White;
            this.tpCompassCalibration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpCompassCalibration.BackgroundImage")));
            this.tpCompassCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpCompassCalibration.Font = new System.Drawing.Font("Calibri", 18F);
            this.tpCompassCalibration.Location = new System.Drawing.Point(0, 0);
            this.tpCompassCalibration.Name = "tpCompassCalibration";
            this.tpCompassCalibration.Size = new System.Drawing.Size(1280, 750);
            this.tpCompassCalibration.TabIndex = 574;
            this.tpCompassCalibration.Visible = false;
            // 
            // AdvancedTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RENTELIO.CI110.App.Properties.Resources.TabPages_Background;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tpPARCalibrationWarning);
            this.Controls.Add(this.tpOutputSettings);
            this.Controls.Add(this.tpLensAlignment);
            this.Controls.Add(this.tpCompassCalibration);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 18F);
            this.Name = "AdvancedTab";
            this.Size = new System.Drawing.Size(1280, 750);
            this.Load += new System.EventHandler(this.AdvancedTab_Load);
            this.panel1.ResumeLayout(false);
            this.pnlFirmwareVersion.ResumeLayout(false);
            this.pnlFirmwareVersion.PerformLayout();
            this.pnlCompassCalibration.ResumeLayout(false);
            this.pnlHardwareSerialNumber.ResumeLayout(false);
            this.pnlHardwareSerialNumber.PerformLayout();
            this.pnlPARSensorCalibration.ResumeLayout(false);
            this.pnlCameraLensAlignment.ResumeLayout(false);
            this.pnlOutputFolder.ResumeLayout(false);
            this.pnlSoftwareVersion.ResumeLayout(false);
            this.pnlSoftwareVersion.PerformLayout();
            this.mnuFactoryMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList fakeImageList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPARSensorCalibration;
        private System.Windows.Forms.SaveFileDialog saveSettingsDialog;
        private System.Windows.Forms.OpenFileDialog loadSettingsDialog;
        private PARCalibrationWarning tpPARCalibrationWarning;
        private OutputSettings tpOutputSettings;
        private System.Windows.Forms.Button btnCameraLensAlignment;
        private LensAlignment tpLensAlignment;
        private System.Windows.Forms.Label lblOutputFolderSummary;
        private System.Windows.Forms.Button btnOutputFolder;
        private System.Windows.Forms.Panel pnlOutputFolder;
        private System.Windows.Forms.Panel pnlPARSensorCalibration;
        private System.Windows.Forms.Label lblPARSensorCalibrationSummary;
        private System.Windows.Forms.Label lblPARSensorCalibration;
        private System.Windows.Forms.Panel pnlCameraLensAlignment;
        private System.Windows.Forms.Label lblCameraLensAlignmentSummary;
        private System.Windows.Forms.Label lblCameraLensAlignment;
        private System.Windows.Forms.Label lblSoftwareVersion;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlCompassCalibration;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCompassCalibrationSummary;
        private System.Windows.Forms.Label lblCompassCalibration;
        private System.Windows.Forms.Button btnSetupCompass;
        private System.Windows.Forms.Panel pnlSoftwareVersion;
        private System.Windows.Forms.Button btnCheckForUpdates;
        private System.Windows.Forms.Button btnViewReleaseNotes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSoftwareVersionTitle;
        private System.Windows.Forms.ContextMenuStrip mnuFactoryMenu;
        private System.Windows.Forms.ToolStripMenuItem factoryMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeSerialNumber;
        private CompassCalibration tpCompassCalibration;
        private System.Windows.Forms.Label lblOutputFolder;
        private System.Windows.Forms.Label lblHardwareSerialNumber;
        private System.Windows.Forms.Label lblHardwareSerialNumberTitle;
        private System.Windows.Forms.Panel pnlFirmwareVersion;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.Label lblFirmwareVersionTitle;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel pnlHardwareSerialNumber;
        private System.Windows.Forms.Button btnInstallDriver;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Timer timerUSB;
    }
}
