/*
 * Stand-in for the SELBERO.PROTOCOL.CAN framework library: the DTM of a CAN device.
 */
using System.Xml;

using CWGenericBase;
using SELBERO.PROTOCOL.CAN.DeviceDescription;

namespace SELBERO.PROTOCOL.CAN.Dtm
{
    public abstract class CanDeviceDTM : CWBaseDTM
    {
        /// <summary>
        /// The identity the DTM supports for the protocol: the descriptor's manufacturer, device
        /// type and sub-device type, as an XML element.
        /// </summary>
        public string GetDeviceIdentificationInformation(string request, string protocolId)
        {
            CanDeviceDescriptor descriptor = (CanDeviceDescriptor)BOModule.DeviceDescriptor;
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("DeviceIdentification");
            element.SetAttribute("protocolId", protocolId);
            element.SetAttribute("manufacturerId", descriptor.ManufacturerId);
            element.SetAttribute("deviceTypeId", descriptor.DeviceTypeId);
            element.SetAttribute("subDeviceTypeId", descriptor.SubDeviceTypeId);
            element.SetAttribute("deviceName", descriptor.DeviceName);
            doc.AppendChild(element);
            return doc.OuterXml;
        }
    }
}
