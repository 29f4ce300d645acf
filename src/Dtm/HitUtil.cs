/*
 * Geometry helpers for mouse hit tests in integer screen coordinates. PointInLine decides whether
 * a point lies within a thick segment: it rejects points outside the segment's bounding box
 * widened by the half width, accepts points near either end, treats horizontal and vertical
 * segments by the box alone, and otherwise derives the perpendicular distance from the law of
 * cosines.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using System.Drawing;

namespace SELBERO.PF.UCL2M.Dtm
{
    public class HitUtil
    {
        public static Point LineMidpoint(Point lp1, Point lp2)
        {
            // Integer division truncates, so (1,1) and (4,4) give (2,2).
            return new Point() { X = (lp1.X + lp2.X) / 2, Y = ((lp1.Y + lp2.Y) / 2) };
        }

        /// <summary>
        /// Tests the axis-aligned square of side 2*radius centred on center, edges included; with
        /// center (0,0) and radius 3, point (3,3) counts as a hit although it lies about 4.24 away.
        /// </summary>
        public static bool CircleHitPoint(Point center, float radius, Point hitpoint)
        {
            double minx = center.X - radius;
            double maxx = center.X + radius;
            if ((hitpoint.X < minx) ||
                (hitpoint.X > maxx))
            {
                return false;
            }

            double miny = center.Y - radius;
            double maxy = center.Y + radius;
            if ((hitpoint.Y < miny) ||
                (hitpoint.Y > maxy))
            {
                return false;
            }

            return true;
        }

        public static bool PointInLine(Point linepoint1, Point linepoint2, Point testpoint, float halflinewidth)
        {
            Point p1 = linepoint1;
            Point p2 = linepoint2;
            Point tp = testpoint;

            double minx = Math.Min(p1.X, p2.X) - halflinewidth;
            double maxx = Math.Max(p1.X, p2.X) + halflinewidth;
            if ((testpoint.X < minx) ||
                (testpoint.X > maxx))
            {
                return false;
            }

            double miny = Math.Min(p1.Y, p2.Y) - halflinewidth;
            double maxy = Math.Max(p1.Y, p2.Y) + halflinewidth;
            if ((testpoint.Y < miny) ||
                (testpoint.Y > maxy))
            {
                return false;
            }

            if (CircleHitPoint(p1, halflinewidth, tp))
            {
                return true;
            }
            if (CircleHitPoint(p2, halflinewidth, tp))
            {
                return true;
            }

            double AB, AC, AD, BD, CD;

            // Once the box test has passed, a horizontal or vertical segment's box already is the
            // hit area, so these branches return true whenever they are entered.
            if (p1.Y == p2.Y)
            {
                // Horizontal line
                double minx2 = Math.Min(p1.X, p2.X) - halflinewidth;
                double maxx2 = Math.Max(p1.X, p2.X) + halflinewidth;
                if ((tp.X >= minx2) && (tp.X <= maxx2))
                {
                    return true;
                }

                return false;
            }
            else if (p1.X == p2.X)
            {
                // Vertical line
                double miny2 = Math.Min(p1.Y, p2.Y) - halflinewidth;
                double maxy2 = Math.Max(p1.Y, p2.Y) + halflinewidth;
                if ((tp.Y >= miny2) && (tp.Y <= maxy2))
                {
                    return true;
                }

                return false;
            }


            // With A = p1, B = p2 and D = the test point, AB, BD and CD hold squared lengths while
            // AC and AD hold the lengths themselves.
            double XBD, YBD;
            //Calculate the distance from the unknown point to B
            XBD = Math.Abs(p2.X - tp.X);
            YBD = Math.Abs(p2.Y - tp.Y);
            BD = (Math.Pow(XBD, 2) + Math.Pow(YBD, 2));

            //Calculate the distance from A to B
            double XAB, YAB;
            XAB = Math.Abs(p1.X - p2.X);
            YAB = Math.Abs(p1.Y - p2.Y);
            AB = (Math.Pow(XAB, 2) + Math.Pow(YAB, 2));
            AC = Math.Sqrt(AB);

            //Calculate the distance from A to the unknown point
            double XAD, YAD;
            XAD = Math.Abs(p1.X - tp.X);
            YAD = Math.Abs(p1.Y - tp.Y);
            CD = (Math.Pow(XAD, 2) + Math.Pow(YAD, 2));
            AD = Math.Sqrt(CD);

            // Law of cosines: BD² = AB² + AD² − 2·AB·AD·cos(angle at A), so this is the cosine of
            // the angle at p1. AC is non-zero because p1 and p2 differ here, and AD is non-zero
            // for a non-negative half width because a point on p1 was already accepted.
            double diff = (BD - AB - CD) / (-2 * AC * AD);

            double diff_angle = Math.Acos(diff);
            // The sine of that angle times AD is the distance to the line through p1 and p2.
            // Example: p1 (0,0), p2 (10,10), test (10,0): cosine 0.707, angle 45°, distance
            // 10·0.707 ≈ 7.07.
            double min_dist = Math.Sin(diff_angle) * AD;

            if (min_dist <= halflinewidth)
            {
                return true;
            }

            return false;
        }
    }
}
