/*
 * Stand-in for the CWGenericBase library of the DTM framework: method tracing.
 */
using System.Diagnostics;

namespace CWGenericBase
{
    /// <summary>
    /// Writes the entry and exit of the calling method to the trace listeners.
    /// </summary>
    public class Tracer
    {
        private readonly string m_Owner;

        public Tracer(string owner)
        {
            m_Owner = owner;
        }

        public void TraceIn()
        {
            Trace.WriteLine(m_Owner + " > " + new StackFrame(1).GetMethod().Name);
        }

        public void TraceOut()
        {
            Trace.WriteLine(m_Owner + " < " + new StackFrame(1).GetMethod().Name);
        }
    }
}
