/*
 * Binds the CANOpen information display to its DTM variables. The base display is built with this
 * display's own variable name, the designer layout is then created, and each child control is
 * given the variable name whose value or label it shows. The help button gets its own variable
 * name and reuses the base class's click handler.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SELBERO.PF.UCL2M.UI.Display
{
    [ComVisible(false)]
    public partial class ctrlDisplayInformationCANOpen : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        public ctrlDisplayInformationCANOpen()
            : base(SELBERO.PF.UCL2M.Dtm.VAR.DisplayInformationCANOpen.ToString())
        {
            // This must run before the assignments below, because the child controls are created
            // here and would still be null before it.
            InitializeComponent();

            base.HelpContextId = "html\\InformationCANOpen.html";

            btHelp.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            ctrlLabelCANOpenIdentification.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.LabelCANOpenIdentification.ToString();
            ctrlVarVendorID.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenVendorId.ToString();
            ctrlVarVendorIDHex.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenVendorIdHex.ToString();
            ctrlVarProductCode.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenProductCode.ToString();
            ctrlVarProductCodeHex.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenProductCodeHex.ToString();
            ctrlVarRevisionNumber.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenRevisionNumber.ToString();
            ctrlVarRevisionNumberHEX.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenRevisionNumberHex.ToString();
            ctrlVarSerialNumber.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenSerialNumber.ToString();
            ctrlVarSerialNumberHEX.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarCANOpenSerialNumberHex.ToString();
            // This control's field name mentions IOLink, but it is bound to the CANOpen
            // communication parameter label variable.
            ctrlVarIOLinkCommunicationParameter.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.LabelCANOpenCommunicationParameter.ToString();
            ctrlVarNodeId.VariableName = SELBERO.PF.UCL2M.Dtm.VAR.VarNodeId.ToString();
        }
    }
}
