/*
 * Shows the sensor evaluation settings as a scrolling panel of ctrlDTMVariableControl children,
 * grouped by separators into beam width, echo evaluation and temperature sections.
 * InitializeComponent creates and places the controls. The constructor then ties each one to a VAR
 * name and, in most cases, a help page. After the base class reports initialisation, OnInitialised
 * registers UIDataItem_Update for the beam width variable. That callback bolds whichever of the
 * small, medium or wide beam width labels matches the current value.
 */
namespace SELBERO.PF.UCL2M.UI.Display
{
    using SELBERO.BaseUI;
    using SELBERO.BaseUI.Classes;
    using SELBERO.BaseUI.Display;
    using SELBERO.BaseUI.General;
    using SELBERO.BaseUI.GenericControl;
    using SELBERO.DTM.General;
    using SELBERO.PF.BaseUi.UI.Display;
    using SELBERO.PF.UCL2M.Dtm;
    using SELBERO.PF.UCL2M.UI.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ComVisible(false)]
    public class ctrlDisplaySensorConfigurationEvaluation : ctrlBaseDisplayControl
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the Dispose check skips it.
        /// </summary>
        private Container components = null;
        private ctrlDTMVariableControl ctrlVarBeamWidth;
        private ctrlDTMVariableControl ctrlVarMediumBeamWidth;
        private ctrlDTMVariableControl ctrlVarSkipTime;
        private ctrlDTMVariableControl ctrlVarEchoEvaluation;
        private ctrlDTMVariableControl ctrlVarForegroundSuppression;
        private ctrlDTMVariableControl ctrlVarTemeratureCompensation;
        private ctrlDTMVariableControl ctrlVarEvaluationMethod;
        private ctrlDTMVariableControl ctrlVarOperatingTemperature;
        private Panel panel1;
        private BaseLabel lblViewSelection;
        private BaseRadioButton rdViewSelection1;
        private BaseRadioButton rdViewSelection0;
        private ctrlDTMVariableControl ctrlVarSmallBeamWidth;
        private ctrlDTMVariableControl ctrlVarWideBeamWidth;
        private ctrlDTMVariableControl ctrlVarWeighting;
        private ctrlDTMVariableControl ctrlVarAverageSkipCount;
        private ctrlDTMVariableControl ctrlVarAllowedDeviation;
        private ctrlDTMVariableControl ctrlVarSensorCycleTime;
        private ctrlDTMVariableControl ctrlVarBackgroundSuppression;
        private ctrlDTMVariableControl ctrlVarPulseLength;
        private BaseButton btHelp;
        private BaseLabel lblSeparator1;
        private BaseLabel lblSeparator;
        private BaseButton btHelp1;
        private BaseButton btHelp2;

        /// <summary>
        /// The base constructor receives this display's own VAR name. InitializeComponent must run
        /// before the assignments below, because every child field is null until it creates them.
        /// The three help buttons share the btHelp_Click handler. btHelp gets no HelpContextId of
        /// its own, while base.HelpContextId is set to the beam width page.
        /// </summary>
        public ctrlDisplaySensorConfigurationEvaluation() : base(VAR.DisplaySensorConfigurationEvaluation.ToString())
        {
            this.InitializeComponent();
            base.HelpContextId = @"html\SensorConfigurationEvaluationBeamWidth.html";
            this.btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            this.btHelp.Click += new EventHandler(this.btHelp_Click);
            this.btHelp1.VariableName = VAR.ButtonContextHelpEvaluation1.ToString();
            this.btHelp1.Click += new EventHandler(this.btHelp_Click);
            this.btHelp1.HelpContextId = @"html\SensorConfigurationEvaluationEcho.html";
            this.btHelp2.VariableName = VAR.ButtonContextHelpEvaluation2.ToString();
            this.btHelp2.Click += new EventHandler(this.btHelp_Click);
            this.btHelp2.HelpContextId = @"html\SensorConfigurationEvaluationTemperature.html";
            // Both separators share one variable name. The view selection label and both radio
            // buttons share VarEvaluationViewSelection. In InitializeComponent, rdViewSelection1
            // is given CheckValue 1 and rdViewSelection0 keeps its default.
            this.lblSeparator.VariableName = VAR.LineEvaluationSeparator.ToString();
            this.lblSeparator1.VariableName = VAR.LineEvaluationSeparator.ToString();
            this.lblViewSelection.VariableName = VAR.VarEvaluationViewSelection.ToString();
            this.rdViewSelection0.VariableName = VAR.VarEvaluationViewSelection.ToString();
            this.rdViewSelection1.VariableName = VAR.VarEvaluationViewSelection.ToString();
            // The beam width controls get a VariableName but no HelpContextId of their own.
            this.ctrlVarBeamWidth.VariableName = VAR.VarBeamWidth.ToString();
            this.ctrlVarSmallBeamWidth.VariableName = VAR.VarSmallBeamWidth.ToString();
            this.ctrlVarMediumBeamWidth.VariableName = VAR.VarMediumBeamWidth.ToString();
            this.ctrlVarWideBeamWidth.VariableName = VAR.VarWideBeamWidth.ToString();
            this.ctrlVarEchoEvaluation.VariableName = VAR.VarEchoEvaluation.ToString();
            this.ctrlVarEchoEvaluation.HelpContextId = @"html\SensorConfigurationEvaluationEcho.html";
            this.ctrlVarEvaluationMethod.VariableName = VAR.VarEvaluationMethod.ToString();
            this.ctrlVarEvaluationMethod.HelpContextId = @"html\SensorConfigurationEvaluationEcho.html";
            this.ctrlVarWeighting.VariableName = VAR.VarWeighting.ToString();
            this.ctrlVarWeighting.HelpContextId = @"html\SensorConfigurationEvaluationEcho.html";
            this.ctrlVarAverageSkipCount.VariableName = VAR.VarAverageSkipCount.ToString();
            this.ctrlVarAverageSkipCount.HelpContextId = @"html\SensorConfigurationEvaluationEcho.html";
            this.ctrlVarSkipTime.VariableName = VAR.VarSkipTime.ToString();
            this.ctrlVarSkipTime.HelpContextId = @"html\SensorConfigurationEvaluationEcho.html";
            this.ctrlVarAllowedDeviation.VariableName = VAR.VarAllowedDeviation.ToString();
            this.ctrlVarAllowedDeviation.HelpContextId = @"html\SensorConfigurationEvaluationEcho.html";
            this.ctrlVarTemeratureCompensation.VariableName = VAR.VarTemperatureCompensation.ToString();
            this.ctrlVarTemeratureCompensation.HelpContextId = @"html\SensorConfigurationEvaluationTemperature.html";
            this.ctrlVarOperatingTemperature.VariableName = VAR.VarOperatingTemperature.ToString();
            this.ctrlVarOperatingTemperature.HelpContextId = @"html\SensorConfigurationEvaluationTemperature.html";
            this.ctrlVarForegroundSuppression.VariableName = VAR.VarForegroundSuppression.ToString();
            this.ctrlVarForegroundSuppression.HelpContextId = @"html\SensorConfigurationEvaluationTemperature.html";
            this.ctrlVarBackgroundSuppression.VariableName = VAR.VarBackgroundSuppression.ToString();
            this.ctrlVarBackgroundSuppression.HelpContextId = @"html\SensorConfigurationEvaluationTemperature.html";
            this.ctrlVarSensorCycleTime.VariableName = VAR.VarSensorCycleTime.ToString();
            this.ctrlVarSensorCycleTime.HelpContextId = @"html\SensorConfigurationEvaluationTemperature.html";
            this.ctrlVarPulseLength.VariableName = VAR.VarPulseLength.ToString();
            this.ctrlVarPulseLength.HelpContextId = @"html\SensorConfigurationEvaluationTemperature.html";
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed children are released when disposing is true. The base call runs in
            // both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. SuspendLayout and ResumeLayout(false) batch the placement of all
        /// children. Each SetChildIndex call with 0 moves that control to the front of the z-order,
        /// so btHelp2, set last, ends up frontmost. Texts wrapped in # are placeholders for the
        /// base controls to resolve.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrlDisplaySensorConfigurationEvaluation));
            this.ctrlVarBeamWidth = new ctrlDTMVariableControl();
            this.ctrlVarMediumBeamWidth = new ctrlDTMVariableControl();
            this.ctrlVarSkipTime = new ctrlDTMVariableControl();
            this.ctrlVarEchoEvaluation = new ctrlDTMVariableControl();
            this.ctrlVarForegroundSuppression = new ctrlDTMVariableControl();
            this.ctrlVarTemeratureCompensation = new ctrlDTMVariableControl();
            this.ctrlVarEvaluationMethod = new ctrlDTMVariableControl();
            this.ctrlVarOperatingTemperature = new ctrlDTMVariableControl();
            this.panel1 = new Panel();
            this.rdViewSelection0 = new BaseRadioButton();
            this.rdViewSelection1 = new BaseRadioButton();
            this.lblViewSelection = new BaseLabel();
            this.ctrlVarSmallBeamWidth = new ctrlDTMVariableControl();
            this.ctrlVarWideBeamWidth = new ctrlDTMVariableControl();
            this.ctrlVarWeighting = new ctrlDTMVariableControl();
            this.ctrlVarAverageSkipCount = new ctrlDTMVariableControl();
            this.ctrlVarAllowedDeviation = new ctrlDTMVariableControl();
            this.ctrlVarSensorCycleTime = new ctrlDTMVariableControl();
            this.ctrlVarBackgroundSuppression = new ctrlDTMVariableControl();
            this.ctrlVarPulseLength = new ctrlDTMVariableControl();
            this.btHelp = new BaseButton();
            this.lblSeparator1 = new BaseLabel();
            this.lblSeparator = new BaseLabel();
            this.btHelp1 = new BaseButton();
            this.btHelp2 = new BaseButton();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.ctrlVarBeamWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarBeamWidth.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarBeamWidth.Location = new Point(0, 60);
            this.ctrlVarBeamWidth.Name = "ctrlVarBeamWidth";
            this.ctrlVarBeamWidth.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarBeamWidth.ShowToBeWrittenState = false;
            this.ctrlVarBeamWidth.Size = new Size(382, 26);
            this.ctrlVarBeamWidth.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarBeamWidth.TabIndex = 2;
            this.ctrlVarBeamWidth.Text = "#BeamWidth#";
            this.ctrlVarBeamWidth.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarBeamWidth.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarMediumBeamWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarMediumBeamWidth.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarMediumBeamWidth.Location = new Point(0, 116);
            this.ctrlVarMediumBeamWidth.Name = "ctrlVarMediumBeamWidth";
            this.ctrlVarMediumBeamWidth.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarMediumBeamWidth.ShowToBeWrittenState = false;
            this.ctrlVarMediumBeamWidth.Size = new Size(281, 26);
            this.ctrlVarMediumBeamWidth.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarMediumBeamWidth.TabIndex = 4;
            this.ctrlVarMediumBeamWidth.Text = "#MediumBeamWidth#";
            this.ctrlVarMediumBeamWidth.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarMediumBeamWidth.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarSkipTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSkipTime.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarSkipTime.Location = new Point(449, 287);
            this.ctrlVarSkipTime.MaxLength = 8;
            this.ctrlVarSkipTime.Name = "ctrlVarSkipTime";
            this.ctrlVarSkipTime.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarSkipTime.ShowToBeWrittenState = false;
            this.ctrlVarSkipTime.Size = new Size(296, 26);
            this.ctrlVarSkipTime.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarSkipTime.TabIndex = 10;
            this.ctrlVarSkipTime.Text = "#SkipTime#";
            this.ctrlVarSkipTime.UnitsVisible = true;
            this.ctrlVarSkipTime.VariableControlType = enumVariableControlType.Button;
            this.ctrlVarSkipTime.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarEchoEvaluation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarEchoEvaluation.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarEchoEvaluation.Location = new Point(0, 198);
            this.ctrlVarEchoEvaluation.Name = "ctrlVarEchoEvaluation";
            this.ctrlVarEchoEvaluation.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarEchoEvaluation.ShowToBeWrittenState = false;
            this.ctrlVarEchoEvaluation.Size = new Size(382, 26);
            this.ctrlVarEchoEvaluation.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarEchoEvaluation.TabIndex = 6;
            this.ctrlVarEchoEvaluation.Text = "#EchoEvaluation#";
            this.ctrlVarEchoEvaluation.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarEchoEvaluation.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarForegroundSuppression.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarForegroundSuppression.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarForegroundSuppression.Location = new Point(0, 366);
            this.ctrlVarForegroundSuppression.MaxLength = 8;
            this.ctrlVarForegroundSuppression.Name = "ctrlVarForegroundSuppression";
            this.ctrlVarForegroundSuppression.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarForegroundSuppression.ShowToBeWrittenState = false;
            this.ctrlVarForegroundSuppression.Size = new Size(314, 26);
            this.ctrlVarForegroundSuppression.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarForegroundSuppression.TabIndex = 12;
            this.ctrlVarForegroundSuppression.Text = "#ForegroundSuppression#";
            this.ctrlVarForegroundSuppression.UnitsVisible = true;
            this.ctrlVarForegroundSuppression.VariableControlType = enumVariableControlType.Button;
            this.ctrlVarForegroundSuppression.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarTemeratureCompensation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarTemeratureCompensation.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarTemeratureCompensation.Location = new Point(0, 338);
            this.ctrlVarTemeratureCompensation.Name = "ctrlVarTemeratureCompensation";
            this.ctrlVarTemeratureCompensation.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarTemeratureCompensation.ShowToBeWrittenState = false;
            this.ctrlVarTemeratureCompensation.Size = new Size(443, 26);
            this.ctrlVarTemeratureCompensation.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarTemeratureCompensation.TabIndex = 11;
            this.ctrlVarTemeratureCompensation.Text = "#TemperatueCompensation#";
            this.ctrlVarTemeratureCompensation.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarTemeratureCompensation.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarEvaluationMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarEvaluationMethod.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarEvaluationMethod.Location = new Point(0, 226);
            this.ctrlVarEvaluationMethod.Name = "ctrlVarEvaluationMethod";
            this.ctrlVarEvaluationMethod.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarEvaluationMethod.ShowToBeWrittenState = false;
            this.ctrlVarEvaluationMethod.Size = new Size(382, 26);
            this.ctrlVarEvaluationMethod.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarEvaluationMethod.TabIndex = 7;
            this.ctrlVarEvaluationMethod.Text = "#EvaluatrionMethod#";
            this.ctrlVarEvaluationMethod.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarEvaluationMethod.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarOperatingTemperature.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarOperatingTemperature.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarOperatingTemperature.Location = new Point(449, 338);
            this.ctrlVarOperatingTemperature.Name = "ctrlVarOperatingTemperature";
            this.ctrlVarOperatingTemperature.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarOperatingTemperature.ShowToBeWrittenState = false;
            this.ctrlVarOperatingTemperature.Size = new Size(296, 26);
            this.ctrlVarOperatingTemperature.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarOperatingTemperature.TabIndex = 14;
            this.ctrlVarOperatingTemperature.Text = "#OperatingTemperature#";
            this.ctrlVarOperatingTemperature.UnitsVisible = true;
            this.ctrlVarOperatingTemperature.VariableControlType = enumVariableControlType.Button;
            this.ctrlVarOperatingTemperature.WriteValueMode = enumWriteValueMode.None;
            this.panel1.BackColor = Color.FromArgb(0xd9, 0xf4, 0xf7);
            this.panel1.Controls.Add(this.rdViewSelection0);
            this.panel1.Controls.Add(this.rdViewSelection1);
            this.panel1.Controls.Add(this.lblViewSelection);
            this.panel1.Location = new Point(24, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(382, 24);
            this.panel1.TabIndex = 0;
            this.rdViewSelection0.LabelType = EnumBaseLabelType.Name;
            this.rdViewSelection0.Location = new Point(149, 0);
            this.rdViewSelection0.Name = "rdViewSelection0";
            this.rdViewSelection0.Size = new Size(123, 24);
            this.rdViewSelection0.TabIndex = 0;
            this.rdViewSelection0.TabStop = true;
            this.rdViewSelection0.Text = "#Reduced#";
            this.rdViewSelection0.UseVisualStyleBackColor = true;
            this.rdViewSelection1.CheckValue = 1;
            this.rdViewSelection1.LabelType = EnumBaseLabelType.Name;
            this.rdViewSelection1.Location = new Point(278, 0);
            this.rdViewSelection1.Name = "rdViewSelection1";
            this.rdViewSelection1.Size = new Size(104, 24);
            this.rdViewSelection1.TabIndex = 1;
            this.rdViewSelection1.TabStop = true;
            this.rdViewSelection1.Text = "#Advanced#";
            this.rdViewSelection1.UseVisualStyleBackColor = true;
            this.lblViewSelection.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblViewSelection.Location = new Point(0, 0);
            this.lblViewSelection.Name = "lblViewSelection";
            this.lblViewSelection.Size = new Size(128, 24);
            this.lblViewSelection.TabIndex = 0;
            this.lblViewSelection.Text = "#ViewSelection#";
            this.lblViewSelection.TextAlign = ContentAlignment.MiddleLeft;
            this.lblViewSelection.UseMnemonic = false;
            this.lblViewSelection.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarSmallBeamWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSmallBeamWidth.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarSmallBeamWidth.Location = new Point(0, 88);
            this.ctrlVarSmallBeamWidth.Name = "ctrlVarSmallBeamWidth";
            this.ctrlVarSmallBeamWidth.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarSmallBeamWidth.ShowToBeWrittenState = false;
            this.ctrlVarSmallBeamWidth.Size = new Size(281, 26);
            this.ctrlVarSmallBeamWidth.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarSmallBeamWidth.TabIndex = 3;
            this.ctrlVarSmallBeamWidth.Text = "#SmallBeamWidth#";
            this.ctrlVarSmallBeamWidth.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarSmallBeamWidth.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarWideBeamWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarWideBeamWidth.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarWideBeamWidth.Location = new Point(0, 144);
            this.ctrlVarWideBeamWidth.Name = "ctrlVarWideBeamWidth";
            this.ctrlVarWideBeamWidth.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarWideBeamWidth.ShowToBeWrittenState = false;
            this.ctrlVarWideBeamWidth.Size = new Size(281, 26);
            this.ctrlVarWideBeamWidth.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarWideBeamWidth.TabIndex = 5;
            this.ctrlVarWideBeamWidth.Text = "#WideBeamWidth#";
            this.ctrlVarWideBeamWidth.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarWideBeamWidth.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarWeighting.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarWeighting.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarWeighting.Location = new Point(449, 220);
            this.ctrlVarWeighting.Name = "ctrlVarWeighting";
            this.ctrlVarWeighting.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarWeighting.ShowToBeWrittenState = false;
            this.ctrlVarWeighting.Size = new Size(296, 32);
            this.ctrlVarWeighting.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarWeighting.TabIndex = 8;
            this.ctrlVarWeighting.Text = "#WeightingOfFormer Measurement#";
            this.ctrlVarWeighting.UnitsVisible = true;
            this.ctrlVarWeighting.VariableControlType = enumVariableControlType.Button;
            this.ctrlVarWeighting.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarAverageSkipCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarAverageSkipCount.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarAverageSkipCount.Location = new Point(449, 220);
            this.ctrlVarAverageSkipCount.Name = "ctrlVarAverageSkipCount";
            this.ctrlVarAverageSkipCount.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarAverageSkipCount.ShowToBeWrittenState = false;
            this.ctrlVarAverageSkipCount.Size = new Size(296, 32);
            this.ctrlVarAverageSkipCount.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarAverageSkipCount.TabIndex = 8;
            this.ctrlVarAverageSkipCount.Text = "#EvaluatrionMode#";
            this.ctrlVarAverageSkipCount.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarAverageSkipCount.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarAllowedDeviation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarAllowedDeviation.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarAllowedDeviation.Location = new Point(449, 254);
            this.ctrlVarAllowedDeviation.MaxLength = 8;
            this.ctrlVarAllowedDeviation.Name = "ctrlVarAllowedDeviation";
            this.ctrlVarAllowedDeviation.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarAllowedDeviation.ShowToBeWrittenState = false;
            this.ctrlVarAllowedDeviation.Size = new Size(296, 32);
            this.ctrlVarAllowedDeviation.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarAllowedDeviation.TabIndex = 9;
            this.ctrlVarAllowedDeviation.Text = "#AllowedDeviationTo FormerMeasurement#";
            this.ctrlVarAllowedDeviation.UnitsVisible = true;
            this.ctrlVarAllowedDeviation.VariableControlType = enumVariableControlType.Button;
            this.ctrlVarAllowedDeviation.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarSensorCycleTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSensorCycleTime.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarSensorCycleTime.Location = new Point(0, 394);
            this.ctrlVarSensorCycleTime.MaxLength = 8;
            this.ctrlVarSensorCycleTime.Name = "ctrlVarSensorCycleTime";
            this.ctrlVarSensorCycleTime.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarSensorCycleTime.ShowToBeWrittenState = false;
            this.ctrlVarSensorCycleTime.Size = new Size(314, 26);
            this.ctrlVarSensorCycleTime.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarSensorCycleTime.TabIndex = 13;
            this.ctrlVarSensorCycleTime.Text = "#SensorCycleTime#";
            this.ctrlVarSensorCycleTime.UnitsVisible = true;
            this.ctrlVarSensorCycleTime.VariableControlType = enumVariableControlType.Button;
            this.ctrlVarSensorCycleTime.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarBackgroundSuppression.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarBackgroundSuppression.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarBackgroundSuppression.Location = new Point(449, 366);
            this.ctrlVarBackgroundSuppression.MaxLength = 8;
            this.ctrlVarBackgroundSuppression.Name = "ctrlVarBackgroundSuppression";
            this.ctrlVarBackgroundSuppression.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarBackgroundSuppression.ShowToBeWrittenState = false;
            this.ctrlVarBackgroundSuppression.Size = new Size(314, 26);
            this.ctrlVarBackgroundSuppression.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarBackgroundSuppression.TabIndex = 15;
            this.ctrlVarBackgroundSuppression.Text = "#BackgroundSuppression#";
            this.ctrlVarBackgroundSuppression.UnitsVisible = true;
            this.ctrlVarBackgroundSuppression.VariableControlType = enumVariableControlType.Button;
            this.ctrlVarBackgroundSuppression.WriteValueMode = enumWriteValueMode.None;
            this.ctrlVarPulseLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarPulseLength.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarPulseLength.Location = new Point(449, 394);
            this.ctrlVarPulseLength.Name = "ctrlVarPulseLength";
            this.ctrlVarPulseLength.ShowEnumItems = enumSDKShowEnumItems.None;
            this.ctrlVarPulseLength.ShowToBeWrittenState = false;
            this.ctrlVarPulseLength.Size = new Size(314, 26);
            this.ctrlVarPulseLength.StatusVisible = enumStatusVisibilty.None;
            this.ctrlVarPulseLength.TabIndex = 16;
            this.ctrlVarPulseLength.Text = "#PulseLength#";
            this.ctrlVarPulseLength.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarPulseLength.WriteValueMode = enumWriteValueMode.None;
            this.btHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btHelp.Image = (Image) resources.GetObject("btHelp.Image");
            this.btHelp.LabelUsage = enumLabelUsage.Help;
            this.btHelp.Location = new Point(746, 2);
            this.btHelp.Margin = new Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = Color.Empty;
            this.btHelp.Size = new Size(33, 33);
            this.btHelp.TabIndex = 163;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = SystemColors.Control;
            this.lblSeparator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSeparator1.BorderStyle = BorderStyle.Fixed3D;
            this.lblSeparator1.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSeparator1.Location = new Point(0, 183);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new Size(781, 2);
            this.lblSeparator1.TabIndex = 164;
            this.lblSeparator1.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSeparator1.UseMnemonic = false;
            this.lblSeparator1.WriteValueMode = enumWriteValueMode.None;
            this.lblSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSeparator.BorderStyle = BorderStyle.Fixed3D;
            this.lblSeparator.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSeparator.Location = new Point(0, 323);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new Size(781, 2);
            this.lblSeparator.TabIndex = 165;
            this.lblSeparator.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSeparator.UseMnemonic = false;
            this.lblSeparator.WriteValueMode = enumWriteValueMode.None;
            this.btHelp1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btHelp1.Image = (Image) resources.GetObject("btHelp1.Image");
            this.btHelp1.LabelUsage = enumLabelUsage.Help;
            this.btHelp1.Location = new Point(745, 186);
            this.btHelp1.Margin = new Padding(3, 4, 3, 4);
            this.btHelp1.Name = "btHelp1";
            this.btHelp1.ReadOnlyColor = Color.Empty;
            this.btHelp1.Size = new Size(33, 33);
            this.btHelp1.TabIndex = 166;
            this.btHelp1.TabStop = false;
            this.btHelp1.ValueColor = SystemColors.Control;
            this.btHelp2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btHelp2.Image = (Image) resources.GetObject("btHelp2.Image");
            this.btHelp2.LabelUsage = enumLabelUsage.Help;
            this.btHelp2.Location = new Point(745, 326);
            this.btHelp2.Margin = new Padding(3, 4, 3, 4);
            this.btHelp2.Name = "btHelp2";
            this.btHelp2.ReadOnlyColor = Color.Empty;
            this.btHelp2.Size = new Size(33, 33);
            this.btHelp2.TabIndex = 167;
            this.btHelp2.TabStop = false;
            this.btHelp2.ValueColor = SystemColors.Control;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScroll = true;
            base.Controls.Add(this.btHelp2);
            base.Controls.Add(this.btHelp1);
            base.Controls.Add(this.lblSeparator);
            base.Controls.Add(this.lblSeparator1);
            base.Controls.Add(this.btHelp);
            base.Controls.Add(this.ctrlVarPulseLength);
            base.Controls.Add(this.ctrlVarBackgroundSuppression);
            base.Controls.Add(this.ctrlVarSensorCycleTime);
            base.Controls.Add(this.ctrlVarWideBeamWidth);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.ctrlVarOperatingTemperature);
            base.Controls.Add(this.ctrlVarTemeratureCompensation);
            base.Controls.Add(this.ctrlVarForegroundSuppression);
            base.Controls.Add(this.ctrlVarEchoEvaluation);
            base.Controls.Add(this.ctrlVarMediumBeamWidth);
            base.Controls.Add(this.ctrlVarBeamWidth);
            base.Controls.Add(this.ctrlVarEvaluationMethod);
            base.Controls.Add(this.ctrlVarSmallBeamWidth);
            base.Controls.Add(this.ctrlVarAverageSkipCount);
            base.Controls.Add(this.ctrlVarWeighting);
            base.Controls.Add(this.ctrlVarAllowedDeviation);
            base.Controls.Add(this.ctrlVarSkipTime);
            base.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "ctrlDisplaySensorConfigurationEvaluation";
            base.Size = new Size(781, 430);
            base.Controls.SetChildIndex(this.ctrlVarSkipTime, 0);
            base.Controls.SetChildIndex(this.ctrlVarAllowedDeviation, 0);
            base.Controls.SetChildIndex(this.ctrlVarWeighting, 0);
            base.Controls.SetChildIndex(this.ctrlVarAverageSkipCount, 0);
            base.Controls.SetChildIndex(this.ctrlVarSmallBeamWidth, 0);
            base.Controls.SetChildIndex(this.ctrlVarEvaluationMethod, 0);
            base.Controls.SetChildIndex(this.ctrlVarBeamWidth, 0);
            base.Controls.SetChildIndex(this.ctrlVarMediumBeamWidth, 0);
            base.Controls.SetChildIndex(this.ctrlVarEchoEvaluation, 0);
            base.Controls.SetChildIndex(this.ctrlVarForegroundSuppression, 0);
            base.Controls.SetChildIndex(this.ctrlVarTemeratureCompensation, 0);
            base.Controls.SetChildIndex(this.ctrlVarOperatingTemperature, 0);
            base.Controls.SetChildIndex(this.panel1, 0);
            base.Controls.SetChildIndex(this.ctrlVarWideBeamWidth, 0);
            base.Controls.SetChildIndex(this.ctrlVarSensorCycleTime, 0);
            base.Controls.SetChildIndex(this.ctrlVarBackgroundSuppression, 0);
            base.Controls.SetChildIndex(this.ctrlVarPulseLength, 0);
            base.Controls.SetChildIndex(this.btHelp, 0);
            base.Controls.SetChildIndex(this.lblSeparator1, 0);
            base.Controls.SetChildIndex(this.lblSeparator, 0);
            base.Controls.SetChildIndex(this.btHelp1, 0);
            base.Controls.SetChildIndex(this.btHelp2, 0);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The base initialisation runs first. The item is then registered in the General dataset.
        /// new enumVarAttribute[1] is a one-element array holding the enum's default value.
        /// </summary>
        protected override void OnInitialised()
        {
            base.OnInitialised();
            base.DisplayManager.AddUIDataItem(enumDataset.General, VAR.VarBeamWidth.ToString(), new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
        }

        private void UIDataItem_Update(UIDataItem item, enumVarAttribute attribute)
        {
            // Prevents the callback from touching child controls after this control has been
            // disposed.
            if (!base.IsDisposed)
            {
                // When the call comes from another thread, BeginInvoke queues the same method on
                // the UI thread without blocking the caller. The queued call then re-enters here
                // and passes this check.
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new object[] { item, attribute });
                }
                else if (item.VariableName == VAR.VarBeamWidth.ToString())
                {
                    // Any value other than 1 or 2 falls to the default branch. For example, 0
                    // bolds the small label, 1 the medium and 2 the wide.
                    int beamWidth = ToolFunctions.ToInt(item.Value);
                    bool smallBold = false;
                    bool mediumBold = false;
                    bool wideBold = false;
                    switch (beamWidth)
                    {
                        case 1:
                            mediumBold = true;
                            break;

                        case 2:
                            wideBold = true;
                            break;

                        default:
                            smallBold = true;
                            break;
                    }
                    // All three flags are assigned on every update, so the previous highlight is
                    // cleared and exactly one label stays bold.
                    this.ctrlVarSmallBeamWidth.LabelBold = smallBold;
                    this.ctrlVarMediumBeamWidth.LabelBold = mediumBold;
                    this.ctrlVarWideBeamWidth.LabelBold = wideBold;
                }
            }
        }
    }
}
