/*
 * Copies the suppression areas that the device reported into the editable suppression-area items,
 * after the user confirms. The device text is split into lines, one SuppressionArea per line. The
 * first entries of SuppressionItemList are filled in enumeration order, and the remaining entries
 * are zeroed. Each item is then written back with POI0 as the sync dataset, and its online value
 * is aligned with its new value. The button is read-only offline.
 */
using SELBERO.DTM.BusinessObject;
using CWBaseDefinitions;
using System;
using SELBERO.DTM.DataItems;
using System.Collections.Generic;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for async suppression area setting
    /// </summary>
    internal class DataItemSuppressionAreasAutomaticSet : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemSuppressionAreasAutomaticSet
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemSuppressionAreasAutomaticSet(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: false)
        {
            m_Bo = bo;
            this.ReadOnlyOffline = enumReadOnlyHandling.ReadOnly;
        } 
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are changed from DTM GUI selection
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            // VarAutomaticEchoSuppressionAreas in POI0 holds the device's areas as lines separated
            // by '\n'. Each line is parsed by SuppressionArea in order, with an index starting at 0.
            string areaVariable = m_Bo.GetObject(DATASET.POI0, (int)VAR.VarAutomaticEchoSuppressionAreas).String;
            List<SuppressionArea> areaList = new List<SuppressionArea>();
            string msgAsk = "";
            // An empty device string produces no areas, so confirming the clear prompt zeroes
            // every entry below.
            if (areaVariable != "")
            {
                // Split keeps empty segments, so a trailing '\n' adds one more entry built from an
                // empty string.
                string[] areas = areaVariable.Split('\n');
                int index = 0;
                foreach (string area in areas)
                {
                    areaList.Add(new SuppressionArea(index++, area));
                }
                msgAsk = m_Bo.GetLangStringMsg(VAR.MsgOverrideSuppressionAreas.ToString(), "");
            }
            else
            {
                msgAsk = m_Bo.GetLangStringMsg(VAR.MsgClearAllSuppressionAreas.ToString(), "");
            }
            // No or Cancel discards the parsed list and changes nothing.
            if (m_Bo.DTMModule.Dialog.FdtMessageBox(msgAsk, MSGBOXTYPE.fdtMsgBoxIconQuestion, MSGBOXBTNGROUP.fdtMsgBoxYesNoCancel, MSGBOXBTN.fdtMsgBoxBtnNo) == MSGBOXBTN.fdtMsgBoxBtnYes)
            {
                int index = 0;
                // The nth entry in enumeration order receives the nth area. Areas beyond the
                // number of entries are dropped. For example, 2 areas and 4 entries fill entries 0
                // and 1 and zero entries 2 and 3.
                foreach (KeyValuePair<VAR, List<DataItem<int>>> kvp in m_Bo.SuppressionItemList)
                {
                    if (index < areaList.Count)
                    {
                        SuppressionArea sa = areaList[index++];
                        // Each entry's list must hold at least three items, in the order start
                        // point, amplitude and length.
                        kvp.Value[0].Value = sa.StartPoint;
                        kvp.Value[1].Value = sa.Amplitude;
                        kvp.Value[2].Value = sa.Length;
                    }
                    else
                    {
                        foreach (DataItem<int> di in kvp.Value)
                        {
                            di.Value = 0;
                        }
                    }
                    // This runs for filled and zeroed entries alike, so cleared slots are also
                    // written. Setting ValueOnline afterwards makes the item's online value match
                    // its new value.
                    foreach (DataItem<int> di in kvp.Value)
                    {
                        m_Bo.TriggerGUIWrite(di, true, syncDataSet: DATASET.POI0, writeObject: null);
                        di.ValueOnline = di.Value;
                    }
                }
            }
        }

        #endregion Operations
    }
}
