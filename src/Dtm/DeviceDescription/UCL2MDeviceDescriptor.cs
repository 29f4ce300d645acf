/*
 * Builds the device-specific descriptor for one device element by reading optional XML attributes
 * on top of what the CAN base descriptor reads. Each attribute that is present overrides a
 * built-in default: range 0 to 255, resolution factor 10, both auto offsets 2, programming buttons
 * locked, and a fixed web link. All values are parsed once in the constructor and exposed
 * read-only afterwards, so readers see only what the element held at load time.
 */
using System;
using System.Xml;

using CWGenericBase;
using SELBERO.DTM.General;
using SELBERO.PF.UCL2M.DTM.Cmds;
using SELBERO.PROTOCOL.CAN.DeviceDescription;

namespace SELBERO.PF.UCL2M.Dtm.DeviceDescription
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UCL2MDeviceDescriptor : CanDeviceDescriptor
    {
        private Int32 m_RangeMin = 0;
        private Int32 m_RangeMax = 255;
        private Int32 m_ResolutionFactor = 10;

        /// <summary>
        /// Stays at the enum's zero value when the attribute is missing or holds text other than
        /// ANALOG or SWITCH.
        /// </summary>
        private enumOutputKind m_OutputType1;
        private enumOutputKind m_OutputType2;

        public readonly Int32 AutoAmplitudeOffset = 2;
        public readonly Int32 AutoDistanceOffset = 2;

        public readonly Boolean ProgrammingButtonsLocked = true;
        /// <summary>
        /// Stays 0 when the element has no NoEchoTrendValue attribute.
        /// </summary>
        public readonly Int32 NoEchoTrendValue;

        public String WEBLink { get; private set; }

        public Int32 ResolutionFactor
        {
            get { return m_ResolutionFactor; }
        }

        public Int32 RangeMax
        {
            get { return m_RangeMax; }
        }

        public Int32 RangeMin
        {
            get { return m_RangeMin; }
        }
        public enumOutputKind OutputType1
        {
            get { return m_OutputType1; }
        }
        public enumOutputKind OutputType2
        {
            get { return m_OutputType2; }
        }

        public UCL2MDeviceDescriptor(
            XmlElement deviceelement,
            String datapath,
            String id)
            : base(deviceelement, datapath, id)
        {
            if (deviceelement.HasAttribute("NoEchoTrendValue"))
            {
                this.NoEchoTrendValue = ToolFunctions.ToInt(deviceelement.GetAttribute("NoEchoTrendValue"));
            }

            if (deviceelement.HasAttribute("ProgrammingButtonsLocked"))
            {
                // Comparison ignores case, so "yes" and "Yes" lock the buttons; any other present
                // value, even an empty one, unlocks them, while a missing attribute keeps the
                // default true.
                this.ProgrammingButtonsLocked = deviceelement.GetAttribute("ProgrammingButtonsLocked").ToUpper() == "YES";
            }

            if (deviceelement.HasAttribute("AutoAmplitudeOffset"))
            {
                this.AutoAmplitudeOffset = ToolFunctions.ToInt(deviceelement.GetAttribute("AutoAmplitudeOffset"));
            }
            // The attribute is looked up under the exact name AutoDistanceeOffset; no other
            // spelling is read, and without it the default 2 stays.
            if (deviceelement.HasAttribute("AutoDistanceeOffset"))
            {
                this.AutoDistanceOffset = ToolFunctions.ToInt(deviceelement.GetAttribute("AutoDistanceeOffset"));
            }

            if (deviceelement.HasAttribute("ResFactor"))
            {
                m_ResolutionFactor = ToolFunctions.ToInt(deviceelement.GetAttribute("ResFactor"));
            }

            if (deviceelement.HasAttribute("RangeMin"))
            {
                m_RangeMin = ToolFunctions.ToInt(deviceelement.GetAttribute("RangeMin"));
            }
            if (deviceelement.HasAttribute("RangeMax"))
            {
                m_RangeMax = ToolFunctions.ToInt(deviceelement.GetAttribute("RangeMax"));
            }

            // Matching ignores case, so "analog" and "Analog" both give the Analog kind;
            // unrecognised text leaves the field unchanged.
            if (deviceelement.HasAttribute("OutputType1"))
            {
                switch (deviceelement.GetAttribute("OutputType1").ToUpper())
                {
                    case "ANALOG":
                        m_OutputType1 = enumOutputKind.Analog;
                        break;
                    case "SWITCH":
                        m_OutputType1 = enumOutputKind.Switch;
                        break;
                }

            }
            if (deviceelement.HasAttribute("OutputType2"))
            {
                switch (deviceelement.GetAttribute("OutputType2").ToUpper())
                {
                    case "ANALOG":
                        m_OutputType2 = enumOutputKind.Analog;
                        break;
                    case "SWITCH":
                        m_OutputType2 = enumOutputKind.Switch;
                        break;
                }
            }


            // A present but empty attribute still replaces the default link, because only the
            // attribute's existence is checked.
            if (deviceelement.HasAttribute("WEBLink"))
            {
                this.WEBLink = deviceelement.GetAttribute("WEBLink");
            }
            else
            {
                this.WEBLink = @"www.dordevel-quadalio.com";
            }
        }

        /// <summary>
        /// The fields are plain values and strings, so disposal only reports success and does not
        /// call the base implementation.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            return true;
        }
    }
}
