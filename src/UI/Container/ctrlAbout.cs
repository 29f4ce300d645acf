/**
 * This class represents the GUI container of a DTM.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SELBERO.BaseUI.Container;
using SELBERO.PF.BaseUi.UI.Container;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.BaseUi.State;
using SELBERO.PF.UCL2M.Dtm;
using SELBERO.DTM.General;
using SELBERO.PF.BaseUi.UI.Controls;
namespace SELBERO.PF.UCL2M.UI.Container
{
    /// <summary>
    /// COM-visible container hosted by the engineering tool; the ProgId and Guid identify it in the
    /// registry, so changing either breaks existing registrations.
    /// </summary>
    [ComVisible(true)]
    [ProgId(DtmConsts.CGUI_PROGID_ABOUT)]
    [Guid(DtmConsts.CGUI_CLASSID_ABOUT)]
    public class ctrlAbout : FDTBaseContainerControl
    {
        #region Private attributes
        #region Controls
        private ctrlHeaderControl ctrlHeaderControl;
        private SELBERO.PF.UCL2M.UI.Display.ctrlDisplayInformationDTM ctrlDisplayAbout;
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
            // Runs when the assembly is registered for COM; the base helper writes the GUI
            // registration for this type.
            FDTGuiContainerControl.ComRegisterGui(t);
        }

        /// <summary>
        /// Unregister method to invoke during COM unregistration 
        /// </summary>
        /// <param name="t">Type supposed to be unregistered as COM object</param>
        [ComUnregisterFunction]
        private static void ComUnregister(Type t)
        {
            // Must undo what ComRegister wrote, so both use the same helper pair.
            FDTGuiContainerControl.ComUnregisterGui(t);
        }
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ctrlAbout()
            : base(false)
        {
            // Designer controls must exist before the header variables below are assigned, or
            // ctrlHeaderControl is still null.
            InitializeComponent();
            // Variable names are passed as the enum member's text, so renaming a VAR member
            // changes the key used.
            this.SetWriteMenu(VAR.ControlParameter.ToString());
            this.VariableHelpfile = VAR.VarHelpFile.ToString();
            this.BackColor = DtmConsts.CCOLOR_DEFBACKCOLOR;

            // Header shows the device family and name by variable name rather than by value, so it
            // follows later changes to those variables.
            ctrlHeaderControl.VariableDeviceFamily = VAR.LabelDeviceDescription.ToString();
            ctrlHeaderControl.VariableDeviceName = VAR.VarDeviceName.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components, so the check is required.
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
            this.ctrlDisplayAbout = new SELBERO.PF.UCL2M.UI.Display.ctrlDisplayInformationDTM();
            this.SuspendLayout();
            // 
            // ctrlHeaderControl
            // 
            this.ctrlHeaderControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(192)))), ((int)(((byte)(203)))));
            this.ctrlHeaderControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeaderControl.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeaderControl.Name = "ctrlHeaderControl";
            this.ctrlHeaderControl.ShowBorder = false;
            this.ctrlHeaderControl.Size = new System.Drawing.Size(621, 30);
            this.ctrlHeaderControl.TabIndex = 0;
            this.ctrlHeaderControl.TabStop = false;
            // 
            // ctrlDisplayAbout
            // 
            this.ctrlDisplayAbout.AutoScroll = true;
            this.ctrlDisplayAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDisplayAbout.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlDisplayAbout.Location = new System.Drawing.Point(0, 30);
            this.ctrlDisplayAbout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlDisplayAbout.Name = "ctrlDisplayAbout";
            this.ctrlDisplayAbout.ShowBorder = false;
            this.ctrlDisplayAbout.Size = new System.Drawing.Size(621, 322);
            this.ctrlDisplayAbout.SupportDifferentStateIcon = true;
            this.ctrlDisplayAbout.TabIndex = 3;
            this.ctrlDisplayAbout.TabStop = false;
            // 
            // ctrlAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ctrlDisplayAbout);
            this.Controls.Add(this.ctrlHeaderControl);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ctrlAbout";
            this.Size = new System.Drawing.Size(621, 372);
            this.Controls.SetChildIndex(this.ctrlHeaderControl, 0);
            this.Controls.SetChildIndex(this.ctrlDisplayAbout, 0);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Override the base class to initialize the container if necessary
        /// Don't forget to call the base class method if you use it
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Base OnLoad runs first so the container is initialized before its child controls are
            // shown.
            base.OnLoad(e);
            ctrlHeaderControl.Visible = true;
            ctrlDisplayAbout.Visible = true;
        }
    }
}
