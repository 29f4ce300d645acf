using System;
using System.Runtime.InteropServices;
using SELBERO.BaseUI;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.General;
using SELBERO.DTM.General;
using SELBERO.PF.UCL2M.Dtm;
using SELBERO.PF.UCL2M.DTM.Cmds;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Output configuration CANopen: heartbeat, transmission type, the PDO mapping and the bits of
    /// the mapped objects.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplaySensorOutputConfigurationCanOpen : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Fields
        /// <summary>
        /// Values of VarPDOMappingCount and VarPDOMapping1..4 (consecutive VAR members), in that
        /// order.
        /// </summary>
        private int[] m_Mapping = new int[5];
        #endregion

        #region Constructor
        /// <summary>
        /// Binds the page's controls to their variables by the VAR member names.
        /// </summary>
        public ctrlDisplaySensorOutputConfigurationCanOpen()
            : base(VAR.DisplaySensorOutputConfigurationCanOpen.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\SensorOutputConfigurationCanOpen.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            ctrlVarHeartbeatTime.VariableName = VAR.VarHeartbeatTime.ToString();
            ctrlVarTransmissionType.VariableName = VAR.VarTransmissionType.ToString();
            ctrlVarPDOMappingCount.VariableName = VAR.VarPDOMappingCount.ToString();
            ctrlVarPDOMapping1.VariableName = VAR.VarPDOMapping1.ToString();
            ctrlVarPDOMapping2.VariableName = VAR.VarPDOMapping2.ToString();
            ctrlVarPDOMapping3.VariableName = VAR.VarPDOMapping3.ToString();
            ctrlVarPDOMapping4.VariableName = VAR.VarPDOMapping4.ToString();
        }
        #endregion

        #region Process data
        protected override void OnInitialised()
        {
            base.OnInitialised();
            for (VAR variable = VAR.VarPDOMappingCount; variable <= VAR.VarPDOMapping4; variable++)
            {
                base.DisplayManager.AddUIDataItem(enumDataset.Mem, variable.ToString(), new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(UIDataItem_Update), enumVarAttribute.Value);
            }
        }

        /// <summary>
        /// Called by the display manager when the count or a mapping changes, possibly from a
        /// worker thread.
        /// </summary>
        private void UIDataItem_Update(UIDataItem item, enumVarAttribute attribute)
        {
            if (!base.IsDisposed)
            {
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(UIDataItem_Update), new object[] { item, attribute });
                }
                else
                {
                    m_Mapping[(int)Enum.Parse(typeof(VAR), item.VariableName) - (int)VAR.VarPDOMappingCount] = ToolFunctions.ToInt(item.Value);

                    // One field per mapped object, as wide as the object's bits.
                    ushort bits = 0;
                    ctrlProcessData.ClearProcessValues();
                    for (int i = 1; i <= 4 && i <= m_Mapping[0]; i++)
                    {
                        ushort count = (ushort)CanCmdPDOMapping.GetBitCount(m_Mapping[i]);
                        if (count > 0)
                        {
                            ctrlProcessData.AddProcessValue(count, ((VAR)((int)VAR.VarPDOMappingCount + i)).ToString());
                            bits += count;
                        }
                    }
                    ctrlProcessData.BitRange = bits;
                }
            }
        }
        #endregion
    }
}
