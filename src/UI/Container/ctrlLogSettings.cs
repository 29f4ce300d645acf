/*
 * Hosts the log-settings display below a device header as a COM-visible container, registered
 * through the shared FDTGuiContainerControl helpers. It uses the same layout as
 * ctrlConnectUpDownload: a 30-pixel header docked to the top and a fill-docked display below it,
 * both built in InitializeComponent. The constructor binds the write menu, help file and header
 * variables to VAR entries and, unlike ctrlConnectUpDownload, sets the write mode to Critical.
 * OnLoad makes both children visible once the base load has run.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.BaseUI.Container;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Container;
using SELBERO.BaseUI;
using SELBERO.PF.UCL2M.Dtm;
using SELBERO.PF.UCL2M.UI.Display;

namespace SELBERO.PF.UCL2M.UI.Container
{
    [ComVisible(true)]
    [ProgId(DtmConsts.CGUI_PROGID_LOGSETTINGS)]
    [Guid(DtmConsts.CGUI_CLASSID_LOGSETTINGS)]
    public class ctrlLogSettings : FDTBaseContainerControl
    {
        #region Private attributes
        #region Controls
        private ctrlHeaderControl ctrlHeaderControl;
        /// <summary>
        /// The display child is given Arial Narrow in InitializeComponent, while the container
        /// itself uses Arial.
        /// </summary>
        private SELBERO.PF.UCL2M.UI.Display.ctrlDisplayLogSettings ctrlDisplayLogSettings;
        #endregion
        /// <summary>
        /// Free container defined in the Designer
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region COM Registration Functions
        /// <summary>
        /// Register method to invoke during COM registration 
        /// </summary>
        /// <param name="t">Type supposed to be registered as COM object</param>
        [ComRegisterFunction]
        private static void ComRegister(Type t)
        {
            FDTGuiContainerControl.ComRegisterGui(t);
        }

        /// <summary>
        /// Unregister method to invoke during COM unregistration 
        /// </summary>
        /// <param name="t">Type supposed to be unregistered as COM object</param>
        [ComUnregisterFunction]
        private static void ComUnregister(Type t)
        {
            FDTGuiContainerControl.ComUnregisterGui(t);
        }
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ctrlLogSettings()
            : base(false)
        {
            InitializeComponent();
            // The status panel is hidden both here and in InitializeComponent.
            StatusPanelVisible = false;
            this.SetWriteMenu(VAR.ControlParameter.ToString());
            this.VariableHelpfile = VAR.VarHelpFile.ToString();
            // Writes default to Critical, as in ctrlConfiguration, while ctrlConnectUpDownload
            // keeps the base default.
            this.DefaultWriteValueMode = enumWriteValueMode.Critical;

            this.BackColor = DtmConsts.CCOLOR_DEFBACKCOLOR;

            // The header shows the device description as its family and the device name variable
            // as its name.
            ctrlHeaderControl.VariableDeviceFamily = VAR.LabelDeviceDescription.ToString();
            ctrlHeaderControl.VariableDeviceName = VAR.VarDeviceName.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlHeaderControl = new ctrlHeaderControl();
            this.ctrlDisplayLogSettings = new SELBERO.PF.UCL2M.UI.Display.ctrlDisplayLogSettings();
            this.SuspendLayout();
            // 
            // ctrlHeaderControl
            // 
            this.ctrlHeaderControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(192)))), ((int)(((byte)(203)))));
            this.ctrlHeaderControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeaderControl.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeaderControl.Name = "ctrlHeaderControl";
            this.ctrlHeaderControl.ShowBorder = false;
            this.ctrlHeaderControl.Size = new System.Drawing.Size(601, 30);
            this.ctrlHeaderControl.TabIndex = 0;
            this.ctrlHeaderControl.TabStop = false;
            // 
            // ctrlDisplayLogSettings
            // 
            this.ctrlDisplayLogSettings.AutoScroll = true;
            this.ctrlDisplayLogSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDisplayLogSettings.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlDisplayLogSettings.Location = new System.Drawing.Point(0, 30);
            this.ctrlDisplayLogSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlDisplayLogSettings.Name = "ctrlDisplayLogSettings";
            this.ctrlDisplayLogSettings.ShowBorder = false;
            this.ctrlDisplayLogSettings.Size = new System.Drawing.Size(601, 271);
            this.ctrlDisplayLogSettings.SupportDifferentStateIcon = true;
            this.ctrlDisplayLogSettings.TabIndex = 3;
            this.ctrlDisplayLogSettings.TabStop = false;
            // 
            // ctrlLogSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ctrlDisplayLogSettings);
            this.Controls.Add(this.ctrlHeaderControl);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ctrlLogSettings";
            this.Size = new System.Drawing.Size(601, 301);
            StatusPanelVisible = false;
            this.Controls.SetChildIndex(this.ctrlHeaderControl, 0);
            this.Controls.SetChildIndex(this.ctrlDisplayLogSettings, 0);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Override the base class to initialize the container if necessary
        /// Don't forget to call the base class method if you use it
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Base load runs first, and only after it are the header and display made visible.
            base.OnLoad(e);
            ctrlHeaderControl.Visible = true;
            ctrlDisplayLogSettings.Visible = true;
        }
    }
}
