/*
 * Stand-in for the SELBERO.DTM framework library: the named components a DTM registers.
 */
using System.Collections.Generic;

using CWGenericBase;

namespace SELBERO.DTM.Dtm
{
    /// <summary>
    /// A component that works with the DTM it is added to.
    /// </summary>
    public interface IDtmComponent
    {
        void Attach(CWBaseDTM dtm);
    }

    public class DtmComponents
    {
        private readonly CWBaseDTM m_Dtm;
        private readonly Dictionary<string, object> m_Components = new Dictionary<string, object>();

        public DtmComponents(CWBaseDTM dtm)
        {
            m_Dtm = dtm;
        }

        public void AddComponent(string name, object component)
        {
            m_Components[name] = component;
            IDtmComponent dtmcomponent = component as IDtmComponent;
            if (dtmcomponent != null)
            {
                dtmcomponent.Attach(m_Dtm);
            }
        }

        /// <summary>
        /// The component of the name, or null.
        /// </summary>
        public object GetComponent(string name)
        {
            object component;
            return m_Components.TryGetValue(name, out component) ? component : null;
        }
    }
}
