/*
 * Plots echo samples as vertical bars of amplitude (0 to 100) over distance, together with a
 * threshold curve and ten rectangular suppression areas. The user can select echoes, select,
 * resize, merge and delete areas, pan with the right mouse button and pick a zoom.
 * UIDataItem_Update receives variables, parses echo samples into m_EchoInfoCalcList (merged per
 * distance), stores threshold, beam width and area values, and then calls SetScale. SetScale
 * derives the pixel scales and offsets that GetPoint uses for every data-to-pixel mapping, then
 * rebuilds area rectangles and resize handles through CalculateDrawingAreas. Mouse handlers edit
 * the pixel rectangles of selected areas directly, and OnMouseUp converts them back into values
 * written with WriteVariable.
 */
namespace SELBERO.PF.UCL2M.UI.Controls
{
    using SELBERO.BaseUI;
    using SELBERO.BaseUI.Classes;
    using SELBERO.BaseUI.GenericControl;
    using SELBERO.DTM.General;
    using SELBERO.PF.UCL2M.Dtm;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The plot's data origin lies 50 pixels right of the left edge and 50 pixels above the bottom
    /// edge, and 100 pixels of width and height in total are kept for margins. Amplitude runs
    /// upwards from 0 to 100. Distance runs to the right from 0 to m_RangeMax, stretched by m_Zoom
    /// and shifted by m_MoveOffset.
    /// </summary>
    [ComVisible(false)]
    public class ctrlEchoDiagramm : BaseVariableControl
    {
        private const int CRAND = 50;
        /// <summary>
        /// Every parsed sample, newest last; it also serves as the lock object in
        /// AddEchoArrayEntry, OnMouseDown and ResetEchoArray. In display mode 0 AddEchoArrayEntry
        /// replaces it with a new list, so a reference obtained earlier through EchoArrayList no
        /// longer receives later samples.
        /// </summary>
        private List<EchoArray> m_EchoArrayList = new List<EchoArray>();
        /// <summary>
        /// Echoes of all samples merged by distance. SortedList keeps keys ascending, so an echo's
        /// position here is its rank by distance. That position is what m_SelectedEchoIndex,
        /// m_SelectedDistanceEchoIndex and the drawing loops use, and it shifts when a nearer
        /// distance is added.
        /// </summary>
        private SortedList<int, EchoInfoCalc> m_EchoInfoCalcList = new SortedList<int, EchoInfoCalc>();
        /// <summary>
        /// Position in m_EchoInfoCalcList of the echo that the latest sample itself marks as
        /// selected, or -1 when the sample marks none; that echo is drawn in the selected colours.
        /// </summary>
        private int m_SelectedDistanceEchoIndex = -1;
        /// <summary>
        /// Pixels per distance unit at the current zoom; m_ScaleX100 is the same at 100% zoom and
        /// m_ScaleY is pixels per amplitude unit. All three come from SetScale.
        /// </summary>
        private float m_ScaleX = 1f;
        private float m_ScaleX100 = 1f;
        private float m_ScaleY = 1f;
        /// <summary>
        /// Beam width selector: 1 picks m_MediumBeamWidth, 2 picks m_WideBeamWidth and any other
        /// value picks m_SmallBeamWidth; the picked value is passed to ThresholdInfo.GetThreshold.
        /// </summary>
        private int m_BeamWidth;
        private int m_SmallBeamWidth;
        private int m_MediumBeamWidth;
        private int m_WideBeamWidth;
        /// <summary>
        /// Ten areas created in OnInitialised with indexes 1 to 10. The selection holds the same
        /// objects as this list, so edits to a selected area show here too.
        /// </summary>
        private List<SuppressionArea> m_SuppressionAreaList;
        /// <summary>
        /// Parallel to m_SuppressionAreaList: for each area, the names of its three variables, in
        /// the order that UIDataItem_Update reads as start point, amplitude and length.
        /// </summary>
        private List<List<string>> m_SuppressionAreaVarList;
        /// <summary>
        /// Currently selected areas, or null when nothing is selected; MenuMergeAreas_Click leaves
        /// an empty list instead of null.
        /// </summary>
        private List<SuppressionArea> m_SelectedSuppressionAreaList;
        /// <summary>
        /// Resize handles of the selected areas, seven per area, rebuilt by
        /// CalculateSelectionSizePoints whenever rectangles change.
        /// </summary>
        private List<SizePoint> m_SelectionSizePointList;
        /// <summary>
        /// Copy of the handle grabbed with the left mouse button; it is non-null only during a
        /// resize drag and is cleared in OnMouseUp.
        /// </summary>
        private SizePoint m_SelectedSizePoint;
        /// <summary>
        /// Mouse position of the previous drag step, so each OnMouseMove applies only the movement
        /// since the last event.
        /// </summary>
        private Point m_SelectedSizeMouseLastPoint = Point.Empty;
        /// <summary>
        /// Set while a drag changes the pixel rectangles. OnMouseUp turns rectangles back into
        /// start point and length, or into amplitude, only for the axis flagged here, and then
        /// clears the flag.
        /// </summary>
        private bool m_SelectedSuppressionAreaXChanged;
        private bool m_SelectedSuppressionAreaYChanged;
        /// <summary>
        /// Position in m_EchoInfoCalcList of the echo chosen by the user, shown as a light grey
        /// band behind its bar and returned by SelectedEchoInfo.
        /// </summary>
        private int m_SelectedEchoIndex;
        /// <summary>
        /// Pixel position of distance 0 and amplitude 0, set by SetScale to 50 and Height - 50.
        /// </summary>
        private int m_OffsetX;
        private int m_OffsetY;
        /// <summary>
        /// Distance covered by the plot width at 100% zoom; SetScale derives it back from
        /// m_ScaleX100, so it comes to about m_RangeMax.
        /// </summary>
        private int m_XMax;
        /// <summary>
        /// Pixel width of the whole range at the current zoom, used to limit panning in OnMouseMove
        /// and MenuZoom_Click.
        /// </summary>
        private int m_XMaxPhy;
        /// <summary>
        /// Pixel height of amplitude 100, which is also the largest height a dragged area may get.
        /// </summary>
        private int m_YMaxPhy;
        private const float CAREALINEWIDTH = 3f;
        /// <summary>
        /// Localised texts, empty until OnLanguageIdChange runs.
        /// </summary>
        private string m_LabelAmplitude = "";
        private string m_LabelEchoDistance = "";
        private string m_LabelSampleCount = "";
        /// <summary>
        /// Largest distance on the axis; SetScale divides by it.
        /// </summary>
        private int m_RangeMax = 500;
        /// <summary>
        /// Non-zero when suppression areas are in effect; only then do DrawAreas draw them and
        /// GetEchoReserve count them.
        /// </summary>
        private int m_EchoSuppression;
        /// <summary>
        /// 0 makes each new sample replace all earlier ones; any other value accumulates samples
        /// and merges their echoes.
        /// </summary>
        private int m_EchoDisplayMode;
        /// <summary>
        /// Zoom in percent, changed only by MenuZoom_Click, to 100, 200, 300, 400 or 500.
        /// </summary>
        private int m_Zoom = 100;
        /// <summary>
        /// Null when no threshold text is held; then no threshold line is drawn and GetEchoReserve
        /// ignores the threshold.
        /// </summary>
        private ThresholdInfo m_ThresholdInfo;
        /// <summary>
        /// Read only by CalculateSuppressionAreas: half the width of the window put around each
        /// echo, and the margin added to its amplitude.
        /// </summary>
        private int m_AutoLengthOffset = 5;
        private int m_AutoAmplitudeOffset = 5;
        /// <summary>
        /// Plot area computed by SetScale. It clips the threshold line, areas and echoes, so zoomed
        /// or panned content outside it stays hidden.
        /// </summary>
        private RectangleF m_ClipRectangle;
        /// <summary>
        /// Button held since OnMouseDown, or None after OnMouseUp; OnMouseMove uses it to choose
        /// between resizing (left) and panning (right).
        /// </summary>
        private MouseButtons m_MouseDown;
        private Point m_MouseDownPosition;
        /// <summary>
        /// Horizontal pan in pixels, which GetPoint adds when usexoffset is true; dragging keeps it
        /// at or below 0. m_MouseDownMoveOffset holds its value from the moment the button went
        /// down.
        /// </summary>
        private int m_MoveOffset;
        private int m_MouseDownMoveOffset;
        /// <summary>
        /// Shift state from the last key event; a left click on an area with Shift held adds that
        /// area to the selection.
        /// </summary>
        private bool m_ShiftKey;
        private readonly Color CCOLORFONT = Color.FromArgb(80, 80, 80);

        /// <summary>
        /// Raised after the sample lists change through UIDataItem_Update or ResetEchoArray.
        /// </summary>
        public event EventHandler EchoArrayListChanged;

        /// <summary>
        /// Raised on a click on an echo, and also whenever the samples change, even if the chosen
        /// echo stays the same.
        /// </summary>
        public event EventHandler SelectedEchoInfoChanged;

        /// <summary>
        /// Raised when areas are selected by click, merged or deleted; the
        /// SelectedSuppressionAreaIndex setter does not raise it.
        /// </summary>
        public event EventHandler SelectedSuppressionAreaChanged;

        public ctrlEchoDiagramm()
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer draws the whole diagram in
            // OnPaint without flicker. ResizeRedraw repaints on every size change, and Selectable
            // lets the control take focus, so OnKeyDown sees Delete and Shift.
            this.InitializeComponent();
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.Selectable, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.BackgroundImageLayout = ImageLayout.None;
            base.Name = "ctrlEchoDiagramm";
            base.Size = new Size(0x155, 0x7a);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Parses one sample line, merges its echoes into m_EchoInfoCalcList and recomputes both
        /// selection indexes by distance, because positions in the sorted list shift when new
        /// distances arrive.
        /// </summary>
        private void AddEchoArrayEntry(string entry)
        {
            lock (this.m_EchoArrayList)
            {
                EchoArray sample = new EchoArray(entry);
                // Taken before the lists may be replaced, so the user's chosen echo can be found
                // again by its distance.
                EchoInfo selectedEcho = this.SelectedEchoInfo;
                EchoInfo sampleSelectedEcho = null;
                // In display mode 0 the new sample replaces everything, and old positions lose
                // their meaning; this is why the selection is matched by distance below.
                if (this.m_EchoDisplayMode == 0)
                {
                    this.m_EchoArrayList = new List<EchoArray>();
                    this.m_EchoInfoCalcList = new SortedList<int, EchoInfoCalc>();
                }
                this.m_EchoArrayList.Add(sample);
                // 0xff in SelectedIndex means the sample marks no echo.
                if ((sample.SelectedIndex != 0xff) && (sample.EchoList.Count > 0))
                {
                    sampleSelectedEcho = sample.EchoList[sample.SelectedIndex];
                }
                // An echo at a distance not seen before starts a new entry; an echo at a known
                // distance is handed to that entry's AddEchoInfo.
                foreach (EchoInfo echo in sample.EchoList)
                {
                    if (!this.m_EchoInfoCalcList.ContainsKey(echo.Distance))
                    {
                        this.m_EchoInfoCalcList.Add(echo.Distance, new EchoInfoCalc(echo));
                    }
                    else
                    {
                        this.m_EchoInfoCalcList[echo.Distance].AddEchoInfo(echo);
                    }
                }
                // Both indexes are rebuilt by walking the keys in ascending order and comparing
                // distances; position counts entries, not distance units.
                this.m_SelectedDistanceEchoIndex = -1;
                this.m_SelectedEchoIndex = -1;
                int position = 0;
                foreach (KeyValuePair<int, EchoInfoCalc> pair in this.m_EchoInfoCalcList)
                {
                    EchoInfoCalc calc = pair.Value;
                    if ((selectedEcho != null) && (selectedEcho.Distance == calc.Distance))
                    {
                        this.m_SelectedEchoIndex = position;
                    }
                    if ((sampleSelectedEcho != null) && (sampleSelectedEcho.Distance == calc.Distance))
                    {
                        this.m_SelectedDistanceEchoIndex = position;
                    }
                    position++;
                }
                // If the user's echo is gone, the selection falls back to the sample's marked
                // echo, or else to position 0. Because the test is > 0, a marked echo at position
                // 0 and no mark at all both give 0. Example: the old choice is at a distance no
                // longer present and the sample marks position 2, so m_SelectedEchoIndex becomes
                // 2.
                if (this.m_SelectedEchoIndex == -1)
                {
                    this.m_SelectedEchoIndex = (this.m_SelectedDistanceEchoIndex > 0) ? this.m_SelectedDistanceEchoIndex : 0;
                }
            }
        }

        /// <summary>
        /// Builds the resize handles around each selected area from its DrawRectangle. The
        /// rectangle's Location is its bottom-left corner, because rectangles grow upwards from the
        /// baseline.
        /// </summary>
        private void CalculateSelectionSizePoints()
        {
            this.m_SelectionSizePointList = new List<SizePoint>();
            if (this.m_SelectedSuppressionAreaList != null)
            {
                foreach (SuppressionArea area in this.m_SelectedSuppressionAreaList)
                {
                    // Corners go bottom-left, top-left, top-right, bottom-right, the same open
                    // outline that DrawAreas draws.
                    List<Point> corners = new List<Point>();
                    Point point = area.DrawRectangle.Location;
                    corners.Add(point);
                    point.Y -= area.DrawRectangle.Height;
                    corners.Add(point);
                    point.X += area.DrawRectangle.Width;
                    corners.Add(point);
                    point.Y += area.DrawRectangle.Height;
                    corners.Add(point);
                    // Each corner gets a handle, and each of the three sides between corners gets
                    // one at its midpoint, seven in all. In order: bottom-left West, left side
                    // West, top-left NorthWest, top side North, top-right NorthEast, right side
                    // East, bottom-right East.
                    for (int i = 0; i < corners.Count; i++)
                    {
                        point = corners[i];
                        enumSizeDirection direction = enumSizeDirection.West;
                        switch (i)
                        {
                            case 1:
                                direction = enumSizeDirection.NorthWest;
                                break;

                            case 2:
                                direction = enumSizeDirection.NorthEast;
                                break;

                            case 3:
                                direction = enumSizeDirection.East;
                                break;
                        }
                        // The two bottom handles are raised 3 pixels above the baseline.
                        if ((i == 0) || (i == (corners.Count - 1)))
                        {
                            point.Y -= 3;
                        }
                        this.m_SelectionSizePointList.Add(new SizePoint(point, direction));
                        if (i < (corners.Count - 1))
                        {
                            point = HitUtil.LineMidpoint(corners[i], corners[i + 1]);
                            // The direction carries over from the corner unless changed here, so
                            // the left-side midpoint after corner 0 keeps West.
                            switch (i)
                            {
                                case 1:
                                    direction = enumSizeDirection.North;
                                    break;

                                case 2:
                                    direction = enumSizeDirection.East;
                                    break;
                            }
                            this.m_SelectionSizePointList.Add(new SizePoint(point, direction));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts every area's start point, length and amplitude into a pixel rectangle at the
        /// current scale and pan, then rebuilds the handles. It must run after any change of scale,
        /// pan, area values or selection, or outlines and handles sit at outdated positions.
        /// </summary>
        private void CalculateDrawingAreas()
        {
            if (this.m_SuppressionAreaList != null)
            {
                foreach (SuppressionArea area in this.m_SuppressionAreaList)
                {
                    // An area needs a positive start point, amplitude and length to get a
                    // rectangle; otherwise it gets Rectangle.Empty, which DrawAreas skips.
                    if (((area.StartPoint > 0) && (area.Amplitude > 0)) && (area.Length > 0))
                    {
                        // GetPoint gives the baseline point at the start distance, so Location is
                        // the bottom-left corner and the height counts upwards from there.
                        area.DrawRectangle = new Rectangle(this.GetPoint(area.StartPoint, 0, true, true), this.GetSize(area.Length, area.Amplitude));
                    }
                    else
                    {
                        area.DrawRectangle = Rectangle.Empty;
                    }
                }
            }
            this.CalculateSelectionSizePoints();
        }

        /// <summary>
        /// Scales a distance span and an amplitude span to pixels without any offset, for rectangle
        /// sizes.
        /// </summary>
        private Size GetSize(int width, int height)
        {
            return new Size((int) (this.m_ScaleX * width), (int) (this.m_ScaleY * height));
        }

        /// <summary>
        /// Maps distance x and amplitude y to a pixel, subtracting y because screen y grows
        /// downwards. With usezoom false it uses the 100% scale; with usexoffset false it ignores
        /// panning, which keeps grid and titles fixed. Example with Width 600, Height 300,
        /// m_RangeMax 500 and zoom 100: m_ScaleX is 1 and m_ScaleY is 2, so GetPoint(250, 50) is
        /// (50 + 250, 250 - 100) = (300, 150).
        /// </summary>
        private Point GetPoint(int x, int y, bool usezoom = true, bool usexoffset = true)
        {
            if (usezoom)
            {
                return new Point(this.m_OffsetX + (usexoffset ? this.m_MoveOffset : 0) + ((int) (this.m_ScaleX * x)), this.m_OffsetY - ((int) (this.m_ScaleY * y)));
            }
            return new Point(this.m_OffsetX + (usexoffset ? this.m_MoveOffset : 0) + ((int) (this.m_ScaleX100 * x)), this.m_OffsetY - ((int) (this.m_ScaleY * y)));
        }

        /// <summary>
        /// Draws the threshold curve as a polyline. It stays level at the beam-dependent threshold
        /// up to DistanceNear, then falls by SlopeNear amplitude units per 1000 distance units and,
        /// past DistanceFar, by SlopeFar. Once it reaches Sensitivity it stays there up to
        /// m_RangeMax. GetEchoReserve evaluates the same curve.
        /// </summary>
        private void DrawThresholdLine(Graphics gr)
        {
            if (this.m_ThresholdInfo != null)
            {
                Color color = Color.FromArgb(100, 115, 140);
                gr.SetClip(this.m_ClipRectangle);
                using (Pen pen = new Pen(color, 3f))
                {
                    int beamWidth = 0;
                    // Same beam width choice as in GetEchoReserve; both must stay alike, or the
                    // drawn line no longer matches the computed reserve.
                    switch (this.m_BeamWidth)
                    {
                        case 1:
                            beamWidth = this.m_MediumBeamWidth;
                            break;

                        case 2:
                            beamWidth = this.m_WideBeamWidth;
                            break;

                        default:
                            beamWidth = this.m_SmallBeamWidth;
                            break;
                    }
                    int threshold = this.m_ThresholdInfo.GetThreshold(beamWidth);
                    int offsetFar = 0;
                    int offsetSensitivity = 0;
                    int distanceoffset = 0;
                    List<Point> list = new List<Point>();
                    list.Add(this.GetPoint(0, threshold, true, true));
                    list.Add(this.GetPoint(this.m_ThresholdInfo.DistanceNear, threshold, true, true));
                    // Distance at which the near slope reaches Sensitivity; adding 0.5 before the
                    // int cast rounds non-negative values. Example: threshold 80, Sensitivity 20,
                    // DistanceNear 100 and SlopeNear 200 give 100 + 60 * 1000 / 200 = 400.
                    distanceoffset = this.m_ThresholdInfo.DistanceNear + ((int) ((((float) (threshold - this.m_ThresholdInfo.Sensitivity)) * 1000f) / ((float) this.m_ThresholdInfo.SlopeNear) + 0.5f));
                    // With DistanceFar 600 in that example, 400 < 600, so the points are (0,80),
                    // (100,80), (400,20) and (m_RangeMax,20).
                    if (distanceoffset < this.m_ThresholdInfo.DistanceFar)
                    {
                        list.Add(this.GetPoint(distanceoffset, this.m_ThresholdInfo.Sensitivity, true, true));
                        list.Add(this.GetPoint(this.m_RangeMax, this.m_ThresholdInfo.Sensitivity, true, true));
                    }
                    else
                    {
                        // The near slope has not reached Sensitivity by DistanceFar, so the curve
                        // value there is computed and the far slope continues from it. Example:
                        // threshold 80, DistanceNear 100, DistanceFar 300 and SlopeNear 200 give
                        // 80 - 40 = 40. With Sensitivity 20 and SlopeFar 100, the curve reaches 20
                        // at 300 + 20 * 1000 / 100 = 500.
                        offsetFar = threshold - ((int) ((((float) (this.m_ThresholdInfo.DistanceFar - this.m_ThresholdInfo.DistanceNear)) / 1000f) * ((float) this.m_ThresholdInfo.SlopeNear) + 0.5f));
                        list.Add(this.GetPoint(this.m_ThresholdInfo.DistanceFar, offsetFar, true, true));
                        offsetSensitivity = this.m_ThresholdInfo.DistanceFar + ((int) ((((float) (offsetFar - this.m_ThresholdInfo.Sensitivity)) * 1000f) / ((float) this.m_ThresholdInfo.SlopeFar) + 0.5f));
                        list.Add(this.GetPoint(offsetSensitivity, this.m_ThresholdInfo.Sensitivity, true, true));
                        // The final level segment is added only when Sensitivity is reached before
                        // m_RangeMax; otherwise the line ends at offsetSensitivity.
                        if (offsetSensitivity < this.m_RangeMax)
                        {
                            list.Add(this.GetPoint(this.m_RangeMax, this.m_ThresholdInfo.Sensitivity, true, true));
                        }
                    }
                    gr.DrawLines(pen, list.ToArray());
                }
                gr.ResetClip();
            }
        }

        /// <summary>
        /// Draws each area as three sides of its rectangle, open at the baseline, followed by the
        /// handles of the selection. Nothing is drawn while m_EchoSuppression is 0, handles
        /// included.
        /// </summary>
        private void DrawAreas(Graphics gr)
        {
            if ((this.m_EchoSuppression != 0) && (this.m_SuppressionAreaList != null))
            {
                Color color = Color.FromArgb(200, 140, 100);
                gr.SetClip(this.m_ClipRectangle);
                using (Pen pen = new Pen(color, CAREALINEWIDTH))
                {
                    for (int i = 0; i < this.m_SuppressionAreaList.Count; i++)
                    {
                        SuppressionArea area = this.m_SuppressionAreaList[i];
                        // Areas that CalculateDrawingAreas left empty are skipped.
                        if (area.DrawRectangle != Rectangle.Empty)
                        {
                            Point point = area.DrawRectangle.Location;
                            List<Point> list = new List<Point>();
                            list.Add(point);
                            point.Y -= area.DrawRectangle.Height;
                            list.Add(point);
                            point.X += area.DrawRectangle.Width;
                            list.Add(point);
                            point.Y += area.DrawRectangle.Height;
                            list.Add(point);
                            gr.DrawLines(pen, list.ToArray());
                        }
                    }
                }
                if ((this.m_SelectedSuppressionAreaList != null) && (this.m_SelectionSizePointList != null))
                {
                    foreach (SizePoint point2 in this.m_SelectionSizePointList)
                    {
                        point2.Draw(gr);
                    }
                }
                gr.ResetClip();
            }
        }

        /// <summary>
        /// Draws one bar per distance while holding the lock on m_EchoInfoCalcList. First comes a
        /// light band behind the user's echo, then a range line up to MaxAmplitude where samples
        /// differ, with the bar up to MinAmplitude over it. Last comes the sample count, when more
        /// than one sample is held.
        /// </summary>
        private void DrawEchos(Graphics gr)
        {
            lock (this.m_EchoInfoCalcList)
            {
                if ((this.m_EchoInfoCalcList != null) && (this.m_EchoInfoCalcList.Count > 0))
                {
                    gr.SetClip(this.m_ClipRectangle);
                    Color selectedColor = Color.Red;
                    Color selectedRangeColor = Color.LightPink;
                    Color unsuppressedColor = Color.Black;
                    Color unsuppressedRangeColor = Color.FromArgb(100, 100, 100);
                    Color suppressedRangeColor = Color.FromArgb(170, 170, 170);
                    Color suppressedColor = Color.FromArgb(70, 70, 70);
                    // Finds the user's echo by position and draws a light band about 10 pixels
                    // wider than a bar, from the baseline to 5 pixels above MaxAmplitude. Drawing
                    // it first puts it behind every bar.
                    for (int j = 0; j < this.m_EchoInfoCalcList.Count; j++)
                    {
                        EchoInfoCalc calc = this.m_EchoInfoCalcList[this.m_EchoInfoCalcList.Keys[j]];
                        if (this.m_SelectedEchoIndex == j)
                        {
                            using (Pen pen = new Pen(Color.FromArgb(220, 220, 220), (this.m_ScaleX - 1f) + 10f))
                            {
                                Point point = this.GetPoint(calc.Distance, 0, true, true);
                                Point point2 = this.GetPoint(calc.Distance, calc.MaxAmplitude, true, true);
                                Point point3 = new Point(point2.X, point2.Y - 5);
                                gr.DrawLine(pen, point, point3);
                            }
                            break;
                        }
                    }
                    // Bar width follows the zoomed distance scale: m_ScaleX is truncated and
                    // reduced by 1, with 0.1 as the floor. Example: m_ScaleX 5.8 gives 4, and
                    // m_ScaleX 0.8 gives -1, so 0.1 is used.
                    float width = ((int) this.m_ScaleX) - 1;
                    if (width < 0f)
                    {
                        width = 0.1f;
                    }
                    using (Pen selectedPen = new Pen(selectedColor, width))
                    {
                        using (Pen unsuppressedPen = new Pen(unsuppressedColor, width))
                        {
                            using (Pen suppressedPen = new Pen(suppressedColor, width))
                            {
                                for (int k = 0; k < this.m_EchoInfoCalcList.Count; k++)
                                {
                                    EchoInfoCalc calc2 = this.m_EchoInfoCalcList[this.m_EchoInfoCalcList.Keys[k]];
                                    // Where MaxAmplitude and MinAmplitude differ, a lighter line
                                    // up to MaxAmplitude is drawn first. The bar up to
                                    // MinAmplitude then covers its lower part, so only the stretch
                                    // between the two stays in the range colour.
                                    if (calc2.MaxAmplitude != calc2.MinAmplitude)
                                    {
                                        Color rangeColor = suppressedRangeColor;
                                        // The echo that the latest sample marks takes the selected
                                        // colours regardless of its suppression state; otherwise
                                        // IsSuppressed 0 picks the unsuppressed colours.
                                        if (k == this.m_SelectedDistanceEchoIndex)
                                        {
                                            rangeColor = selectedRangeColor;
                                        }
                                        else if (calc2.IsSuppressed == 0)
                                        {
                                            rangeColor = unsuppressedRangeColor;
                                        }
                                        using (Pen pen5 = new Pen(rangeColor, width))
                                        {
                                            Point point4 = this.GetPoint(calc2.Distance, 0, true, true);
                                            Point point5 = this.GetPoint(calc2.Distance, calc2.MaxAmplitude, true, true);
                                            gr.DrawLine(pen5, point4, point5);
                                        }
                                    }
                                    Pen barPen = suppressedPen;
                                    if (k == this.m_SelectedDistanceEchoIndex)
                                    {
                                        barPen = selectedPen;
                                    }
                                    else if (calc2.IsSuppressed == 0)
                                    {
                                        barPen = unsuppressedPen;
                                    }
                                    Point point6 = this.GetPoint(calc2.Distance, 0, true, true);
                                    Point point7 = this.GetPoint(calc2.Distance, calc2.MinAmplitude, true, true);
                                    gr.DrawLine(barPen, point6, point7);
                                }
                            }
                        }
                    }
                    gr.ResetClip();
                }
                // The label's %s placeholder takes the number of samples held; the text goes to
                // the top-left corner of the control.
                if ((this.m_EchoArrayList != null) && (this.m_EchoArrayList.Count > 1))
                {
                    using (Font font = new Font(base.Font.FontFamily, 10f, FontStyle.Regular))
                    {
                        using (Brush brush = new SolidBrush(this.CCOLORFONT))
                        {
                            StringFormat format = new StringFormat();
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Near;
                            gr.DrawString(this.m_LabelSampleCount.Replace("%s", this.m_EchoArrayList.Count.ToString()), font, brush, (float) 0f, (float) 0f, format);
                            gr.ResetTransform();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the grid, axis numbers, axis titles and the zoom percent. Amplitude grid and
        /// titles use the unzoomed, unpanned mapping, so they stay put; distance numbers use the
        /// zoomed, panned mapping, so they move with the bars.
        /// </summary>
        private void DrawCoordinates(Graphics gr)
        {
            using (Pen pen = new Pen(Color.FromArgb(200, 200, 200), 0.1f))
            {
                using (Brush brush = new SolidBrush(this.CCOLORFONT))
                {
                    int amplitude = 0;
                    int distance = 0;
                    Point point;
                    StringFormat format = new StringFormat();
                    using (Font font = new Font(base.Font.FontFamily, 7f, FontStyle.Regular))
                    {
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Center;
                        gr.DrawLine(pen, this.GetPoint(0, 0, false, false), this.GetPoint(0, 100, false, false));
                        // Eleven grid lines at amplitude 0, 10, ..., 100, each spanning m_XMax,
                        // with each number right-aligned 5 pixels left of the axis.
                        for (int i = 0; i <= 10; i++)
                        {
                            point = this.GetPoint(0, amplitude, false, false);
                            gr.DrawLine(pen, this.GetPoint(0, amplitude, false, false), this.GetPoint(this.m_XMax, amplitude, false, false));
                            gr.DrawString((i * 10).ToString(), font, brush, (float) (point.X - 5), (float) point.Y, format);
                            amplitude += 10;
                        }
                        // Clip for the distance numbers: it starts 10 pixels left of the axis, so
                        // the 0 stays visible, and reaches from the top of the plot down to the
                        // bottom edge of the control, so the text below the baseline shows.
                        gr.SetClip(new RectangleF(40f, (((float) base.Height) - (this.m_ScaleY * 100f)) - 50f, this.m_ScaleX100 * this.m_RangeMax, (this.m_ScaleY * 100f) + 50f));
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Near;
                        // The label step shrinks with zoom (100, then 50 from 200%, then 25 from
                        // 350%) and grows with range (times 2 above 1000, 5 above 2000, 10 above
                        // 5000). Example: zoom 400 and m_RangeMax 3000 give 25 * 5 = 125, so the
                        // numbers are 0, 125, ..., 3000.
                        int labelStep = 100;
                        if (this.m_Zoom >= 200)
                        {
                            if (this.m_Zoom >= 350)
                            {
                                labelStep = 25;
                            }
                            else
                            {
                                labelStep = 50;
                            }
                        }
                        if (this.m_RangeMax > 5000)
                        {
                            labelStep *= 10;
                        }
                        else if (this.m_RangeMax > 2000)
                        {
                            labelStep *= 5;
                        }
                        else if (this.m_RangeMax > 1000)
                        {
                            labelStep *= 2;
                        }
                        for (int j = 0; j <= (this.m_RangeMax / labelStep); j++)
                        {
                            point = this.GetPoint(distance, 0, true, true);
                            gr.DrawString((j * labelStep).ToString(), font, brush, point.X, point.Y + 5, format);
                            distance += labelStep;
                        }
                        gr.ResetClip();
                    }
                    using (Font font2 = new Font(base.Font.FontFamily, 10f, FontStyle.Regular))
                    {
                        point = this.GetPoint(0, 50, false, false);
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        // The rotation comes first and the translation is appended, so the text
                        // turns around the origin and is then moved to 30 pixels left of the axis
                        // at amplitude 50. ResetTransform undoes both before the next text.
                        gr.RotateTransform(-90f);
                        gr.TranslateTransform((float) (point.X - 30), (float) point.Y, MatrixOrder.Append);
                        gr.DrawString(this.m_LabelAmplitude, font2, brush, (float) 0f, (float) 0f, format);
                        gr.ResetTransform();
                        // The distance title is centred under the middle of the unzoomed range, 30
                        // pixels below the baseline; the zoom percent goes to the bottom-right
                        // corner.
                        point = this.GetPoint(this.m_RangeMax / 2, 0, false, false);
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        gr.DrawString(this.m_LabelEchoDistance, font2, brush, (float) point.X, (float) (point.Y + 30), format);
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Far;
                        gr.DrawString(this.m_Zoom.ToString() + "%", font2, brush, (float) (base.Width - 2), (float) (base.Height - 2), format);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the cursor from any handle under the pointer. With the left button held it resizes
        /// the selected areas by the dragged handle; with the right button held it pans the plot.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor cursor = Cursors.Arrow;
            foreach (SizePoint point in this.m_SelectionSizePointList)
            {
                if (point.Contains(e.Location))
                {
                    cursor = point.SizeCursor;
                    break;
                }
            }
            base.Cursor = cursor;
            switch (this.m_MouseDown)
            {
                case MouseButtons.Left:
                    if (this.m_SelectedSizePoint != null)
                    {
                        // The last point minus the current point is the movement since the
                        // previous event. The handle's CalculateMoveOffset turns it into the
                        // offset applied below, and the current position becomes the new
                        // reference.
                        Point sizePointOffset = this.m_SelectedSizeMouseLastPoint;
                        sizePointOffset.Offset(-e.X, -e.Y);
                        sizePointOffset = this.m_SelectedSizePoint.CalculateMoveOffset(sizePointOffset);
                        this.m_SelectedSizeMouseLastPoint = e.Location;
                        // All selected areas change by the same pixel amount. West moves the left
                        // edge and changes width by the opposite amount, so the right edge stays;
                        // North changes only the height; the corner handles combine both.
                        switch (this.m_SelectedSizePoint.SizeDirection)
                        {
                            case enumSizeDirection.North:
                                this.m_SelectedSuppressionAreaYChanged = true;
                                foreach (SuppressionArea current in this.m_SelectedSuppressionAreaList)
                                {
                                    current.DrawRectangle.Height += sizePointOffset.Y;
                                }
                                break;

                            case enumSizeDirection.East:
                                this.m_SelectedSuppressionAreaXChanged = true;
                                foreach (SuppressionArea area in this.m_SelectedSuppressionAreaList)
                                {
                                    area.DrawRectangle.Width += sizePointOffset.X;
                                }
                                break;

                            case enumSizeDirection.West:
                                this.m_SelectedSuppressionAreaXChanged = true;
                                foreach (SuppressionArea area2 in this.m_SelectedSuppressionAreaList)
                                {
                                    area2.DrawRectangle.X += sizePointOffset.X;
                                    area2.DrawRectangle.Width -= sizePointOffset.X;
                                }
                                break;

                            case enumSizeDirection.NorthEast:
                                this.m_SelectedSuppressionAreaYChanged = true;
                                this.m_SelectedSuppressionAreaXChanged = true;
                                foreach (SuppressionArea area3 in this.m_SelectedSuppressionAreaList)
                                {
                                    area3.DrawRectangle.Width += sizePointOffset.X;
                                    area3.DrawRectangle.Height += sizePointOffset.Y;
                                }
                                break;

                            case enumSizeDirection.NorthWest:
                                this.m_SelectedSuppressionAreaYChanged = true;
                                this.m_SelectedSuppressionAreaXChanged = true;
                                foreach (SuppressionArea area4 in this.m_SelectedSuppressionAreaList)
                                {
                                    area4.DrawRectangle.X += sizePointOffset.X;
                                    area4.DrawRectangle.Width -= sizePointOffset.X;
                                    area4.DrawRectangle.Height += sizePointOffset.Y;
                                }
                                break;
                        }
                        // Keeps each rectangle right of the axis by moving a left edge back to
                        // m_OffsetX and shortening the width by the overshoot, so the right edge
                        // stays. It also holds height between 2 and m_YMaxPhy and width at 2 or
                        // more. Example: X 45 and width 30 with m_OffsetX 50 become X 50 and width
                        // 25.
                        foreach (SuppressionArea area5 in this.m_SelectedSuppressionAreaList)
                        {
                            if (area5.DrawRectangle.X < this.m_OffsetX)
                            {
                                area5.DrawRectangle.Width += -this.m_OffsetX + area5.DrawRectangle.X;
                                area5.DrawRectangle.X = this.m_OffsetX;
                            }
                            if (area5.DrawRectangle.Height < 2)
                            {
                                area5.DrawRectangle.Height = 2;
                            }
                            else if (area5.DrawRectangle.Height > this.m_YMaxPhy)
                            {
                                area5.DrawRectangle.Height = this.m_YMaxPhy;
                            }
                            if (area5.DrawRectangle.Width < 2)
                            {
                                area5.DrawRectangle.Width = 2;
                            }
                        }
                        this.CalculateSelectionSizePoints();
                        base.Invalidate();
                    }
                    break;

                // The pan offset follows the horizontal drag from the press position. It is
                // accepted only while it stays at or below 0 and the right end of the range
                // (offset plus m_XMaxPhy) stays beyond Width - 100. Example: at Width 600 and 200%
                // zoom, m_XMaxPhy is 1100, so offsets from -599 to 0 pass. At 100%, m_XMaxPhy is
                // 500 and no offset passes, so there is no panning.
                case MouseButtons.Right:
                    if ((((e.X - this.m_MouseDownPosition.X) + this.m_MouseDownMoveOffset) + this.m_XMaxPhy) > (base.Width - 100))
                    {
                        if (((e.X - this.m_MouseDownPosition.X) + this.m_MouseDownMoveOffset) <= 0)
                        {
                            this.m_MoveOffset = (e.X - this.m_MouseDownPosition.X) + this.m_MouseDownMoveOffset;
                            this.CalculateDrawingAreas();
                            base.Invalidate();
                        }
                        break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Finishes a resize. Pixel rectangles of the selected areas are converted back into values
        /// and written to the Mem dataset, only for the axes that changed; mouse and drag state is
        /// reset in every case.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool changed = false;
            if (this.m_SelectedSuppressionAreaXChanged)
            {
                changed = true;
                this.m_SelectedSuppressionAreaXChanged = false;
                foreach (SuppressionArea area in this.m_SelectedSuppressionAreaList)
                {
                    // Inverse of GetPoint: remove the axis offset and the pan, divide by the
                    // zoomed scale and round. Example: with m_ScaleX 2.2, pan -200 and X 290, the
                    // start point is (290 - 50 + 200) / 2.2 = 200.
                    area.StartPoint = (int) ((((float) (area.DrawRectangle.X - this.m_OffsetX) - this.m_MoveOffset) / this.m_ScaleX) + 0.5);
                    area.Length = (int) ((((float) area.DrawRectangle.Width) / this.m_ScaleX) + 0.5);
                    base.WriteVariable(enumDataset.Mem, "VarSuppressionStartPoint" + area.Index, area.StartPoint);
                    base.WriteVariable(enumDataset.Mem, "VarSuppressionLength" + area.Index, area.Length);
                }
            }
            if (this.m_SelectedSuppressionAreaYChanged)
            {
                changed = true;
                this.m_SelectedSuppressionAreaYChanged = false;
                foreach (SuppressionArea area2 in this.m_SelectedSuppressionAreaList)
                {
                    // Height divided by m_ScaleY and rounded gives the amplitude; the rectangle
                    // itself is not rebuilt from the rounded values here.
                    area2.Amplitude = (int) ((((float) area2.DrawRectangle.Height) / this.m_ScaleY) + 0.5);
                    base.WriteVariable(enumDataset.Mem, "VarSuppressionAmplitude" + area2.Index, area2.Amplitude);
                }
            }
            if (changed)
            {
                base.Invalidate();
            }
            this.m_MouseDown = MouseButtons.None;
            this.m_SelectedSizePoint = null;
            this.m_SelectedSizeMouseLastPoint = Point.Empty;
        }

        /// <summary>
        /// Saves the pan and position for a drag. With the left button it selects an echo, grabs a
        /// handle or selects an area; with the right button it offers merging when several areas
        /// are selected and the click is on a handle.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.m_MouseDownMoveOffset = this.m_MoveOffset;
            this.m_MouseDownPosition = e.Location;
            this.m_SelectedSizeMouseLastPoint = e.Location;
            this.m_MouseDown = e.Button;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        bool hit = false;
                        bool redraw = false;
                        bool sizePointHit = false;
                        lock (this.m_EchoArrayList)
                        {
                            // The hit box for a bar is 6 pixels wide around its x and runs from 3
                            // pixels above MaxAmplitude down by the scaled Amplitude plus 6. The
                            // first entry in ascending distance that contains the click wins.
                            foreach (KeyValuePair<int, EchoInfoCalc> pair in this.m_EchoInfoCalcList)
                            {
                                Point point = this.GetPoint(pair.Value.Distance, pair.Value.MaxAmplitude, true, true);
                                Rectangle rect = new Rectangle(point.X - 3, point.Y - 3, 6, ((int) (this.m_ScaleY * pair.Value.Amplitude)) + 6);
                                if (rect.Contains(e.X, e.Y))
                                {
                                    this.m_SelectedEchoIndex = this.m_EchoInfoCalcList.IndexOfKey(pair.Key);
                                    hit = true;
                                    break;
                                }
                            }
                        }
                        if (hit)
                        {
                            this.OnSelectedEchoInfoChanged(new EventArgs());
                            redraw = true;
                        }
                        // A grabbed handle starts a resize and keeps the click from selecting
                        // another area; an echo hit prevents neither.
                        if (this.m_SelectionSizePointList != null)
                        {
                            foreach (SizePoint point2 in this.m_SelectionSizePointList)
                            {
                                if (point2.Contains(e.Location))
                                {
                                    this.m_SelectedSizePoint = new SizePoint(point2.Point, point2.SizeDirection);
                                    sizePointHit = true;
                                    break;
                                }
                            }
                        }
                        // The outline test checks the three drawn sides with 1.5 pixels of
                        // tolerance; the first area hit in list order is taken and the loop stops.
                        // A click that hits no area leaves the current selection as it is.
                        if (!sizePointHit)
                        {
                            hit = false;
                            for (int i = 0; i < this.m_SuppressionAreaList.Count; i++)
                            {
                                SuppressionArea area = this.m_SuppressionAreaList[i];
                                if (((area.StartPoint >= 0) && (area.Amplitude > 0)) && (area.Length > 0))
                                {
                                    List<Point> list = new List<Point>();
                                    list.Add(this.GetPoint(area.StartPoint, 0, true, true));
                                    list.Add(this.GetPoint(area.StartPoint, area.Amplitude, true, true));
                                    list.Add(this.GetPoint(area.StartPoint + area.Length, area.Amplitude, true, true));
                                    list.Add(this.GetPoint(area.StartPoint + area.Length, 0, true, true));
                                    for (int j = 0; j < (list.Count - 1); j++)
                                    {
                                        if (HitUtil.PointInLine(list[j], list[j + 1], e.Location, 1.5f))
                                        {
                                            hit = true;
                                            // Shift adds the area to the current selection, if
                                            // there is one.
                                            if (!this.m_ShiftKey || this.m_SelectedSuppressionAreaList == null)
                                            {
                                                this.m_SelectedSuppressionAreaList = new List<SuppressionArea>();
                                            }
                                            this.m_SelectedSuppressionAreaList.Add(area);
                                            break;
                                        }
                                    }
                                }
                                // Rebuilding the drawing areas also rebuilds the handles for the
                                // new selection before listeners are told.
                                if (hit)
                                {
                                    this.CalculateDrawingAreas();
                                    this.OnSelectedSuppressionAreaChanged(e);
                                }
                                if (hit)
                                {
                                    redraw = true;
                                    break;
                                }
                            }
                        }
                        if (redraw)
                        {
                            base.Invalidate();
                        }
                        break;
                    }
                case MouseButtons.Right:
                    // Merging needs at least two selected areas, and the menu opens only when the
                    // right click lands on one of their handles.
                    if (((this.m_SelectedSuppressionAreaList != null) && (this.m_SelectedSuppressionAreaList.Count > 1)) && (this.m_SelectionSizePointList != null))
                    {
                        foreach (SizePoint point3 in this.m_SelectionSizePointList)
                        {
                            if (point3.Contains(e.Location))
                            {
                                ContextMenu contextMenu = new ContextMenu();
                                MenuItem item = new MenuItem(base.DisplayManager.DianavLoc.GetLabel(VAR.PopupMenuMergeAreas.ToString(), base.DisplayManager.LanguageId, "Bereiche zusamenfassen", "GLOBAL"), new EventHandler(this.MenuMergeAreas_Click));
                                contextMenu.MenuItems.Add(item);
                                // PointToClient of the cursor position opens the menu at the
                                // pointer.
                                contextMenu.Show(this, base.PointToClient(Cursor.Position));
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Merges the selected areas into the one with the lowest start point. That area keeps its
        /// start and gets the largest amplitude and a length reaching the farthest end; the others
        /// are cleared through their ButtonClearSuppressionArea variable. Example: start 100,
        /// length 50, amplitude 30 and start 130, length 80, amplitude 45 merge into start 100,
        /// length 110, amplitude 45.
        /// </summary>
        private void MenuMergeAreas_Click(object sender, EventArgs e)
        {
            int mergedIndex = -1;
            int lowestStart = int.MaxValue;
            int end = 0;
            int maxAmplitude = 0;
            List<SuppressionArea> selectedAreas = new List<SuppressionArea>();
            foreach (SuppressionArea area in this.m_SelectedSuppressionAreaList)
            {
                selectedAreas.Add(area);
                if ((area.StartPoint + area.Length) > end)
                {
                    end = area.StartPoint + area.Length;
                }
                if (area.Amplitude > maxAmplitude)
                {
                    maxAmplitude = area.Amplitude;
                }
                // Strict less-than keeps the first of equal start points as the surviving area.
                if (area.StartPoint < lowestStart)
                {
                    mergedIndex = area.Index;
                    lowestStart = area.StartPoint;
                }
            }
            // The selection becomes empty rather than null, so no handles remain and
            // SelectedSuppressionAreaIndex returns 0; selectedAreas still holds the areas for the
            // write loop below.
            this.m_SelectedSuppressionAreaList = new List<SuppressionArea>();
            foreach (SuppressionArea area2 in selectedAreas)
            {
                // The surviving area takes the merged values. The other areas get -1 on
                // ButtonClearSuppressionArea, while the Delete key writes 1.
                if (area2.Index == mergedIndex)
                {
                    area2.Amplitude = maxAmplitude;
                    area2.Length = end - area2.StartPoint;
                    base.WriteVariable(enumDataset.Mem, "VarSuppressionAmplitude" + area2.Index, area2.Amplitude);
                    base.WriteVariable(enumDataset.Mem, "VarSuppressionLength" + area2.Index, area2.Length);
                }
                else
                {
                    base.WriteVariable(enumDataset.Mem, "ButtonClearSuppressionArea" + area2.Index, -1);
                }
            }
            this.CalculateDrawingAreas();
            this.OnSelectedSuppressionAreaChanged(new EventArgs());
            base.Invalidate();
        }

        /// <summary>
        /// Scales are recomputed before base.OnResize, so Resize handlers and the repaint see the
        /// new sizes.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            this.SetScale();
            base.OnResize(e);
        }

        /// <summary>
        /// The drawing order sets the layering: grid, threshold line, areas, echoes. An exception
        /// thrown while drawing them is swallowed and the remaining layers are skipped; the black
        /// frame is drawn in every case.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            try
            {
                this.DrawCoordinates(graphics);
                this.DrawThresholdLine(graphics);
                this.DrawAreas(graphics);
                this.DrawEchos(graphics);
                graphics.ResetClip();
            }
            catch
            {
            }
            using (Pen pen = new Pen(Color.Black))
            {
                graphics.DrawRectangle(pen, new Rectangle(0, 0, base.Width - 1, base.Height - 1));
            }
        }

        /// <summary>
        /// Delete clears every selected area through its ButtonClearSuppressionArea variable, drops
        /// the selection and redraws; the key counts as handled even when nothing is selected.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            this.m_ShiftKey = e.Shift;
            if (e.KeyData == Keys.Delete)
            {
                if (this.m_SelectedSuppressionAreaList != null)
                {
                    foreach (SuppressionArea area in this.m_SelectedSuppressionAreaList)
                    {
                        base.WriteVariable(enumDataset.Mem, "ButtonClearSuppressionArea" + area.Index, 1);
                    }
                    this.m_SelectedSuppressionAreaList = null;
                    this.CalculateDrawingAreas();
                    this.OnSelectedSuppressionAreaChanged(new EventArgs());
                    base.Invalidate();
                }
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Releasing any key resets the Shift flag, not only releasing Shift itself.
            this.m_ShiftKey = false;
            base.OnKeyUp(e);
        }

        protected void OnEchoArrayListChanged(EventArgs e)
        {
            // Copying the delegate to a local before the null test means a handler removed between
            // the test and the call cannot cause a null call; the other two raisers follow the
            // same pattern.
            EventHandler echoArrayListChanged = this.EchoArrayListChanged;
            if (echoArrayListChanged != null)
            {
                echoArrayListChanged(this, e);
            }
        }

        protected void OnSelectedEchoInfoChanged(EventArgs e)
        {
            EventHandler selectedEchoInfoChanged = this.SelectedEchoInfoChanged;
            if (selectedEchoInfoChanged != null)
            {
                selectedEchoInfoChanged(this, e);
            }
        }

        protected void OnSelectedSuppressionAreaChanged(EventArgs e)
        {
            EventHandler selectedSuppressionAreaChanged = this.SelectedSuppressionAreaChanged;
            if (selectedSuppressionAreaChanged != null)
            {
                selectedSuppressionAreaChanged(this, e);
            }
        }

        /// <summary>
        /// Reloads both axis titles and the sample count text for the new language and redraws; the
        /// sample count text needs the %s placeholder that DrawEchos replaces.
        /// </summary>
        public override void OnLanguageIdChange(string languageid)
        {
            base.OnLanguageIdChange(languageid);
            this.m_LabelAmplitude = base.DisplayManager.DianavLoc.GetLabel(VAR.LabelAmplitude.ToString(), languageid, "Amplitude [%]", "GLOBAL");
            this.m_LabelEchoDistance = base.DisplayManager.DianavLoc.GetLabel(VAR.LabelEchoDistance.ToString(), languageid, "Echo distance [mm]", "GLOBAL");
            this.m_LabelSampleCount = base.DisplayManager.DianavLoc.GetLabel(VAR.LabelSampleCount.ToString(), languageid, "Graphic is based on %s sample(s)", "GLOBAL");
            base.Invalidate();
        }

        protected override void OnInitialised()
        {
            // Subscribes UIDataItem_Update to every variable the control reads. Several variables
            // are subscribed in both the Mem and Dev datasets, because UIDataItem_Update picks
            // between them by connection state. The ten areas are created afterwards.
            base.OnInitialised();
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarRangeMax.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Dev, VAR.VarThresholdInfo.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarThresholdInfo.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Dev, VAR.VarBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Dev, VAR.VarSmallBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Dev, VAR.VarMediumBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Dev, VAR.VarWideBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarSmallBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarMediumBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarWideBeamWidth.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarEchoDisplayMode.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarEchoSuppression.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Dev, VAR.VarEchoArray.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarEchoArray.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarAutoAmplitudeOffset.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            base.DisplayManager.AddUIDataItem(enumDataset.Mem, VAR.VarAutoDistanceOffset.ToString(), new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            // Each area's three variables are three consecutive VAR values starting at
            // VarSuppressionStartPoint1, so this relies on that enum listing them per area in
            // start point, amplitude, length order.
            int currentVar = (int) VAR.VarSuppressionStartPoint1;
            this.m_SuppressionAreaList = new List<SuppressionArea>();
            this.m_SuppressionAreaVarList = new List<List<string>>();
            for (int i = 1; i <= 10; i++)
            {
                List<string> areaVarList = new List<string>();
                this.m_SuppressionAreaList.Add(new SuppressionArea(i));
                areaVarList.Add(((VAR) currentVar++).ToString());
                areaVarList.Add(((VAR) currentVar++).ToString());
                areaVarList.Add(((VAR) currentVar++).ToString());
                this.m_SuppressionAreaVarList.Add(areaVarList);
                foreach (string variableName in areaVarList)
                {
                    base.DisplayManager.AddUIDataItem(enumDataset.Mem, variableName, new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
                }
            }
        }

        /// <summary>
        /// Applies one changed variable. A call from another thread is queued to the UI thread with
        /// BeginInvoke and handled there later; once the control is disposed, updates are ignored.
        /// </summary>
        private void UIDataItem_Update(UIDataItem item, enumVarAttribute attribute)
        {
            if (base.IsDisposed)
            {
                return;
            }
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new BaseUI.General.Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new object[] { item, attribute });
            }
            else
            {
                bool changed = false;
                // m_RangeMax is taken from whichever dataset reports it; only Mem is subscribed
                // for it.
                if (item.VariableName == VAR.VarRangeMax.ToString())
                {
                    this.m_RangeMax = ToolFunctions.ToInt(item.Value);
                    changed = true;
                }
                else if (item.VariableName == VAR.VarThresholdInfo.ToString())
                {
                    // Mem values apply only while base.Connected is false, and Dev values only
                    // while it is true, so one source drives the display at a time. An empty
                    // threshold text sets m_ThresholdInfo to null.
                    if (((item.Dataset == enumDataset.Mem) && !base.Connected) || ((item.Dataset == enumDataset.Dev) && base.Connected))
                    {
                        string thresholdText = item.Value.ToString();
                        if (thresholdText == "")
                        {
                            this.m_ThresholdInfo = null;
                        }
                        else
                        {
                            this.m_ThresholdInfo = new ThresholdInfo(thresholdText);
                        }
                        changed = true;
                    }
                }
                else if (item.VariableName == VAR.VarBeamWidth.ToString())
                {
                    if (((item.Dataset == enumDataset.Mem) && !base.Connected) || ((item.Dataset == enumDataset.Dev) && base.Connected))
                    {
                        this.m_BeamWidth = Convert.ToInt32(item.Value);
                        changed = true;
                    }
                }
                else if (item.VariableName == VAR.VarSmallBeamWidth.ToString())
                {
                    if (((item.Dataset == enumDataset.Mem) && !base.Connected) || ((item.Dataset == enumDataset.Dev) && base.Connected))
                    {
                        this.m_SmallBeamWidth = Convert.ToInt32(item.Value);
                        changed = true;
                    }
                }
                else if (item.VariableName == VAR.VarMediumBeamWidth.ToString())
                {
                    if (((item.Dataset == enumDataset.Mem) && !base.Connected) || ((item.Dataset == enumDataset.Dev) && base.Connected))
                    {
                        this.m_MediumBeamWidth = Convert.ToInt32(item.Value);
                        changed = true;
                    }
                }
                else if (item.VariableName == VAR.VarWideBeamWidth.ToString())
                {
                    if (((item.Dataset == enumDataset.Mem) && !base.Connected) || ((item.Dataset == enumDataset.Dev) && base.Connected))
                    {
                        this.m_WideBeamWidth = Convert.ToInt32(item.Value);
                        changed = true;
                    }
                }
                else if (item.VariableName == VAR.VarEchoArray.ToString())
                {
                    // The Mem value holds all samples as lines separated by '\n'. The lists are
                    // cleared, each non-empty line is added, and a line that fails to parse is
                    // skipped. In display mode 0 each line replaces the previous one, so only the
                    // last valid line remains. An empty value leaves the lists untouched but still
                    // raises both events.
                    if ((item.Dataset == enumDataset.Mem) && !base.Connected)
                    {
                        string samples = item.Value.ToString();
                        if (samples != "")
                        {
                            string[] sampleLines = samples.Split(new char[] { '\n' });
                            this.m_EchoArrayList.Clear();
                            this.m_EchoInfoCalcList.Clear();
                            this.m_SelectedEchoIndex = 0;
                            foreach (string sample in sampleLines)
                            {
                                if (sample != "")
                                {
                                    try
                                    {
                                        this.AddEchoArrayEntry(sample);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        this.OnEchoArrayListChanged(new EventArgs());
                        this.OnSelectedEchoInfoChanged(new EventArgs());
                        changed = true;
                    }
                    else if ((item.Dataset == enumDataset.Dev) && base.Connected)
                    {
                        // The Dev value carries one new sample per update, which goes to
                        // AddEchoArrayEntry; an empty value clears both lists.
                        string sample = item.Value.ToString();
                        if (sample == "")
                        {
                            this.m_EchoArrayList.Clear();
                            this.m_EchoInfoCalcList.Clear();
                        }
                        else
                        {
                            this.AddEchoArrayEntry(sample);
                        }
                        this.OnEchoArrayListChanged(new EventArgs());
                        this.OnSelectedEchoInfoChanged(new EventArgs());
                        changed = true;
                    }
                }
                else if (item.VariableName == VAR.VarAutoAmplitudeOffset.ToString())
                {
                    // The auto offsets do not trigger a redraw, since only
                    // CalculateSuppressionAreas reads them.
                    this.m_AutoAmplitudeOffset = Convert.ToInt32(item.Value);
                }
                else if (item.VariableName == VAR.VarAutoDistanceOffset.ToString())
                {
                    this.m_AutoLengthOffset = Convert.ToInt32(item.Value);
                }
                else if (item.VariableName == VAR.VarEchoSuppression.ToString())
                {
                    this.m_EchoSuppression = Convert.ToInt32(item.Value);
                    changed = true;
                }
                else if (item.VariableName == VAR.VarEchoDisplayMode.ToString())
                {
                    this.m_EchoDisplayMode = Convert.ToInt32(item.Value);
                    changed = true;
                }
                else
                {
                    // Any other name is looked up among the ten areas' variables, where positions
                    // 0, 1 and 2 stand for start point, amplitude and length. Only a different
                    // value counts as a change, and the search stops at the first match.
                    bool found = false;
                    for (int i = 0; i < 10; i++)
                    {
                        List<string> areaVarList = this.m_SuppressionAreaVarList[i];
                        SuppressionArea area = this.m_SuppressionAreaList[i];
                        for (int j = 0; j < 3; j++)
                        {
                            if (areaVarList[j] == item.VariableName)
                            {
                                int value = Convert.ToInt32(item.Value);
                                found = true;
                                switch (j)
                                {
                                    case 0:
                                        if (area.StartPoint != value)
                                        {
                                            area.StartPoint = value;
                                            changed = true;
                                        }
                                        break;

                                    case 1:
                                        if (area.Amplitude != value)
                                        {
                                            area.Amplitude = value;
                                            changed = true;
                                        }
                                        break;

                                    case 2:
                                        if (area.Length != value)
                                        {
                                            area.Length = value;
                                            changed = true;
                                        }
                                        break;
                                }
                            }
                            if (found)
                            {
                                break;
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                    }
                }
                // SetScale also rebuilds area rectangles and handles, so every accepted change
                // ends with fresh geometry and a repaint.
                if (changed)
                {
                    this.SetScale();
                    base.Invalidate();
                }
            }
        }

        /// <summary>
        /// Derives every scale, offset and the clip from the control size, m_RangeMax and m_Zoom,
        /// then rebuilds area rectangles. Example: Width 600, Height 300, m_RangeMax 500 and zoom
        /// 200 give m_ScaleX100 1, m_ScaleX (1200 - 100) / 500 = 2.2, m_ScaleY 2, m_XMaxPhy 1100,
        /// m_YMaxPhy 200, and a clip at (50, 50) of size 500 by 201.
        /// </summary>
        private void SetScale()
        {
            this.m_OffsetX = 50;
            this.m_OffsetY = base.Height - 50;
            this.m_ScaleX100 = (((float) (base.Width - 100)) / ((float) this.m_RangeMax));
            // Zoom stretches the width before the 100-pixel margin is subtracted, so 200% gives
            // 2.2 in that example rather than twice 1.
            this.m_ScaleX = ((((float) base.Width) * this.m_Zoom) / 100f - 100f) / ((float) this.m_RangeMax);
            this.m_ScaleY = (base.Height - 100) / 100f;
            this.m_XMax = (int) ((base.Width - 100) / this.m_ScaleX100);
            this.m_XMaxPhy = (int) (this.m_RangeMax * this.m_ScaleX);
            this.m_YMaxPhy = (int) (100f * this.m_ScaleY);
            this.m_ClipRectangle = new RectangleF(50f, (((float) base.Height) - (this.m_ScaleY * 100f)) - 50f, this.m_ScaleX100 * this.m_RangeMax, (this.m_ScaleY * 100f) + 1f);
            this.CalculateDrawingAreas();
        }

        /// <summary>
        /// Returns the live list itself; once AddEchoArrayEntry swaps in a new list in display mode
        /// 0, an earlier reference no longer updates.
        /// </summary>
        public List<EchoArray> EchoArrayList
        {
            get
            {
                return this.m_EchoArrayList;
            }
        }

        public ThresholdInfo ThresholdInfo
        {
            get
            {
                return this.m_ThresholdInfo;
            }
        }

        /// <summary>
        /// The getter gives the Index (1 to 10) of the first selected area, or 0 when none is
        /// selected. The setter clears the selection on 0, selects that single area on 1 to the
        /// area count, and keeps the selection on other values; it raises no
        /// SelectedSuppressionAreaChanged.
        /// </summary>
        public int SelectedSuppressionAreaIndex
        {
            get
            {
                int index = 0;
                if ((this.m_SelectedSuppressionAreaList != null) && (this.m_SelectedSuppressionAreaList.Count > 0))
                {
                    index = this.m_SelectedSuppressionAreaList[0].Index;
                }
                return index;
            }
            set
            {
                if (value == 0)
                {
                    this.m_SelectedSuppressionAreaList = null;
                }
                else if (((this.m_SuppressionAreaList != null) && (value > 0)) && (value <= this.m_SuppressionAreaList.Count))
                {
                    this.m_SelectedSuppressionAreaList = new List<SuppressionArea>();
                    this.m_SelectedSuppressionAreaList.Add(this.m_SuppressionAreaList[value - 1]);
                }
                this.CalculateDrawingAreas();
                base.Invalidate();
            }
        }

        /// <summary>
        /// Looks up the user's echo by position under the lock; it returns null when the position
        /// lies past the end, as with no echoes.
        /// </summary>
        public EchoInfoCalc SelectedEchoInfo
        {
            get
            {
                EchoInfoCalc calc = null;
                lock (this.m_EchoInfoCalcList)
                {
                    if (this.m_SelectedEchoIndex < this.m_EchoInfoCalcList.Count)
                    {
                        calc = this.m_EchoInfoCalcList[this.m_EchoInfoCalcList.Keys[this.m_SelectedEchoIndex]];
                    }
                }
                return calc;
            }
        }

        public int SelectedEchoInfoIndex
        {
            get
            {
                return this.m_SelectedEchoIndex;
            }
        }

        /// <summary>
        /// Computes how far an echo's amplitude lies above the highest limit at its distance. The
        /// limits are the amplitude of each active suppression area covering the distance (both
        /// ends included) and, from DistanceNear on, the threshold curve value. With no limit above
        /// 0 it returns false and reserve 0. The reserve is negative for an echo below its limit.
        /// </summary>
        public bool GetEchoReserve(EchoInfo echoinfo, out int echoreserve)
        {
            bool hasLimit = false;
            int limit = 0;
            echoreserve = 0;
            if ((this.m_EchoSuppression != 0) && (this.m_SuppressionAreaList != null))
            {
                foreach (SuppressionArea area in this.m_SuppressionAreaList)
                {
                    if (((echoinfo.Distance >= area.StartPoint) && (echoinfo.Distance <= (area.StartPoint + area.Length))) && (area.Amplitude > limit))
                    {
                        limit = area.Amplitude;
                    }
                }
            }
            if (this.m_ThresholdInfo != null)
            {
                int threshold = 0;
                int beamWidth = 0;
                switch (this.m_BeamWidth)
                {
                    case 1:
                        beamWidth = this.m_MediumBeamWidth;
                        break;

                    case 2:
                        beamWidth = this.m_WideBeamWidth;
                        break;

                    default:
                        beamWidth = this.m_SmallBeamWidth;
                        break;
                }
                threshold = this.m_ThresholdInfo.GetThreshold(beamWidth);
                // Below DistanceNear the threshold is left out, although the drawn line is level
                // there.
                if (echoinfo.Distance >= this.m_ThresholdInfo.DistanceNear)
                {
                    int distanceoffset = 0;
                    int thresholdAtEcho = 0;
                    // Same curve as DrawThresholdLine. Example: threshold 80, Sensitivity 20,
                    // DistanceNear 100, SlopeNear 200, DistanceFar 600 and an echo at 250.
                    // distanceoffset is 400, so the curve value is 80 - 30 = 50. An area from 200
                    // to 300 with amplitude 60 raises the limit to 60, and an echo amplitude of 75
                    // gives reserve 15.
                    distanceoffset = this.m_ThresholdInfo.DistanceNear + ((int) ((((float) (threshold - this.m_ThresholdInfo.Sensitivity)) * 1000f) / ((float) this.m_ThresholdInfo.SlopeNear) + 0.5f));
                    if (distanceoffset < this.m_ThresholdInfo.DistanceFar)
                    {
                        if (echoinfo.Distance < distanceoffset)
                        {
                            thresholdAtEcho = threshold - ((int) ((((float) (echoinfo.Distance - this.m_ThresholdInfo.DistanceNear)) / 1000f) * ((float) this.m_ThresholdInfo.SlopeNear) + 0.5f));
                        }
                        else
                        {
                            thresholdAtEcho = this.m_ThresholdInfo.Sensitivity;
                        }
                    }
                    else if (echoinfo.Distance < this.m_ThresholdInfo.DistanceFar)
                    {
                        // When the near slope runs past DistanceFar, distances before DistanceFar
                        // still follow the near slope; beyond it, the far slope starts from the
                        // value at DistanceFar.
                        thresholdAtEcho = threshold - ((int) ((((float) (echoinfo.Distance - this.m_ThresholdInfo.DistanceNear)) / 1000f) * ((float) this.m_ThresholdInfo.SlopeNear) + 0.5f));
                    }
                    else
                    {
                        int offsetFar = threshold - ((int) ((((float) (this.m_ThresholdInfo.DistanceFar - this.m_ThresholdInfo.DistanceNear)) / 1000f) * ((float) this.m_ThresholdInfo.SlopeNear) + 0.5f));
                        int offsetSensitivity = this.m_ThresholdInfo.DistanceFar + ((int) ((((float) (offsetFar - this.m_ThresholdInfo.Sensitivity)) * 1000f) / ((float) this.m_ThresholdInfo.SlopeFar) + 0.5f));
                        if (echoinfo.Distance < offsetSensitivity)
                        {
                            thresholdAtEcho = offsetFar - ((int) ((((float) (echoinfo.Distance - this.m_ThresholdInfo.DistanceFar)) / 1000f) * ((float) this.m_ThresholdInfo.SlopeFar) + 0.5f));
                        }
                        else
                        {
                            thresholdAtEcho = this.m_ThresholdInfo.Sensitivity;
                        }
                    }
                    if (thresholdAtEcho > limit)
                    {
                        limit = thresholdAtEcho;
                    }
                }
            }
            if (limit > 0)
            {
                echoreserve = echoinfo.Amplitude - limit;
                hasLimit = true;
            }
            return hasLimit;
        }

        /// <summary>
        /// Proposes suppression areas from the current echoes without touching the control's own
        /// areas. Each distance gets a window of 2 * m_AutoLengthOffset centred on it, at its
        /// MaxAmplitude, and overlapping or touching windows are merged. The result has at most ten
        /// areas, each raised by m_AutoAmplitudeOffset and capped at 100; their indexes start at 0.
        /// </summary>
        public List<SuppressionArea> CalculateSuppressionAreas()
        {
            List<SuppressionArea> areas = new List<SuppressionArea>();
            SuppressionArea area = null;
            int index = 0;
            foreach (KeyValuePair<int, EchoInfoCalc> pair in this.m_EchoInfoCalcList)
            {
                // Entries arrive in ascending distance, so windows are ordered by start point,
                // which the merge below relies on. Start points turn negative for echoes closer
                // than m_AutoLengthOffset.
                area = new SuppressionArea(index++);
                area.StartPoint = pair.Key - this.m_AutoLengthOffset;
                area.Length = 2 * this.m_AutoLengthOffset;
                area.Amplitude = pair.Value.MaxAmplitude;
                areas.Add(area);
            }
            List<SuppressionArea> previousAreas = areas;
            areas = new List<SuppressionArea>();
            index = 0;
            foreach (SuppressionArea window in previousAreas)
            {
                area = null;
                if (areas.Count == 0)
                {
                    areas.Add(new SuppressionArea(index++, window));
                }
                else
                {
                    area = areas[areas.Count - 1];
                    // A window starting at or before the end of the last area extends that area.
                    // Example with offset 5: echoes at 100 (amplitude 40), 108 (55) and 200 (30)
                    // give 10-long windows at 95, 103 and 195. Since 103 <= 105, the first two
                    // merge into start 95, length 18, amplitude 55, while 195 starts a new area.
                    // Raising by 5 then gives amplitudes 60 and 35.
                    if (window.StartPoint <= (area.StartPoint + area.Length))
                    {
                        area.Length = (window.StartPoint + window.Length) - area.StartPoint;
                        if (window.Amplitude > area.Amplitude)
                        {
                            area.Amplitude = window.Amplitude;
                        }
                    }
                    else
                    {
                        areas.Add(new SuppressionArea(index++, window));
                    }
                }
            }
            // With more than ten areas, the tenth absorbs the rest: it stretches to the end of the
            // last area and takes the largest amplitude.
            if (areas.Count >= 10)
            {
                area = areas[9];
                previousAreas = areas;
                areas = new List<SuppressionArea>();
                for (int i = 0; i < 10; i++)
                {
                    areas.Add(previousAreas[i]);
                }
                for (int j = 10; j < previousAreas.Count; j++)
                {
                    SuppressionArea extraArea = previousAreas[j];
                    area.Length = (extraArea.StartPoint + extraArea.Length) - area.StartPoint;
                    if (extraArea.Amplitude > area.Amplitude)
                    {
                        area.Amplitude = extraArea.Amplitude;
                    }
                }
            }
            foreach (SuppressionArea proposedArea in areas)
            {
                proposedArea.Amplitude += this.m_AutoAmplitudeOffset;
                if (proposedArea.Amplitude > 100)
                {
                    proposedArea.Amplitude = 100;
                }
            }
            return areas;
        }

        /// <summary>
        /// Clears samples and merged echoes under the lock; events and the repaint follow only if
        /// something was held, and only after the lock is released.
        /// </summary>
        public void ResetEchoArray()
        {
            bool cleared = false;
            lock (this.m_EchoArrayList)
            {
                if (this.m_EchoArrayList.Count > 0)
                {
                    this.m_EchoArrayList.Clear();
                    this.m_EchoInfoCalcList.Clear();
                    cleared = true;
                }
            }
            if (cleared)
            {
                this.OnEchoArrayListChanged(new EventArgs());
                this.OnSelectedEchoInfoChanged(new EventArgs());
                base.Invalidate();
            }
        }

        /// <summary>
        /// Shows a menu of zoom levels from 100% to 500% at the cursor, placed relative to the
        /// given parent, with the current level checked.
        /// </summary>
        public void SetZoom(Control parent)
        {
            ContextMenu contextMenu = new ContextMenu();
            for (int i = 100; i <= 500; i += 100)
            {
                MenuItem item = new MenuItem(i.ToString() + "%", new EventHandler(this.MenuZoom_Click));
                item.Tag = i;
                if (i == this.m_Zoom)
                {
                    item.Checked = true;
                }
                contextMenu.MenuItems.Add(item);
            }
            contextMenu.Show(parent, parent.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Applies the chosen zoom and rescales, then pulls the pan back so the right end of the
        /// range does not lie left of the plot's right edge. Example: Width 600, switching from
        /// 500% with pan -2000 to 200%, gives m_XMaxPhy 1100; 1100 - 2000 &lt; 500, so the pan
        /// becomes 500 - 1100 = -600. Going back to 100%, m_XMaxPhy is 500 and the pan returns to
        /// 0.
        /// </summary>
        private void MenuZoom_Click(object sender, EventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if ((item != null) && (item.Tag is int))
            {
                this.m_Zoom = (int) item.Tag;
                this.SetScale();
                if ((this.m_XMaxPhy + this.m_MoveOffset) < (base.Width - 100))
                {
                    this.m_MoveOffset = (base.Width - 100) - this.m_XMaxPhy;
                }
                // SetScale already rebuilt the rectangles with the old pan, so they are rebuilt
                // again after the pan changes.
                this.CalculateDrawingAreas();
                base.Invalidate();
            }
        }
    }
}
