/*
 * A suppression area made of start point, amplitude and length, with an Index fixed at
 * construction and a DrawRectangle left for drawing code to fill. It can be created empty, copied
 * from another area under a new index, or parsed from the pipe-separated text that ToString
 * writes; for example, "120|40|30" gives StartPoint 120, Amplitude 40 and Length 30.
 */
using System;
using System.Linq;
using System.Text;

using System.Diagnostics.CodeAnalysis;

using SELBERO.DTM.General;

using System.Drawing;

namespace SELBERO.PF.UCL2M.Dtm
{
    public class SuppressionArea
    {
        public readonly int Index;

        /// <summary>
        /// Startpoint for suppression area
        /// </summary>
        public int StartPoint;
        /// <summary>
        /// Amplitude for suppression area
        /// </summary>
        public int Amplitude;
        /// <summary>
        /// Length of suppression area
        /// </summary>
        public int Length;

        /// <summary>
        /// DrawRectangle
        /// </summary>
        public Rectangle DrawRectangle;

        #region c'tor

        public SuppressionArea(int index)
        {
            this.Index = index;
        }

        /// <summary>
        /// DrawRectangle is not copied, so the copy starts with an empty rectangle until it is set
        /// again.
        /// </summary>
        public SuppressionArea(int index, SuppressionArea src)
        {
            this.Index = index;
            this.StartPoint = src.StartPoint;
            this.Amplitude = src.Amplitude;
            this.Length = src.Length;
        }

        public SuppressionArea(int index, String data)
        {
            // There is no length check: text with fewer than three fields throws
            // IndexOutOfRangeException, and extra fields are ignored.
            string[] values = data.Split('|');
            int count = 0;
            this.Index = index;
            this.StartPoint = ToolFunctions.ToInt(values[count++]);
            this.Amplitude = ToolFunctions.ToInt(values[count++]);
            this.Length = ToolFunctions.ToInt(values[count++]);
        }

        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.StartPoint.ToString());
            sb.Append("|");
            sb.Append(this.Amplitude.ToString());
            sb.Append("|");
            sb.Append(this.Length.ToString());
            return sb.ToString();
        }
    }
}
