/*
 * Stand-in for the CWBaseDefinitions library of the DTM framework: the shared enums.
 */
namespace CWBaseDefinitions
{
    /// <summary>
    /// Datasets of a data item: the DTM's own (component, offline) values and the device's
    /// (online) values. POI0 is the component dataset as the parameter set of interest.
    /// </summary>
    public enum DATASET
    {
        DATASET_COMPONENT = 0,
        POI0 = DATASET_COMPONENT,
        Online = 1
    }

    public enum MSGBOXTYPE
    {
        fdtMsgBoxIconInformation,
        fdtMsgBoxIconQuestion,
        fdtMsgBoxIconWarning,
        fdtMsgBoxIconError,
        QUESTION = fdtMsgBoxIconQuestion
    }

    public enum MSGBOXBTNGROUP
    {
        fdtMsgBoxOK,
        fdtMsgBoxYesNo,
        fdtMsgBoxYesNoCancel,
        YESNO = fdtMsgBoxYesNo
    }

    public enum MSGBOXBTN
    {
        fdtMsgBoxBtnOK,
        fdtMsgBoxBtnCancel,
        fdtMsgBoxBtnYes,
        fdtMsgBoxBtnNo,
        YES = fdtMsgBoxBtnYes,
        NO = fdtMsgBoxBtnNo
    }

    /// <summary>
    /// States of a transaction block.
    /// </summary>
    public enum TBLOCK_STATE
    {
    }
}
