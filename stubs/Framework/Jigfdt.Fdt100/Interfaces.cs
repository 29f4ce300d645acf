/*
 * Stand-in for the FDT 1.x interface library (Jigfdt.Fdt100): the interfaces between the frame
 * and the DTM that this DTM implements or calls.
 */
namespace Jigfdt.Fdt100
{
    public interface IDtm2
    {
        bool Environment2(string systemTag, IFdtContainer container, string frameInfo);

        bool SetSystemGuiLabel(string systemGuiLabel);
    }

    public interface IDtmInformation2
    {
        string GetDeviceIdentificationInformation(string request, string protocolId);
    }

    /// <summary>
    /// The frame's side, handed to the DTM with its environment.
    /// </summary>
    public interface IFdtContainer
    {
        /// <summary>
        /// Opens a user interface function of the DTM modally; returns when it is closed.
        /// </summary>
        bool OpenDialogUserInterface(string systemTag, int functionId);
    }

    /// <summary>
    /// A user interface of the DTM that the frame shows: it gets the DTM and the function it
    /// shows, and is asked before it is closed.
    /// </summary>
    public interface IDtmActiveXControl
    {
        bool Init(IDtm2 dtm, int functionId);

        bool PrepareToRelease();
    }
}
