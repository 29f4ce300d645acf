/*
 * Turns each CAN response into a distance reading and, when file logging is switched on, appends
 * selected readings to a log file. SetCmdData decodes the 16-bit value and publishes it as a
 * number, a text and a trend entry. Then, under a lock, it uses the configured log mode to decide
 * whether to write the sample, a run of buffered 'before' samples, a trailing 'after' sample or a
 * -1 break marker. The write helpers format each entry through FormatTrendData, which owns the
 * running index, as CSV, key=value or XML. ItemLogActive_OfflineItemChanged resets this logging
 * state whenever the log-active flag changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.CAN.Cmds;
using System.IO;
using System.Xml;
using System.Globalization;


namespace SELBERO.PF.UCL2M.DTM.Cmds
{
        /// <summary>
        /// Instance fields carry logging state from one response to the next, so the order in which
        /// responses reach SetCmdData decides what gets written to the file.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
    public class CanCmdDistance : CanBaseCmd
    {
        /// <summary>
        /// Serializes the logging part of SetCmdData, so two responses cannot interleave their file
        /// writes or their updates of the buffers, counters and flags below.
        /// </summary>
        private object m_LockObject = new object();
        /// <summary>
        /// Resolved once in the constructor and null when GetDataItem finds no such variable; the
        /// log items are only looked up when the file name item exists, and the log-active item
        /// only when the log mode item exists too.
        /// </summary>
        private SELBERO.DTM.DataItems.DataItem<int> m_ItemDistance;
        private SELBERO.DTM.DataItems.DataItem<string> m_ItemDistanceText;
        private SELBERO.DTM.DataItems.DataItem<string> m_ItemTrend;
        private SELBERO.DTM.DataItems.DataItem<int> m_ItemLogActive;
        private SELBERO.DTM.DataItems.DataItem<string> m_ItemFile;
        private SELBERO.DTM.DataItems.DataItem<int> m_ItemLogMode;
        private SELBERO.DTM.DataItems.DataItem<int> m_ItemLogDateMode;
        private SELBERO.DTM.DataItems.DataItem<int> m_ItemNoEchoMode;
        

        /// <summary>
        /// Chooses between a quoted CSV line and a plain key=value line in the stream writer; it is
        /// set again from the file extension each time logging is switched on.
        /// </summary>
        private bool m_CsvMode = true;
        /// <summary>
        /// Fallback texts passed to GetLangString when no translated label is found.
        /// </summary>
        private string m_NoEchoStr = "no echo";
        private string m_ErrorNoEchoStr = "Error (NE)";
        private string m_ErrorHWStr = "Error (HW)";
        private string m_ErrorSEStr = "Error (SE)";


        /// <summary>
        /// Created on the first sample in interval mode (log mode 1) and dropped when logging is
        /// switched off, so each session measures its interval from its own first write.
        /// </summary>
        private PerformanceTime m_Timer;

        private List<SELBERO.DTM.General.Tuple<DateTime, int>> m_BeforeList;     // entries of last 'before' logging
        /// <summary>
        /// True when the log file has an .xml extension; then every write loads the whole document,
        /// appends to it and saves it again, instead of appending to a stream.
        /// </summary>
        private bool m_XmlMode;
        /// <summary>
        /// Number of non-matching samples written since the last matching write; it is compared
        /// with the VarLogAfter count.
        /// </summary>
        private int m_AfterCount;


        /// <summary>
        /// Previous measurement, after status codes have been replaced, used by the change and
        /// limit modes; it is null at session start, so the change mode cannot match on the first
        /// sample.
        /// </summary>
        private int? m_LastMeasurementValue;
        /// <summary>
        /// Time and value of the most recent file entry; null means no trace line is open, so no
        /// 'after' entry or break marker is due.
        /// </summary>
        private SELBERO.DTM.General.Tuple<DateTime, int> m_LastWriteValue;
        /// <summary>
        /// Value logged to the file in place of the status codes 32762 to 32766.
        /// </summary>
        private int m_NoEchoTrendValue;
        /// <summary>
        /// Set once the start marker and 'before' entries of a trace line have been written, so
        /// they are written only once per line.
        /// </summary>
        private bool m_Active;

        private uint m_NumCount;    // counter for index
        /// <summary>
        /// Date format captured whenever the index restarts from zero: 1 writes the time of day, 2
        /// writes the running index, and anything else writes the full date and time.
        /// </summary>
        private int m_DateMode;

        /// <summary>
        /// Looks up the data items it writes. It subscribes to changes of the log-active flag only
        /// when the file name, log mode and log-active items all exist; without that subscription
        /// the extension-based format choice and the state resets never run.
        /// </summary>
        public CanCmdDistance(BaseBo bo, ushort index, byte subindex, Enum var,
            int noechotrendvalue)
           : base(bo, index, subindex, Convert.ToInt32(var))
        {
            this.m_NoEchoTrendValue = noechotrendvalue;

            this.m_ItemDistance = this.GetDataItem<int>(var);
            this.m_ItemDistanceText = this.GetDataItem<string>(SELBERO.PF.UCL2M.Dtm.VAR.VarDistanceText);
            this.m_ItemTrend = this.GetDataItem<string>(SELBERO.PF.UCL2M.Dtm.VAR.VarTrendData);
            this.m_ItemNoEchoMode = this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarNoEchoMode);
            this.m_ItemFile = this.GetDataItem<string>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogFilename);
            if (m_ItemFile != null)
            {
                this.m_ItemLogMode = this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogMode);
                this.m_ItemLogDateMode = this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogDateMode);
                if (m_ItemLogMode != null)
                {
                    this.m_ItemLogActive = this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogActive);
                    if (m_ItemLogActive != null)
                    {
                        m_ItemLogActive.OfflineItemChanged += new Action<SELBERO.DTM.DataItems.DataItem>(ItemLogActive_OfflineItemChanged);
                    }
                }

            }
            // Created here, so the change handler and SetCmdData can clear it and append to it
            // without null checks.
            m_BeforeList = new List<SELBERO.DTM.General.Tuple<DateTime, int>>();

        }


        /// <summary>
        /// Returns true for any response of at least two bytes and false otherwise; logging errors
        /// are reported inside and do not change the result.
        /// </summary>
        protected override bool SetCmdData(byte[] response)
        {
            bool ret = false;

            if (response != null && response.Length >= 2)
            {
                // Reads the first two bytes as an unsigned 16-bit value in platform byte order, so
                // it is never negative; for example, bytes E8 03 give 1000 on a little-endian
                // machine.
                int value = System.BitConverter.ToUInt16(response, 0);
                // logvalue is what the trend item shows: status codes and zero set it to 0, while
                // value keeps the raw reading.
                int logvalue = value;

                if (m_ItemDistance != null)
                {
                    m_ItemDistance.ValueOnline = value;
                }

                if (m_ItemDistanceText != null)
                {
                    // A reading of 0 shows the item's default text and is trended as 0.
                    if (value > 0)
                    {
                        // 32762 to 32766 are status codes, each shown with its own label and
                        // trended as 0; any other positive value is shown in millimetres, so 1000
                        // becomes "1000 mm".
                        switch (value)
                        {
                            case 32762:
                                m_ItemDistanceText.ValueOnline = Bo.GetLangString(SELBERO.PF.UCL2M.Dtm.VAR.LabelDistanceErrorUV.ToString(), "Error (UV)");
                                logvalue = 0;
                                break;
                            case 32763:
                                m_ItemDistanceText.ValueOnline = Bo.GetLangString(SELBERO.PF.UCL2M.Dtm.VAR.LabelDistanceErrorOT.ToString(), "Error (OT)");
                                logvalue = 0;
                                break;
                            case 32766:
                                m_ItemDistanceText.ValueOnline = Bo.GetLangString(SELBERO.PF.UCL2M.Dtm.VAR.LabelDistanceErrorHW.ToString(), m_ErrorHWStr);
                                logvalue = 0;
                                break;
                            case 32765:
                                m_ItemDistanceText.ValueOnline = Bo.GetLangString(SELBERO.PF.UCL2M.Dtm.VAR.LabelDistanceErrorSE.ToString(), m_ErrorSEStr);
                                logvalue = 0;
                                break;
                            case 32764:
                                // The no-echo code chooses one of two labels from VarNoEchoMode,
                                // where 0 selects the plain no-echo text.
                                if (m_ItemNoEchoMode.Value == 0)
                                {
                                    m_ItemDistanceText.ValueOnline = Bo.GetLangString(SELBERO.PF.UCL2M.Dtm.VAR.LabelDistanceNoEcho.ToString(), m_NoEchoStr);
                                }
                                else
                                {
                                    m_ItemDistanceText.ValueOnline = Bo.GetLangString(SELBERO.PF.UCL2M.Dtm.VAR.LabelDistanceErrorNoEcho.ToString(), m_ErrorNoEchoStr);
                                }
                                logvalue = 0;
                                break;
                            // Values above 32766 also land here and are shown as plain millimetre
                            // readings.
                            default:
                                m_ItemDistanceText.ValueOnline = value.ToString() + " mm";
                                break;
                        }
                    }
                    else
                    {
                        m_ItemDistanceText.ValueOnline = m_ItemDistanceText.DefaultValueOnline;
                        logvalue = 0;
                    }
                }


                // One timestamp is shared by the trend entry, the file entry and the 'before'
                // buffer, so all three line up.
                DateTime recordDate = DateTime.Now;

                if (m_ItemTrend != null)
                {
                    // update trend data

                    StringBuilder b = new StringBuilder();
                    // The invariant culture keeps the date and time separators fixed whatever the
                    // system locale is.
                    b.Append(recordDate.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
                    b.Append("|");
                    b.Append(logvalue.ToString());
                    m_ItemTrend.ValueOnline = b.ToString();
                }


                // This item only exists when the constructor also found the file name and log mode
                // items, so those are used below without null checks.
                if (m_ItemLogActive != null)
                {
                    // execute logging to file, if activated

                    lock (m_LockObject)
                    {
                        if (m_ItemLogActive.Value != 0)     // if logging activated
                        {
                            bool curMatch = false;
                            bool checkMode = false;

                            // For the file, status codes are replaced by the configured no-echo
                            // trend value rather than 0; the replaced value is also what gets
                            // buffered and kept as the last measurement.
                            if ((value >= 32762) && (value <= 32766))
                            {
                                value = m_NoEchoTrendValue;
                            }
                            // Each mode sets curMatch (write this sample) and checkMode (use
                            // 'before'/'after' handling and the trace-line start marker). Modes
                            // not listed leave both false, which leaves only the break-marker
                            // branch.
                            int logMode = m_ItemLogMode.Value;
                            switch (logMode)
                            {
                                case 0:     // log permanently
                                    curMatch = true;
                                    break;

                                case 1:     // log in time intervals
                                    // The first sample of an interval session is always written
                                    // and starts the timer.
                                    if (m_Timer == null)
                                    {
                                        curMatch = true;
                                        checkMode = true;

                                        // start new timer
                                        m_Timer = new PerformanceTime();
                                        m_Timer.SetStart();
                                    }
                                    else
                                    {
                                        // Every sample is written until the elapsed time exceeds
                                        // the interval value times 100; a value of 50 gives a
                                        // limit of 5000. After that, samples count as
                                        // non-matching, run through the 'after' entries and then
                                        // switch logging off.
                                        if (m_Timer.TimeElapstMS > this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogTimeInterval).Value * 100)
                                        {
                                            checkMode = true;
                                        }
                                        else
                                        {
                                            curMatch = true;
                                        }
                                    }
                                    break;

                                case 3:     // log on change

                                    // Change mode: the first sample of a session never matches,
                                    // because there is no previous value to compare with.
                                    checkMode = true;
                                    if (m_LastMeasurementValue != null)
                                    {
                                        int toleranceUnit = this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogToleranceUnit).Value;
                                        int toleranceMode = this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogToleranceMode).Value;
                                        float cur = value;
                                        float last = (float)m_LastMeasurementValue;
                                        float boundary = this.GetDataItem<float>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogToleranceValue).Value;
                                        // Unit 0 compares the absolute difference: last 1000,
                                        // current 1006 and tolerance 5 match. Any other unit
                                        // compares the change in percent: last 1000 and current
                                        // 1060 is 6 percent, which matches a tolerance of 5.
                                        if (toleranceUnit == 0)
                                        {
                                            curMatch = Math.Abs(last - cur) > boundary;
                                        }
                                        else
                                        {
                                            // A previous value of 0 would be a division by zero,
                                            // so any non-zero reading counts as a change.
                                            if (last == 0)
                                            {
                                                curMatch = (cur != 0);
                                            }
                                            else
                                            {
                                                curMatch = Math.Abs(((cur - last) / last * 100)) > boundary;
                                            }
                                        }
                                    }
                                    break;

                                case 4:     // log with limit
                                    int limitMode = this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogLimitMode).Value;
                                    float cur4 = value;
                                    // Without a previous value, the last reading is taken as 0,
                                    // which is below any positive limit.
                                    float last4 = 0;
                                    float boundary4 = this.GetDataItem<float>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogLimitValue).Value;
                                    checkMode = true;
                                    if (m_LastMeasurementValue != null)
                                    {
                                        last4 = (float)m_LastMeasurementValue;
                                    }
                                    // Trigger 0 matches only the sample that crosses the limit:
                                    // with limit 500, last 480 and current 520 match rising, and
                                    // last 520 and current 480 match falling. Any other trigger
                                    // value matches every sample above the limit.
                                    if (this.GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogLimitTrigger).Value == 0)
                                    {
                                        if (last4 < boundary4)
                                        {
                                            curMatch = cur4 > boundary4;
                                        }
                                        else
                                        {
                                            curMatch = cur4 < boundary4;
                                        }
                                    }
                                    else
                                    {
                                        curMatch = cur4 > boundary4;
                                    }
                                    break;

                            }

                            // check mode

                            try
                            {
                                // A match writes the sample. A non-match writes an 'after' entry,
                                // ends the trace line or writes a break marker, depending on
                                // checkMode and m_LastWriteValue.
                                if (curMatch)
                                {
                                    Stream str = null;
                                    StreamWriter writer = null;
                                    XmlDocument xmldoc = null;
                                    XmlElement root = null;
                                    // The date mode is read only when the index restarts, so
                                    // changing it during a session does not mix formats within
                                    // that session.
                                    if (m_NumCount == 0)
                                    {
                                        m_DateMode = m_ItemLogDateMode.Value;
                                    }

                                    if (m_XmlMode)
                                    {
                                        // open xml
                                        xmldoc = new XmlDocument();
                                        // With no resolver, loading the file does not fetch
                                        // external resources that the document refers to.
                                        xmldoc.XmlResolver = null;
                                        xmldoc.Load(m_ItemFile.Value);
                                        // Entries are appended under a root element named DtmData;
                                        // if the file has no such root, WriteFileValue adds
                                        // nothing, but the document is still saved.
                                        root = xmldoc.SelectSingleNode("DtmData") as XmlElement;
                                    }
                                    else
                                    {
                                        // open stream writer
                                        str = new FileStream(m_ItemFile.Value, FileMode.Append, FileAccess.Write);
                                        // Opening in append mode keeps the content already in the
                                        // file and adds the new lines after it.
                                        writer = new StreamWriter(str);
                                    }

                                    try
                                    {
                                        SELBERO.DTM.General.Tuple<DateTime, int> actDat = new SELBERO.DTM.General.Tuple<DateTime, int>(recordDate, value);
                                        // In checked modes, a trace line starts at the oldest
                                        // buffered 'before' sample if there is one, otherwise at
                                        // this sample.
                                        if (checkMode)
                                        {
                                            if (m_BeforeList.Count > 0)
                                            {
                                                actDat = m_BeforeList[0];
                                            }

                                            if (!m_Active)
                                            {
                                                // The start marker is a -1 entry 10 ms before the
                                                // first point of the line; a first point at
                                                // 12:00:00.500 gets a marker at 12:00:00.490.
                                                m_Active = true;
                                                // write 'start' of traceline
                                                DateTime noEchoTime = actDat.Item1.AddMilliseconds(-10);
                                                if (m_XmlMode)
                                                {
                                                    WriteFileValue(xmldoc, root, noEchoTime, -1);
                                                }
                                                else
                                                {
                                                    WriteFileValue(writer, noEchoTime, -1);
                                                }

                                                // The buffer does not yet hold the current sample,
                                                // because that is added after the write step, so the
                                                // current sample is written only once, below.
                                                foreach (SELBERO.DTM.General.Tuple<DateTime, int> before in m_BeforeList)
                                                {
                                                    if (m_XmlMode)
                                                    {
                                                        WriteFileValue(xmldoc, root, before.Item1, before.Item2);
                                                    }
                                                    else
                                                    {
                                                        // write entry from 'before' list
                                                        WriteFileValue(writer, before.Item1, before.Item2);
                                                    }
                                                }
                                            }
                                        }

                                        if (m_XmlMode)
                                        {
                                            WriteFileValue(xmldoc, root, recordDate, value);
                                        }
                                        else
                                        {
                                            WriteFileValue(writer, recordDate, value);
                                        }
                                        // Recording this write opens the trace line for 'after'
                                        // and break handling and restarts the 'after' count.
                                        m_LastWriteValue = new SELBERO.DTM.General.Tuple<DateTime, int>(recordDate, value);
                                        m_AfterCount = 0;
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }
                                    finally
                                    {
                                        // Closing the writer flushes its buffered text into the
                                        // file; the XML document is also saved here, so both paths
                                        // reach the disk even when a write throws.
                                        if (str != null)
                                        {
                                            writer.Close();
                                            str.Close();
                                            str.Dispose();
                                        }

                                        if (xmldoc != null)
                                        {
                                            xmldoc.Save(m_ItemFile.Value);
                                        }
                                    }
                                }
                                else
                                {
                                    // no match

                                    if (checkMode && m_LastWriteValue != null)
                                    {
                                        // VarLogAfter sets how many non-matching samples are still
                                        // written after the last match.
                                        int nrAfter = GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogAfter).Value;
                                        if (nrAfter > 0)    // check mode
                                        {
                                            // With an 'after' count of 2, the next two
                                            // non-matching samples are written and the third ends
                                            // the trace line.
                                            if (m_AfterCount < nrAfter)
                                            {
                                                Stream str = null;
                                                StreamWriter writer = null;
                                                XmlDocument xmldoc = null;
                                                XmlElement root = null;

                                                if (m_XmlMode)
                                                {
                                                    xmldoc = new XmlDocument();
                                                    xmldoc.XmlResolver = null;
                                                    xmldoc.Load(m_ItemFile.Value);
                                                    root = xmldoc.SelectSingleNode("DtmData") as XmlElement;
                                                }
                                                else
                                                {
                                                    // write entry from 'after' list
                                                    str = new FileStream(m_ItemFile.Value, FileMode.Append, FileAccess.Write);
                                                    writer = new StreamWriter(str);
                                                }
                                                try
                                                {
                                                    if (m_XmlMode)
                                                    {
                                                        WriteFileValue(xmldoc, root, recordDate, value);
                                                    }
                                                    else
                                                    {
                                                        WriteFileValue(writer, recordDate, value);
                                                    }
                                                    m_LastWriteValue = new SELBERO.DTM.General.Tuple<DateTime, int>(recordDate, value);
                                                    m_AfterCount = (m_AfterCount + 1);
                                                }
                                                catch (Exception ex)
                                                {
                                                    throw ex;
                                                }
                                                finally
                                                {
                                                    if (str != null)
                                                    {
                                                        writer.Close();
                                                        str.Close();
                                                        str.Dispose();
                                                    }

                                                    if (xmldoc != null)
                                                    {
                                                        xmldoc.Save(m_ItemFile.Value);
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // entry for active log ended
                                                m_Active = false;
                                                // Ending a line in interval mode also clears the
                                                // log-active flag, which ends the session.
                                                if (m_ItemLogMode.Value == 1)
                                                {
                                                    m_ItemLogActive.Value = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            m_Active = false;
                                            if (m_ItemLogMode.Value == 1)
                                            {
                                                m_ItemLogActive.Value = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Reached in modes that never set checkMode, or in checked
                                        // modes before anything was written; the break marker is
                                        // only written while a trace line is open.
                                        if (m_LastWriteValue != null)
                                        {
                                            // break trace line
                                            DateTime noEchoTime = m_LastWriteValue.Item1.AddMilliseconds(10);
                                            // The -1 marker is placed 10 ms after the last written
                                            // entry; clearing m_LastWriteValue at the end makes it
                                            // a one-time marker until the next write.
                                            Stream str = null;
                                            StreamWriter writer = null;
                                            XmlDocument xmldoc = null;
                                            XmlElement root = null;

                                            if (m_XmlMode)
                                            {
                                                xmldoc = new XmlDocument();
                                                xmldoc.XmlResolver = null;
                                                xmldoc.Load(m_ItemFile.Value);
                                                root = xmldoc.SelectSingleNode("DtmData") as XmlElement;
                                            }
                                            else
                                            {
                                                str = new FileStream(m_ItemFile.Value, FileMode.Append, FileAccess.Write);
                                                writer = new StreamWriter(str);
                                            }

                                            try
                                            {
                                                if (m_XmlMode)
                                                {
                                                    WriteFileValue(xmldoc, root, noEchoTime, -1);
                                                }
                                                else
                                                {
                                                    WriteFileValue(writer, noEchoTime, -1);
                                                }
                                                m_AfterCount = (m_AfterCount + 1);
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }
                                            finally
                                            {
                                                if (str != null)
                                                {
                                                    writer.Close();
                                                    str.Close();
                                                    str.Dispose();
                                                }

                                                if (xmldoc != null)
                                                {
                                                    xmldoc.Save(m_ItemFile.Value);
                                                }
                                            }
                                            m_LastWriteValue = null;
                                        }
                                    }
                                }
                            }                           
                            catch (Exception ex)
                            {
                                // Any failure to open, write or save the file is shown once, and
                                // logging is switched off, so later samples do not keep hitting
                                // the same file error.
                                ToolFunctions.ShowErrorMessage(this.Bo.DTMModule,
                                    SELBERO.PF.UCL2M.Dtm.VAR.MsgLogWriteError.ToString(),
                                    ex.Message);
                                m_ItemLogActive.Value = 0;
                            }

                            // This runs for every sample while logging is on, whether it was
                            // written or not.
                            int beforeCount = GetDataItem<int>(SELBERO.PF.UCL2M.Dtm.VAR.VarLogBefore).Value;
                            // check, if entry is necessary for 'before' list
                            if (beforeCount > 0)
                            {
                                // The buffer holds the readings that led up to the present one, so
                                // a later match can start its trace line with them; with a count
                                // of 3 and a, b, c buffered, adding d drops a.
                                m_BeforeList.Add(new SELBERO.DTM.General.Tuple<DateTime, int>(recordDate, value));
                                // Keeps only the newest beforeCount entries.
                                while (m_BeforeList.Count > beforeCount)
                                {
                                    m_BeforeList.RemoveAt(0);
                                }
                            }
                            // Stored after the file step, so the change and limit checks of the
                            // next response compare against this reading.
                            m_LastMeasurementValue = value;


                        }
                        else
                        {
                            // While logging is off, the index is reset, so the next session
                            // numbers from 1 and reads the date mode again.
                            m_NumCount = 0;
                        }

                    }

                }

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Builds "stamp|distance" and advances the shared index on every call, so the index counts
        /// every file entry, including markers and 'before' entries.
        /// </summary>
        private string FormatTrendData(DateTime date, int distance)
        {
            StringBuilder b = new StringBuilder();
            // At the top of the uint range the index wraps to 1 rather than 0, because 0 is the
            // value that makes SetCmdData read the date mode again.
            if (m_NumCount == uint.MaxValue)
            {
                m_NumCount = 1;
            }
            else
            {
                m_NumCount++;
            }
            
            // For a distance of 1000, mode 1 gives "HH:mm:ss.fff|1000", mode 2 gives "7|1000" for
            // the seventh entry, and any other mode gives the full date and time before "|1000".
            switch (m_DateMode)
            {
                case 1: // date TIME 
                    b.Append(date.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));
                    break;
                case 2: // index mode
                    b.Append(m_NumCount.ToString());
                    break;
                default:
                    b.Append(date.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
                    break;
            }
            b.Append("|");

            b.Append(distance.ToString());
            return b.ToString();
        }

        /// <summary>
        /// Writes one line per entry. In CSV mode the key and the entry are each quoted and joined
        /// by ';', as in "VarTrendData";"…|1000"; otherwise the line is VarTrendData=…|1000.
        /// </summary>
        private void WriteFileValue(StreamWriter writer, DateTime date, int distance)
        {
            if (m_CsvMode)
            {
                writer.WriteLine("\"" + SELBERO.PF.UCL2M.Dtm.VAR.VarTrendData.ToString() + "\";\"" + FormatTrendData(date, distance) + "\"");
            }
            else
            {
                writer.WriteLine(SELBERO.PF.UCL2M.Dtm.VAR.VarTrendData.ToString() + "=" + FormatTrendData(date, distance));
            }

        }

        /// <summary>
        /// Appends one Item element, named after the trend variable, with the formatted entry as
        /// its text; when the root is null nothing is added and the index does not advance.
        /// </summary>
        private void WriteFileValue(XmlDocument doc, XmlElement root, DateTime date, int distance)
        {
            if (root != null)
            {
                XmlElement ele = doc.CreateElement("Item");
                ele.SetAttribute("name", SELBERO.PF.UCL2M.Dtm.VAR.VarTrendData.ToString());
                ele.InnerText = FormatTrendData(date, distance);
                root.AppendChild(ele);

            }
        }

        /// <summary>
        /// Switching the flag off drops the interval timer. Switching it on picks the file format
        /// from the extension, compared in lower case, and clears m_Active, so the first checked
        /// write emits a start marker. Both cases reset the buffer and the last values.
        /// </summary>
        private void ItemLogActive_OfflineItemChanged(SELBERO.DTM.DataItems.DataItem obj)
        {
            this.Tracer.TraceIn();

            if (m_ItemLogActive.Value == 0)		// if inactive
            {
                m_Timer = null;
            }
            else
            {
                // An extension other than .csv or .xml gives key=value lines through the stream
                // writer.
                m_CsvMode = (Path.GetExtension(m_ItemFile.Value).ToLower() == ".csv");
                m_XmlMode = (Path.GetExtension(m_ItemFile.Value).ToLower() == ".xml");
                m_Active = false;
            }

            m_LastMeasurementValue = null;
            m_BeforeList.Clear();
            m_AfterCount = 0;
            m_LastWriteValue = null;
            this.Tracer.TraceOut();
        }

    }
}
