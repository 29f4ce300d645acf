/*
 * Stand-in for the SDK type library (SDKTYPELIBLib): the connection state a GUI container reports.
 */
namespace SDKTYPELIBLib
{
    public enum enumSDKConnectionState
    {
        srCONN_DISCONNECTED,
        srCONN_CONNECTED
    }
}
