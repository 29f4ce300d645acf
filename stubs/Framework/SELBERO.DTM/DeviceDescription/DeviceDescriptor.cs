/*
 * Stand-in for the SELBERO.DTM framework library: device descriptions read from the DTM's
 * device list file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using SELBERO.DTM.General;

namespace SELBERO.DTM.DeviceDescription
{
    public enum enumCommunicationType
    {
        CAN
    }

    /// <summary>
    /// A bus the DTM can be connected to.
    /// </summary>
    public class DeviceBusCategory
    {
        public DeviceBusCategory(string protocolid, string name, enumCommunicationType communicationtype)
        {
        }
    }

    /// <summary>
    /// One device of the device list: a Device element with its attributes and the validation
    /// rules of its variables (child elements of Validation, each naming its Variable).
    /// </summary>
    public class DeviceDescriptor
    {
        public DeviceDescriptor(XmlElement deviceelement, string datapath, string id)
        {
            Id = id;
            DeviceName = deviceelement.GetAttribute("DeviceName");
            DevicePicture = deviceelement.HasAttribute("DevicePicture") ? Path.Combine(datapath, deviceelement.GetAttribute("DevicePicture")) : "";
            TrendMaxValue = deviceelement.HasAttribute("TrendMax") ? ToolFunctions.ToInt(deviceelement.GetAttribute("TrendMax")) : 0;
            ValidationElements = new List<XmlElement>();
            XmlElement validation = deviceelement["Validation"];
            if (validation != null)
            {
                foreach (XmlNode node in validation.ChildNodes)
                {
                    XmlElement element = node as XmlElement;
                    if (element != null && element.HasAttribute("Variable"))
                    {
                        ValidationElements.Add(element);
                    }
                }
            }
        }

        public string Id { get; private set; }

        public string DeviceName { get; private set; }

        public string DevicePicture { get; private set; }

        public int TrendMaxValue { get; private set; }

        /// <summary>
        /// Rule elements; each names the variable it checks in its Variable attribute.
        /// </summary>
        public IList<XmlElement> ValidationElements { get; private set; }

        protected virtual bool Dispose(bool disposing)
        {
            return true;
        }
    }

    /// <summary>
    /// The device list: DeviceList.xml in the data path (or, when missing there, in the
    /// alternate path) with one Device element per device.
    /// </summary>
    public abstract class DeviceDescriptorList
    {
        public const string CFILENAME = "DeviceList.xml";

        private readonly List<DeviceDescriptor> m_Descriptors = new List<DeviceDescriptor>();

        protected DeviceDescriptorList(string devicelistdir, string alternatepath)
        {
            string file = Path.Combine(devicelistdir, CFILENAME);
            string dir = devicelistdir;
            if (!File.Exists(file) && alternatepath != null)
            {
                file = Path.Combine(alternatepath, CFILENAME);
                dir = alternatepath;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == "Device")
                {
                    m_Descriptors.Add(NewDeviceDescriptor(element, dir, element.GetAttribute("Id")));
                }
            }
        }

        /// <summary>
        /// The descriptor with the id, or the first one for an unknown or empty id.
        /// </summary>
        public DeviceDescriptor GetDescriptor(string id)
        {
            DeviceDescriptor result = m_Descriptors.Find(d => d.Id == id);
            if (result == null && m_Descriptors.Count > 0)
            {
                result = m_Descriptors[0];
            }
            return result;
        }

        protected abstract DeviceDescriptor NewDeviceDescriptor(XmlElement element, string devicelistdir, string id);
    }
}
