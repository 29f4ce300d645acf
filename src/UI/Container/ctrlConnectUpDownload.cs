/*
 * Hosts the upload/download display below a device header as a COM-visible container, registered
 * through the shared FDTGuiContainerControl helpers. The constructor builds the two docked
 * children in InitializeComponent, then binds the write menu, help file and the header's device
 * family and name to VAR variables. The header is docked to the top at 30 pixels high, and the
 * display fills the space below it. OnLoad only makes both children visible after the base load
 * has run.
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
    [ProgId(DtmConsts.CGUI_PROGID_CONNECTDATAVALIDATION)]
    [Guid(DtmConsts.CGUI_CLASSID_CONNECTDATAVALIDATION)]
    public class ctrlConnectUpDownload : FDTBaseContainerControl
    {
        #region Private attributes
        #region Controls
        private ctrlHeaderControl ctrlHeaderControl;
        private SELBERO.PF.UCL2M.UI.Display.ctrlDisplayUpDownload ctrlDisplayUpDownload;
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
        public ctrlConnectUpDownload()
            : base(false)
        {
            InitializeComponent();
            // The status panel stays hidden here, as in ctrlLogSettings, while ctrlAbout leaves it
            // at the base default.
            StatusPanelVisible = false;
            this.SetWriteMenu(VAR.ControlParameter.ToString());
            this.VariableHelpfile = VAR.VarHelpFile.ToString();
            this.BackColor = DtmConsts.CCOLOR_DEFBACKCOLOR;

            // The header's family text comes from the device description label and its name from
            // the device name variable, the same pairing the other containers use.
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
            this.ctrlDisplayUpDownload = new SELBERO.PF.UCL2M.UI.Display.ctrlDisplayUpDownload();
            this.SuspendLayout();
            // 
            // ctrlHeaderControl
            // 
            this.ctrlHeaderControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(192)))), ((int)(((byte)(203)))));
            this.ctrlHeaderControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeaderControl.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeaderControl.Name = "ctrlHeaderControl";
            this.ctrlHeaderControl.ShowBorder = false;
            this.ctrlHeaderControl.Size = new System.Drawing.Size(612, 30);
            this.ctrlHeaderControl.TabIndex = 0;
            this.ctrlHeaderControl.TabStop = false;
            // 
            // ctrlDisplayUpDownload
            // 
            this.ctrlDisplayUpDownload.AutoScroll = true;
            this.ctrlDisplayUpDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDisplayUpDownload.Location = new System.Drawing.Point(0, 30);
            this.ctrlDisplayUpDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlDisplayUpDownload.Name = "ctrlDisplayUpDownload";
            this.ctrlDisplayUpDownload.ShowBorder = false;
            this.ctrlDisplayUpDownload.Size = new System.Drawing.Size(612, 87);
            this.ctrlDisplayUpDownload.SupportDifferentStateIcon = true;
            this.ctrlDisplayUpDownload.TabIndex = 3;
            this.ctrlDisplayUpDownload.TabStop = false;
            // 
            // ctrlConnectUpDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ctrlDisplayUpDownload);
            this.Controls.Add(this.ctrlHeaderControl);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ctrlConnectUpDownload";
            this.Size = new System.Drawing.Size(612, 117);
            StatusPanelVisible = false;
            this.Controls.SetChildIndex(this.ctrlHeaderControl, 0);
            this.Controls.SetChildIndex(this.ctrlDisplayUpDownload, 0);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Override the base class to initialize the container if necessary
        /// Don't forget to call the base class method if you use it
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Base load runs first, and then both children are shown. Nothing else in this class
            // hides them, so these lines only ensure they are visible.
            base.OnLoad(e);
            ctrlHeaderControl.Visible = true;
            ctrlDisplayUpDownload.Visible = true;
        }
    }
}
