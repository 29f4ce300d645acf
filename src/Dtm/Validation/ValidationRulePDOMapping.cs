/*
 * Validation rule for one of the four PDO mapping variables. It tallies mapped bits over the four
 * mappings in order, using the proposed value for the variable being validated and the stored
 * values for the others. A proposal that would bring the sum above 64 is rejected, and the
 * variable's stored value is written back into datavalue.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using System.Xml;

using SELBERO.DTM.General;
using SELBERO.DTM.Validation;

using CWGenericBase;
using SELBERO.PF.UCL2M.DTM.Cmds;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.Validation
{
    [ComVisible(false)]
    class ValidationRulePDOMapping : ValidationRule
    {
        private BaseBo m_Bo;
        private string m_VariableName;
        /// <summary>
        /// The fixed order VarPDOMapping1 to 4 decides where the tally stops.
        /// </summary>
        private List<DataItem<int>> m_ItemList = new List<DataItem<int>>();

        public ValidationRulePDOMapping(CWBaseDTM dtm, string varname, XmlElement baseelement)
            : base(baseelement)
        {
            m_Bo = (BaseBo)dtm.BOModule;
            m_VariableName = varname;
            m_ItemList.Add(m_Bo.GetDataItem<int>(VAR.VarPDOMapping1));
            m_ItemList.Add(m_Bo.GetDataItem<int>(VAR.VarPDOMapping2));
            m_ItemList.Add(m_Bo.GetDataItem<int>(VAR.VarPDOMapping3));
            m_ItemList.Add(m_Bo.GetDataItem<int>(VAR.VarPDOMapping4));
        }

        protected override bool Dispose(bool disposing)
        {
            // Releases the reference to the business object; the item list is kept.
            m_Bo = null;

            return true;
        }

        public override bool Validate(ref object datavalue, System.Collections.Hashtable addvars)
        {
            bool isvalid = false;

            // Convert.ToInt32 throws for values that cannot be converted, such as non-numeric
            // strings or numbers outside the Int32 range.
            int newvalue = System.Convert.ToInt32(datavalue);
            // Zero is always accepted, without looking at the other mappings.
            if (newvalue == 0)
            {
                isvalid = true;
            }
            else
            {
                int countbits = 0;
                foreach (DataItem<int> item in m_ItemList)
                {
                    // The first other mapping whose value is 0 or less ends the loop, so later
                    // mappings are not counted, and neither is the proposed value if the validated
                    // variable comes later. Example: if GetBitCount gives 32 for mapping 1 and 40
                    // for a proposal to mapping 2, the sum is 72 and the proposal is rejected.
                    if (item.Name == m_VariableName)
                    {
                        countbits += CanCmdPDOMapping.GetBitCount(newvalue);
                    }
                    else
                    {
                        if (item.Value > 0)
                        {
                            countbits += CanCmdPDOMapping.GetBitCount(item.Value);
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // On rejection the ref parameter is overwritten with the variable's stored value,
                // so the caller gets the old value back along with false.
                if (countbits <= 64)
                {
                    isvalid = true;
                }
                else
                {
                    //fall back to old value
                    datavalue = m_Bo.GetDataItem<int>(m_VariableName).Value;
                }
            }

            return isvalid;
        }
    }
}
