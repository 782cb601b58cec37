using CalibrationControlLib.ControlLibrary;
using CalibrationControlLib.Helper;
using CustomScreenInterface;
namespace CalibrationControlLib
{
    partial class CalibrationInitiator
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
            if (disposing && components != null)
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
        this.gbScalingParameters = new System.Windows.Forms.GroupBox();
        this.LDecimalPointPosition = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.LScaleInterval = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.cbDecimalpointPosition = new CalibrationControlLib.ControlLibrary.PTKComboBox();
        this.cbScaleInterval = new CalibrationControlLib.ControlLibrary.PTKComboBox();
        this.cbUnit = new CalibrationControlLib.ControlLibrary.PTKComboBox();
        this.LUnit = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.tbMaxcapacity = new CalibrationControlLib.ControlLibrary.PTKNumericUpDown();
        this.LMaxCapacity = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.gbCalibrationModes = new System.Windows.Forms.GroupBox();
        this.LCalibModes = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.cbCalibrationModes = new CalibrationControlLib.ControlLibrary.PTKComboBox();
        this.gbCalibrationParameters = new System.Windows.Forms.GroupBox();
        this.checkBoxZeroSensit = new CalibrationControlLib.ControlLibrary.PTKCheckBox();
        this.checkBoxSensorSensit = new CalibrationControlLib.ControlLibrary.PTKCheckBox();
        this.LZeroSensitivity = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.LSensorSensitivity = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.LCalibLoad3 = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.LCalibLoad2 = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.LCalibLoad1 = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.LNbrSegments = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.tbNbofSegments = new CalibrationControlLib.ControlLibrary.PTKNumericUpDown();
        this.tbZeroSensitivity = new CalibrationControlLib.ControlLibrary.PTKTextBox();
        this.tbSensorSensitivity = new CalibrationControlLib.ControlLibrary.PTKTextBox();
        this.tbCalibLoad3 = new CalibrationControlLib.ControlLibrary.PTKNumericUpDown();
        this.tbCalibLoad2 = new CalibrationControlLib.ControlLibrary.PTKNumericUpDown();
        this.tbCalibLoad1 = new CalibrationControlLib.ControlLibrary.PTKNumericUpDown();
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        this.calibFunctionDisabledLbl = new System.Windows.Forms.TextBox();
        this.errorDisplay1 = new ErrorDisplay();
        this.LPMEInfo = new CalibrationControlLib.ControlLibrary.PTKLabel();
        this.gbScalingParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbMaxcapacity)).BeginInit();
        this.gbCalibrationModes.SuspendLayout();
        this.gbCalibrationParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbNbofSegments)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbCalibLoad3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbCalibLoad2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbCalibLoad1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        this.SuspendLayout();
        // 
        // gbScalingParameters
        // 
        this.gbScalingParameters.Controls.Add(this.LDecimalPointPosition);
        this.gbScalingParameters.Controls.Add(this.LScaleInterval);
        this.gbScalingParameters.Controls.Add(this.cbDecimalpointPosition);
        this.gbScalingParameters.Controls.Add(this.cbScaleInterval);
        this.gbScalingParameters.Controls.Add(this.cbUnit);
        this.gbScalingParameters.Controls.Add(this.LUnit);
        this.gbScalingParameters.Controls.Add(this.tbMaxcapacity);
        this.gbScalingParameters.Controls.Add(this.LMaxCapacity);
        this.gbScalingParameters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbScalingParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(74)))), ((int)(((byte)(147)))));
        this.gbScalingParameters.Location = new System.Drawing.Point(12, 59);
        this.gbScalingParameters.Name = "gbScalingParameters";
        this.gbScalingParameters.Size = new System.Drawing.Size(848, 148);
        this.gbScalingParameters.TabIndex = 0;
        this.gbScalingParameters.TabStop = false;
        this.gbScalingParameters.Text = "Scaling Parameters";
        // 
        // LDecimalPointPosition
        // 
        this.LDecimalPointPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.LDecimalPointPosition.AutoSize = true;
        this.LDecimalPointPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LDecimalPointPosition.ForeColor = System.Drawing.Color.Black;
        this.LDecimalPointPosition.globalDataProvider = null;
        this.LDecimalPointPosition.IsInDirtyState = false;
        this.LDecimalPointPosition.IsInitialized = false;
        this.LDecimalPointPosition.Location = new System.Drawing.Point(518, 96);
        this.LDecimalPointPosition.Name = "LDecimalPointPosition";
        this.LDecimalPointPosition.Parameter = null;
        this.LDecimalPointPosition.Size = new System.Drawing.Size(110, 13);
        this.LDecimalPointPosition.TabIndex = 13;
        this.LDecimalPointPosition.Text = "Decimal point position";
        // 
        // LScaleInterval
        // 
        this.LScaleInterval.AutoSize = true;
        this.LScaleInterval.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LScaleInterval.ForeColor = System.Drawing.Color.Black;
        this.LScaleInterval.globalDataProvider = null;
        this.LScaleInterval.IsInDirtyState = false;
        this.LScaleInterval.IsInitialized = false;
        this.LScaleInterval.Location = new System.Drawing.Point(544, 27);
        this.LScaleInterval.Name = "LScaleInterval";
        this.LScaleInterval.Parameter = null;
        this.LScaleInterval.Size = new System.Drawing.Size(73, 13);
        this.LScaleInterval.TabIndex = 12;
        this.LScaleInterval.Text = "Scale Interval";
        // 
        // cbDecimalpointPosition
        // 
        this.cbDecimalpointPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbDecimalpointPosition.ForeColor = System.Drawing.Color.Black;
        this.cbDecimalpointPosition.globalDataProvider = null;
        this.cbDecimalpointPosition.IsInDirtyState = false;
        this.cbDecimalpointPosition.IsInitialized = false;
        this.cbDecimalpointPosition.Location = new System.Drawing.Point(656, 88);
        this.cbDecimalpointPosition.Name = "cbDecimalpointPosition";
        this.cbDecimalpointPosition.Parameter = null;
        this.cbDecimalpointPosition.Size = new System.Drawing.Size(169, 21);
        this.cbDecimalpointPosition.TabIndex = 11;
        // 
        // cbScaleInterval
        // 
        this.cbScaleInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbScaleInterval.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbScaleInterval.ForeColor = System.Drawing.Color.Black;
        this.cbScaleInterval.FormattingEnabled = true;
        this.cbScaleInterval.globalDataProvider = null;
        this.cbScaleInterval.IsInDirtyState = false;
        this.cbScaleInterval.IsInitialized = false;
        this.cbScaleInterval.Location = new System.Drawing.Point(656, 24);
        this.cbScaleInterval.Name = "cbScaleInterval";
        this.cbScaleInterval.Parameter = null;
        this.cbScaleInterval.Size = new System.Drawing.Size(169, 21);
        this.cbScaleInterval.TabIndex = 10;
        // 
        // cbUnit
        // 
        this.cbUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbUnit.ForeColor = System.Drawing.Color.Black;
        this.cbUnit.globalDataProvider = null;
        this.cbUnit.IsInDirtyState = false;
        this.cbUnit.IsInitialized = false;
        this.cbUnit.Location = new System.Drawing.Point(146, 93);
        this.cbUnit.Name = "cbUnit";
        this.cbUnit.Parameter = null;
        this.cbUnit.Size = new System.Drawing.Size(169, 21);
        this.cbUnit.TabIndex = 9;
        // 
        // LUnit
        // 
        this.LUnit.AutoSize = true;
        this.LUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LUnit.ForeColor = System.Drawing.Color.Black;
        this.LUnit.globalDataProvider = null;
        this.LUnit.IsInDirtyState = false;
        this.LUnit.IsInitialized = false;
        this.LUnit.Location = new System.Drawing.Point(86, 96);
        this.LUnit.Name = "LUnit";
        this.LUnit.Parameter = null;
        this.LUnit.Size = new System.Drawing.Size(26, 13);
        this.LUnit.TabIndex = 2;
        this.LUnit.Text = "Unit";
        // 
        // tbMaxcapacity
        // 
        this.tbMaxcapacity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbMaxcapacity.ForeColor = System.Drawing.Color.Black;
        this.tbMaxcapacity.globalDataProvider = null;
        this.tbMaxcapacity.IsInDirtyState = false;
        this.tbMaxcapacity.IsInitialized = false;
        this.tbMaxcapacity.Location = new System.Drawing.Point(146, 28);
        this.tbMaxcapacity.Name = "tbMaxcapacity";
        this.tbMaxcapacity.Parameter = null;
        this.tbMaxcapacity.Size = new System.Drawing.Size(169, 21);
        this.tbMaxcapacity.TabIndex = 1;
        // 
        // LMaxCapacity
        // 
        this.LMaxCapacity.AutoSize = true;
        this.LMaxCapacity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LMaxCapacity.ForeColor = System.Drawing.Color.Black;
        this.LMaxCapacity.globalDataProvider = null;
        this.LMaxCapacity.IsInDirtyState = false;
        this.LMaxCapacity.IsInitialized = false;
        this.LMaxCapacity.Location = new System.Drawing.Point(18, 28);
        this.LMaxCapacity.Name = "LMaxCapacity";
        this.LMaxCapacity.Parameter = null;
        this.LMaxCapacity.Size = new System.Drawing.Size(94, 13);
        this.LMaxCapacity.TabIndex = 0;
        this.LMaxCapacity.Text = "Maximum capacity";
        // 
        // gbCalibrationModes
        // 
        this.gbCalibrationModes.Controls.Add(this.LCalibModes);
        this.gbCalibrationModes.Controls.Add(this.cbCalibrationModes);
        this.gbCalibrationModes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbCalibrationModes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(74)))), ((int)(((byte)(147)))));
        this.gbCalibrationModes.Location = new System.Drawing.Point(12, 213);
        this.gbCalibrationModes.Name = "gbCalibrationModes";
        this.gbCalibrationModes.Size = new System.Drawing.Size(848, 90);
        this.gbCalibrationModes.TabIndex = 1;
        this.gbCalibrationModes.TabStop = false;
        this.gbCalibrationModes.Text = "Calibration Modes";
        // 
        // LCalibModes
        // 
        this.LCalibModes.AutoSize = true;
        this.LCalibModes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LCalibModes.ForeColor = System.Drawing.Color.Black;
        this.LCalibModes.globalDataProvider = null;
        this.LCalibModes.IsInDirtyState = false;
        this.LCalibModes.IsInitialized = false;
        this.LCalibModes.Location = new System.Drawing.Point(184, 41);
        this.LCalibModes.Name = "LCalibModes";
        this.LCalibModes.Parameter = null;
        this.LCalibModes.Size = new System.Drawing.Size(188, 13);
        this.LCalibModes.TabIndex = 5;
        this.LCalibModes.Text = "Please select calibration mode : ";
        // 
        // cbCalibrationModes
        // 
        this.cbCalibrationModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbCalibrationModes.ForeColor = System.Drawing.Color.Black;
        this.cbCalibrationModes.FormattingEnabled = true;
        this.cbCalibrationModes.globalDataProvider = null;
        this.cbCalibrationModes.IsInDirtyState = false;
        this.cbCalibrationModes.IsInitialized = false;
        this.cbCalibrationModes.Items.AddRange(new object[] {
            "             Theoretical Calibration",
            "             Span adjustment",
            "             Physical Calibration",
            "             Zero adjustment"});
        this.cbCalibrationModes.Location = new System.Drawing.Point(380, 38);
        this.cbCalibrationModes.Name = "cbCalibrationModes";
        this.cbCalibrationModes.Parameter = null;
        this.cbCalibrationModes.Size = new System.Drawing.Size(228, 21);
        this.cbCalibrationModes.TabIndex = 4;
        // 
        // gbCalibrationParameters
        // 
        this.gbCalibrationParameters.Controls.Add(this.checkBoxZeroSensit);
        this.gbCalibrationParameters.Controls.Add(this.checkBoxSensorSensit);
        this.gbCalibrationParameters.Controls.Add(this.LZeroSensitivity);
        this.gbCalibrationParameters.Controls.Add(this.LSensorSensitivity);
        this.gbCalibrationParameters.Controls.Add(this.LCalibLoad3);
        this.gbCalibrationParameters.Controls.Add(this.LCalibLoad2);
        this.gbCalibrationParameters.Controls.Add(this.LCalibLoad1);
        this.gbCalibrationParameters.Controls.Add(this.LNbrSegments);
        this.gbCalibrationParameters.Controls.Add(this.tbNbofSegments);
        this.gbCalibrationParameters.Controls.Add(this.tbZeroSensitivity);
        this.gbCalibrationParameters.Controls.Add(this.tbSensorSensitivity);
        this.gbCalibrationParameters.Controls.Add(this.tbCalibLoad3);
        this.gbCalibrationParameters.Controls.Add(this.tbCalibLoad2);
        this.gbCalibrationParameters.Controls.Add(this.tbCalibLoad1);
        this.gbCalibrationParameters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbCalibrationParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(74)))), ((int)(((byte)(147)))));
        this.gbCalibrationParameters.Location = new System.Drawing.Point(12, 317);
        this.gbCalibrationParameters.Name = "gbCalibrationParameters";
        this.gbCalibrationParameters.Size = new System.Drawing.Size(848, 142);
        this.gbCalibrationParameters.TabIndex = 2;
        this.gbCalibrationParameters.TabStop = false;
        this.gbCalibrationParameters.Text = "Calibration Parameters";
        // 
        // checkBoxZeroSensit
        // 
        this.checkBoxZeroSensit.AutoSize = true;
        this.checkBoxZeroSensit.globalDataProvider = null;
        this.checkBoxZeroSensit.IsInDirtyState = false;
        this.checkBoxZeroSensit.IsInitialized = false;
        this.checkBoxZeroSensit.Location = new System.Drawing.Point(262, 99);
        this.checkBoxZeroSensit.Name = "checkBoxZeroSensit";
        this.checkBoxZeroSensit.Parameter = null;
        this.checkBoxZeroSensit.Size = new System.Drawing.Size(15, 14);
        this.checkBoxZeroSensit.TabIndex = 16;
        this.checkBoxZeroSensit.UseVisualStyleBackColor = true;
        // 
        // checkBoxSensorSensit
        // 
        this.checkBoxSensorSensit.AutoSize = true;
        this.checkBoxSensorSensit.globalDataProvider = null;
        this.checkBoxSensorSensit.IsInDirtyState = false;
        this.checkBoxSensorSensit.IsInitialized = false;
        this.checkBoxSensorSensit.Location = new System.Drawing.Point(262, 42);
        this.checkBoxSensorSensit.Name = "checkBoxSensorSensit";
        this.checkBoxSensorSensit.Parameter = null;
        this.checkBoxSensorSensit.Size = new System.Drawing.Size(15, 14);
        this.checkBoxSensorSensit.TabIndex = 15;
        this.checkBoxSensorSensit.UseVisualStyleBackColor = true;
        // 
        // LZeroSensitivity
        // 
        this.LZeroSensitivity.AutoSize = true;
        this.LZeroSensitivity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LZeroSensitivity.ForeColor = System.Drawing.Color.Black;
        this.LZeroSensitivity.globalDataProvider = null;
        this.LZeroSensitivity.IsInDirtyState = false;
        this.LZeroSensitivity.IsInitialized = false;
        this.LZeroSensitivity.Location = new System.Drawing.Point(287, 100);
        this.LZeroSensitivity.Name = "LZeroSensitivity";
        this.LZeroSensitivity.Parameter = null;
        this.LZeroSensitivity.Size = new System.Drawing.Size(116, 13);
        this.LZeroSensitivity.TabIndex = 14;
        this.LZeroSensitivity.Text = "Zero Sensitivity (mV/V)";
        // 
        // LSensorSensitivity
        // 
        this.LSensorSensitivity.AutoSize = true;
        this.LSensorSensitivity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LSensorSensitivity.ForeColor = System.Drawing.Color.Black;
        this.LSensorSensitivity.globalDataProvider = null;
        this.LSensorSensitivity.IsInDirtyState = false;
        this.LSensorSensitivity.IsInitialized = false;
        this.LSensorSensitivity.Location = new System.Drawing.Point(283, 41);
        this.LSensorSensitivity.Name = "LSensorSensitivity";
        this.LSensorSensitivity.Parameter = null;
        this.LSensorSensitivity.Size = new System.Drawing.Size(127, 13);
        this.LSensorSensitivity.TabIndex = 13;
        this.LSensorSensitivity.Text = "Sensor Sensitivity (mV/V)";
        // 
        // LCalibLoad3
        // 
        this.LCalibLoad3.AutoSize = true;
        this.LCalibLoad3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LCalibLoad3.ForeColor = System.Drawing.Color.Black;
        this.LCalibLoad3.globalDataProvider = null;
        this.LCalibLoad3.IsInDirtyState = false;
        this.LCalibLoad3.IsInitialized = false;
        this.LCalibLoad3.Location = new System.Drawing.Point(524, 102);
        this.LCalibLoad3.Name = "LCalibLoad3";
        this.LCalibLoad3.Parameter = null;
        this.LCalibLoad3.Size = new System.Drawing.Size(93, 13);
        this.LCalibLoad3.TabIndex = 12;
        this.LCalibLoad3.Text = "Calibration Load 3";
        // 
        // LCalibLoad2
        // 
        this.LCalibLoad2.AutoSize = true;
        this.LCalibLoad2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LCalibLoad2.ForeColor = System.Drawing.Color.Black;
        this.LCalibLoad2.globalDataProvider = null;
        this.LCalibLoad2.IsInDirtyState = false;
        this.LCalibLoad2.IsInitialized = false;
        this.LCalibLoad2.Location = new System.Drawing.Point(521, 36);
        this.LCalibLoad2.Name = "LCalibLoad2";
        this.LCalibLoad2.Parameter = null;
        this.LCalibLoad2.Size = new System.Drawing.Size(92, 13);
        this.LCalibLoad2.TabIndex = 11;
        this.LCalibLoad2.Text = "Calibration Load 2";
        // 
        // LCalibLoad1
        // 
        this.LCalibLoad1.AutoSize = true;
        this.LCalibLoad1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LCalibLoad1.ForeColor = System.Drawing.Color.Black;
        this.LCalibLoad1.globalDataProvider = null;
        this.LCalibLoad1.IsInDirtyState = false;
        this.LCalibLoad1.IsInitialized = false;
        this.LCalibLoad1.Location = new System.Drawing.Point(19, 102);
        this.LCalibLoad1.Name = "LCalibLoad1";
        this.LCalibLoad1.Parameter = null;
        this.LCalibLoad1.Size = new System.Drawing.Size(93, 13);
        this.LCalibLoad1.TabIndex = 10;
        this.LCalibLoad1.Text = "Calibration Load 1";
        // 
        // LNbrSegments
        // 
        this.LNbrSegments.AutoSize = true;
        this.LNbrSegments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LNbrSegments.ForeColor = System.Drawing.Color.Black;
        this.LNbrSegments.globalDataProvider = null;
        this.LNbrSegments.IsInDirtyState = false;
        this.LNbrSegments.IsInitialized = false;
        this.LNbrSegments.Location = new System.Drawing.Point(6, 41);
        this.LNbrSegments.Name = "LNbrSegments";
        this.LNbrSegments.Parameter = null;
        this.LNbrSegments.Size = new System.Drawing.Size(106, 13);
        this.LNbrSegments.TabIndex = 9;
        this.LNbrSegments.Text = "Number of segments";
        // 
        // tbNbofSegments
        // 
        this.tbNbofSegments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbNbofSegments.ForeColor = System.Drawing.Color.Black;
        this.tbNbofSegments.globalDataProvider = null;
        this.tbNbofSegments.IsInDirtyState = false;
        this.tbNbofSegments.IsInitialized = false;
        this.tbNbofSegments.Location = new System.Drawing.Point(146, 35);
        this.tbNbofSegments.Name = "tbNbofSegments";
        this.tbNbofSegments.Parameter = null;
        this.tbNbofSegments.Size = new System.Drawing.Size(169, 21);
        this.tbNbofSegments.TabIndex = 8;
        // 
        // tbZeroSensitivity
        // 
        this.tbZeroSensitivity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbZeroSensitivity.ForeColor = System.Drawing.Color.Black;
        this.tbZeroSensitivity.globalDataProvider = null;
        this.tbZeroSensitivity.IsInDirtyState = false;
        this.tbZeroSensitivity.IsInitialized = false;
        this.tbZeroSensitivity.Location = new System.Drawing.Point(439, 95);
        this.tbZeroSensitivity.Name = "tbZeroSensitivity";
        this.tbZeroSensitivity.Parameter = null;
        this.tbZeroSensitivity.Size = new System.Drawing.Size(169, 21);
        this.tbZeroSensitivity.TabIndex = 7;
        this.tbZeroSensitivity.Text = "0.000";
        // 
        // tbSensorSensitivity
        // 
        this.tbSensorSensitivity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbSensorSensitivity.ForeColor = System.Drawing.Color.Black;
        this.tbSensorSensitivity.globalDataProvider = null;
        this.tbSensorSensitivity.IsInDirtyState = false;
        this.tbSensorSensitivity.IsInitialized = false;
        this.tbSensorSensitivity.Location = new System.Drawing.Point(439, 35);
        this.tbSensorSensitivity.Name = "tbSensorSensitivity";
        this.tbSensorSensitivity.Parameter = null;
        this.tbSensorSensitivity.Size = new System.Drawing.Size(169, 21);
        this.tbSensorSensitivity.TabIndex = 6;
        this.tbSensorSensitivity.Text = "2.000";
        // 
        // tbCalibLoad3
        // 
        this.tbCalibLoad3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbCalibLoad3.ForeColor = System.Drawing.Color.Black;
        this.tbCalibLoad3.globalDataProvider = null;
        this.tbCalibLoad3.IsInDirtyState = false;
        this.tbCalibLoad3.IsInitialized = false;
        this.tbCalibLoad3.Location = new System.Drawing.Point(656, 96);
        this.tbCalibLoad3.Name = "tbCalibLoad3";
        this.tbCalibLoad3.Parameter = null;
        this.tbCalibLoad3.Size = new System.Drawing.Size(169, 21);
        this.tbCalibLoad3.TabIndex = 5;
        this.tbCalibLoad3.Value = new decimal(new int[] {
        100,
        0,
        0,
        0});
        // 
        // tbCalibLoad2
        // 
        this.tbCalibLoad2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbCalibLoad2.ForeColor = System.Drawing.Color.Black;
        this.tbCalibLoad2.globalDataProvider = null;
        this.tbCalibLoad2.IsInDirtyState = false;
        this.tbCalibLoad2.IsInitialized = false;
        this.tbCalibLoad2.Location = new System.Drawing.Point(656, 36);
        this.tbCalibLoad2.Name = "tbCalibLoad2";
        this.tbCalibLoad2.Parameter = null;
        this.tbCalibLoad2.Size = new System.Drawing.Size(169, 21);
        this.tbCalibLoad2.TabIndex = 4;
        this.tbCalibLoad2.Value = new decimal(new int[] {
        100,
        0,
        0,
        0});
        // 
        // tbCalibLoad1
        // 
        this.tbCalibLoad1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.tbCalibLoad1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbCalibLoad1.ForeColor = System.Drawing.Color.Black;
        this.tbCalibLoad1.globalDataProvider = null;
        this.tbCalibLoad1.IsInDirtyState = false;
        this.tbCalibLoad1.IsInitialized = false;
        this.tbCalibLoad1.Location = new System.Drawing.Point(146, 97);
        this.tbCalibLoad1.Name = "tbCalibLoad1";
        this.tbCalibLoad1.Parameter = null;
        this.tbCalibLoad1.Size = new System.Drawing.Size(169, 21);
        this.tbCalibLoad1.TabIndex = 3;
        this.tbCalibLoad1.Value = new decimal(new int[] {
        100,
        0,
        0,
        0});
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // calibFunctionDisabledLbl
        // 
        this.calibFunctionDisabledLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.calibFunctionDisabledLbl.BackColor = System.Drawing.Color.White;
        this.calibFunctionDisabledLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.calibFunctionDisabledLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.calibFunctionDisabledLbl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.calibFunctionDisabledLbl.Location = new System.Drawing.Point(19, 220);
        this.calibFunctionDisabledLbl.Name = "calibFunctionDisabledLbl";
        this.calibFunctionDisabledLbl.ReadOnly = true;
        this.calibFunctionDisabledLbl.Size = new System.Drawing.Size(833, 28);
        this.calibFunctionDisabledLbl.TabIndex = 7;
        this.calibFunctionDisabledLbl.Text = "Calibration function is not available as Legal Sealing Switch is active";
        // 
        // errorDisplay1
        // 
        this.errorDisplay1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.errorDisplay1.BackColor = System.Drawing.Color.WhiteSmoke;
        this.errorDisplay1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.errorDisplay1.Location = new System.Drawing.Point(136, 150);
        this.errorDisplay1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.errorDisplay1.Name = "errorDisplay1";
        this.errorDisplay1.Size = new System.Drawing.Size(624, 174);
        this.errorDisplay1.TabIndex = 6;
        // 
        // LPMEInfo
        // 
        this.LPMEInfo.AutoSize = true;
        this.LPMEInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LPMEInfo.globalDataProvider = null;
        this.LPMEInfo.IsInDirtyState = false;
        this.LPMEInfo.IsInitialized = false;
        this.LPMEInfo.Location = new System.Drawing.Point(12, 13);
        this.LPMEInfo.Name = "LPMEInfo";
        this.LPMEInfo.Parameter = null;
        this.LPMEInfo.Size = new System.Drawing.Size(220, 14);
        this.LPMEInfo.TabIndex = 3;
        this.LPMEInfo.Text = "PME SWT 0100 Calibration Process";
        // 
        // CalibrationInitiator
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.AutoScrollMinSize = new System.Drawing.Size(871, 470);
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.errorDisplay1);
        this.Controls.Add(this.calibFunctionDisabledLbl);
        this.Controls.Add(this.LPMEInfo);
        this.Controls.Add(this.gbCalibrationParameters);
        this.Controls.Add(this.gbCalibrationModes);
        this.Controls.Add(this.gbScalingParameters);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.MinimumSize = new System.Drawing.Size(871, 470);
        this.Name = "CalibrationInitiator";
        this.Size = new System.Drawing.Size(871, 470);
        this.gbScalingParameters.ResumeLayout(false);
        this.gbScalingParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbMaxcapacity)).EndInit();
        this.gbCalibrationModes.ResumeLayout(false);
        this.gbCalibrationModes.PerformLayout();
        this.gbCalibrationParameters.ResumeLayout(false);
        this.gbCalibrationParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbNbofSegments)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbCalibLoad3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbCalibLoad2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbCalibLoad1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.GroupBox gbScalingParameters;
        internal System.Windows.Forms.GroupBox gbCalibrationModes;
        internal System.Windows.Forms.GroupBox gbCalibrationParameters;
        internal PTKNumericUpDown tbMaxcapacity;
        internal PTKLabel LMaxCapacity;
        internal PTKLabel LPMEInfo;
        internal PTKNumericUpDown tbCalibLoad1;
        internal PTKLabel LUnit;
        internal PTKLabel LScaleInterval;
        internal PTKLabel LDecimalPointPosition;
        internal PTKLabel LCalibLoad1;
        internal PTKLabel LNbrSegments;
        internal PTKLabel LCalibLoad3;
        internal PTKLabel LCalibLoad2;
        internal PTKComboBox cbDecimalpointPosition;
        internal PTKComboBox cbScaleInterval;
        internal PTKComboBox cbUnit;
        internal PTKNumericUpDown tbNbofSegments;
        internal PTKTextBox tbZeroSensitivity;
        internal PTKTextBox tbSensorSensitivity;
        internal PTKNumericUpDown tbCalibLoad3;
        internal PTKNumericUpDown tbCalibLoad2;
        internal PTKLabel LZeroSensitivity;
        internal PTKLabel LSensorSensitivity;
        internal PTKCheckBox checkBoxZeroSensit;
        internal PTKCheckBox checkBoxSensorSensit;
        internal PTKComboBox cbCalibrationModes;
        internal PTKLabel LCalibModes;
        System.Windows.Forms.TextBox calibFunctionDisabledLbl;
        ErrorDisplay errorDisplay1;
        internal System.Windows.Forms.ErrorProvider errorProvider;
    }
}
