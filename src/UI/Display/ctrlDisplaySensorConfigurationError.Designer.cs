#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplaySensorConfigurationError
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplaySensorConfigurationError));
            this.ctrlVarNoEchoMode = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // ctrlVarNoEchoMode
            // 
            this.ctrlVarNoEchoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarNoEchoMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarNoEchoMode.LabelWidth = 220;
            this.ctrlVarNoEchoMode.Location = new System.Drawing.Point(0, 4);
            this.ctrlVarNoEchoMode.Name = "ctrlVarNoEchoMode";
            this.ctrlVarNoEchoMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarNoEchoMode.ShowToBeWrittenState = false;
            this.ctrlVarNoEchoMode.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarNoEchoMode.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarNoEchoMode.TabIndex = 0;
            this.ctrlVarNoEchoMode.Text = "#NoEchoMode#";
            this.ctrlVarNoEchoMode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarNoEchoMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumLabelUsage.Neither;
            this.btHelp.Location = new System.Drawing.Point(488, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(33, 33);
            this.btHelp.TabIndex = 99;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlDisplaySensorConfigurationError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.ctrlVarNoEchoMode);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplaySensorConfigurationError";
            this.Size = new System.Drawing.Size(524, 40);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarNoEchoMode;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
