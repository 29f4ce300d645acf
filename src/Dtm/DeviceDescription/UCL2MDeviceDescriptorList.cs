/*
 * Specializes the CAN device descriptor list so that its factory override NewDeviceDescriptor
 * creates UCL2MDeviceDescriptor objects, which lets code cast descriptors made through it to that
 * type.
 */
using SELBERO.DTM.DeviceDescription;
using SELBERO.PROTOCOL.CAN.DeviceDescription;

namespace SELBERO.PF.UCL2M.Dtm.DeviceDescription
{
    [System.Runtime.InteropServices.ComVisible(false)]
    class UCL2MDeviceDescriptorList : CanDeviceDescriptorList
    {
        public UCL2MDeviceDescriptorList(string devicelistdir, string alternatepath)
            : base(devicelistdir, alternatepath)
        {
        }

        protected override DeviceDescriptor NewDeviceDescriptor(System.Xml.XmlElement element, string devicelistdir, string id)
        {
            return new UCL2MDeviceDescriptor(element, devicelistdir, id);
        }
    }
}
