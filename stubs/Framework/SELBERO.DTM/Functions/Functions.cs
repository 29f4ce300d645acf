/*
 * Stand-in for the SELBERO.DTM framework library: the functions a DTM offers to the frame.
 */
using System;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.General;

namespace SELBERO.DTM.Functions
{
    public enum enumFunctionType
    {
        Standard,
        /// <summary>Opened by the framework when the offline data differs from the device on connect.</summary>
        ConDataValidation
    }

    public enum enumUIStandardType
    {
        GeneralSettings
    }

    /// <summary>
    /// A function with its fixed id and the variable whose text is its label.
    /// </summary>
    public abstract class BaseFunction
    {
        protected BaseFunction(int functionid, Enum labelvariable)
        {
            FunctionId = functionid;
            LabelVariable = labelvariable != null ? labelvariable.ToString() : "";
            IsVisible = true;
        }

        public int FunctionId { get; private set; }

        public string LabelVariable { get; private set; }

        public bool IsVisible { get; set; }

        public enumFunctionType FunctionType { get; set; }
    }

    /// <summary>
    /// A function with a user interface: the frame creates the control of the ProgId.
    /// </summary>
    public abstract class UIFunction : BaseFunction
    {
        protected UIFunction(int functionid, string progid, Enum labelvariable)
            : base(functionid, labelvariable)
        {
            ProgId = progid;
        }

        public string ProgId { get; private set; }
    }

    public class UIStandardFunction : UIFunction
    {
        public UIStandardFunction(int functionid, string progid, enumUIStandardType standardtype)
            : base(functionid, progid, standardtype)
        {
        }

        /// <summary>
        /// Variable that names the function's root of the print tree.
        /// </summary>
        public Enum PrintVariable { get; set; }
    }

    public class UIUserFunction : UIFunction
    {
        public UIUserFunction(int functionid, string progid, Enum labelvariable)
            : base(functionid, progid, labelvariable)
        {
        }
    }

    public delegate void ActionFunctionCallback(string invokeid, int functionid, string functioncall);

    /// <summary>
    /// A function without user interface: invoking it runs the callback.
    /// </summary>
    public class ActionFunction : BaseFunction
    {
        public ActionFunction(int functionid, Enum labelvariable, ActionFunctionCallback callback)
            : base(functionid, labelvariable)
        {
            Callback = callback;
        }

        public ActionFunctionCallback Callback { get; set; }

        public void Invoke(string invokeid, string functioncall)
        {
            if (Callback != null)
            {
                Callback(invokeid, FunctionId, functioncall);
            }
        }
    }

    /// <summary>
    /// Opens the help file that a data item names.
    /// </summary>
    public class ActionShowHelp : ActionFunction
    {
        private readonly BaseBo m_Bo;
        private readonly Enum m_HelpFileVariable;

        public ActionShowHelp(int functionid, BaseBo bo, Enum labelvariable, Enum helpfilevariable)
            : base(functionid, labelvariable, null)
        {
            m_Bo = bo;
            m_HelpFileVariable = helpfilevariable;
            Callback = ShowHelp;
        }

        private void ShowHelp(string invokeid, int functionid, string functioncall)
        {
            HelpViewer.Show(m_Bo.GetDataItem<string>(m_HelpFileVariable).Value, null);
        }
    }
}
