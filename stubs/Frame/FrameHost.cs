/*
 * Stand-in for the FDT frame application (the host program). It does the host's part and no
 * more: it creates the DTM by its ProgId (no COM: the type with that ProgId attribute in the
 * DTM's assembly), initialises it for a new project or a saved one, lists its functions and
 * hands it the simulated CAN bus with the simulated sensor.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

using CWGenericBase;
using Jigfdt.Fdt100;

namespace Frame
{
    /// <summary>
    /// The frame's part without its window: the DTM, its project file and the registration.
    /// </summary>
    public class FrameHost
    {
        public const string CDTMPROGID = "PFUCL2MDtm.DtmMain";
        public const string CDTMASSEMBLY = "PFUCL2MDtm";

        public FrameHost(IFdtContainer container, string projectfile)
        {
            ProjectFile = projectfile;
            Dtm = (CWBaseDTM)CreateByProgId(CDTMPROGID);
            ((IDtm2)Dtm).Environment2("DTM1", container, "Frame");
            ((IDtm2)Dtm).SetSystemGuiLabel("UC*-L2M-B16 #1");
            if (projectfile != null && File.Exists(projectfile))
            {
                Dtm.Load(File.ReadAllText(projectfile));
            }
            else
            {
                Dtm.InitNew();
            }
        }

        public CWBaseDTM Dtm { get; private set; }

        /// <summary>
        /// The project the DTM's data is stored in; null: none.
        /// </summary>
        public string ProjectFile { get; private set; }

        public void SaveProject()
        {
            File.WriteAllText(ProjectFile, Dtm.Save());
        }

        /// <summary>
        /// The DTM's answer to the frame's question for the devices it supports, on the
        /// protocol of its communication.
        /// </summary>
        public string Identify()
        {
            return ((IDtmInformation2)Dtm).GetDeviceIdentificationInformation("", Dtm.CommModule.ProtocolIds[0]);
        }

        public static Assembly DtmAssembly
        {
            get { return Assembly.Load(CDTMASSEMBLY); }
        }

        /// <summary>
        /// Creates the type of the DTM's assembly whose ProgId attribute is the ProgId.
        /// </summary>
        public static object CreateByProgId(string progid)
        {
            foreach (Type type in DtmAssembly.GetTypes())
            {
                ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                if (attribute != null && attribute.Value == progid)
                {
                    return Activator.CreateInstance(type);
                }
            }
            throw new ArgumentException("No class with ProgId " + progid);
        }

        /// <summary>
        /// Calls the registration (or unregistration) function of every class of the DTM's
        /// assembly, as a registration tool does: with the class key, or with the type.
        /// </summary>
        public static void Register(bool register)
        {
            Type attributetype = register ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);
            foreach (Type type in DtmAssembly.GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.IsDefined(attributetype, false))
                    {
                        object argument = method.GetParameters()[0].ParameterType == typeof(Type)
                            ? (object)type
                            : "HKEY_CLASSES_ROOT\\CLSID\\{" + type.GUID.ToString().ToUpperInvariant() + "}";
                        method.Invoke(null, new object[] { argument });
                    }
                }
            }
        }
    }
}
