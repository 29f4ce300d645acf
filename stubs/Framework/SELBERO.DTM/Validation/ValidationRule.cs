/*
 * Stand-in for the SELBERO.DTM framework library: validation rules from the device description.
 */
using System.Collections;
using System.Xml;

namespace SELBERO.DTM.Validation
{
    /// <summary>
    /// Checks a new value of a variable before it is taken. A rule may change the value (to
    /// the one to take instead); it returns false when the new value is refused.
    /// </summary>
    public abstract class ValidationRule
    {
        protected ValidationRule(XmlElement baseelement)
        {
        }

        public abstract bool Validate(ref object datavalue, Hashtable addvars);

        protected virtual bool Dispose(bool disposing)
        {
            return true;
        }
    }
}
