/*
 * A resize handle drawn as a small square around a point. The static SquareWidth, 6 by default,
 * sets the square's size; setting Point builds the hit rectangle centred on the point, which Draw
 * paints and Contains tests. SizeDirection, fixed at construction, chooses the resize cursor and
 * how CalculateMoveOffset maps a mouse offset.
 */
using System;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;

namespace SELBERO.PF.UCL2M.Dtm
{
    public class SizePoint
    {
        /// <summary>
        /// The static constructor runs before first use, so the half width is already 3 when the
        /// first instance builds its rectangle.
        /// </summary>
        static SizePoint()
        {
            SquareWidth = 6;
        }

        private Point m_Point = Point.Empty;
        /// <summary>
        /// Size strech point 
        /// </summary>
        public Point Point
        {
            get
            {
                return m_Point;
            }
            set
            {
                // The hit rectangle is only rebuilt when the point changes or is not built yet.
                // Changing SquareWidth later does not resize existing handles.
                if (m_Point != value || m_SizeRect.IsEmpty)
                {
                    m_Point = value;
                    // Location is the point minus the half width; with width 6 and point (10,10)
                    // the rectangle is (7,7,6,6), reaching 13 on each axis.
                    m_SizeRect = new Rectangle(m_Point.X - m_HalfSquareWidth, m_Point.Y - m_HalfSquareWidth,
                        m_SquareWidth, m_SquareWidth);
                }
            }
        }

        #region static members

        private static int m_SquareWidth;
        private static int m_HalfSquareWidth;

        /// <summary>
        /// Drawn width of SizePoint
        /// </summary>
        static public int SquareWidth
        {
            get
            {
                return m_SquareWidth;
            }
            set
            {
                // The half width truncates: width 6 covers pixels p-3 to p+2, one more before the
                // point than after, while width 7 covers p-3 to p+3 symmetrically.
                if (m_SquareWidth != value)
                {
                    m_SquareWidth = value;
                    m_HalfSquareWidth = value / 2;
                }
            }
        }

        #endregion

        #region constructor

        public SizePoint(Point pt, enumSizeDirection sizedirection)
        {
            // Assigning the property rather than the field builds the rectangle; because it starts
            // empty, even Point.Empty gets one.
            this.Point = pt;
            this.SizeDirection = sizedirection;
        }

        #endregion

        #region methods

        public void Draw(Graphics gr)
        {
            // Works on a copy so the inset below does not alter the stored hit rectangle.
            Rectangle rect = new Rectangle(m_SizeRect.Location, m_SizeRect.Size);

            gr.DrawRectangle(Pens.Blue, rect);
            // The fill starts one pixel inside so it does not cover the left and top edges of the
            // blue outline.
            rect.X += 1;
            rect.Y += 1;
            rect.Width -= 1;
            rect.Height -= 1;

            gr.FillRectangle(Brushes.YellowGreen, rect);
        }

        public Point CalculateMoveOffset(Point offset)
        {
            Point pt = Point.Empty;

            // North keeps only the vertical offset, East and West only the negated horizontal one,
            // NorthEast and NorthWest both; other directions, such as South, fall to default and
            // give (0,0). Example: offset (5,-3) for NorthEast gives (-5,-3).
            switch (this.SizeDirection)
            {
                case enumSizeDirection.North:
                    pt = new Point(0, offset.Y);
                    break;
                case enumSizeDirection.East:
                case enumSizeDirection.West:
                    pt = new Point(-offset.X, 0);
                    break;
                case enumSizeDirection.NorthEast:
                case enumSizeDirection.NorthWest:
                    pt = new Point(-offset.X, offset.Y);
                    break;
                default:
                    break;
            }

            return pt;
        }

        #endregion

        #region members

        private Rectangle m_SizeRect = Rectangle.Empty;
        public readonly enumSizeDirection SizeDirection;

        #endregion

        public bool Contains(Point pt)
        {
            // Rectangle.Contains includes the left and top edges but excludes the right and bottom
            // ones.
            return m_SizeRect.Contains(pt);
        }

        public Cursor SizeCursor
        {
            get
            {
                // SizeNS is also the result for any direction not listed below.
                Cursor cursor = Cursors.SizeNS;

                switch (SizeDirection)
                {
                    case enumSizeDirection.North:
                    case enumSizeDirection.South:
                        cursor = Cursors.SizeNS;
                        break;

                    case enumSizeDirection.NorthEast:
                    case enumSizeDirection.SouthWest:
                        cursor = Cursors.SizeNESW;
                        break;

                    case enumSizeDirection.East:
                    case enumSizeDirection.West:
                        cursor = Cursors.SizeWE;
                        break;

                    case enumSizeDirection.SouthEast:
                    case enumSizeDirection.NorthWest:
                        cursor = Cursors.SizeNWSE;
                        break;

                    default:
                        break;
                }

                return cursor;
            }
        }

    }

}
