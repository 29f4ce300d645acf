/*
 * Builds the business object for a CANopen sensor device. The constructor registers one CAN bus
 * category. OnInitializeDataset then fills the object, through base-class calls, with UI
 * functions, VAR-keyed data items, CANopen commands that bind an object index and subindex to
 * those items, two cyclic readers and a print menu tree. The same method stores the echo-array
 * reader, the threshold command and the suppression lookup table in fields. ReadThresholdInfo, the
 * internal properties and the reader's EnabledChanged handler all depend on it having run first.
 * GetValidationRule and GetDeviceDescriptorList plug device-specific validation and descriptor
 * loading into the base class.
 */
using System;
using System.Collections.Generic;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.Functions;
using CWBaseDefinitions;
using SELBERO.PROTOCOL.CAN.BusinessObject;
using SELBERO.PROTOCOL.CAN.Cmds;
using SELBERO.DTM.Validation;

using System.Xml;

using SELBERO.PF.UCL2M.Dtm.DeviceDescription;
using SELBERO.PF.UCL2M.Dtm.DataItems;
using SELBERO.PF.UCL2M.DTM.Cmds;
using SELBERO.DTM.Communication;
using SELBERO.DTM.Printing;
using SELBERO.DTM.Cmds;

namespace SELBERO.PF.UCL2M.Dtm
{
	/// <summary>
	/// This class implements the DTM business object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DtmBo : CanBaseBo
    {

        /// <summary>
        /// Bus category list handed to the base class through DtmBusCategoryList. The constructor
        /// fills it with one CAN entry, and nothing else in this class adds to it.
        /// </summary>
        List<DeviceBusCategory> m_DtmBusCategoryList;
        /// <summary>
        /// Maps each ButtonClearSuppressionArea button to the three items of its suppression area,
        /// in the order start point, amplitude, length. It stays null until OnInitializeDataset
        /// builds it, and other classes of the assembly read it through SuppressionItemList.
        /// </summary>
        Dictionary<VAR, List<DataItem<int>>> m_SuppressionItemList;
        /// <summary>
        /// Cyclic reader for the echo array command. OnInitializeDataset creates it disabled, and
        /// its EnabledChanged event drives the visibility of the echo sample start and stop
        /// buttons. It is null before OnInitializeDataset runs.
        /// </summary>
        CyclicCmdReader m_CyclicEchoArrayReader;
        /// <summary>
        /// Threshold info command, kept so ReadThresholdInfo can build a read transaction for it on
        /// demand. It is null before OnInitializeDataset runs.
        /// </summary>
        CanBaseCmd m_CmdThresholdInfo;

		/// <summary>
		/// Initialize object by datapath.
		/// </summary>
		/// <param name="datapath">Path where database is found.</param>
        public DtmBo(string datapath) : base(datapath, true, true)
        {
            m_DtmBusCategoryList = new List<SELBERO.DTM.DeviceDescription.DeviceBusCategory>();
            // The GUID string and the name identify the bus category to the base class, and the
            // category's communication type is CAN. Each instance creates its own list, so
            // instances do not share categories.
            m_DtmBusCategoryList.Add(new DeviceBusCategory("9A8863B0-AF3D-4107-A21E-93344CC6C6B0", "PFCANopen", enumCommunicationType.CAN));
        }


		/// <summary>
		/// Gets device description string. This name is used for drag'n'drop in device list during network modelling using descriptor.
		/// </summary>
        protected override string DtmDescription
        {
            // The lookup key is the enum member's name as text, here "LabelDeviceDescription", so
            // renaming that member changes which language string is found.
            get { return base.GetLangString(VAR.LabelDeviceDescription.ToString(), ""); }
        }

        /// <summary>
        /// DtmName, DtmVendorName, DtmMainVersion, DtmVersion and DtmVersionDate all return fixed
        /// DtmConsts values. CDEV_VERSION and CDEV_DATE are also copied into the VarDtmVersion and
        /// VarDtmBuildDate items during OnInitializeDataset, so the printout shows the same
        /// version.
        /// </summary>
        protected override string DtmName
        {
            get { return DtmConsts.CDEV_MODULE; }
        }

        protected override string DtmVendorName
        {
            get { return DtmConsts.CDEV_COMPANY; }
        }

        protected override string DtmMainVersion
        {
            get { return DtmConsts.CDEV_DTMVERSION; }
        }

        protected override string DtmVersion
        {
            get { return DtmConsts.CDEV_VERSION; }
        }

        protected override DateTime DtmVersionDate
        {
            get { return DtmConsts.CDEV_DATE; }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so a caller holding this IList can change
        /// the categories the object reports.
        /// </summary>
        protected override IList<DeviceBusCategory> DtmBusCategoryList
        {
            get { return m_DtmBusCategoryList; }
        }

        /// <summary>
        /// Returns the dictionary instance built in OnInitializeDataset, or null if that method has
        /// not run yet.
        /// </summary>
        internal Dictionary<VAR, List<DataItem<int>>> SuppressionItemList
        {
            get { return m_SuppressionItemList; }
        }

        /// <summary>
        /// Exposes the echo reader so other classes can switch it on and off. Any EnabledChanged
        /// event it raises runs CyclicEchoArrayReader_EnabledChanged, which swaps the start and
        /// stop buttons.
        /// </summary>
        internal CyclicCmdReader CyclicEchoArrayReader
        {
            get { return m_CyclicEchoArrayReader; }
        }

        protected override DeviceDescriptorList GetDeviceDescriptorList()
        {
            // The working folder is a fixed subfolder under the machine-wide common application
            // data folder, so all users of the machine share it. The database location instead
            // comes from the datapath given to the constructor, read back through base.DataPath.
            string workPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Dordevel+Quadalio\\DTM\\PFUCL2MDtm");
            return new UCL2MDeviceDescriptorList(base.DataPath, workPath);
        }

        public override ValidationRule GetValidationRule(string name, XmlElement element)
        {
            ValidationRule result = null;
            // Only elements named exactly "PDOMapping" get the device-specific rule, because the
            // string comparison is case-sensitive. Every other element falls through to the base
            // implementation. A null element throws here, before either branch runs.
            if (element.Name == "PDOMapping")
            {
                result = new Validation.ValidationRulePDOMapping(base.DTMModule, name, element);
            }
            else
            {
                result = base.GetValidationRule(name, element);
            }

            return result;
        }

		/// <summary>
		/// Initializes dataset inside of implemetation.
		/// </summary>
		/// <param name="devdesc">Associated device description.</param>
        protected override void OnInitializeDataset(DeviceDescriptor devdesc)
        {
            // TraceIn and TraceOut bracket the whole method without try/finally. An exception part
            // way through, for example from a null ucl2mDescriptor, therefore leaves TraceOut
            // unreached.
            this.Tracer.TraceIn();

            #region Adding functions

            UIStandardFunction standardFunction = new UIStandardFunction(DtmConsts.CFUNCID_CONFIGURATION, DtmConsts.CGUI_PROGID_CONFIGURATION, enumUIStandardType.GeneralSettings);
            // ControlParameter is also the key of the print root menu built at the end of this
            // method, which ties this configuration function to that print tree.
            standardFunction.PrintVariable = VAR.ControlParameter;
            this.AddFunction(standardFunction);
            this.AddFunction(new UIUserFunction(DtmConsts.CFUNCID_ABOUT, DtmConsts.CGUI_PROGID_ABOUT, VAR.LabelAbout));
            // The data validation function has VAR.Invalid as its label and is hidden. It is
            // marked by FunctionType ConDataValidation rather than by a visible entry.
            UIUserFunction dataValFunction = new UIUserFunction(DtmConsts.CFUNCID_CONNECTDATAVALIDATION, DtmConsts.CGUI_PROGID_CONNECTDATAVALIDATION, VAR.Invalid);
            dataValFunction.IsVisible = false;
            dataValFunction.FunctionType = enumFunctionType.ConDataValidation;
            this.AddFunction(dataValFunction);

            UIUserFunction logFunction = new UIUserFunction(DtmConsts.CFUNCID_LOGSETTINGS, DtmConsts.CGUI_PROGID_LOGSETTINGS, VAR.DisplayLogSettings);
            logFunction.IsVisible = false;
            this.AddFunction(logFunction);

            // The export function is added only when the current user's registry holds
            // ExportDownloadCmdsFunction under DtmConsts.CREGBASE with a value that upper-cases to
            // "YES", so "yes" and "Yes" also enable it. If the value is absent, the default "" is
            // compared and the function is left out.
            if (SELBERO.DTM.General.RegistryHelper.GetRegValue(Microsoft.Win32.Registry.CurrentUser, DtmConsts.CREGBASE, "", "ExportDownloadCmdsFunction", "").ToString().ToUpper() == "YES")
            {
                this.AddFunction(new SELBERO.PF.UCL2M.Dtm.Functions.ActionFunctionExportDownloadCmds(this, DtmConsts.CFUNCID_EXPORTDOWNLOADCMDS, VAR.LabelExportDownloadCmds));
            }
            // The help action takes its file name from VarHelpFile, an item that is added further
            // down in this method.
            this.AddFunction(new ActionShowHelp(DtmConsts.CFUNCID_HELP, this, VAR.LabelHelp, VAR.VarHelpFile));
            #endregion
            // The cast yields null for any descriptor that is not a UCL2MDeviceDescriptor. The
            // later uses of ucl2mDescriptor (RangeMax, offsets, WEBLink) then throw, so this
            // method expects the descriptor list from GetDeviceDescriptorList.
            UCL2MDeviceDescriptor ucl2mDescriptor = devdesc as UCL2MDeviceDescriptor;

            #region Adding Dataitems and commands

            #region Tools Variable

            this.AddDataItem(new DataItem<string>(VAR.VarValidateVariable, "", false));
            this.AddDataItem(new DataItem<string>(VAR.VarLastValidationFailVariable, "", false));
            // Receives the two string items added just above, identified by their enum values cast
            // to int.
            this.SetValidationVariables((int)VAR.VarValidateVariable, (int)VAR.VarLastValidationFailVariable);
            this.AddDataItem(new DataItem<string>(VAR.ControlParameter, "", false));

            #endregion // Tools Variable

            #region DTM Variable

            // Starts with the descriptor's device name. The same ResetOnlineValueOnDisconnect and
            // AllowEdit settings are repeated for the identity strings further down.
            var deviceNameItem = new DataItem<string>(VAR.VarDeviceName, devdesc.DeviceName, false, "-/-");
            deviceNameItem.ResetOnlineValueOnDisconnect = true;
            deviceNameItem.ReadOnlyOnline = enumReadOnlyHandling.AllowEdit;
            deviceNameItem.ReadOnlyOffline = enumReadOnlyHandling.AllowEdit;
            this.AddDataItem(deviceNameItem);

            this.AddDataItem(new DataItem<string>(VAR.VarDevicePicture, devdesc.DevicePicture, false));
            this.AddDataItem(new DataItem<int>(VAR.VarTrendMax, devdesc.TrendMaxValue, false));

            #region VarNodeID

            // The node id is kept as a string with default "16" and marked as the CAN node id
            // extension variable. VarSyncMasterNodeId further down also starts at 16, but as an
            // int.
            var nodeID = new DataItem<string>(VAR.VarNodeId, "16", true);
            nodeID.ExtensionVariable = enumExtensionVariable.CanNodeId;
            nodeID.ReadOnlyOffline = enumReadOnlyHandling.AllowEdit;
            this.AddDataItem(nodeID);
            #endregion
            // These three values are copied from the descriptor once, at initialisation, so a
            // later change to the descriptor does not reach the items.
            this.AddDataItem(new DataItem<int>(VAR.VarRangeMax, ucl2mDescriptor.RangeMax, false));
            this.AddDataItem(new DataItem<int>(VAR.VarAutoAmplitudeOffset, ucl2mDescriptor.AutoAmplitudeOffset, false));
            this.AddDataItem(new DataItem<int>(VAR.VarAutoDistanceOffset, ucl2mDescriptor.AutoDistanceOffset, false));

            #endregion // DTM Variable

            #region Evaluation

			// The help button created on the next line refers to VarHelpFile, so this item is
			// registered first.
			this.AddDataItem(new DataItemHelpFileName(VAR.VarHelpFile, this));
			this.AddDataItem(new DataItemHelp(VAR.ButtonHelp, this, VAR.VarHelpFile));

			this.AddDataItem(new DataItemExportData(VAR.ButtonSaveData, this, false));
			this.AddDataItem(new DataItemImportData(VAR.ButtonLoadData, this));

			this.AddDataItem(new DataItemPrint(VAR.ButtonPrint, this, DtmConsts.CFUNCID_CONFIGURATION));
			this.AddDataItem(new DataItemUpload(VAR.ButtonUpload, this));
			this.AddDataItem(new DataItemDownload(VAR.ButtonDownload, this));

			// auto load
			this.AddDataItem(new DataItem<string>(VAR.VarDeviceGroup, devdesc.DeviceName, false));
			// The version that appears in the About section of the printout.
			this.AddDataItem(new DataItem<string>(VAR.VarDtmVersion, DtmConsts.CDEV_VERSION, false));
			// ToShortDateString formats with the current culture, so the stored text depends on
			// the regional settings of the machine that initialises the dataset.
			this.AddDataItem(new DataItem<string>(VAR.VarDtmBuildDate, DtmConsts.CDEV_DATE.ToShortDateString(), false));

            DataItem<string> DsDeviceParam;

            // DsDeviceParam is reused for each identity item. Every item is added before the
            // variable is reassigned, so each registered item keeps its own settings.
            DsDeviceParam = new DataItem<string>(VAR.VarDeviceManufacturer, "-/-", false);
            DsDeviceParam.ResetOnlineValueOnDisconnect = true;
            DsDeviceParam.ReadOnlyOnline = enumReadOnlyHandling.AllowEdit;
            DsDeviceParam.ReadOnlyOffline = enumReadOnlyHandling.AllowEdit;
            this.AddDataItem(DsDeviceParam);

            DsDeviceParam = new DataItem<string>(VAR.VarDeviceFamily, "-/-", false);
            DsDeviceParam.ResetOnlineValueOnDisconnect = true;
            DsDeviceParam.ReadOnlyOnline = enumReadOnlyHandling.AllowEdit;
            DsDeviceParam.ReadOnlyOffline = enumReadOnlyHandling.AllowEdit;
            this.AddDataItem(DsDeviceParam);

            DsDeviceParam = new DataItem<string>(VAR.VarDevicePartNumber, "-/-", false);
            DsDeviceParam.ResetOnlineValueOnDisconnect = true;
            DsDeviceParam.ReadOnlyOnline = enumReadOnlyHandling.AllowEdit;
            DsDeviceParam.ReadOnlyOffline = enumReadOnlyHandling.AllowEdit;
            this.AddDataItem(DsDeviceParam);

            DsDeviceParam = new DataItem<string>(VAR.VarDeviceSerial, "-/-", false);
            DsDeviceParam.ResetOnlineValueOnDisconnect = true;
            DsDeviceParam.ReadOnlyOnline = enumReadOnlyHandling.AllowEdit;
            DsDeviceParam.ReadOnlyOffline = enumReadOnlyHandling.AllowEdit;
            this.AddDataItem(DsDeviceParam);

            // Unlike the identity strings above, the tag items are created with true as the third
            // argument and flagged as device variables. Each has a matching writable 0x2010
            // command further down.
            DsDeviceParam = new DataItem<string>(VAR.VarFunctionTag, "", true);
            DsDeviceParam.IsDeviceVariable = true;
            this.AddDataItem(DsDeviceParam);

			DsDeviceParam = new DataItem<string>(VAR.VarLocationTag, "", true);
            DsDeviceParam.IsDeviceVariable = true;
            this.AddDataItem(DsDeviceParam);

            DsDeviceParam = new DataItem<string>(VAR.VarApplicationTag, "", true);
            DsDeviceParam.IsDeviceVariable = true;
            this.AddDataItem(DsDeviceParam);

            DsDeviceParam = new DataItem<string>(VAR.VarOperationHours, "-/-", false);
            DsDeviceParam.ResetOnlineValueOnDisconnect = true;
            DsDeviceParam.ReadOnlyOnline = enumReadOnlyHandling.AllowEdit;
            DsDeviceParam.ReadOnlyOffline = enumReadOnlyHandling.AllowEdit;
            this.AddDataItem(DsDeviceParam);
            #endregion

            #region Sensor Output Configuration CANopen

            // The heartbeat time defaults to 1000 ms and is bound further down to CANopen object
            // 0x1017, the producer heartbeat time.
            this.AddDataItem(new DataItem<int>(VAR.VarHeartbeatTime, 1000, true) { IsDeviceVariable = true, Unit = "ms" });
            this.AddDataItem(new DataItem<int>(VAR.VarTransmissionType, 0, true) { IsDeviceVariable = true });
            // The four mapping items and their count are bound to subindexes 1 to 4 and subindex 0
            // of object 0x1A00 in the PDO mapping command block.
            this.AddDataItem(new DataItemPDOMapping(this, VAR.VarPDOMapping1) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemPDOMapping(this, VAR.VarPDOMapping2) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemPDOMapping(this, VAR.VarPDOMapping3) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemPDOMapping(this, VAR.VarPDOMapping4) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemPDOMappingCount(this, VAR.VarPDOMappingCount) { IsDeviceVariable = true });

            // Holds the transmit PDO COB-ID read from 0x1800. The disable and enable steps around
            // the mapping block also act on this variable.
            this.AddDataItem(new DataItem<int>(VAR.VarPDOCobId, 0, false));

            #endregion

            #region Sensor Configuration
            this.AddDataItem(new DataItem<int>(VAR.VarEchoEvaluation, 0, true) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemEvaluationMethod(VAR.VarEvaluationMethod, this) { IsDeviceVariable = true });
            // These four averaging parameters start hidden. Like the visible items, they still
            // have 0x4002 commands and still appear in the print tree.
            this.AddDataItem(new DataItem<int>(VAR.VarAverageSkipCount, 0, true) { IsVisible = false, IsDeviceVariable = true });
            this.AddDataItem(new DataItem<int>(VAR.VarWeighting, 1, true) { IsVisible = false, IsDeviceVariable = true, Unit = "%" });
            this.AddDataItem(new DataItem<int>(VAR.VarSkipTime, 0, true) { IsVisible = false, IsDeviceVariable = true, Unit = "ms" });
            this.AddDataItem(new DataItem<int>(VAR.VarAllowedDeviation, 10, true) { IsVisible = false, IsDeviceVariable = true, Unit = "%" });

            // One base item and three beam width presets share the DataItemBeamWidth type. The
            // base starts at 0 and each preset at 10.
            this.AddDataItem(new DataItemBeamWidth(VAR.VarBeamWidth, 0, this) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemBeamWidth(VAR.VarSmallBeamWidth, 10, this) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemBeamWidth(VAR.VarMediumBeamWidth, 10, this) { IsDeviceVariable = true });
            this.AddDataItem(new DataItemBeamWidth(VAR.VarWideBeamWidth, 10, this) { IsDeviceVariable = true });

            this.AddDataItem(new DataItemTemperatureCompensation(VAR.VarTemperatureCompensation, this));
            this.AddDataItem(new DataItem<int>(VAR.VarOperatingTemperature, 0, true) { IsDeviceVariable = true, Unit = "°C"});

            this.AddDataItem(new DataItem<int>(VAR.VarForegroundSuppression, 0, true) { IsDeviceVariable = true, Unit = "mm" });
            this.AddDataItem(new DataItem<int>(VAR.VarBackgroundSuppression, 0, true) { IsDeviceVariable = true, Unit = "mm" });

            this.AddDataItem(new DataItem<int>(VAR.VarSensorCycleTime, 0, true) { IsDeviceVariable = true, Unit = "ms" });
            this.AddDataItem(new DataItem<int>(VAR.VarPulseLength, 0, true) { IsDeviceVariable = true });

            this.AddDataItem(new DataItem<int>(VAR.LineEvaluationSeparator, 0, false));

            this.AddDataItem(new DataItemEvaluationViewSelection(VAR.VarEvaluationViewSelection, this));
            this.AddDataItem(new DataItem<int>(VAR.ButtonContextHelpEvaluation1, 0, false));
            this.AddDataItem(new DataItem<int>(VAR.ButtonContextHelpEvaluation2, 0, false));

            #endregion

            #region Sensor Configuration - Synchronisation
            this.AddDataItem(new DataItemSelectedSyncRole(VAR.VarSelectedSyncRole, this));
            // The sync group defaults to 1 and the sync master node id to 16. Both are bound to
            // commands: the group to 0x2020 and the master id to the three 0x1400 steps.
            this.AddDataItem(new DataItem<int>(VAR.VarSyncGroup, 1, true) { IsDeviceVariable = true});
            this.AddDataItem(new DataItem<int>(VAR.VarSyncMasterNodeId, 16, true) { IsDeviceVariable = true });

            // Only a heading. The print menu keyed by LabelSyncCycleTime groups the cycle time
            // items created by the loop below.
            this.AddDataItem(new DataItem<int>(VAR.LabelSyncCycleTime, 0, true));
            // VarSyncCycleTime1 through VarSyncCycleTime127 must stay a contiguous enum range. This loop, the
            // command loop and the print loop below all walk it by integer value.
            for (int i = (int)VAR.VarSyncCycleTime1; i <= (int)VAR.VarSyncCycleTime127; i++)
            {
                // Each cycle time starts at 0 ms and is bound further down to a CanCmdUShort on
                // object 0x2021.
                this.AddDataItem(new DataItem<int>((VAR)i, 0, true) { IsDeviceVariable = true, Unit = "ms" });
            }

            #endregion

            #region Sensor Configuration - Error

            this.AddDataItem(new DataItem<int>(VAR.VarNoEchoMode, 0, true) { IsDeviceVariable = true });
            #endregion

            #region Sensor Configuration - Echo Suppression

            this.AddDataItem(new DataItemEchoSuppression(VAR.VarEchoSuppression, this));
            this.AddDataItem(new DataItem<string>(VAR.VarAutomaticEchoSuppressionAreas, "", false));

            this.AddDataItem(new DataItemSuppressionAreasAutomaticSet(VAR.ButtonStartAutomaticEchoSuppression, this));

            this.AddDataItem(new DataItem<int>(VAR.VarEchoSampleMode, 0, true));
            this.AddDataItem(new DataItem<int>(VAR.VarEchoDisplayMode, 1, true));

            this.AddDataItem(new DataItemEchoSampleStart(VAR.ButtonEchoSampleStart, this));
            // Starting and stopping sampling are two separate items. Once the reader's enabled
            // state changes, CyclicEchoArrayReader_EnabledChanged shows exactly one of them at a
            // time.
            this.AddDataItem(new DataItemEchoSampleStop(VAR.ButtonEchoSampleStop, this));

            this.AddDataItem(new DataItemImportEchoData(VAR.ButtonEchoLoadFile, this));
            this.AddDataItem(new DataItemExportEchoData(VAR.ButtonEchoSaveFile, this));

            this.AddDataItem(new DataItem<int>(VAR.PanelEchoSuppression, 0, false));
            this.AddDataItem(new DataItemSuppressionAreasClearAll(VAR.ButtonClearAllSuppressionAreas, this));
            // Each clear button is a key into m_SuppressionItemList, which is built after these
            // items. The dictionary keys are computed as ButtonClearSuppressionArea1 + i, so these
            // ten enum values must be consecutive.
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea1, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea2, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea3, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea4, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea5, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea6, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea7, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea8, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea9, this));
            this.AddDataItem(new DataItemSuppressionAreasClearSingle(VAR.ButtonClearSuppressionArea10, this));


            // VarThresholdInfo is the target of the threshold command, and VarEchoArray is the
            // target of the cyclic echo array command. Neither item is flagged as a device
            // variable.
            this.AddDataItem(new DataItem<string>(VAR.VarThresholdInfo, "", false));
            this.AddDataItem(new DataItem<string>(VAR.VarSuppressionAreas, "", false));
            this.AddDataItem(new DataItem<string>(VAR.VarEchoArray, "", false));

            this.AddDataItem(new DataItem<string>(VAR.VarSelectedEchoIndex, "-/-", false));
            this.AddDataItem(new DataItem<string>(VAR.VarSelectedEchoDistance, "-/-", false) { Unit = "mm" });
            this.AddDataItem(new DataItem<string>(VAR.VarSelectedEchoAmpltude, "-/-", false) { Unit = "%" });
            // Unlike its string neighbours, this item is an int and starts at -1.
            this.AddDataItem(new DataItem<int>(VAR.VarSelectedEchoSuppressed, -1, false));
            this.AddDataItem(new DataItem<string>(VAR.VarSelectedEchoReserve, "-/-", false) { Unit = "%" });
            this.AddDataItem(new DataItem<string>(VAR.VarSelectedEchoFrequency, "-/-", false));
            // A new table is built on each call of this method, replacing any earlier one.
            m_SuppressionItemList = new Dictionary<VAR, List<DataItem<int>>>();
            // Walks the VAR range from VarSuppressionStartPoint1 by plain increment, 30 steps for
            // 10 areas of three items each. This relies on the enum listing StartPoint, Amplitude
            // and Length for area 1, then the same three for area 2, and so on. The explicitly
            // named 0x4001 commands further down refer to these same members.
            int currentVar = (int)VAR.VarSuppressionStartPoint1;
            for (int i = 0; i < 10; i++)
            {
                var varList = new List<DataItem<int>>();

                // Units follow the per-area order: start point in mm, amplitude in %, length in
                // mm. For example, at i = 2 currentVar moves from StartPoint1 + 6 to StartPoint1 +
                // 8, which are StartPoint3, Amplitude3 and Length3 when the enum has that layout.
                var suppressionParameter = new DataItem<int>((VAR)currentVar++, 0, true)
                {
                    IsDeviceVariable = true,
                    Unit = "mm"
                };
                AddDataItem(suppressionParameter);
                varList.Add(suppressionParameter);
                suppressionParameter = new DataItem<int>((VAR)currentVar++, 0, true)
                {
                    IsDeviceVariable = true,
                    Unit = "%"
                };
                AddDataItem(suppressionParameter);
                varList.Add(suppressionParameter);
                suppressionParameter = new DataItem<int>((VAR)currentVar++, 0, true)
                {
                    IsDeviceVariable = true,
                    Unit = "mm"
                };
                AddDataItem(suppressionParameter);
                varList.Add(suppressionParameter);

                // The key is computed from the button's enum value, so i = 0 gives
                // ButtonClearSuppressionArea1 and i = 2 gives ButtonClearSuppressionArea3. Each
                // key gets its three items in start point, amplitude, length order.
                m_SuppressionItemList.Add(VAR.ButtonClearSuppressionArea1 + i, varList);
            }

            #region Action Commands
            this.AddDataItem(new DataItemCmdRestoreFactorySettings(VAR.ButtonRestoreFactorySettings, this));
            #endregion

            #endregion

            #region Sensor Information

            this.AddDataItem(new DataItem<string>(VAR.VarHardwareRevision, "-/-", false) { ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit });
            this.AddDataItem(new DataItem<string>(VAR.VarFirmwareRevision, "-/-", false) { ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit });

            // The product details item starts with the descriptor's WEBLink text.
            this.AddDataItem(new DataItem<string>(VAR.VarProductDetails, ucl2mDescriptor.WEBLink, false));

            #endregion

            #region Sensor Log

            this.AddDataItem(new DataItem<string>(VAR.VarDistanceText, "-/-", false) { ResetOnlineValueOnDisconnect = true });

            this.AddDataItem(new DataItem<string>(VAR.VarTrendData, "", false));
            this.AddDataItem(new DataItem<int>(VAR.VarDistance, 0, false));

            this.AddDataItem(new DataItemLogStart(VAR.ButtonLogStart, this));
            // The log stop button starts hidden, and the start button stays visible.
            this.AddDataItem(new DataItemLogStop(VAR.ButtonLogStop, this) { IsVisible = false });

            this.AddDataItem(new DataItemTrendSave(VAR.ButtonTrendSave, this));
            this.AddDataItem(new DataItemTrendOpen(VAR.ButtonTrendOpen, this));

            this.AddDataItem(new DataItem<int>(VAR.VarTrendCycleTime, 2, true));
            this.AddDataItem(new DataItem<int>(VAR.VarTrendFollowMode, 1, true));
            this.AddDataItem(new DataItem<string>(VAR.VarTrendDataLoad, "", false));
            this.AddDataItem(new DataItem<int>(VAR.VarTrendDISTANCE, 1, true));

            // The settings item is kept in a local because the cancel and OK items are built
            // around it rather than around this business object.
            var logSettings = new DataItemLogSettings(VAR.ButtonLogSettings, this);
            this.AddDataItem(logSettings);
            this.AddDataItem(new DataItemLogCancel(VAR.ButtonLogCancel, logSettings));
            this.AddDataItem(new DataItemLogOK(VAR.ButtonLogOK, logSettings));
            this.AddDataItem(new DataItemLogActive(VAR.VarLogActive, this));
            this.AddDataItem(new DataItem<string>(VAR.VarLogFilename, "", true));
            this.AddDataItem(new DataItemLogMode(VAR.VarLogMode, this));
            this.AddDataItem(new DataItem<int>(VAR.VarLogDateMode, 0, true));
            this.AddDataItem(new DataItem<int>(VAR.VarLogToleranceMode, 0, true) { ReadOnlyOffline = enumReadOnlyHandling.AllowEdit });
            this.AddDataItem(new DataItem<int>(VAR.VarLogToleranceUnit, 0, true));
            this.AddDataItem(new DataItem<float>(VAR.VarLogToleranceValue, 0, true));
            this.AddDataItem(new DataItem<int>(VAR.VarLogLimitMode, 0, true) { ReadOnlyOffline = enumReadOnlyHandling.AllowEdit});
            this.AddDataItem(new DataItem<float>(VAR.VarLogLimitValue, 0, true) { Unit = "mm" });
            this.AddDataItem(new DataItem<int>(VAR.VarLogLimitTrigger, 0, true));
            this.AddDataItem(new DataItem<int>(VAR.VarLogOutput1, 0, true) { IsVisible = false });
            this.AddDataItem(new DataItem<int>(VAR.VarLogOutput2, 0, true) { IsVisible = false });

            this.AddDataItem(new DataItem<int>(VAR.VarLogTimeInterval, 5, true));
            this.AddDataItem(new DataItem<int>(VAR.VarLogBefore, 0, true));
            this.AddDataItem(new DataItem<int>(VAR.VarLogAfter, 0, true));
            #endregion

            #region Sensor Details CANopen

            // Each CANopen identity value has a decimal item and a hex item. Both are filled by
            // one CanCmdStringHEX per value on object 0x1018, and both are marked
            // ResetOnlineValueOnDisconnect.
            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenVendorId, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "dec" });
            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenVendorIdHex, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "hex" });

            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenProductCode, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "dec" });
            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenProductCodeHex, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "hex" });

            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenRevisionNumber, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "dec" });
            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenRevisionNumberHex, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "hex" });

            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenSerialNumber, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "dec" });
            this.AddDataItem(new DataItem<string>(VAR.VarCANOpenSerialNumberHex, "-/-", false) { ResetOnlineValueOnDisconnect = true, ReadOnlyOnline = enumReadOnlyHandling.AllowEdit, ReadOnlyOffline = enumReadOnlyHandling.AllowEdit, Unit = "hex" });

            #endregion

            #region Do this after all data items added

            // The enclosing region requires this item to come after every other item, so new data
            // items belong above this line.
            this.AddDataItem(new DataItemOnlineValidation(VAR.VarConnectUpdownload, this));

            #endregion

            #region Cmds

            // Read-only identity commands pass false, false, true, false as flags, while writable
            // configuration commands pass true, true, true, false. A new command should take the
            // flags of the group it joins. Objects 0x1008, 0x1009 and 0x100A are the standard
            // CANopen device name, hardware version and software version entries.
            this.AddCmd(new CanCmdString(this,                   
                0x1008, 0, VAR.VarDeviceName), false, false, true, false, null);

            this.AddCmd(new CanCmdString(this,                        
                0x1009, 0, VAR.VarHardwareRevision), false, false, true, false, null);
            this.AddCmd(new CanCmdString(this,                
                0x100a, 0, VAR.VarFirmwareRevision), false, false, true, false, null);

            // Unlike the identity reads above, the heartbeat command uses the writable flag
            // pattern.
            this.AddCmd(new CanCmdUShort(this,             
                0x1017, 0, VAR.VarHeartbeatTime), true, true, true, false, null);


            // All four entries use object 0x1018, the CANopen identity object, and differ only in
            // subindex. Each one fills a decimal item and its hex twin.
            this.AddCmd(new CanCmdStringHEX(this,                         
                0x1018, (int)CanDevice.CANopenIndex.VENDOR_ID, VAR.VarCANOpenVendorId, VAR.VarCANOpenVendorIdHex), false, false, true, false, null);

            this.AddCmd(new CanCmdStringHEX(this,              
                0x1018, (int)CanDevice.CANopenIndex.PRODUCT_CODE, VAR.VarCANOpenProductCode, VAR.VarCANOpenProductCodeHex), false, false, true, false, null);

            this.AddCmd(new CanCmdStringHEX(this,               
                0x1018, (int)CanDevice.CANopenIndex.REVISION_NUMBER, VAR.VarCANOpenRevisionNumber, VAR.VarCANOpenRevisionNumberHex), false, false, true, false, null);

            this.AddCmd(new CanCmdStringHEX(this,                   
                0x1018, (int)CanDevice.CANopenIndex.SERIAL_NUMBER, VAR.VarCANOpenSerialNumber, VAR.VarCANOpenSerialNumberHex), false, false, true, false, null);

            // The three commands on the COB_ID subindex of 0x1400 all act on VarSyncMasterNodeId
            // and carry its name as the trailing string. The first turns the receive PDO off, the
            // second writes the COB-ID and the third turns the PDO back on. CANopen accepts a
            // COB-ID change only while the PDO is invalid, which is why the write sits between the
            // two.
            var cmdPdoSync = new CanCmdPDOEnableDisable(this, 0x1400, (int)CanDevice.CANopenRxPDOIndex.COB_ID, VAR.VarSyncMasterNodeId, false, 0x280u);
            // This disable step uses false, true, false, false, unlike the write and enable steps
            // that follow.
            this.AddCmd(cmdPdoSync, false, true, false, false, VAR.VarSyncMasterNodeId.ToString());

			var cmdCobIdSync = new CanCmdCobId(this, 0x1400, (int)CanDevice.CANopenRxPDOIndex.COB_ID, VAR.VarSyncMasterNodeId, 0x280u);
            this.AddCmd(cmdCobIdSync, true, true, true, false, VAR.VarSyncMasterNodeId.ToString());

			var cmdPdoSyncActive = new CanCmdPDOEnableDisable(this, 0x1400, (int)CanDevice.CANopenRxPDOIndex.COB_ID, VAR.VarSyncMasterNodeId, true, 0x280u);
            this.AddCmd(cmdPdoSyncActive, true, true, true, false, VAR.VarSyncMasterNodeId.ToString());

            // The transmission type and COB-ID of the transmit PDO both live in object 0x1800. The
            // COB-ID entry uses the read-only flag pattern and passes 0u where the receive-side
            // commands pass 0x280u.
            this.AddCmd(new CanCmdByte(this,           
                0x1800, (int)CanDevice.CANopenTxPDOIndex.TRANSMISSION_TYPE, VAR.VarTransmissionType), true, true, true, false, null);

            this.AddCmd(new CanCmdCobId(this,           
                0x1800, (int)CanDevice.CANopenTxPDOIndex.COB_ID, VAR.VarPDOCobId, 0u), false, false, true, false, null);

            //Cyclic


            var distanceCmd = new CanCmdDistance(this, 0x2000, 1, VAR.VarDistance, 1);
            // The distance command is registered both as a command and inside a cyclic reader.
            // That reader is not stored in a field, so unlike the echo reader this class cannot
            // switch it.
            this.AddCmd(distanceCmd, false, false, false, false, null);
            this.AddCyclicDataReader(new CyclicCmdReader(this.DTMModule, distanceCmd, 500, false));


            this.AddCmd(new CanCmdOperatingHours(this, 0x2001, 0, VAR.VarOperationHours), false, false, true, false, null);            


            // Manufacturer, part number, family and serial are read-only strings from 0x2010. The
            // three tag strings on the same object use the writable flag pattern.
            this.AddCmd(new CanCmdString(this,  
                0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_MANUFACTURER, VAR.VarDeviceManufacturer), false, false, true, false, null);
            this.AddCmd(new CanCmdString(this,       
                0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_PART_NUMBER, VAR.VarDevicePartNumber), false, false, true, false, null);
            this.AddCmd(new CanCmdString(this,       
                0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_FAMILY, VAR.VarDeviceFamily), false, false, true, false, null);
            this.AddCmd(new CanCmdString(this, 
                0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_SERIAL, VAR.VarDeviceSerial), false, false, true, false, null);
            this.AddCmd(new CanCmdString(this,       
                0x2010, (int)CanDevice.DeviceDescriptionIndex.APPLICATION_TAG, VAR.VarApplicationTag), true, true, true, false, null);
            this.AddCmd(new CanCmdString(this,         
                0x2010, (int)CanDevice.DeviceDescriptionIndex.FUNCTION_TAG, VAR.VarFunctionTag), true, true, true, false, null);
            this.AddCmd(new CanCmdString(this,         
                0x2010, (int)CanDevice.DeviceDescriptionIndex.LOCATION_TAG, VAR.VarLocationTag), true, true, true, false, null);


            this.AddCmd(new CanCmdByte(this,       
                0x2020, (int)CanDevice.ConfigurationIndex.SYNC_SELECTED_SYNC_ROLE, VAR.VarSelectedSyncRole), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,           
                0x2020, (int)CanDevice.ConfigurationIndex.SYNC_GROUP, VAR.VarSyncGroup), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,            
                0x2020, (int)CanDevice.ConfigurationIndex.SENSOR_CYCLE_TIME, VAR.VarSensorCycleTime), true, true, true, false, null);

            // The subindex is the offset's position in the range plus one. VarSyncCycleTime1 maps to
            // subindex 1, the next enum value to 2, and so on. The byte cast limits the range to
            // 255 entries.
            for (int i = (int)VAR.VarSyncCycleTime1; i <= (int)VAR.VarSyncCycleTime127; i++)
            {
                this.AddCmd(new CanCmdUShort(this,   
                    0x2021, (byte)(i - (int)VAR.VarSyncCycleTime1 + 1), (VAR)i), true, true, true, false, null);
            }

            // Beam widths and pulse length on 0x4000 use CanCmdByte, while the two suppression
            // distances in mm use CanCmdUShort.
            this.AddCmd(new CanCmdByte(this,                
                0x4000, (int)CanDevice.FrontendConfigurationIndex.BEAM_WIDTH, VAR.VarBeamWidth), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                    
                0x4000, (int)CanDevice.FrontendConfigurationIndex.SMALL_BEAM_WIDTH, VAR.VarSmallBeamWidth), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                    
                0x4000, (int)CanDevice.FrontendConfigurationIndex.MEDIUM_BEAM_WIDTH, VAR.VarMediumBeamWidth), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                    
                0x4000, (int)CanDevice.FrontendConfigurationIndex.WIDE_BEAM_WIDTH, VAR.VarWideBeamWidth), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                   
                0x4000, (int)CanDevice.FrontendConfigurationIndex.PULSE_LENGTH, VAR.VarPulseLength), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4000, (int)CanDevice.FrontendConfigurationIndex.FOREGROUND_SUPPRESION, VAR.VarForegroundSuppression), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,               
                0x4000, (int)CanDevice.FrontendConfigurationIndex.BACKROUND_SUPPRESION, VAR.VarBackgroundSuppression), true, true, true, false, null);

            //echo suppression
            this.AddCmd(new CanCmdByte(this,                   
                0x4001, (int)CanDevice.EchoSuppressionIndex.ECHO_SUPPRESSION, VAR.VarEchoSuppression), true, true, true, false, null);
            // Each of the ten areas uses the same triple: start point and length as CanCmdUShort,
            // amplitude as CanCmdByte. These VARs are the items created by the suppression loop
            // above, so that loop's enum walk and the names used here must refer to the same
            // members.
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_1_STARTPOINT, VAR.VarSuppressionStartPoint1), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_1_AMPLITUDE, VAR.VarSuppressionAmplitude1), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_1_LENGTH, VAR.VarSuppressionLength1), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_2_STARTPOINT, VAR.VarSuppressionStartPoint2), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_2_AMPLITUDE, VAR.VarSuppressionAmplitude2), true, true, true, false, null);

            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_2_LENGTH, VAR.VarSuppressionLength2), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_3_STARTPOINT, VAR.VarSuppressionStartPoint3), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_3_AMPLITUDE, VAR.VarSuppressionAmplitude3), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_3_LENGTH, VAR.VarSuppressionLength3), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_4_STARTPOINT, VAR.VarSuppressionStartPoint4), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_4_AMPLITUDE, VAR.VarSuppressionAmplitude4), true, true, true, false, null);

            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_4_LENGTH, VAR.VarSuppressionLength4), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_5_STARTPOINT, VAR.VarSuppressionStartPoint5), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_5_AMPLITUDE, VAR.VarSuppressionAmplitude5), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_5_LENGTH, VAR.VarSuppressionLength5), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_6_STARTPOINT, VAR.VarSuppressionStartPoint6), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_6_AMPLITUDE, VAR.VarSuppressionAmplitude6), true, true, true, false, null);

            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_6_LENGTH, VAR.VarSuppressionLength6), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_7_STARTPOINT, VAR.VarSuppressionStartPoint7), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_7_AMPLITUDE, VAR.VarSuppressionAmplitude7), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_7_LENGTH, VAR.VarSuppressionLength7), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_8_STARTPOINT, VAR.VarSuppressionStartPoint8), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_8_AMPLITUDE, VAR.VarSuppressionAmplitude8), true, true, true, false, null);

            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_8_LENGTH, VAR.VarSuppressionLength8), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_9_STARTPOINT, VAR.VarSuppressionStartPoint9), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_9_AMPLITUDE, VAR.VarSuppressionAmplitude9), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_9_LENGTH, VAR.VarSuppressionLength9), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_10_STARTPOINT, VAR.VarSuppressionStartPoint10), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                    
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_10_AMPLITUDE, VAR.VarSuppressionAmplitude10), true, true, true, false, null);

            this.AddCmd(new CanCmdUShort(this,                 
                0x4001, (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_10_LENGTH, VAR.VarSuppressionLength10), true, true, true, false, null);
            // The evaluation settings on 0x4002, including the four hidden averaging parameters,
            // use the same writable flag pattern as every other configuration value.
            this.AddCmd(new CanCmdByte(this,               
                0x4002, (int)CanDevice.Configuration2Index.ECHO_EVALUATION, VAR.VarEchoEvaluation), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                    
                0x4002, (int)CanDevice.Configuration2Index.NO_ECHO, VAR.VarNoEchoMode), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4002, (int)CanDevice.Configuration2Index.EVAL_METHOD, VAR.VarEvaluationMethod), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4002, (int)CanDevice.Configuration2Index.AVERAGE_SKIP_COUNT, VAR.VarAverageSkipCount), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                     
                0x4002, (int)CanDevice.Configuration2Index.WEIGHTING, VAR.VarWeighting), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,                    
                0x4002, (int)CanDevice.Configuration2Index.ALLOWED_DEVIATION, VAR.VarAllowedDeviation), true, true, true, false, null);
            this.AddCmd(new CanCmdUShort(this,                   
                0x4002, (int)CanDevice.Configuration2Index.SKIP_TIME, VAR.VarSkipTime), true, true, true, false, null);


            this.AddCmd(new CanCmdByte(this,                  
                0x4003, (int)CanDevice.TemperatureCompensationIndex.TEMPERATURE_COMPENSATION, VAR.VarTemperatureCompensation), true, true, true, false, null);
            this.AddCmd(new CanCmdByte(this,            
                0x4003, (int)CanDevice.TemperatureCompensationIndex.OPERATING_TEMPERATURE, VAR.VarOperatingTemperature), true, true, true, false, null);

            // This constructor takes the VAR id as a plain int, unlike most commands here, which
            // take the enum value.
            var echoArrayCmd = new CanCmdEchoArray(this, 0x4100, (int)VAR.VarEchoArray);
            this.AddCmd(echoArrayCmd, false, false, false, false, null);
            // Storing the reader in m_CyclicEchoArrayReader lets the CyclicEchoArrayReader
            // property and the event handler reach it.
            m_CyclicEchoArrayReader = new CyclicCmdReader(this.DTMModule, echoArrayCmd, 15,false);
            // Enabled is set before the handler is attached, so this first assignment cannot run
            // CyclicEchoArrayReader_EnabledChanged. The start and stop buttons keep their
            // construction-time visibility until the next change.
            m_CyclicEchoArrayReader.Enabled = false;
            m_CyclicEchoArrayReader.EnabledChanged += new EventHandler(CyclicEchoArrayReader_EnabledChanged);
            this.AddCyclicDataReader(m_CyclicEchoArrayReader);
            // Unlike the echo array command, the threshold command uses the flags true, false,
            // true, false. It is kept in a field so ReadThresholdInfo can reach it.
            m_CmdThresholdInfo = new CanCmdThreshold(this, 0x4101, (int)VAR.VarThresholdInfo);
            this.AddCmd(m_CmdThresholdInfo, true, false, true, false, null);

            #region pdo mapping
            //deactivate SYNC
            this.AddCmd(new CanCmdPDOEnableDisable(this, 0x1800, (int)CanDevice.CANopenTxPDOIndex.COB_ID, VAR.VarPDOCobId, false, 0u), false, true, false, false, "PDOMAPPING");

            // Writes the constant 0 to subindex 0 of the transmit PDO mapping object 0x1A00.
            // CANopen requires the mapping count to be 0 before entries 1 to 4 may change, and the
            // PDO itself to be disabled first, which the command added just above does.
            this.AddCmd(new CanCmdByte(this, 0x1A00, 0, (byte)0), false, true, false, false, "PDOMAPPING");

            // Entries 1 to 4 go to subindexes 1 to 4 of 0x1A00. Every step of the mapping sequence
            // carries the "PDOMAPPING" string.
            this.AddCmd(new CanCmdPDOMapping(this, 0x1A00, 1, VAR.VarPDOMapping1), true, true, true, false, "PDOMAPPING");
            this.AddCmd(new CanCmdPDOMapping(this, 0x1A00, 2, VAR.VarPDOMapping2), true, true, true, false, "PDOMAPPING");
            this.AddCmd(new CanCmdPDOMapping(this, 0x1A00, 3, VAR.VarPDOMapping3), true, true, true, false, "PDOMAPPING");
            this.AddCmd(new CanCmdPDOMapping(this, 0x1A00, 4, VAR.VarPDOMapping4), true, true, true, false, "PDOMAPPING");

            // Writing the real count back to subindex 0 makes the new mapping take effect, so it
            // has to follow the four entries. For example, with VarPDOMappingCount = 2 the device
            // uses only VarPDOMapping1 and VarPDOMapping2.
            this.AddCmd(new CanCmdByte(this, 0x1A00, 0, VAR.VarPDOMappingCount), true, true, true, false, "PDOMAPPING");

            //activate SYNC
            this.AddCmd(new CanCmdPDOEnableDisable(this, 0x1800, (int)CanDevice.CANopenTxPDOIndex.COB_ID, VAR.VarPDOCobId, true, 0u), false, true, false, false, "PDOMAPPING");


            #endregion

            #endregion
            #endregion
            #region PrintMenu

            PrintVariable PrintDsItem;
            // The root key ControlParameter matches standardFunction.PrintVariable, which is set
            // near the top of this method. Each section below is a PrintMenu, and each leaf is a
            // PrintVariable named by the VAR member's string.
            PrintRootMenu PrintRootMenu = new PrintRootMenu(base.Tracer, VAR.ControlParameter.ToString());
            // Both menu locals are reassigned for each section, so a section's children must be
            // added before the variable moves on.
            PrintMenu pmPrintMenu = null; // dummy
            PrintMenu pmTmpMenu = null; // dummy

            this.AddPrintMenu(PrintRootMenu);
            pmTmpMenu = new PrintMenu(base.Tracer, VAR.DisplaySensorInformation.ToString());
            PrintRootMenu.AddSubNode(pmTmpMenu);

            // The device identity strings here are printed with DATASET.Online, as are the
            // hardware and firmware revisions later. The tags and operating hours use the
            // two-argument form.
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarDeviceManufacturer.ToString(), DATASET.Online);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarDeviceName.ToString(), DATASET.Online);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarDevicePartNumber.ToString(), DATASET.Online);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarDeviceSerial.ToString(), DATASET.Online);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarApplicationTag.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarFunctionTag.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarLocationTag.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarOperationHours.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);

            pmPrintMenu = new PrintMenu(base.Tracer, VAR.LabelSensorOutputConfiguration.ToString());
            PrintRootMenu.AddSubNode(pmPrintMenu);

            pmTmpMenu = new PrintMenu(base.Tracer, VAR.DisplaySensorOutputConfigurationCanOpen.ToString());
            pmPrintMenu.AddSubNode(pmTmpMenu);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarHeartbeatTime.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarTransmissionType.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarPDOMapping1.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarPDOMapping2.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarPDOMapping3.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarPDOMapping4.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);

            pmPrintMenu = new PrintMenu(base.Tracer, VAR.LabelSensorConfiguration.ToString());
            PrintRootMenu.AddSubNode(pmPrintMenu);

            pmTmpMenu = new PrintMenu(base.Tracer, VAR.DisplaySensorConfigurationEvaluation.ToString());
            pmPrintMenu.AddSubNode(pmTmpMenu);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarBeamWidth.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            // Some entries pass "" and true as extra arguments. In this section the plain beam
            // width, evaluation method and averaging values use the short form instead.
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarSmallBeamWidth.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarMediumBeamWidth.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarWideBeamWidth.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarEchoEvaluation.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarEvaluationMethod.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarWeighting.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarAverageSkipCount.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarSkipTime.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarAllowedDeviation.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarTemperatureCompensation.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarOperatingTemperature.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarForegroundSuppression.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarBackgroundSuppression.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarSensorCycleTime.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarPulseLength.ToString(), "", true);
            pmTmpMenu.AddSubNode(PrintDsItem);

            pmTmpMenu = new PrintMenu(base.Tracer, VAR.DisplaySensorConfigurationSychronisation.ToString());
            pmPrintMenu.AddSubNode(pmTmpMenu);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarSelectedSyncRole.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarSyncGroup.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarSyncMasterNodeId.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);

            // The sync cycle times get their own submenu inside the synchronisation section. It is
            // filled by the same integer walk over the enum range as the data item and command
            // loops.
            PrintMenu pmSyncCycleTimeMenu = new PrintMenu(base.Tracer, VAR.LabelSyncCycleTime.ToString());
            pmTmpMenu.AddSubNode(pmSyncCycleTimeMenu);
            for (int i = (int)VAR.VarSyncCycleTime1; i <= (int)VAR.VarSyncCycleTime127; i++)
            {
                PrintDsItem = new PrintVariable(base.Tracer, ((VAR)i).ToString());
                pmSyncCycleTimeMenu.AddSubNode(PrintDsItem);
            }

            pmTmpMenu = new PrintMenu(base.Tracer, VAR.DisplaySensorConfigurationError.ToString());
            pmPrintMenu.AddSubNode(pmTmpMenu);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarNoEchoMode.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);

            pmPrintMenu = new PrintMenu(base.Tracer, VAR.DisplayInformation.ToString());
            PrintRootMenu.AddSubNode(pmPrintMenu);

            pmTmpMenu = new PrintMenu(base.Tracer, VAR.DisplayInformationSensor.ToString());
            pmPrintMenu.AddSubNode(pmTmpMenu);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarHardwareRevision.ToString(), DATASET.Online);
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarFirmwareRevision.ToString(), DATASET.Online);
            pmTmpMenu.AddSubNode(PrintDsItem);

            pmTmpMenu = new PrintMenu(base.Tracer, VAR.DisplayInformationAbout.ToString());
            pmPrintMenu.AddSubNode(pmTmpMenu);
            // The About section prints the device group and the DTM version and build date items
            // that were filled from DtmConsts earlier.
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarDeviceGroup.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarDtmVersion.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);
            PrintDsItem = new PrintVariable(base.Tracer, VAR.VarDtmBuildDate.ToString());
            pmTmpMenu.AddSubNode(PrintDsItem);

            #endregion

            this.Tracer.TraceOut();
        }

        /// <summary>
        /// Sends a single read request for the threshold command through the communication module.
        /// When offline the call does nothing, and no value is refreshed. m_CmdThresholdInfo is
        /// only set in OnInitializeDataset, so calling this online before initialisation
        /// dereferences a null command.
        /// </summary>
        internal void ReadThresholdInfo()
        {
            if (this.IsOnline)
            {
                CommModule.TransactionRequest(this.m_CmdThresholdInfo.GetReadTransaction(CommModule.CommunicationReference),this);
            }
        }

		/// <summary>
		/// Keeps the echo sample buttons in step with the reader: stop is visible while reading is
		/// enabled and start while it is disabled, so exactly one shows after each change. Both
		/// items are looked up by VAR each time, and OnInitializeDataset adds them before attaching
		/// this handler.
		/// </summary>
		void CyclicEchoArrayReader_EnabledChanged(object sender, EventArgs e)
		{
			this.GetDataItem(VAR.ButtonEchoSampleStop).IsVisible = this.m_CyclicEchoArrayReader.Enabled;
			this.GetDataItem(VAR.ButtonEchoSampleStart).IsVisible = !this.m_CyclicEchoArrayReader.Enabled;
		}
    }

}
