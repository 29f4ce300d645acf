/*
 * The COM-visible entry object of the DTM. Static functions marked for COM registration and
 * unregistration delegate to the generic base, keyed by the class ID. The constructor wires a
 * communication object and a business object into the base and then adds an SDK manager component.
 * The explicit IDtm2 and IDtmInformation2 members forward to inherited methods of the same names.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using SELBERO.PROTOCOL.CAN.Dtm;

using Jigfdt.Fdt100;
using CWGenericBase;
using SELBERO.DTM.Dtm;

using System.Windows.Forms;
using XPComponent.CustomSDK1Manager;

namespace SELBERO.PF.UCL2M.Dtm
{
    [Guid(DtmConsts.CCLASSID)]
    [ProgId(DtmConsts.CPROGID + ".DtmMain")]
    [ComVisible(true)]
    public class DtmMain : CanDeviceDTM, IDtm2, IDtmInformation2
    {
        #region COM Registration Functions

        [ComRegisterFunction]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Reflection.Assembly.GetEntryAssembly")]
        [SuppressMessage("Microsoft.Security", "CA2011:AvoidInfiniteRecursion")]
        public static void RegisterClass(string key)
        {
            // Runs when the assembly is registered for COM; all registration work is delegated
            // along with this DTM's class ID.
            CWBaseDTM.RegisterAll(key, DtmConsts.CCLASSID);
        }
        
        [ComUnregisterFunction]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Reflection.Assembly.GetEntryAssembly")]
        [SuppressMessage("Microsoft.Security", "CA2011:AvoidInfiniteRecursion")]
        static void UnregisterClass(string key)
        {
            // Uses the same class ID as RegisterClass.
            CWBaseDTM.UnregisterAll(key, DtmConsts.CCLASSID);
        }

        #endregion

        #region c'tor

        public DtmMain()
        {
            Tracer.TraceIn();

            // A failed initialization only shows a message box; construction goes on and the SDK
            // manager is still added, so the object exists even when its environment was not set
            // up.
            if (!InitializeComponents(
                new DtmComm(),
                new DtmBo(DtmDataPath)))
            {
                MessageBox.Show("Environment could not be initialized!");
            }

            // Stored under the key "SDKManager", which lookups in Components must use.
            Components.AddComponent("SDKManager", new XPCustomManager());
            Tracer.TraceOut();
        }

        #endregion


        /// <summary>
        /// Explicit implementations make these members reachable through IDtm2 and IDtmInformation2
        /// references; each passes its arguments and result through unchanged.
        /// </summary>
        bool IDtm2.Environment2(string systemTag, IFdtContainer container, string frameInfo)
        {
            return this.Environment2(systemTag, container, frameInfo);
        }

        bool IDtm2.SetSystemGuiLabel(string systemGuiLabel)
        {
            return this.SetSystemGuiLabel(systemGuiLabel);
        }
        #region IDtmInformation2 Members

        string IDtmInformation2.GetDeviceIdentificationInformation(string request, string protocolId)
        {
            return this.GetDeviceIdentificationInformation(request, protocolId);
        }

        #endregion
    }
}
