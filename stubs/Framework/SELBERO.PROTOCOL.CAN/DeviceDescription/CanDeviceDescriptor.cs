/*
 * Stand-in for the SELBERO.PROTOCOL.CAN framework library: CAN device descriptions.
 */
using System.Xml;

using SELBERO.DTM.DeviceDescription;

namespace SELBERO.PROTOCOL.CAN.DeviceDescription
{
    /// <summary>
    /// A CAN device: adds the identity ids (manufacturer = vendor id, device type = product code,
    /// sub-device type = revision number of object 0x1018) as written in the device list.
    /// </summary>
    public class CanDeviceDescriptor : DeviceDescriptor
    {
        public CanDeviceDescriptor(XmlElement deviceelement, string datapath, string id)
            : base(deviceelement, datapath, id)
        {
            ManufacturerId = deviceelement.GetAttribute("ManufacturerId");
            DeviceTypeId = deviceelement.GetAttribute("DeviceTypeId");
            SubDeviceTypeId = deviceelement.GetAttribute("SubDeviceTypeId");
        }

        public string ManufacturerId { get; private set; }

        public string DeviceTypeId { get; private set; }

        public string SubDeviceTypeId { get; private set; }
    }

    public abstract class CanDeviceDescriptorList : DeviceDescriptorList
    {
        protected CanDeviceDescriptorList(string devicelistdir, string alternatepath)
            : base(devicelistdir, alternatepath)
        {
        }
    }
}
