using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// One row of the Synchronisation page's cycle-time grid: the sync group number, the variable
    /// that holds the group's cycle time and the cycle time (ms) that the grid shows.
    /// </summary>
    internal class CycleTimeItem
    {
        public CycleTimeItem(int index, VAR variable)
        {
            Index = index;
            Variable = variable;
        }

        public int Index { get; private set; }

        public VAR Variable { get; private set; }

        public int CycleTime { get; set; }
    }
}
