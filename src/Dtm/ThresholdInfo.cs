/*
 * Threshold settings read either from a 17-byte device block or from the pipe-separated text that
 * the byte constructor stores in Hashkey. Both paths fill the near and far slope and distance, ten
 * threshold offsets and a sensitivity, so Hashkey serves as a text form that can be parsed back
 * and compared. GetThreshold picks one offset by beam width.
 */
using System;
using System.Linq;
using System.Text;

using SELBERO.DTM.General;

namespace SELBERO.PF.UCL2M.Dtm
{
    public class ThresholdInfo
    {
        public readonly int SlopeNear;
        public readonly int DistanceNear;

        public readonly int SlopeFar;
        public readonly int DistanceFar;

        public readonly int[] ThresholdOffset;
        public readonly int Sensitivity;

        public readonly String Hashkey = "";

        public ThresholdInfo(Byte[] data)
        {
            ThresholdOffset = new int[10];
            // Layout: slope, two distance bytes, slope, two distance bytes, ten offsets,
            // sensitivity, which adds up to 17. Shorter input leaves every value 0 and Hashkey
            // empty, and bytes past the 17th are ignored.
            if (data.Length >= 17)
            {
                int idx = 0;
                this.SlopeNear = data[idx++];
                this.DistanceNear = ToolFunctions.MakeWord(data[idx], data[idx + 1]);
                idx += 2;
                this.SlopeFar = data[idx++];
                this.DistanceFar = ToolFunctions.MakeWord(data[idx], data[idx + 1]);
                idx += 2;
                for (int n = 0; n < 10; n += 1)
                {
                    ThresholdOffset[n] = data[idx++];
                }
                this.Sensitivity = data[idx++];

                StringBuilder sb = new StringBuilder();
                sb.Append(this.SlopeNear.ToString());
                sb.Append("|");
                sb.Append(this.DistanceNear.ToString());
                sb.Append("|");
                sb.Append(this.SlopeFar.ToString());
                sb.Append("|");
                sb.Append(this.DistanceFar.ToString());
                sb.Append("|");
                for (int n = 0; n < 10; n += 1)
                {
                    sb.Append(ThresholdOffset[n].ToString());
                    sb.Append("|");
                }
                sb.Append(this.Sensitivity.ToString());

                Hashkey = sb.ToString();
            }
        }

        public ThresholdInfo(String data)
        {
            string[] values = data.Split('|');
            ThresholdOffset = new int[10];
            // Fifteen fields are needed: four slope and distance values, ten offsets and the
            // sensitivity. Hashkey takes the input as given, so extra fields stay in the key even
            // though they are not parsed.
            if (values.Length >= 15)
            {
                int idx = 0;
                Hashkey = data;
                this.SlopeNear = ToolFunctions.ToInt(values[idx++]);
                this.DistanceNear = ToolFunctions.ToInt(values[idx++]);
                this.SlopeFar = ToolFunctions.ToInt(values[idx++]);
                this.DistanceFar = ToolFunctions.ToInt(values[idx++]);
                for (int n = 0; n < 10; n += 1)
                {
                    ThresholdOffset[n] = ToolFunctions.ToInt(values[idx++]);
                }
                this.Sensitivity = ToolFunctions.ToInt(values[idx++]);
            }
        }

        public int GetThreshold(int beamwidth)
        {
            int threshold = 0;
            // Maps beam width to an offset index in steps of ten: 10 to 19 give index 0 and 100 to
            // 109 give index 9, while widths below 10 or from 110 up return 0.
            beamwidth = (beamwidth / 10) - 1;
            if ((beamwidth >= 0) && (beamwidth < 10))
            {
                threshold = ThresholdOffset[beamwidth];
            }
            return threshold;
        }
    }
}
