/*
 * Parses and formats echo records carried as pipe-separated text. An EchoArray reads a header of
 * six integers (echo count, selected index, distance, amplitude, quality, error) followed by four
 * integers per echo, turning each group into an EchoInfo, and ToString writes the same layout
 * back. EchoInfoCalc starts from one EchoInfo and folds further ones into it, tracking the
 * amplitude range, a count and whether any of them was not suppressed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

using SELBERO.DTM.General;

namespace SELBERO.PF.UCL2M.Dtm
{
    public class EchoArray
    {
        public readonly int SelectedIndex;
        public readonly int Distance;
        public readonly int Amplitude;
        public readonly int Quality;
        public readonly int Error;
        public readonly List<EchoInfo> EchoList;

        public EchoArray(string data)
        {
            string[] values = data.Split('|');

            EchoList = new List<EchoInfo>();
            // With fewer than six fields all header values stay 0 and the list stays empty, so an
            // empty or short string yields an empty array instead of an exception.
            if (values.Length >= 6)
            {
                int idx = 0;
                int count = 0;

                count = ToolFunctions.ToInt(values[idx++]);
                SelectedIndex = ToolFunctions.ToInt(values[idx++]);
                Distance = ToolFunctions.ToInt(values[idx++]);
                Amplitude = ToolFunctions.ToInt(values[idx++]);
                Quality = ToolFunctions.ToInt(values[idx++]);
                Error = ToolFunctions.ToInt(values[idx++]);

                // The header count is only an upper bound: echo n is read only if fields 6+4n
                // through 9+4n exist. Example: count 3 with 14 fields passes the checks for 10 and
                // 14 fields, giving two echoes; the third would need 18 and is skipped.
                for (int n = 0; n < count; n += 1)
                {
                    if (values.Length >= 6 + ((n + 1) * 4))
                    {
                        // idx stays in step with n because the length check can only fail from
                        // some n onward, never for an earlier echo.
                        EchoList.Add(new EchoInfo(values, idx));
                        idx += 4;
                    }
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The written count is the number of parsed echoes, not the header count, and every
            // field ends with a separator; parsed back, this gives a trailing empty field, which
            // the length checks tolerate.
            sb.Append(this.EchoList.Count.ToString());
            sb.Append("|");
            sb.Append(this.SelectedIndex.ToString());
            sb.Append("|");
            sb.Append(this.Distance.ToString());
            sb.Append("|");
            sb.Append(this.Amplitude.ToString());
            sb.Append("|");
            sb.Append(this.Quality.ToString());
            sb.Append("|");
            sb.Append(this.Error.ToString());
            sb.Append("|");
            foreach (EchoInfo echo in this.EchoList)
            {
                sb.Append(echo.Distance.ToString());
                sb.Append("|");
                sb.Append(echo.Amplitude.ToString());
                sb.Append("|");
                sb.Append(echo.Quality.ToString());
                sb.Append("|");
                sb.Append(echo.IsSuppressed.ToString());
                sb.Append("|");
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// One echo's four integers; the second constructor copies another EchoInfo field by field.
    /// </summary>
    public class EchoInfo
    {
        public int Distance;
        public int Amplitude;
        public int Quality;
        public int IsSuppressed;

        /// <summary>
        /// Reads items[pos] through items[pos+3] without bounds checks, so the caller must make
        /// sure all four exist.
        /// </summary>
        public EchoInfo(String[] items, int pos)
        {
            Distance = ToolFunctions.ToInt(items[pos++]);
            Amplitude = ToolFunctions.ToInt(items[pos++]);
            Quality = ToolFunctions.ToInt(items[pos++]);
            IsSuppressed = ToolFunctions.ToInt(items[pos++]);
        }

        public EchoInfo(EchoInfo info)
        {
            Distance = info.Distance;
            Amplitude = info.Amplitude;
            Quality = info.Quality;
            IsSuppressed = info.IsSuppressed;
        }
    }

    /// <summary>
    /// Aggregate of several EchoInfo values seeded from the first one.
    /// </summary>
    public class EchoInfoCalc : EchoInfo
    {
        #region Members

        public int MaxAmplitude;
        public int MinAmplitude;
        public int EchoInfoCount;

        #endregion

        #region c'tor

        public EchoInfoCalc(EchoInfo info)
            : base(info)
        {
            this.MaxAmplitude = this.Amplitude;
            this.MinAmplitude = this.Amplitude;

            // The seed counts as the first echo.
            EchoInfoCount = 1;
        }

        #endregion

        #region Methods

        public void AddEchoInfo(EchoInfo echoinfo)
        {
            this.EchoInfoCount += 1;

            // IsSuppressed becomes 0 once any added echo has 0 and never goes back, so the
            // aggregate reads as suppressed only if the seed and every added echo were.
            if (echoinfo.IsSuppressed == 0)
            {
                this.IsSuppressed = 0;
            }
            // Example: seed amplitude 50, then 80 and 30 added: the maximum becomes 80, then 30
            // takes the else branch and the minimum becomes 30.
            if (echoinfo.Amplitude > this.MaxAmplitude)
            {
                this.MaxAmplitude = echoinfo.Amplitude;
            }
            else if (echoinfo.Amplitude < this.MinAmplitude)
            {
                this.MinAmplitude = echoinfo.Amplitude;
            }
            // Amplitude and Quality become the last added echo's values, not averages; Distance
            // keeps the seed's value.
            this.Amplitude = echoinfo.Amplitude;
            this.Quality = echoinfo.Quality;
        }

        #endregion
    }
}
