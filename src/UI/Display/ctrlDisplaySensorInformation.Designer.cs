#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplaySensorInformation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplaySensorInformation));
            this.ctrlVarDeviceManufacturer = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarDeviceName = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarDeviceFamily = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarDevicePartNumber = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarDeviceSerial = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarApplicationTag = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarFunctionTag = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLocationTag = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarOperationHours = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // ctrlVarDeviceManufacturer
            // 
            this.ctrlVarDeviceManufacturer.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarDeviceManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDeviceManufacturer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDeviceManufacturer.LabelWidth = 220;
            this.ctrlVarDeviceManufacturer.Location = new System.Drawing.Point(0, 4);
            this.ctrlVarDeviceManufacturer.Name = "ctrlVarDeviceManufacturer";
            this.ctrlVarDeviceManufacturer.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDeviceManufacturer.ShowToBeWrittenState = false;
            this.ctrlVarDeviceManufacturer.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDeviceManufacturer.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDeviceManufacturer.TabIndex = 0;
            this.ctrlVarDeviceManufacturer.Text = "#DeviceManufacturer#";
            this.ctrlVarDeviceManufacturer.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDeviceManufacturer.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarDeviceName
            // 
            this.ctrlVarDeviceName.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarDeviceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDeviceName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDeviceName.LabelWidth = 220;
            this.ctrlVarDeviceName.Location = new System.Drawing.Point(0, 32);
            this.ctrlVarDeviceName.Name = "ctrlVarDeviceName";
            this.ctrlVarDeviceName.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDeviceName.ShowToBeWrittenState = false;
            this.ctrlVarDeviceName.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDeviceName.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDeviceName.TabIndex = 1;
            this.ctrlVarDeviceName.Text = "#DeviceName#";
            this.ctrlVarDeviceName.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDeviceName.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarDeviceFamily
            // 
            this.ctrlVarDeviceFamily.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarDeviceFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDeviceFamily.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDeviceFamily.LabelWidth = 220;
            this.ctrlVarDeviceFamily.Location = new System.Drawing.Point(0, 60);
            this.ctrlVarDeviceFamily.Name = "ctrlVarDeviceFamily";
            this.ctrlVarDeviceFamily.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDeviceFamily.ShowToBeWrittenState = false;
            this.ctrlVarDeviceFamily.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDeviceFamily.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDeviceFamily.TabIndex = 2;
            this.ctrlVarDeviceFamily.Text = "#DeviceFamily#";
            this.ctrlVarDeviceFamily.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDeviceFamily.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarDevicePartNumber
            // 
            this.ctrlVarDevicePartNumber.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarDevicePartNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDevicePartNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDevicePartNumber.LabelWidth = 220;
            this.ctrlVarDevicePartNumber.Location = new System.Drawing.Point(0, 88);
            this.ctrlVarDevicePartNumber.Name = "ctrlVarDevicePartNumber";
            this.ctrlVarDevicePartNumber.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDevicePartNumber.ShowToBeWrittenState = false;
            this.ctrlVarDevicePartNumber.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDevicePartNumber.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDevicePartNumber.TabIndex = 3;
            this.ctrlVarDevicePartNumber.Text = "#DevicePartNumber#";
            this.ctrlVarDevicePartNumber.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDevicePartNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarDeviceSerial
            // 
            this.ctrlVarDeviceSerial.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarDeviceSerial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDeviceSerial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDeviceSerial.LabelWidth = 220;
            this.ctrlVarDeviceSerial.Location = new System.Drawing.Point(0, 116);
            this.ctrlVarDeviceSerial.Name = "ctrlVarDeviceSerial";
            this.ctrlVarDeviceSerial.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDeviceSerial.ShowToBeWrittenState = false;
            this.ctrlVarDeviceSerial.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarDeviceSerial.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDeviceSerial.TabIndex = 4;
            this.ctrlVarDeviceSerial.Text = "#DeviceSerial#";
            this.ctrlVarDeviceSerial.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDeviceSerial.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarApplicationTag
            // 
            this.ctrlVarApplicationTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarApplicationTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarApplicationTag.LabelWidth = 220;
            this.ctrlVarApplicationTag.Location = new System.Drawing.Point(0, 152);
            this.ctrlVarApplicationTag.MaxLength = 32;
            this.ctrlVarApplicationTag.Name = "ctrlVarApplicationTag";
            this.ctrlVarApplicationTag.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarApplicationTag.ShowToBeWrittenState = false;
            this.ctrlVarApplicationTag.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarApplicationTag.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarApplicationTag.TabIndex = 5;
            this.ctrlVarApplicationTag.Text = "#ApplicationTag#";
            this.ctrlVarApplicationTag.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarApplicationTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarFunctionTag
            // 
            this.ctrlVarFunctionTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarFunctionTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarFunctionTag.LabelWidth = 220;
            this.ctrlVarFunctionTag.Location = new System.Drawing.Point(0, 180);
            this.ctrlVarFunctionTag.MaxLength = 32;
            this.ctrlVarFunctionTag.Name = "ctrlVarFunctionTag";
            this.ctrlVarFunctionTag.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarFunctionTag.ShowToBeWrittenState = false;
            this.ctrlVarFunctionTag.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarFunctionTag.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarFunctionTag.TabIndex = 6;
            this.ctrlVarFunctionTag.Text = "#FunctionTag#";
            this.ctrlVarFunctionTag.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarFunctionTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLocationTag
            // 
            this.ctrlVarLocationTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLocationTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLocationTag.LabelWidth = 220;
            this.ctrlVarLocationTag.Location = new System.Drawing.Point(0, 208);
            this.ctrlVarLocationTag.MaxLength = 32;
            this.ctrlVarLocationTag.Name = "ctrlVarLocationTag";
            this.ctrlVarLocationTag.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLocationTag.ShowToBeWrittenState = false;
            this.ctrlVarLocationTag.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLocationTag.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLocationTag.TabIndex = 7;
            this.ctrlVarLocationTag.Text = "#LocationTag#";
            this.ctrlVarLocationTag.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarLocationTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarOperationHours
            // 
            this.ctrlVarOperationHours.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarOperationHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarOperationHours.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarOperationHours.LabelWidth = 220;
            this.ctrlVarOperationHours.Location = new System.Drawing.Point(0, 244);
            this.ctrlVarOperationHours.Name = "ctrlVarOperationHours";
            this.ctrlVarOperationHours.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarOperationHours.ShowToBeWrittenState = false;
            this.ctrlVarOperationHours.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarOperationHours.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarOperationHours.TabIndex = 8;
            this.ctrlVarOperationHours.Text = "#OperationHours#";
            this.ctrlVarOperationHours.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarOperationHours.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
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
            // ctrlDisplaySensorInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.ctrlVarOperationHours);
            this.Controls.Add(this.ctrlVarLocationTag);
            this.Controls.Add(this.ctrlVarFunctionTag);
            this.Controls.Add(this.ctrlVarApplicationTag);
            this.Controls.Add(this.ctrlVarDeviceSerial);
            this.Controls.Add(this.ctrlVarDevicePartNumber);
            this.Controls.Add(this.ctrlVarDeviceFamily);
            this.Controls.Add(this.ctrlVarDeviceName);
            this.Controls.Add(this.ctrlVarDeviceManufacturer);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplaySensorInformation";
            this.Size = new System.Drawing.Size(524, 274);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDeviceManufacturer;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDeviceName;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDeviceFamily;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDevicePartNumber;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDeviceSerial;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarApplicationTag;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarFunctionTag;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLocationTag;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarOperationHours;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
