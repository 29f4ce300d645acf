/*
 * Stand-in for the SELBERO.PF.BaseUi library (the maker's DTM GUI base): the display pages that
 * the GUI containers show, and the change notice they send their container.
 */
using System;
using System.ComponentModel;

using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.BaseUi.State
{
    /// <summary>
    /// A display changed data that the DTM stores (the sender is the display).
    /// </summary>
    public delegate void DelegateOnChanged(object sender, EventArgs e);
}

namespace SELBERO.PF.BaseUi.UI.Display
{
    /// <summary>
    /// A display page. Its name (the constructor's) is its variable; a page registers its own
    /// variables in OnInitialised, its variable controls bind themselves.
    /// </summary>
    public class ctrlBaseDisplayControl : BaseVariableControl
    {
        public ctrlBaseDisplayControl(string displayname)
        {
            VariableName = displayname;
        }

        /// <summary>
        /// The page of the help file that the page's help button opens.
        /// </summary>
        [DefaultValue(null)]
        public string HelpContextId { get; set; }

        public bool SupportDifferentStateIcon { get; set; }

        /// <summary>
        /// Raised when a value that the DTM stores was written from the page.
        /// </summary>
        public event State.DelegateOnChanged OnChanged;

        /// <summary>
        /// Opens the help page of the clicked button's HelpContextId, or of the page's.
        /// </summary>
        protected void btHelp_Click(object sender, EventArgs e)
        {
            BaseButton button = sender as BaseButton;
            DisplayManager.ShowHelp(button != null && !string.IsNullOrEmpty(button.HelpContextId) ? button.HelpContextId : HelpContextId);
        }

        /// <summary>
        /// The container is about to hide the page (another page or closing); false keeps it.
        /// </summary>
        public virtual bool PrepareSetInvisible()
        {
            return true;
        }

        /// <summary>
        /// Writes a value to a variable of the menu (the container's write menu).
        /// </summary>
        protected void WriteVariable(enumDataset dataset, string menuname, string variablename, object value)
        {
            WriteVariable(dataset, variablename, value);
        }

        internal void RaiseChanged()
        {
            State.DelegateOnChanged handler = OnChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The display of the extended functions that the tree container shows below its tree.
    /// </summary>
    public class ctrlBaseDisplayExtendedFunctions : ctrlBaseDisplayControl
    {
        public ctrlBaseDisplayExtendedFunctions(string displayname)
            : base(displayname)
        {
        }
    }
}
