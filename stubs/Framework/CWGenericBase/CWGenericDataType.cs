/*
 * Stand-in for the CWGenericBase library of the DTM framework: a data item's value in one dataset.
 */
using CWBaseDefinitions;
using SELBERO.DTM.DataItems;

namespace CWGenericBase
{
    /// <summary>
    /// The value of one data item in one dataset, as commands and data items read and write it.
    /// </summary>
    public class CWGenericDataType
    {
        private readonly DataItem m_Item;
        private readonly DATASET m_Dataset;

        public CWGenericDataType(DataItem item, DATASET dataset)
        {
            m_Item = item;
            m_Dataset = dataset;
        }

        public object Value
        {
            get { return m_Dataset == DATASET.Online ? m_Item.ValueOnlineObject : m_Item.ValueObject; }
            set
            {
                if (m_Dataset == DATASET.Online)
                {
                    m_Item.ValueOnlineObject = value;
                }
                else
                {
                    m_Item.ValueObject = value;
                }
            }
        }

        public string String
        {
            get { return System.Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture); }
        }
    }
}
