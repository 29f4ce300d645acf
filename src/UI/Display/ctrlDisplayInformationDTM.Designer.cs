#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplayInformationDTM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayInformationDTM));
            this.ctrlLabelDisplayInformation = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarDeviceGroup = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarDtmVersion = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarDtmBuildDate = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // ctrlLabelDisplayInformation
            // 
            this.ctrlLabelDisplayInformation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlLabelDisplayInformation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLabelDisplayInformation.LabelUnderline = true;
            this.ctrlLabelDisplayInformation.LabelWidth = 480;
            this.ctrlLabelDisplayInformation.Location = new System.Drawing.Point(0, 4);
            this.ctrlLabelDisplayInformation.Name = "ctrlLabelDisplayInformation";
            this.ctrlLabelDisplayInformation.ShowToBeWrittenState = false;
            this.ctrlLabelDisplayInformation.Size = new System.Drawing.Size(480, 26);
            this.ctrlLabelDisplayInformation.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlLabelDisplayInformation.TabIndex = 0;
            this.ctrlLabelDisplayInformation.Text = "#DisplayInformation#";
            this.ctrlLabelDisplayInformation.UseValidity = false;
            this.ctrlLabelDisplayInformation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarDeviceGroup
            // 
            this.ctrlVarDeviceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDeviceGroup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDeviceGroup.LabelWidth = 220;
            this.ctrlVarDeviceGroup.Location = new System.Drawing.Point(0, 32);
            this.ctrlVarDeviceGroup.Name = "ctrlVarDeviceGroup";
            this.ctrlVarDeviceGroup.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDeviceGroup.ShowToBeWrittenState = false;
            this.ctrlVarDeviceGroup.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDeviceGroup.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDeviceGroup.TabIndex = 1;
            this.ctrlVarDeviceGroup.Text = "#DeviceGroup#";
            this.ctrlVarDeviceGroup.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDeviceGroup.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarDtmVersion
            // 
            this.ctrlVarDtmVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDtmVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDtmVersion.LabelWidth = 220;
            this.ctrlVarDtmVersion.Location = new System.Drawing.Point(0, 60);
            this.ctrlVarDtmVersion.Name = "ctrlVarDtmVersion";
            this.ctrlVarDtmVersion.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDtmVersion.ShowToBeWrittenState = false;
            this.ctrlVarDtmVersion.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDtmVersion.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDtmVersion.TabIndex = 2;
            this.ctrlVarDtmVersion.Text = "#DtmVersion#";
            this.ctrlVarDtmVersion.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDtmVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarDtmBuildDate
            // 
            this.ctrlVarDtmBuildDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDtmBuildDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDtmBuildDate.LabelWidth = 220;
            this.ctrlVarDtmBuildDate.Location = new System.Drawing.Point(0, 88);
            this.ctrlVarDtmBuildDate.Name = "ctrlVarDtmBuildDate";
            this.ctrlVarDtmBuildDate.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDtmBuildDate.ShowToBeWrittenState = false;
            this.ctrlVarDtmBuildDate.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDtmBuildDate.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDtmBuildDate.TabIndex = 3;
            this.ctrlVarDtmBuildDate.Text = "#DtmBuildDate#";
            this.ctrlVarDtmBuildDate.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDtmBuildDate.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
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
            // ctrlDisplayInformationDTM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.ctrlVarDtmBuildDate);
            this.Controls.Add(this.ctrlVarDtmVersion);
            this.Controls.Add(this.ctrlVarDeviceGroup);
            this.Controls.Add(this.ctrlLabelDisplayInformation);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayInformationDTM";
            this.Size = new System.Drawing.Size(524, 118);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlLabelDisplayInformation;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDeviceGroup;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDtmVersion;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDtmBuildDate;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
