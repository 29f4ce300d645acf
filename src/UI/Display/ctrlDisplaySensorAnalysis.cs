/*
 * Shows recorded sensor echoes in a diagram, lets the user manage up to ten suppression areas, and
 * shows detail values for the echo picked in the diagram. The constructor binds each child control
 * to a device variable by setting its VariableName. It also orders the ten area panels into a list
 * and subscribes to the diagram's events. The echo diagram is the shared hub: its selection events
 * fill the detail panel and highlight an area panel, and entering an area panel pushes that area's
 * 1-based number back to the diagram. Button handlers turn diagram data into newline-joined
 * strings and send them out through WriteVariable.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using SELBERO.BaseUI;
using SELBERO.PF.UCL2M.Dtm;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.UCL2M.UI.Controls;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// This is the display control class for sensors analysis.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ctrlDisplaySensorAnalysis : ctrlBaseDisplayControl 
    {
        #region Variable
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelSuppressionAreas;
        private ctrlDTMVariableControl ctrlVarEchoSuppression;
        private System.Windows.Forms.Panel panelSuppression;
        private ctrlSupressionArea ctrlSupressionArea1;
        private System.Windows.Forms.Panel panel1;
        private ctrlSupressionArea ctrlSupressionArea2;
        private ctrlSupressionArea ctrlSupressionArea10;
        private ctrlSupressionArea ctrlSupressionArea9;
        private ctrlSupressionArea ctrlSupressionArea8;
        private ctrlSupressionArea ctrlSupressionArea7;
        private ctrlSupressionArea ctrlSupressionArea6;
        private ctrlSupressionArea ctrlSupressionArea5;
        private ctrlSupressionArea ctrlSupressionArea4;
        private ctrlSupressionArea ctrlSupressionArea3;
        private BaseLabel lblAreaHeadline;
        private BaseButton btClearSuppression;
        private BasePanel panelEchoSuppression;
        private Panel panel2;
        private BaseButton btStartAutomaticEchoSuppression;
        private BaseButton btLoadFile;
        private BaseButton btSaveFile;
        /// <summary>
        /// Holds the echo arrays, the threshold info and both selections; every handler below reads
        /// or resets state through this control.
        /// </summary>
        private ctrlEchoDiagramm ctrlEchoDiagramm;
        private Panel panelInfo;
        private BaseLabel lblDetailedInfor;
        private ctrlDTMVariableControl ctrlEchoDistance;
        private ctrlDTMVariableControl ctrlEchoNumber;
        private ctrlDTMVariableControl ctrlEchoAmplitude;
        private ctrlDTMVariableControl ctrlEchoSuppressed;
        private ctrlDTMVariableControl ctrlEchoReserve;
        private ctrlDTMVariableControl ctrlEchoOccurenceFreq;
        private BaseButton btHelp;
        private BaseLabel lblSampleMode;
        private BaseLabel lblDisplay;
        private BaseRadioButton rdSampleSingle;
        private Panel panel3;
        private BaseRadioButton rdSampleContinous;
        private BaseRadioButton rdSample50;
        private Panel panel4;
        private BaseRadioButton rdDisplayAll;
        private BaseRadioButton rdDisplay1;
        private BaseButton btSampleStop;
        private BaseButton btSampleStart;
        private Button btClear;
        private Button btZoom;
        private ToolTip toolTip;
        /// <summary>
        /// Position i holds area number i+1; both ctrl_Enter and
        /// ctrlEchoDiagramm_SelectedSuppressionAreaChanged depend on this order to map between list
        /// slots and diagram indices.
        /// </summary>
        private List<ctrlSupressionArea> m_SuppresionList;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ctrlDisplaySensorAnalysis"/> class.
        /// </summary>
        public ctrlDisplaySensorAnalysis()
            : base(VAR.DisplaySensorAnalysis.ToString())
        {
            // Must run first, because every field used below is null until the designer code
            // creates it.
            InitializeComponent();

            this.HelpContextId = "html\\SensorAnalysis.html";
            this.btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            this.btHelp.Click += new EventHandler(base.btHelp_Click);

            this.btLoadFile.VariableName = VAR.ButtonEchoLoadFile.ToString();
            this.btSaveFile.VariableName = VAR.ButtonEchoSaveFile.ToString();
            this.btSampleStart.VariableName = VAR.ButtonEchoSampleStart.ToString();
            this.btSampleStop.VariableName = VAR.ButtonEchoSampleStop.ToString();

            // The label and the three sampling radio buttons share one variable; the buttons are
            // told apart by the CheckValue set in InitializeComponent (rdSample50 is 1,
            // rdSampleContinous is 2).
            this.lblSampleMode.VariableName = VAR.VarEchoSampleMode.ToString();
            this.rdSampleSingle.VariableName = VAR.VarEchoSampleMode.ToString();
            this.rdSample50.VariableName = VAR.VarEchoSampleMode.ToString();
            this.rdSampleContinous.VariableName = VAR.VarEchoSampleMode.ToString();
            // The display-mode label and radio buttons also share one variable; rdDisplayAll
            // carries CheckValue 1.
            this.lblDisplay.VariableName = VAR.VarEchoDisplayMode.ToString();      
            this.rdDisplay1.VariableName = VAR.VarEchoDisplayMode.ToString();
            this.rdDisplayAll.VariableName = VAR.VarEchoDisplayMode.ToString();

            this.ctrlVarEchoSuppression.VariableName = VAR.VarEchoSuppression.ToString();
            this.panelEchoSuppression.VariableName = VAR.PanelEchoSuppression.ToString();  
            this.lblAreaHeadline.VariableName = VAR.LabelManualAdjustment.ToString();        
            this.btClearSuppression.VariableName = VAR.ButtonClearAllSuppressionAreas.ToString();
            this.btStartAutomaticEchoSuppression.VariableName = VAR.ButtonStartAutomaticEchoSuppression.ToString();

            this.lblDetailedInfor.VariableName = VAR.LabelSelectedEchoInfo.ToString();
            this.ctrlEchoNumber.VariableName = VAR.VarSelectedEchoIndex.ToString();
            this.ctrlEchoDistance.VariableName = VAR.VarSelectedEchoDistance.ToString();
            this.ctrlEchoAmplitude.VariableName = VAR.VarSelectedEchoAmpltude.ToString();
            this.ctrlEchoSuppressed.VariableName = VAR.VarSelectedEchoSuppressed.ToString();
            this.ctrlEchoReserve.VariableName = VAR.VarSelectedEchoReserve.ToString();
            this.ctrlEchoOccurenceFreq.VariableName = VAR.VarSelectedEchoFrequency.ToString();

            // The order of these Add calls defines the area numbering, so reordering them changes
            // which panel answers to which diagram index.
            m_SuppresionList = new List<ctrlSupressionArea>();
            m_SuppresionList.Add(ctrlSupressionArea1);
            m_SuppresionList.Add(ctrlSupressionArea2);
            m_SuppresionList.Add(ctrlSupressionArea3);
            m_SuppresionList.Add(ctrlSupressionArea4);
            m_SuppresionList.Add(ctrlSupressionArea5);
            m_SuppresionList.Add(ctrlSupressionArea6);
            m_SuppresionList.Add(ctrlSupressionArea7);
            m_SuppresionList.Add(ctrlSupressionArea8);
            m_SuppresionList.Add(ctrlSupressionArea9);
            m_SuppresionList.Add(ctrlSupressionArea10);

            // For i = 0 the names end in "1", so each panel binds to the variables of the area
            // with its 1-based number.
            for (int i = 0; i < m_SuppresionList.Count; i++)
            {
                ctrlSupressionArea ctrlArea = m_SuppresionList[i];
                // Stores the number as a boxed int, which ctrl_Enter later casts back with (int).
                ctrlArea.Tag = (i + 1);
                ctrlArea.VariableName = "LabelSuppressionArea" + (i + 1).ToString();
                ctrlArea.StartPointVariable = "VarSuppressionStartPoint" + (i + 1).ToString();
                ctrlArea.AmplitudeVariable = "VarSuppressionAmplitude" + (i + 1).ToString();
                ctrlArea.LengthVariable = "VarSuppressionLength" + (i + 1).ToString();
                ctrlArea.ButtonDeleteVariable = "ButtonClearSuppressionArea" + (i + 1).ToString();
                ctrlArea.Enter +=new EventHandler(ctrl_Enter);
            }


            // These three diagram events keep the detail panel, the area highlight and the
            // Save/Clear buttons in step with the diagram.
            this.ctrlEchoDiagramm.SelectedEchoInfoChanged += new EventHandler(ctrlEchoDiagramm_SelectedEchoInfoChanged);
            this.ctrlEchoDiagramm.SelectedSuppressionAreaChanged += new EventHandler(ctrlEchoDiagramm_SelectedSuppressionAreaChanged);

            this.ctrlEchoDiagramm.EchoArrayListChanged += new EventHandler(ctrlEchoDiagramm_EchoArrayListChanged);
            // Zoom, Clear and sample Start are wired here; Save and automatic suppression are
            // wired inside InitializeComponent instead.
            this.btZoom.Click += new EventHandler(btZoom_Click);
            this.btClear.Click += new EventHandler(btClear_Click);
            this.btSampleStart.Click += new EventHandler(btSampleStart_Click);
        }
                #endregion      
        /// <summary>
        /// Makes the entered panel the only selected area. Other panels are cleared by reference
        /// comparison, the entered panel's own state is left as the panel sets it, and the diagram
        /// then receives its 1-based number from Tag.
        /// </summary>
        private void ctrl_Enter(object sender, EventArgs e)
        {
            ctrlSupressionArea ctrlArea = sender as ctrlSupressionArea;
            if (ctrlArea != null)
            {
                foreach (ctrlSupressionArea ctrl in m_SuppresionList)
                {
                    if (ctrl != sender)
                    {
                        ctrl.SetSelected(false);
                    }
                }
                this.ctrlEchoDiagramm.SelectedSuppressionAreaIndex = (int)ctrlArea.Tag;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container (the ToolTip is created in it); child controls
            // are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplaySensorAnalysis));
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.panelSuppressionAreas = new System.Windows.Forms.Panel();
            this.panelSuppression = new System.Windows.Forms.Panel();
            this.ctrlSupressionArea10 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea9 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea8 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea7 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea6 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea5 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea4 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea3 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea2 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.ctrlSupressionArea1 = new SELBERO.PF.UCL2M.UI.Controls.ctrlSupressionArea();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btClearSuppression = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.lblAreaHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.panelEchoSuppression = new SELBERO.BaseUI.GenericControl.BasePanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btStartAutomaticEchoSuppression = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btLoadFile = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btSaveFile = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.ctrlEchoOccurenceFreq = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlEchoReserve = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlEchoSuppressed = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlEchoAmplitude = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlEchoDistance = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlEchoNumber = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.lblDetailedInfor = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSampleMode = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblDisplay = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.rdSampleSingle = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdSampleContinous = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdSample50 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdDisplayAll = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdDisplay1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.btSampleStop = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btSampleStart = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btClear = new System.Windows.Forms.Button();
            this.btZoom = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ctrlEchoDiagramm = new SELBERO.PF.UCL2M.UI.Controls.ctrlEchoDiagramm();
            this.ctrlVarEchoSuppression = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.panelSuppressionAreas.SuspendLayout();
            this.panelSuppression.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelEchoSuppression.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btHelp.BackColor = System.Drawing.Color.White;
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumLabelUsage.ContextHelp;
            this.btHelp.Location = new System.Drawing.Point(842, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(40, 40);
            this.btHelp.TabIndex = 147;
            this.btHelp.TabStop = false;
            this.btHelp.UseVisualStyleBackColor = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // panelSuppressionAreas
            // 
            this.panelSuppressionAreas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSuppressionAreas.Controls.Add(this.panelSuppression);
            this.panelSuppressionAreas.Controls.Add(this.panel1);
            this.panelSuppressionAreas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSuppressionAreas.Location = new System.Drawing.Point(0, 52);
            this.panelSuppressionAreas.Name = "panelSuppressionAreas";
            this.panelSuppressionAreas.Padding = new System.Windows.Forms.Padding(1);
            this.panelSuppressionAreas.Size = new System.Drawing.Size(212, 302);
            this.panelSuppressionAreas.TabIndex = 144;
            // 
            // panelSuppression
            // 
            this.panelSuppression.AutoScroll = true;
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea10);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea9);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea8);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea7);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea6);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea5);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea4);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea3);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea2);
            this.panelSuppression.Controls.Add(this.ctrlSupressionArea1);
            this.panelSuppression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSuppression.Location = new System.Drawing.Point(1, 68);
            this.panelSuppression.Name = "panelSuppression";
            this.panelSuppression.Size = new System.Drawing.Size(208, 231);
            this.panelSuppression.TabIndex = 1;
            // 
            // ctrlSupressionArea10
            // 
            this.ctrlSupressionArea10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea10.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea10.Location = new System.Drawing.Point(0, 981);
            this.ctrlSupressionArea10.Name = "ctrlSupressionArea10";
            this.ctrlSupressionArea10.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea10.ShowBorder = false;
            this.ctrlSupressionArea10.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea10.TabIndex = 9;
            // 
            // ctrlSupressionArea9
            // 
            this.ctrlSupressionArea9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea9.Location = new System.Drawing.Point(0, 872);
            this.ctrlSupressionArea9.Name = "ctrlSupressionArea9";
            this.ctrlSupressionArea9.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea9.ShowBorder = false;
            this.ctrlSupressionArea9.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea9.TabIndex = 8;
            // 
            // ctrlSupressionArea8
            // 
            this.ctrlSupressionArea8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea8.Location = new System.Drawing.Point(0, 763);
            this.ctrlSupressionArea8.Name = "ctrlSupressionArea8";
            this.ctrlSupressionArea8.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea8.ShowBorder = false;
            this.ctrlSupressionArea8.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea8.TabIndex = 7;
            // 
            // ctrlSupressionArea7
            // 
            this.ctrlSupressionArea7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea7.Location = new System.Drawing.Point(0, 654);
            this.ctrlSupressionArea7.Name = "ctrlSupressionArea7";
            this.ctrlSupressionArea7.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea7.ShowBorder = false;
            this.ctrlSupressionArea7.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea7.TabIndex = 6;
            // 
            // ctrlSupressionArea6
            // 
            this.ctrlSupressionArea6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea6.Location = new System.Drawing.Point(0, 545);
            this.ctrlSupressionArea6.Name = "ctrlSupressionArea6";
            this.ctrlSupressionArea6.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea6.ShowBorder = false;
            this.ctrlSupressionArea6.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea6.TabIndex = 5;
            // 
            // ctrlSupressionArea5
            // 
            this.ctrlSupressionArea5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea5.Location = new System.Drawing.Point(0, 436);
            this.ctrlSupressionArea5.Name = "ctrlSupressionArea5";
            this.ctrlSupressionArea5.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea5.ShowBorder = false;
            this.ctrlSupressionArea5.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea5.TabIndex = 4;
            // 
            // ctrlSupressionArea4
            // 
            this.ctrlSupressionArea4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea4.Location = new System.Drawing.Point(0, 327);
            this.ctrlSupressionArea4.Name = "ctrlSupressionArea4";
            this.ctrlSupressionArea4.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea4.ShowBorder = false;
            this.ctrlSupressionArea4.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea4.TabIndex = 3;
            // 
            // ctrlSupressionArea3
            // 
            this.ctrlSupressionArea3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea3.Location = new System.Drawing.Point(0, 218);
            this.ctrlSupressionArea3.Name = "ctrlSupressionArea3";
            this.ctrlSupressionArea3.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea3.ShowBorder = false;
            this.ctrlSupressionArea3.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea3.TabIndex = 2;
            // 
            // ctrlSupressionArea2
            // 
            this.ctrlSupressionArea2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea2.Location = new System.Drawing.Point(0, 109);
            this.ctrlSupressionArea2.Name = "ctrlSupressionArea2";
            this.ctrlSupressionArea2.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea2.ShowBorder = false;
            this.ctrlSupressionArea2.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea2.TabIndex = 1;
            // 
            // ctrlSupressionArea1
            // 
            this.ctrlSupressionArea1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSupressionArea1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSupressionArea1.Location = new System.Drawing.Point(0, 0);
            this.ctrlSupressionArea1.Name = "ctrlSupressionArea1";
            this.ctrlSupressionArea1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ctrlSupressionArea1.ShowBorder = false;
            this.ctrlSupressionArea1.Size = new System.Drawing.Size(191, 109);
            this.ctrlSupressionArea1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btClearSuppression);
            this.panel1.Controls.Add(this.lblAreaHeadline);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 67);
            this.panel1.TabIndex = 2;
            // 
            // btClearSuppression
            // 
            this.btClearSuppression.BackColor = System.Drawing.Color.White;
            this.btClearSuppression.Location = new System.Drawing.Point(24, 42);
            this.btClearSuppression.Name = "btClearSuppression";
            this.btClearSuppression.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btClearSuppression.Size = new System.Drawing.Size(186, 25);
            this.btClearSuppression.TabIndex = 143;
            this.btClearSuppression.Text = "#clear all areas#";
            this.btClearSuppression.UseVisualStyleBackColor = false;
            this.btClearSuppression.ValueColor = System.Drawing.Color.Empty;
            // 
            // lblAreaHeadline
            // 
            this.lblAreaHeadline.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaHeadline.Location = new System.Drawing.Point(24, 0);
            this.lblAreaHeadline.Name = "lblAreaHeadline";
            this.lblAreaHeadline.Size = new System.Drawing.Size(186, 43);
            this.lblAreaHeadline.TabIndex = 142;
            this.lblAreaHeadline.Text = "#LocalControlStatus#";
            this.lblAreaHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAreaHeadline.UseMnemonic = false;
            this.lblAreaHeadline.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // panelEchoSuppression
            // 
            this.panelEchoSuppression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelEchoSuppression.Controls.Add(this.panelSuppressionAreas);
            this.panelEchoSuppression.Controls.Add(this.panel2);
            this.panelEchoSuppression.Location = new System.Drawing.Point(0, 118);
            this.panelEchoSuppression.Name = "panelEchoSuppression";
            this.panelEchoSuppression.Size = new System.Drawing.Size(212, 354);
            this.panelEchoSuppression.TabIndex = 146;
            this.panelEchoSuppression.UseValidity = true;
            this.panelEchoSuppression.VariableName = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btStartAutomaticEchoSuppression);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(212, 52);
            this.panel2.TabIndex = 0;
            // 
            // btStartAutomaticEchoSuppression
            // 
            this.btStartAutomaticEchoSuppression.BackColor = System.Drawing.Color.White;
            this.btStartAutomaticEchoSuppression.Location = new System.Drawing.Point(26, 3);
            this.btStartAutomaticEchoSuppression.Name = "btStartAutomaticEchoSuppression";
            this.btStartAutomaticEchoSuppression.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btStartAutomaticEchoSuppression.Size = new System.Drawing.Size(186, 43);
            this.btStartAutomaticEchoSuppression.TabIndex = 144;
            this.btStartAutomaticEchoSuppression.TabStop = false;
            this.btStartAutomaticEchoSuppression.Text = "#start automatic echo suppression#";
            this.btStartAutomaticEchoSuppression.UseVisualStyleBackColor = false;
            this.btStartAutomaticEchoSuppression.ValueColor = System.Drawing.Color.Empty;
            this.btStartAutomaticEchoSuppression.Click += new System.EventHandler(this.btStartAutomaticEchoSuppression_Click);
            // 
            // btLoadFile
            // 
            this.btLoadFile.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btLoadFile.BackColor = System.Drawing.Color.White;
            this.btLoadFile.Location = new System.Drawing.Point(736, 2);
            this.btLoadFile.Name = "btLoadFile";
            this.btLoadFile.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btLoadFile.Size = new System.Drawing.Size(100, 40);
            this.btLoadFile.TabIndex = 148;
            this.btLoadFile.TabStop = false;
            this.btLoadFile.Text = "#Load File#";
            this.btLoadFile.UseVisualStyleBackColor = false;
            this.btLoadFile.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // btSaveFile
            // 
            this.btSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btSaveFile.BackColor = System.Drawing.Color.White;
            this.btSaveFile.Location = new System.Drawing.Point(630, 2);
            this.btSaveFile.Name = "btSaveFile";
            this.btSaveFile.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSaveFile.Size = new System.Drawing.Size(100, 40);
            this.btSaveFile.TabIndex = 149;
            this.btSaveFile.TabStop = false;
            this.btSaveFile.Text = "#Save File#";
            this.btSaveFile.UseHandling = false;
            this.btSaveFile.UseVisualStyleBackColor = false;
            this.btSaveFile.ValueColor = System.Drawing.Color.Empty;
            this.btSaveFile.Click += new System.EventHandler(this.btSaveFile_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInfo.Controls.Add(this.ctrlEchoOccurenceFreq);
            this.panelInfo.Controls.Add(this.ctrlEchoReserve);
            this.panelInfo.Controls.Add(this.ctrlEchoSuppressed);
            this.panelInfo.Controls.Add(this.ctrlEchoAmplitude);
            this.panelInfo.Controls.Add(this.ctrlEchoDistance);
            this.panelInfo.Controls.Add(this.ctrlEchoNumber);
            this.panelInfo.Controls.Add(this.lblDetailedInfor);
            this.panelInfo.Location = new System.Drawing.Point(218, 388);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(662, 84);
            this.panelInfo.TabIndex = 154;
            // 
            // ctrlEchoOccurenceFreq
            // 
            this.ctrlEchoOccurenceFreq.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlEchoOccurenceFreq.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.MouseHoverLabelX;
            this.ctrlEchoOccurenceFreq.LabelWidth = 150;
            this.ctrlEchoOccurenceFreq.Location = new System.Drawing.Point(246, 29);
            this.ctrlEchoOccurenceFreq.Name = "ctrlEchoOccurenceFreq";
            this.ctrlEchoOccurenceFreq.ShowToBeWrittenState = false;
            this.ctrlEchoOccurenceFreq.Size = new System.Drawing.Size(200, 24);
            this.ctrlEchoOccurenceFreq.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Client;
            this.ctrlEchoOccurenceFreq.TabIndex = 149;
            this.ctrlEchoOccurenceFreq.Text = "#Freq. of occurence#";
            this.ctrlEchoOccurenceFreq.UnitsWidth = 35;
            this.ctrlEchoOccurenceFreq.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumericTextBox;
            this.ctrlEchoOccurenceFreq.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // ctrlEchoReserve
            // 
            this.ctrlEchoReserve.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlEchoReserve.LabelWidth = 140;
            this.ctrlEchoReserve.Location = new System.Drawing.Point(448, 54);
            this.ctrlEchoReserve.Name = "ctrlEchoReserve";
            this.ctrlEchoReserve.ShowToBeWrittenState = false;
            this.ctrlEchoReserve.Size = new System.Drawing.Size(200, 24);
            this.ctrlEchoReserve.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Client;
            this.ctrlEchoReserve.TabIndex = 148;
            this.ctrlEchoReserve.Text = "#Reserve to threshold#";
            this.ctrlEchoReserve.UnitsVisible = true;
            this.ctrlEchoReserve.UnitsWidth = 20;
            this.ctrlEchoReserve.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumericTextBox;
            this.ctrlEchoReserve.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // ctrlEchoSuppressed
            // 
            this.ctrlEchoSuppressed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlEchoSuppressed.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.MouseHoverLabelX;
            this.ctrlEchoSuppressed.LabelWidth = 150;
            this.ctrlEchoSuppressed.Location = new System.Drawing.Point(246, 54);
            this.ctrlEchoSuppressed.Name = "ctrlEchoSuppressed";
            this.ctrlEchoSuppressed.ShowToBeWrittenState = false;
            this.ctrlEchoSuppressed.Size = new System.Drawing.Size(200, 24);
            this.ctrlEchoSuppressed.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Client;
            this.ctrlEchoSuppressed.TabIndex = 147;
            this.ctrlEchoSuppressed.Text = "#Suppressed#";
            this.ctrlEchoSuppressed.UnitsWidth = 35;
            this.ctrlEchoSuppressed.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumericTextBox;
            this.ctrlEchoSuppressed.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // ctrlEchoAmplitude
            // 
            this.ctrlEchoAmplitude.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlEchoAmplitude.LabelWidth = 140;
            this.ctrlEchoAmplitude.Location = new System.Drawing.Point(448, 29);
            this.ctrlEchoAmplitude.Name = "ctrlEchoAmplitude";
            this.ctrlEchoAmplitude.ShowToBeWrittenState = false;
            this.ctrlEchoAmplitude.Size = new System.Drawing.Size(200, 24);
            this.ctrlEchoAmplitude.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Client;
            this.ctrlEchoAmplitude.TabIndex = 146;
            this.ctrlEchoAmplitude.Text = "#Amplitude#";
            this.ctrlEchoAmplitude.UnitsVisible = true;
            this.ctrlEchoAmplitude.UnitsWidth = 20;
            this.ctrlEchoAmplitude.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumericTextBox;
            this.ctrlEchoAmplitude.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // ctrlEchoDistance
            // 
            this.ctrlEchoDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlEchoDistance.LabelWidth = 120;
            this.ctrlEchoDistance.Location = new System.Drawing.Point(6, 54);
            this.ctrlEchoDistance.Name = "ctrlEchoDistance";
            this.ctrlEchoDistance.ShowToBeWrittenState = false;
            this.ctrlEchoDistance.Size = new System.Drawing.Size(234, 24);
            this.ctrlEchoDistance.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Client;
            this.ctrlEchoDistance.TabIndex = 145;
            this.ctrlEchoDistance.Text = "#Distance#";
            this.ctrlEchoDistance.UnitsVisible = true;
            this.ctrlEchoDistance.UnitsWidth = 35;
            this.ctrlEchoDistance.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumericTextBox;
            this.ctrlEchoDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // ctrlEchoNumber
            // 
            this.ctrlEchoNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlEchoNumber.LabelWidth = 120;
            this.ctrlEchoNumber.Location = new System.Drawing.Point(6, 29);
            this.ctrlEchoNumber.Name = "ctrlEchoNumber";
            this.ctrlEchoNumber.ShowToBeWrittenState = false;
            this.ctrlEchoNumber.Size = new System.Drawing.Size(234, 24);
            this.ctrlEchoNumber.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Client;
            this.ctrlEchoNumber.TabIndex = 144;
            this.ctrlEchoNumber.Text = "#Echo Number#";
            this.ctrlEchoNumber.UnitsVisible = true;
            this.ctrlEchoNumber.UnitsWidth = 35;
            this.ctrlEchoNumber.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumericTextBox;
            this.ctrlEchoNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // lblDetailedInfor
            // 
            this.lblDetailedInfor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetailedInfor.Location = new System.Drawing.Point(3, 3);
            this.lblDetailedInfor.Name = "lblDetailedInfor";
            this.lblDetailedInfor.Size = new System.Drawing.Size(422, 23);
            this.lblDetailedInfor.TabIndex = 143;
            this.lblDetailedInfor.Text = "#Detailed Information To Selected Echo#";
            this.lblDetailedInfor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDetailedInfor.UseMnemonic = false;
            this.lblDetailedInfor.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // lblSampleMode
            // 
            this.lblSampleMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleMode.Location = new System.Drawing.Point(3, 2);
            this.lblSampleMode.Name = "lblSampleMode";
            this.lblSampleMode.Size = new System.Drawing.Size(117, 20);
            this.lblSampleMode.TabIndex = 155;
            this.lblSampleMode.Text = "#Echo sampling#";
            this.lblSampleMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSampleMode.UseMnemonic = false;
            this.lblSampleMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // lblDisplay
            // 
            this.lblDisplay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplay.Location = new System.Drawing.Point(3, 23);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(154, 23);
            this.lblDisplay.TabIndex = 156;
            this.lblDisplay.Text = "#Display in graphic#";
            this.lblDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDisplay.UseMnemonic = false;
            this.lblDisplay.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // rdSampleSingle
            // 
            this.rdSampleSingle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdSampleSingle.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.MouseHoverLabelX;
            this.rdSampleSingle.Location = new System.Drawing.Point(0, 0);
            this.rdSampleSingle.Name = "rdSampleSingle";
            this.rdSampleSingle.ShowToBeWrittenState = false;
            this.rdSampleSingle.Size = new System.Drawing.Size(92, 23);
            this.rdSampleSingle.TabIndex = 0;
            this.rdSampleSingle.TabStop = true;
            this.rdSampleSingle.Text = "#single#";
            this.rdSampleSingle.UseVisualStyleBackColor = true;
            this.rdSampleSingle.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdSampleContinous);
            this.panel3.Controls.Add(this.rdSample50);
            this.panel3.Controls.Add(this.rdSampleSingle);
            this.panel3.Location = new System.Drawing.Point(144, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(315, 23);
            this.panel3.TabIndex = 158;
            // 
            // rdSampleContinous
            // 
            this.rdSampleContinous.CheckValue = 2;
            this.rdSampleContinous.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdSampleContinous.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.MouseHoverLabelX;
            this.rdSampleContinous.Location = new System.Drawing.Point(189, 0);
            this.rdSampleContinous.Name = "rdSampleContinous";
            this.rdSampleContinous.ShowToBeWrittenState = false;
            this.rdSampleContinous.Size = new System.Drawing.Size(123, 23);
            this.rdSampleContinous.TabIndex = 2;
            this.rdSampleContinous.TabStop = true;
            this.rdSampleContinous.Text = "#contiously#";
            this.rdSampleContinous.UseVisualStyleBackColor = true;
            this.rdSampleContinous.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // rdSample50
            // 
            this.rdSample50.CheckValue = 1;
            this.rdSample50.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdSample50.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.MouseHoverLabelX;
            this.rdSample50.Location = new System.Drawing.Point(101, 0);
            this.rdSample50.Name = "rdSample50";
            this.rdSample50.ShowToBeWrittenState = false;
            this.rdSample50.Size = new System.Drawing.Size(90, 23);
            this.rdSample50.TabIndex = 1;
            this.rdSample50.TabStop = true;
            this.rdSample50.Text = "#50 cycles";
            this.rdSample50.UseVisualStyleBackColor = true;
            this.rdSample50.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdDisplayAll);
            this.panel4.Controls.Add(this.rdDisplay1);
            this.panel4.Location = new System.Drawing.Point(144, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(217, 23);
            this.panel4.TabIndex = 159;
            // 
            // rdDisplayAll
            // 
            this.rdDisplayAll.CheckValue = 1;
            this.rdDisplayAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdDisplayAll.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.MouseHoverLabelX;
            this.rdDisplayAll.Location = new System.Drawing.Point(101, 0);
            this.rdDisplayAll.Name = "rdDisplayAll";
            this.rdDisplayAll.ShowToBeWrittenState = false;
            this.rdDisplayAll.Size = new System.Drawing.Size(106, 23);
            this.rdDisplayAll.TabIndex = 4;
            this.rdDisplayAll.TabStop = true;
            this.rdDisplayAll.Text = "#all samples#";
            this.rdDisplayAll.UseVisualStyleBackColor = true;
            this.rdDisplayAll.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // rdDisplay1
            // 
            this.rdDisplay1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdDisplay1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.MouseHoverLabelX;
            this.rdDisplay1.Location = new System.Drawing.Point(0, 0);
            this.rdDisplay1.Name = "rdDisplay1";
            this.rdDisplay1.ShowToBeWrittenState = false;
            this.rdDisplay1.Size = new System.Drawing.Size(108, 23);
            this.rdDisplay1.TabIndex = 3;
            this.rdDisplay1.TabStop = true;
            this.rdDisplay1.Text = "#1 sample#";
            this.rdDisplay1.UseVisualStyleBackColor = true;
            this.rdDisplay1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // btSampleStop
            // 
            this.btSampleStop.BackColor = System.Drawing.Color.White;
            this.btSampleStop.Image = ((System.Drawing.Image)(resources.GetObject("btSampleStop.Image")));
            this.btSampleStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSampleStop.Location = new System.Drawing.Point(465, 2);
            this.btSampleStop.Name = "btSampleStop";
            this.btSampleStop.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSampleStop.Size = new System.Drawing.Size(88, 40);
            this.btSampleStop.TabIndex = 160;
            this.btSampleStop.TabStop = false;
            this.btSampleStop.Text = "#Stop#";
            this.btSampleStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSampleStop.UseVisualStyleBackColor = false;
            this.btSampleStop.ValueColor = System.Drawing.Color.Empty;
            // 
            // btSampleStart
            // 
            this.btSampleStart.BackColor = System.Drawing.Color.White;
            this.btSampleStart.Image = ((System.Drawing.Image)(resources.GetObject("btSampleStart.Image")));
            this.btSampleStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSampleStart.Location = new System.Drawing.Point(465, 3);
            this.btSampleStart.Name = "btSampleStart";
            this.btSampleStart.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSampleStart.Size = new System.Drawing.Size(88, 39);
            this.btSampleStart.TabIndex = 161;
            this.btSampleStart.TabStop = false;
            this.btSampleStart.Text = "#Start#";
            this.btSampleStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSampleStart.UseVisualStyleBackColor = false;
            this.btSampleStart.ValueColor = System.Drawing.Color.Empty;
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClear.Enabled = false;
            this.btClear.Image = ((System.Drawing.Image)(resources.GetObject("btClear.Image")));
            this.btClear.Location = new System.Drawing.Point(248, 352);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(28, 28);
            this.btClear.TabIndex = 163;
            this.btClear.UseVisualStyleBackColor = true;
            // 
            // btZoom
            // 
            this.btZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btZoom.Image = ((System.Drawing.Image)(resources.GetObject("btZoom.Image")));
            this.btZoom.Location = new System.Drawing.Point(220, 352);
            this.btZoom.Name = "btZoom";
            this.btZoom.Size = new System.Drawing.Size(28, 28);
            this.btZoom.TabIndex = 162;
            this.btZoom.UseVisualStyleBackColor = true;
            // 
            // ctrlEchoDiagramm
            // 
            this.ctrlEchoDiagramm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlEchoDiagramm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlEchoDiagramm.Location = new System.Drawing.Point(218, 57);
            this.ctrlEchoDiagramm.Name = "ctrlEchoDiagramm";
            this.ctrlEchoDiagramm.SelectedSuppressionAreaIndex = 0;
            this.ctrlEchoDiagramm.ShowBorder = false;
            this.ctrlEchoDiagramm.Size = new System.Drawing.Size(662, 325);
            this.ctrlEchoDiagramm.TabIndex = 153;
            // 
            // ctrlVarEchoSuppression
            // 
            this.ctrlVarEchoSuppression.ControlOrientation = SELBERO.BaseUI.GenericControl.enumControlOrientation.Y;
            this.ctrlVarEchoSuppression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarEchoSuppression.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarEchoSuppression.Location = new System.Drawing.Point(0, 57);
            this.ctrlVarEchoSuppression.Name = "ctrlVarEchoSuppression";
            this.ctrlVarEchoSuppression.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarEchoSuppression.ShowToBeWrittenState = false;
            this.ctrlVarEchoSuppression.Size = new System.Drawing.Size(212, 54);
            this.ctrlVarEchoSuppression.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Client;
            this.ctrlVarEchoSuppression.TabIndex = 5;
            this.ctrlVarEchoSuppression.Text = "#Echo Suppression#";
            this.ctrlVarEchoSuppression.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarEchoSuppression.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Post;
            // 
            // ctrlDisplaySensorAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btZoom);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblDisplay);
            this.Controls.Add(this.lblSampleMode);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.ctrlEchoDiagramm);
            this.Controls.Add(this.btSaveFile);
            this.Controls.Add(this.btLoadFile);
            this.Controls.Add(this.panelEchoSuppression);
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.ctrlVarEchoSuppression);
            this.Controls.Add(this.btSampleStart);
            this.Controls.Add(this.btSampleStop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplaySensorAnalysis";
            this.Size = new System.Drawing.Size(883, 472);
            this.Controls.SetChildIndex(this.btSampleStop, 0);
            this.Controls.SetChildIndex(this.btSampleStart, 0);
            this.Controls.SetChildIndex(this.ctrlVarEchoSuppression, 0);
            this.Controls.SetChildIndex(this.btHelp, 0);
            this.Controls.SetChildIndex(this.panelEchoSuppression, 0);
            this.Controls.SetChildIndex(this.btLoadFile, 0);
            this.Controls.SetChildIndex(this.btSaveFile, 0);
            this.Controls.SetChildIndex(this.ctrlEchoDiagramm, 0);
            this.Controls.SetChildIndex(this.panelInfo, 0);
            this.Controls.SetChildIndex(this.lblSampleMode, 0);
            this.Controls.SetChildIndex(this.lblDisplay, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.btZoom, 0);
            this.Controls.SetChildIndex(this.btClear, 0);
            this.panelSuppressionAreas.ResumeLayout(false);
            this.panelSuppression.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelEchoSuppression.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion


        #region OnLanguageIdChange
        /// <summary>
        /// This method is intended to call inside the LanguageIdChange-Event of DisplayManager
        /// override to give a new languageid to the control. 
        /// The control can refresh mlt-Label or request data with new language.
        /// </summary>
        public override void OnLanguageIdChange(string languageid)
        {
            base.OnLanguageIdChange(languageid);

            // btZoom and btClear are plain Buttons with no variable binding, so their tooltips are
            // fetched again on every language change.
            toolTip.SetToolTip(btZoom, DisplayManager.DianavLoc.GetLabel(VAR.ButtonZoomEchoDiagram.ToString(), DisplayManager.LanguageId, "Diagramm zoomen", "GLOBAL"));
            toolTip.SetToolTip(btClear, DisplayManager.DianavLoc.GetLabel(VAR.ButtonClearEchoDiagram.ToString(), DisplayManager.LanguageId, "Echoaufnahme löschen", "GLOBAL"));
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Besides the base handling, a lost connection resets the reserve label, which
        /// SelectedEchoInfoChanged may have coloured.
        /// </summary>
        protected override void OnConnectionStatusChange(bool connected)
        {
            base.OnConnectionStatusChange(connected);
            if (!connected)
            {
                ctrlEchoReserve.LabelBackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Writes 1 to the sample-stop button variable only when the base allows the display to be
        /// hidden, then passes that same result back.
        /// </summary>
        public override bool PrepareSetInvisible()
        {
            bool enabled = base.PrepareSetInvisible();
            if (enabled)
            {
                WriteVariable(enumDataset.DttParameterSet, DisplayManager.WriteMenuName, VAR.ButtonEchoSampleStop.ToString(), 1);
            }
            return enabled;
        }

        /// <summary>
        /// Builds one line per echo array, each followed by "\n", so two arrays give "a\nb\n" with
        /// a trailing newline. The result is written to VarEchoArray, then the threshold hash key
        /// is written, or an empty string when the diagram has no ThresholdInfo.
        /// </summary>
        private void btSaveFile_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            string strHashKey = "";
            foreach (EchoArray arr in ctrlEchoDiagramm.EchoArrayList)
            {
                sb.Append(arr.ToString());
                sb.Append("\n");
            }
            WriteVariable(enumDataset.DttParameterSet, DisplayManager.WriteMenuName, VAR.VarEchoArray.ToString(), sb.ToString());

            if (ctrlEchoDiagramm.ThresholdInfo != null)
            {
                strHashKey = ctrlEchoDiagramm.ThresholdInfo.Hashkey;
            }
            WriteVariable(enumDataset.DttParameterSet, DisplayManager.WriteMenuName, VAR.VarThresholdInfo.ToString(), strHashKey);
        }

        /// <summary>
        /// Asks the diagram to compute suppression areas and joins them with "\n" placed only
        /// between items, so the result has no trailing newline ("a\nb"). A null or empty result
        /// still writes an empty string.
        /// </summary>
        private void btStartAutomaticEchoSuppression_Click(object sender, EventArgs e)
        {
            List<SuppressionArea> suppressionList = ctrlEchoDiagramm.CalculateSuppressionAreas();

            StringBuilder sb = new StringBuilder();
            if (suppressionList != null && suppressionList.Count > 0)
            {
                foreach (SuppressionArea sArea in suppressionList)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("\n");
                    }

                    sb.Append(sArea.ToString());
                }
            }

            WriteVariable(enumDataset.DttParameterSet, DisplayManager.WriteMenuName, VAR.VarAutomaticEchoSuppressionAreas.ToString(), sb.ToString());
        }

        /// <summary>
        /// Clears the diagram's recorded echoes when sampling starts; the button's own variable
        /// binding comes from the constructor.
        /// </summary>
        private void btSampleStart_Click(object sender, EventArgs e)
        {
            ctrlEchoDiagramm.ResetEchoArray();
        }

        /// <summary>
        /// Performs the same reset as sample Start; this button starts disabled and is enabled by
        /// EchoArrayListChanged.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            ctrlEchoDiagramm.ResetEchoArray();
        }

        /// <summary>
        /// The diagram receives the button itself, not a zoom value.
        /// </summary>
        private void btZoom_Click(object sender, EventArgs e)
        {
            ctrlEchoDiagramm.SetZoom(btZoom);
        }

        /// <summary>
        /// Save and Clear are enabled only while at least one echo array is recorded.
        /// </summary>
        private void ctrlEchoDiagramm_EchoArrayListChanged(object sender, EventArgs e)
        {
            btSaveFile.Enabled = ctrlEchoDiagramm.EchoArrayList.Count > 0;
            btClear.Enabled = ctrlEchoDiagramm.EchoArrayList.Count > 0;
        }

        /// <summary>
        /// Clears every area highlight first, so an index of 0 leaves none selected. For n &gt; 0
        /// the panel in list slot n-1 is scrolled into view and highlighted, which expects n to lie
        /// within the ten areas.
        /// </summary>
        private void ctrlEchoDiagramm_SelectedSuppressionAreaChanged(object sender, EventArgs e)
        {
            int newIndex = this.ctrlEchoDiagramm.SelectedSuppressionAreaIndex;

            foreach (ctrlSupressionArea ctrl in m_SuppresionList)
            {
                ctrl.SetSelected(false);
            }
            if (newIndex > 0)
            {
                ctrlSupressionArea selectedArea = m_SuppresionList[newIndex - 1];
                // Scrolls down when the area's bottom lies past the visible height. Example: area
                // 3 has Top 218 and Height 109, the panel is 231 high, and the scroll position Y
                // is 0; since 327 > 231, the panel scrolls to 327 - 231 = 96.
                if (selectedArea.Top + selectedArea.Height > (panelSuppression.Height + panelSuppression.AutoScrollPosition.Y))
                {
                    panelSuppression.AutoScrollPosition = new Point(0, selectedArea.Top + selectedArea.Height - panelSuppression.Height);
                }
                else if (selectedArea.Top + panelSuppression.AutoScrollPosition.Y < 0)
                {
                    panelSuppression.AutoScrollPosition = new Point(0, selectedArea.Top);
                }
                selectedArea.SetSelected(true);
            }
        }

        /// <summary>
        /// Fills the detail panel for the echo selected in the diagram, or shows "-/-" in every
        /// field when nothing is selected.
        /// </summary>
        private void ctrlEchoDiagramm_SelectedEchoInfoChanged(object sender, EventArgs e)
        {
            EchoInfoCalc echo = ctrlEchoDiagramm.SelectedEchoInfo;
            if (echo != null)
            {
                int echoReserve = 0;
                // The diagram's index is 0-based; the displayed echo number adds 1.
                ctrlEchoNumber.SetValue((ctrlEchoDiagramm.SelectedEchoInfoIndex + 1).ToString());
                ctrlEchoOccurenceFreq.SetValue(echo.EchoInfoCount.ToString());
                ctrlEchoDistance.SetValue(echo.Distance.ToString());
                ctrlEchoAmplitude.SetValue(echo.Amplitude.ToString());

                // The reserve and the suppressed flag are shown only when the diagram can compute
                // the reserve for this echo.
                if (ctrlEchoDiagramm.GetEchoReserve(echo, out echoReserve))
                {
                    // Positive values get a "+" sign, so 12 shows "+12" and -30 shows "-30"; zero
                    // shows "0".
                    ctrlEchoReserve.SetValue((echoReserve > 0 ? "+" : "") + echoReserve.ToString());
                    // The colour depends only on magnitude: above 25 green, 11 to 25 yellow, 10 or
                    // less red. So -30 is green and 10 is red.
                    if (Math.Abs(echoReserve) > 25)
                    {
                        ctrlEchoReserve.LabelBackColor = Color.Green;
                    }
                    else if (Math.Abs(echoReserve) > 10)
                    {
                        ctrlEchoReserve.LabelBackColor = Color.Yellow;
                    }
                    else
                    {
                        ctrlEchoReserve.LabelBackColor = Color.Red;
                    }
                    ctrlEchoSuppressed.SetValue(echo.IsSuppressed);
                }
                else
                {
                    // Uses the same placeholder values as the no-selection branch below, and
                    // resets the colour set by an earlier selection.
                    ctrlEchoSuppressed.SetValue(-1);

                    ctrlEchoReserve.SetValue("-/-");
                    ctrlEchoReserve.LabelBackColor = SystemColors.Control;
                }
            }
            else
            {
                // With no selection every field shows "-/-" and the reserve colour returns to the
                // neutral system colour.
                ctrlEchoNumber.SetValue("-/-");
                ctrlEchoOccurenceFreq.SetValue("-/-");
                ctrlEchoDistance.SetValue("-/-");
                ctrlEchoAmplitude.SetValue("-/-");
                ctrlEchoSuppressed.SetValue(-1);
                ctrlEchoReserve.SetValue("-/-");
                ctrlEchoReserve.LabelBackColor = SystemColors.Control;
            }
        }
        #endregion
    }
}
