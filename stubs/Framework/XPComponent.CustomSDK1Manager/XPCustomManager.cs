/*
 * Stand-in for the XPComponent SDK manager: the component through which the GUI reaches the
 * DTM's business object.
 */
using CWGenericBase;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Dtm;

namespace XPComponent.CustomSDK1Manager
{
    public class XPCustomManager : IDtmComponent
    {
        public CWBaseDTM Dtm { get; private set; }

        public BaseBo Bo
        {
            get { return Dtm.BOModule; }
        }

        public void Attach(CWBaseDTM dtm)
        {
            Dtm = dtm;
        }
    }
}
