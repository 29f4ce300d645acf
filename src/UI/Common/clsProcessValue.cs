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
        public readonly UInt16 BitRange;

        public readonly string Variable;

        /// <summary>
        /// The label of the variable.
        /// </summary>
        public string Text;

        /// <summary>
        /// The display manager's item of the variable.
        /// </summary>
        public UIDataItem DataItem;

        #region c'tor

        public clsProcessValue(UInt16 bitrange, string variable)
        {
            this.BitRange = bitrange;
            this.Variable = variable;
            this.Text = variable;
        }

        #endregion

        /// <summary>
        /// Takes the label (and item) of an update of the variable.
        /// </summary>
        public void UpdateDataItem(UIDataItem item)
        {
            this.DataItem = item;
            this.Text = item.Label;
        }
    }
}
