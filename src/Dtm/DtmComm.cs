/*
 * Supplies the CAN communication layer with this device's helpers. The constructor passes a flag
 * and a one-entry array of protocol identifiers to the base, and GetCommunicationHelpers builds an
 * XML converter for the system tag plus a connect validator fed with the manufacturer, device type
 * and sub-device type IDs of the current descriptor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using SELBERO.DTM.Communication;
using SELBERO.DTM.General;
using SELBERO.PF.UCL2M.Dtm.DeviceDescription;

using SELBERO.PROTOCOL.CAN.Communication;

using FSCanCommunication;

using Jigfdt.Fdt100;

using CWGenericBase;

namespace SELBERO.PF.UCL2M.Dtm
{
    [ComVisible(false)]
    public class DtmComm : CanDeviceComm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DtmComm() :
            base(true, new string[] { "9A8863B0-AF3D-4107-A21E-93344CC6C6B0",})
        {
        }

        protected override void GetCommunicationHelpers(string protocolid, out CWBaseXMLConverter xmlconverter, out ConnectValidator connectvalidator)
        {
            // The cast throws InvalidCastException unless the business object's descriptor is a
            // UCL2MDeviceDescriptor.
            UCL2MDeviceDescriptor descriptor = (UCL2MDeviceDescriptor)BOModule.DeviceDescriptor;

            xmlconverter = new CanXMLConverter(DTMModule.SystemTag);
            // The descriptor's ID strings are converted to unsigned integers before they reach the
            // validator.
            connectvalidator = new CanConnectValidator(
                DTMModule,
                ToolFunctions.ToUInt(descriptor.ManufacturerId),
                ToolFunctions.ToUInt(descriptor.DeviceTypeId),
                ToolFunctions.ToUInt(descriptor.SubDeviceTypeId),
                null,
                null
                );
        }
    }
}
