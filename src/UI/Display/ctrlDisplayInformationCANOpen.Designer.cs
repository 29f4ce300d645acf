#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplayInformationCANOpen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayInformationCANOpen));
            this.ctrlLabelCANOpenIdentification = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarVendorID = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarVendorIDHex = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarProductCode = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarProductCodeHex = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarIOLinkCommunicationParameter = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarRevisionNumber = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarSerialNumber = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarNodeId = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarBaudrate = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.ctrlVarRevisionNumberHEX = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarSerialNumberHEX = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.SuspendLayout();
            // 
            // ctrlLabelCANOpenIdentification
            // 
            this.ctrlLabelCANOpenIdentification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlLabelCANOpenIdentification.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLabelCANOpenIdentification.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlLabelCANOpenIdentification.LabelUnderline = true;
            this.ctrlLabelCANOpenIdentification.Location = new System.Drawing.Point(0, 4);
            this.ctrlLabelCANOpenIdentification.Name = "ctrlLabelCANOpenIdentification";
            this.ctrlLabelCANOpenIdentification.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlLabelCANOpenIdentification.ShowToBeWrittenState = false;
            this.ctrlLabelCANOpenIdentification.Size = new System.Drawing.Size(396, 26);
            this.ctrlLabelCANOpenIdentification.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlLabelCANOpenIdentification.TabIndex = 138;
            this.ctrlLabelCANOpenIdentification.Text = "#CANOpenIdentification#";
            this.ctrlLabelCANOpenIdentification.UseValidity = false;
            this.ctrlLabelCANOpenIdentification.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarVendorID
            // 
            this.ctrlVarVendorID.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarVendorID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarVendorID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarVendorID.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarVendorID.Location = new System.Drawing.Point(0, 32);
            this.ctrlVarVendorID.Name = "ctrlVarVendorID";
            this.ctrlVarVendorID.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarVendorID.ShowToBeWrittenState = false;
            this.ctrlVarVendorID.Size = new System.Drawing.Size(334, 26);
            this.ctrlVarVendorID.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarVendorID.TabIndex = 139;
            this.ctrlVarVendorID.Text = "#VendorId#";
            this.ctrlVarVendorID.UnitsVisible = true;
            this.ctrlVarVendorID.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarVendorID.Visible = false;
            this.ctrlVarVendorID.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarVendorIDHex
            // 
            this.ctrlVarVendorIDHex.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarVendorIDHex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarVendorIDHex.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarVendorIDHex.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarVendorIDHex.LabelVisible = false;
            this.ctrlVarVendorIDHex.Location = new System.Drawing.Point(340, 32);
            this.ctrlVarVendorIDHex.Name = "ctrlVarVendorIDHex";
            this.ctrlVarVendorIDHex.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarVendorIDHex.ShowToBeWrittenState = false;
            this.ctrlVarVendorIDHex.Size = new System.Drawing.Size(147, 26);
            this.ctrlVarVendorIDHex.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarVendorIDHex.TabIndex = 140;
            this.ctrlVarVendorIDHex.UnitsVisible = true;
            this.ctrlVarVendorIDHex.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarVendorIDHex.Visible = false;
            this.ctrlVarVendorIDHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarProductCode
            // 
            this.ctrlVarProductCode.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarProductCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarProductCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarProductCode.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarProductCode.Location = new System.Drawing.Point(0, 60);
            this.ctrlVarProductCode.Name = "ctrlVarProductCode";
            this.ctrlVarProductCode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarProductCode.ShowToBeWrittenState = false;
            this.ctrlVarProductCode.Size = new System.Drawing.Size(334, 26);
            this.ctrlVarProductCode.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarProductCode.TabIndex = 141;
            this.ctrlVarProductCode.Text = "#ProductCode#";
            this.ctrlVarProductCode.UnitsVisible = true;
            this.ctrlVarProductCode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarProductCode.Visible = false;
            this.ctrlVarProductCode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarProductCodeHex
            // 
            this.ctrlVarProductCodeHex.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarProductCodeHex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarProductCodeHex.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarProductCodeHex.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarProductCodeHex.LabelVisible = false;
            this.ctrlVarProductCodeHex.Location = new System.Drawing.Point(340, 60);
            this.ctrlVarProductCodeHex.Name = "ctrlVarProductCodeHex";
            this.ctrlVarProductCodeHex.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarProductCodeHex.ShowToBeWrittenState = false;
            this.ctrlVarProductCodeHex.Size = new System.Drawing.Size(147, 26);
            this.ctrlVarProductCodeHex.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarProductCodeHex.TabIndex = 142;
            this.ctrlVarProductCodeHex.UnitsVisible = true;
            this.ctrlVarProductCodeHex.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarProductCodeHex.Visible = false;
            this.ctrlVarProductCodeHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarIOLinkCommunicationParameter
            // 
            this.ctrlVarIOLinkCommunicationParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarIOLinkCommunicationParameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarIOLinkCommunicationParameter.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarIOLinkCommunicationParameter.LabelUnderline = true;
            this.ctrlVarIOLinkCommunicationParameter.Location = new System.Drawing.Point(0, 166);
            this.ctrlVarIOLinkCommunicationParameter.Name = "ctrlVarIOLinkCommunicationParameter";
            this.ctrlVarIOLinkCommunicationParameter.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarIOLinkCommunicationParameter.ShowToBeWrittenState = false;
            this.ctrlVarIOLinkCommunicationParameter.Size = new System.Drawing.Size(367, 26);
            this.ctrlVarIOLinkCommunicationParameter.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarIOLinkCommunicationParameter.TabIndex = 143;
            this.ctrlVarIOLinkCommunicationParameter.Text = "#CANOpenCommunicationParameter#";
            this.ctrlVarIOLinkCommunicationParameter.UseValidity = false;
            this.ctrlVarIOLinkCommunicationParameter.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarRevisionNumber
            // 
            this.ctrlVarRevisionNumber.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarRevisionNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarRevisionNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarRevisionNumber.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarRevisionNumber.Location = new System.Drawing.Point(0, 92);
            this.ctrlVarRevisionNumber.Name = "ctrlVarRevisionNumber";
            this.ctrlVarRevisionNumber.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarRevisionNumber.ShowToBeWrittenState = false;
            this.ctrlVarRevisionNumber.Size = new System.Drawing.Size(334, 26);
            this.ctrlVarRevisionNumber.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarRevisionNumber.TabIndex = 144;
            this.ctrlVarRevisionNumber.Text = "#RevisionNumber#";
            this.ctrlVarRevisionNumber.UnitsVisible = true;
            this.ctrlVarRevisionNumber.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarRevisionNumber.Visible = false;
            this.ctrlVarRevisionNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarSerialNumber
            // 
            this.ctrlVarSerialNumber.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarSerialNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSerialNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSerialNumber.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarSerialNumber.Location = new System.Drawing.Point(0, 124);
            this.ctrlVarSerialNumber.Name = "ctrlVarSerialNumber";
            this.ctrlVarSerialNumber.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarSerialNumber.ShowToBeWrittenState = false;
            this.ctrlVarSerialNumber.Size = new System.Drawing.Size(334, 26);
            this.ctrlVarSerialNumber.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarSerialNumber.TabIndex = 145;
            this.ctrlVarSerialNumber.Text = "#SerialNumber#";
            this.ctrlVarSerialNumber.UnitsVisible = true;
            this.ctrlVarSerialNumber.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarSerialNumber.Visible = false;
            this.ctrlVarSerialNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarNodeId
            // 
            this.ctrlVarNodeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarNodeId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarNodeId.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarNodeId.Location = new System.Drawing.Point(0, 198);
            this.ctrlVarNodeId.Name = "ctrlVarNodeId";
            this.ctrlVarNodeId.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarNodeId.ShowToBeWrittenState = false;
            this.ctrlVarNodeId.Size = new System.Drawing.Size(334, 26);
            this.ctrlVarNodeId.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarNodeId.TabIndex = 146;
            this.ctrlVarNodeId.Text = "#NodeID#";
            this.ctrlVarNodeId.UnitsVisible = true;
            this.ctrlVarNodeId.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarNodeId.Visible = false;
            this.ctrlVarNodeId.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarBaudrate
            // 
            this.ctrlVarBaudrate.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarBaudrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarBaudrate.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarBaudrate.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Comparison_EnumType;
            this.ctrlVarBaudrate.Location = new System.Drawing.Point(0, 226);
            this.ctrlVarBaudrate.Name = "ctrlVarBaudrate";
            this.ctrlVarBaudrate.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarBaudrate.ShowToBeWrittenState = false;
            this.ctrlVarBaudrate.Size = new System.Drawing.Size(334, 26);
            this.ctrlVarBaudrate.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarBaudrate.TabIndex = 147;
            this.ctrlVarBaudrate.Text = "#Baudrate#";
            this.ctrlVarBaudrate.UnitsVisible = true;
            this.ctrlVarBaudrate.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarBaudrate.Visible = false;
            this.ctrlVarBaudrate.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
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
            this.btHelp.TabIndex = 157;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlVarRevisionNumberHEX
            // 
            this.ctrlVarRevisionNumberHEX.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarRevisionNumberHEX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarRevisionNumberHEX.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarRevisionNumberHEX.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarRevisionNumberHEX.LabelVisible = false;
            this.ctrlVarRevisionNumberHEX.Location = new System.Drawing.Point(340, 92);
            this.ctrlVarRevisionNumberHEX.Name = "ctrlVarRevisionNumberHEX";
            this.ctrlVarRevisionNumberHEX.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarRevisionNumberHEX.ShowToBeWrittenState = false;
            this.ctrlVarRevisionNumberHEX.Size = new System.Drawing.Size(147, 26);
            this.ctrlVarRevisionNumberHEX.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarRevisionNumberHEX.TabIndex = 158;
            this.ctrlVarRevisionNumberHEX.UnitsVisible = true;
            this.ctrlVarRevisionNumberHEX.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarRevisionNumberHEX.Visible = false;
            this.ctrlVarRevisionNumberHEX.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlVarSerialNumberHEX
            // 
            this.ctrlVarSerialNumberHEX.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarSerialNumberHEX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSerialNumberHEX.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSerialNumberHEX.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlVarSerialNumberHEX.LabelVisible = false;
            this.ctrlVarSerialNumberHEX.Location = new System.Drawing.Point(340, 124);
            this.ctrlVarSerialNumberHEX.Name = "ctrlVarSerialNumberHEX";
            this.ctrlVarSerialNumberHEX.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ShowValueAndText;
            this.ctrlVarSerialNumberHEX.ShowToBeWrittenState = false;
            this.ctrlVarSerialNumberHEX.Size = new System.Drawing.Size(147, 26);
            this.ctrlVarSerialNumberHEX.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Context_Menu;
            this.ctrlVarSerialNumberHEX.TabIndex = 159;
            this.ctrlVarSerialNumberHEX.UnitsVisible = true;
            this.ctrlVarSerialNumberHEX.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarSerialNumberHEX.Visible = false;
            this.ctrlVarSerialNumberHEX.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Direct;
            // 
            // ctrlDisplayInformationCANOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlVarSerialNumberHEX);
            this.Controls.Add(this.ctrlVarRevisionNumberHEX);
            this.Controls.Add(this.ctrlVarBaudrate);
            this.Controls.Add(this.ctrlVarNodeId);
            this.Controls.Add(this.ctrlVarSerialNumber);
            this.Controls.Add(this.ctrlVarRevisionNumber);
            this.Controls.Add(this.ctrlVarIOLinkCommunicationParameter);
            this.Controls.Add(this.ctrlVarProductCodeHex);
            this.Controls.Add(this.ctrlVarProductCode);
            this.Controls.Add(this.ctrlVarVendorIDHex);
            this.Controls.Add(this.ctrlVarVendorID);
            this.Controls.Add(this.ctrlLabelCANOpenIdentification);
            this.Controls.Add(this.btHelp);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayInformationCANOpen";
            this.Size = new System.Drawing.Size(524, 259);
            this.Controls.SetChildIndex(this.btHelp, 0);
            this.Controls.SetChildIndex(this.ctrlLabelCANOpenIdentification, 0);
            this.Controls.SetChildIndex(this.ctrlVarVendorID, 0);
            this.Controls.SetChildIndex(this.ctrlVarVendorIDHex, 0);
            this.Controls.SetChildIndex(this.ctrlVarProductCode, 0);
            this.Controls.SetChildIndex(this.ctrlVarProductCodeHex, 0);
            this.Controls.SetChildIndex(this.ctrlVarIOLinkCommunicationParameter, 0);
            this.Controls.SetChildIndex(this.ctrlVarRevisionNumber, 0);
            this.Controls.SetChildIndex(this.ctrlVarSerialNumber, 0);
            this.Controls.SetChildIndex(this.ctrlVarNodeId, 0);
            this.Controls.SetChildIndex(this.ctrlVarBaudrate, 0);
            this.Controls.SetChildIndex(this.ctrlVarRevisionNumberHEX, 0);
            this.Controls.SetChildIndex(this.ctrlVarSerialNumberHEX, 0);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarVendorID;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarVendorIDHex;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarProductCode;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarProductCodeHex;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarIOLinkCommunicationParameter;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarRevisionNumber;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarSerialNumber;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarNodeId;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarBaudrate;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarRevisionNumberHEX;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarSerialNumberHEX;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlLabelCANOpenIdentification;
    }
}
