/*
 * Stand-in for the SELBERO.DTM framework library: cyclic reading of a command while online.
 */
using System;
using System.Threading;

using CWGenericBase;

namespace SELBERO.DTM.Cmds
{
    /// <summary>
    /// Reads a command every period (ms) while the DTM is online and the reader is enabled.
    /// </summary>
    public class CyclicCmdReader
    {
        private readonly CWBaseDTM m_Dtm;
        private readonly BaseCmd m_Cmd;
        private readonly int m_Period;
        private readonly bool m_ReadOffline;
        private readonly object m_Lock = new object();
        private Timer m_Timer;
        private bool m_Enabled = true;
        private bool m_Running;
        private int m_CountDown;

        public CyclicCmdReader(CWBaseDTM dtm, BaseCmd cmd, int period, bool readoffline)
        {
            m_Dtm = dtm;
            m_Cmd = cmd;
            m_Period = period;
            m_ReadOffline = readoffline;
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    if (!value)
                    {
                        Stop();
                    }
                    else if (m_Running)
                    {
                        Schedule(0);
                    }
                    EventHandler handler = EnabledChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler EnabledChanged;

        /// <summary>
        /// Reads the count of times, one each period, then disables the reader; 0: until stopped.
        /// </summary>
        public void StartCountDownRead(int count)
        {
            m_CountDown = count;
            m_Running = true;
            Schedule(0);
        }

        /// <summary>
        /// Starts reading (the DTM went online).
        /// </summary>
        internal void Start()
        {
            m_Running = true;
            if (m_Enabled)
            {
                Schedule(0);
            }
        }

        /// <summary>
        /// Stops reading (the DTM went offline or the reader was disabled).
        /// </summary>
        internal void Stop()
        {
            lock (m_Lock)
            {
                if (m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
            }
        }

        internal void Shutdown()
        {
            m_Running = false;
            Stop();
        }

        private void Schedule(int delayms)
        {
            lock (m_Lock)
            {
                if (m_Timer == null)
                {
                    m_Timer = new Timer(OnTimer, null, delayms, m_Period);
                }
                else
                {
                    m_Timer.Change(delayms, m_Period);
                }
            }
        }

        private void OnTimer(object state)
        {
            if (!Monitor.TryEnter(m_Cmd))
            {
                return;
            }
            try
            {
                CWBaseComm comm = m_Dtm.CommModule;
                if (m_Enabled && (m_Dtm.BOModule.IsOnline || m_ReadOffline) && comm.IsConnected)
                {
                    comm.TransactionRequest(m_Cmd.GetReadTransaction(comm.CommunicationReference), m_Dtm.BOModule);
                    if (m_CountDown > 0 && --m_CountDown == 0)
                    {
                        Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            finally
            {
                Monitor.Exit(m_Cmd);
            }
        }
    }
}
