#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplayInformationSensor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayInformationSensor));
            this.ctrlVarHardwareRevision = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarFirmwareRevision = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlLabelProductDetails = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarProductDetails = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // ctrlVarHardwareRevision
            // 
            this.ctrlVarHardwareRevision.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarHardwareRevision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarHardwareRevision.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarHardwareRevision.LabelWidth = 220;
            this.ctrlVarHardwareRevision.Location = new System.Drawing.Point(0, 4);
            this.ctrlVarHardwareRevision.Name = "ctrlVarHardwareRevision";
            this.ctrlVarHardwareRevision.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarHardwareRevision.ShowToBeWrittenState = false;
            this.ctrlVarHardwareRevision.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarHardwareRevision.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarHardwareRevision.TabIndex = 0;
            this.ctrlVarHardwareRevision.Text = "#HardwareRevision#";
            this.ctrlVarHardwareRevision.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarHardwareRevision.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarFirmwareRevision
            // 
            this.ctrlVarFirmwareRevision.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarFirmwareRevision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarFirmwareRevision.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarFirmwareRevision.LabelWidth = 220;
            this.ctrlVarFirmwareRevision.Location = new System.Drawing.Point(0, 32);
            this.ctrlVarFirmwareRevision.Name = "ctrlVarFirmwareRevision";
            this.ctrlVarFirmwareRevision.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarFirmwareRevision.ShowToBeWrittenState = false;
            this.ctrlVarFirmwareRevision.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarFirmwareRevision.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarFirmwareRevision.TabIndex = 1;
            this.ctrlVarFirmwareRevision.Text = "#FirmwareRevision#";
            this.ctrlVarFirmwareRevision.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarFirmwareRevision.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlLabelProductDetails
            // 
            this.ctrlLabelProductDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlLabelProductDetails.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLabelProductDetails.LabelUnderline = true;
            this.ctrlLabelProductDetails.LabelWidth = 480;
            this.ctrlLabelProductDetails.Location = new System.Drawing.Point(0, 68);
            this.ctrlLabelProductDetails.Name = "ctrlLabelProductDetails";
            this.ctrlLabelProductDetails.ShowToBeWrittenState = false;
            this.ctrlLabelProductDetails.Size = new System.Drawing.Size(480, 26);
            this.ctrlLabelProductDetails.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlLabelProductDetails.TabIndex = 2;
            this.ctrlLabelProductDetails.Text = "#ProductDetails#";
            this.ctrlLabelProductDetails.UseValidity = false;
            this.ctrlLabelProductDetails.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarProductDetails
            // 
            this.ctrlVarProductDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarProductDetails.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarProductDetails.LabelWidth = 220;
            this.ctrlVarProductDetails.Location = new System.Drawing.Point(0, 96);
            this.ctrlVarProductDetails.Name = "ctrlVarProductDetails";
            this.ctrlVarProductDetails.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarProductDetails.ShowToBeWrittenState = false;
            this.ctrlVarProductDetails.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarProductDetails.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarProductDetails.TabIndex = 3;
            this.ctrlVarProductDetails.Text = "#ProductDetails#";
            this.ctrlVarProductDetails.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarProductDetails.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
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
            // ctrlDisplayInformationSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.ctrlVarProductDetails);
            this.Controls.Add(this.ctrlLabelProductDetails);
            this.Controls.Add(this.ctrlVarFirmwareRevision);
            this.Controls.Add(this.ctrlVarHardwareRevision);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayInformationSensor";
            this.Size = new System.Drawing.Size(524, 126);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarHardwareRevision;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarFirmwareRevision;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlLabelProductDetails;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarProductDetails;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
