using System;

using SELBERO.BaseUI.Classes;

namespace SELBERO.PF.UCL2M.UI.Common
{
    /// <summary>
    /// One value of the process data that ctrlProcessData shows: its width in bits, its variable
    /// and the label drawn for it.
    /// </summary>
    public class clsProcessValue
    {
        public clsProcessValue(UInt16 bitrange, string variable)
        {
            BitRange = bitrange;
            Variable = variable;
            Text = variable;
        }

        public UInt16 BitRange { get; private set; }

        public string Variable { get; private set; }

        /// <summary>
        /// The label of the variable.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// The display manager's item of the variable.
        /// </summary>
        public UIDataItem DataItem { get; set; }

        /// <summary>
        /// Takes the label (and item) of an update of the variable.
        /// </summary>
        public void UpdateDataItem(UIDataItem item)
        {
            DataItem = item;
            Text = item.Label;
        }
    }
}
