using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// One row of the Synchronisation page's cycle-time grid: the sync group number, the variable
    /// that holds the group's cycle time and the cycle time (ms) that the grid shows.
    /// </summary>
    internal class CycleTimeItem
    {
        public readonly int Index;

        public readonly VAR Variable;

        /// <summary>
        /// Cycle time (ms) of the group
        /// </summary>
        public int CycleTime;

        #region c'tor

        public CycleTimeItem(int index, VAR variable)
        {
            this.Index = index;
            this.Variable = variable;
        }

        #endregion
    }
}
