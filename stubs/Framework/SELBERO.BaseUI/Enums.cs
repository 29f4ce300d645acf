/*
 * Stand-in for the SELBERO.BaseUI library (the maker's GUI controls): the enums that the GUI
 * code and the designers name.
 */
namespace SELBERO.BaseUI
{
    /// <summary>
    /// The dataset a control shows. Dev, DeviceWrite and Process_data_in are the device's (online)
    /// values, the others the DTM's (offline) values. Writes from the GUI always go to the DTM's
    /// dataset (and to the device when online).
    /// </summary>
    public enum enumDataset
    {
        Mem,
        Dev,
        DeviceWrite,
        Peek,
        DttParameterSet,
        General,
        Process_data_in
    }

    /// <summary>
    /// When a control writes its value (kept for the designers: every edit is written at once).
    /// </summary>
    public enum enumWriteValueMode
    {
        None,
        Direct,
        Instant,
        Post,
        OnValidating,
        Critical
    }

    /// <summary>
    /// How a button uses its variable's label: Label shows it as the button's text.
    /// </summary>
    public enum enumLabelUsage
    {
        Label,
        Neither,
        NoLabel,
        Help,
        ContextHelp,
        LABEL_IS_VALUE
    }
}

namespace SELBERO.BaseUI.GenericControl
{
    /// <summary>
    /// Kind of editor of a variable control (kept for the designers: a variable with enum item
    /// texts gets a combo box, any other a text box).
    /// </summary>
    public enum enumVariableControlType
    {
        ComboBox,
        Comparison_EnumVar,
        Button,
        NumBox,
        NumericTextBox,
        VCT_COMBO
    }

    public enum enumSDKShowEnumItems
    {
        None,
        ShowValueAndText,
        Value,
        ENUM_APPLICATION
    }

    public enum enumStatusVisibilty
    {
        None,
        Client,
        Context_Menu,
        Hidden,
        STATUS_INVISIBLE
    }

    public enum EnumBaseLabelType
    {
        Name,
        Comparison_EnumType,
        MouseHoverLabelX
    }

    /// <summary>
    /// X: label left of the value; Y: label above the value.
    /// </summary>
    public enum enumControlOrientation
    {
        X,
        Y
    }
}
