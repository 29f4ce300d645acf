/*
 * A WinForms control that draws a register of BitRange bits as three stacked rows and makes each
 * bit clickable. The rows are hex digits, binary digits, and one labelled field per process value
 * showing its decimal value. The byte array to draw comes either from the Value property or from
 * datapool updates routed through UIDataItem_Update. Both paths pass through InternalSetValue,
 * which repaints only on a real change. OnPaint rebuilds m_ClickAreaList each time, and
 * OnMouseDown hit-tests against that list to raise BitClicked with the bit index counted from the
 * leftmost (most significant) bit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using SELBERO.BaseUI;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.Common;
using SELBERO.BaseUI.General;
using SELBERO.BaseUI.GenericControl;
using SELBERO.BaseUI.Helpers;
using SELBERO.DTM.General;
using SELBERO.PF.UCL2M.UI.Common;

namespace SELBERO.PF.UCL2M.UI.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ctrlProcessData : BaseVariableControl
    {
        #region VARIABLES

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The bytes shown, most significant first: byte 0 fills the leftmost eight bit cells. Null
        /// means no value, so no digits, field values or click areas are drawn.
        /// </summary>
        private byte[] m_Value;

        //When the value is set by script the actual value (stored in a datapool item) 
        //is not set yet because it changes asynchronically
        //It is set when the Update function is called by the event processing
        //The WP7 user control has a dependency which is not supported in normal user controls
        //Therefore the value is stored here until the Update function is called
        //When not the control will be updated with an old value when the value was set more than once before
        //before the event processing is called
        //(standard handling of the a datapool item in the base class is not meet the requirements because it
        //calles the update function directly when the value is set via script)
        //The standard update function (not to be overdriven) is called when the number of IgnoreCounter is zero
        private int m_IgnoreCount;

        #endregion

        #region Fields

        /// <summary>
        /// Name of the variable whose Description attribute supplies the caption for the unused
        /// bits; empty means no such variable is registered.
        /// </summary>
        private string m_VariableNotUsed = "";
        /// <summary>
        /// Caption drawn over the unused bits; it keeps this default until a Description update for
        /// m_VariableNotUsed replaces it.
        /// </summary>
        private string m_NotUsedStr = _defNotUsed;
        private const string _defNotUsed = "#NotUsed#";

        /// <summary>
        /// Fields laid out from the left in list order, each taking its own BitRange bits; OnPaint
        /// clips them to m_BitRange.
        /// </summary>
        private List<clsProcessValue> m_ProcessValueList = new List<clsProcessValue>();

        /// <summary>
        /// Total number of bit cells drawn; the hex row shows one digit per four bits, so a
        /// multiple of 8 keeps both rows aligned with the bytes.
        /// </summary>
        private UInt16 m_BitRange = 16;

        /// <summary>
        /// One rectangle per bit cell from the last paint, indexed by bit position from the left;
        /// OnMouseDown reads it, so clicks only hit after a paint with a non-null value.
        /// </summary>
        private List<Rectangle> m_ClickAreaList = new List<Rectangle>();

        #endregion

        public ctrlProcessData()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // User painting with all painting in WM_PAINT and double buffering draws the whole
            // grid off screen in one pass, avoiding flicker on the frequent repaints.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();      
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "ctrlProcessData";
            this.Size = new System.Drawing.Size(576, 167);
            this.ResumeLayout(false);
        }
        #endregion
        #region Events

        /// <summary>
        /// Fires on clicking a bit
        /// </summary>
        public event EventHandler<BaseEventArgs<int>> BitClicked;

        #endregion

        #region Overrides

        /// <summary>
        /// Draws upward from the bottom edge: MSB/LSB captions, then the hex row, the bin row, and
        /// the field label row, each with its caption at the right. Every cell is a square whose
        /// side comes from the font size, and the geometry is recomputed on each paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // Cleared first so stale rectangles from a previous BitRange or value never remain
            // hit-testable.
            m_ClickAreaList.Clear();

            UInt16 useddatabits = 0;
            UInt16 unuseddatabits = 0;

            // Example: fields of 8 and 4 bits with BitRange 16 give 12 used bits, and 4 unused
            // bits are drawn grey and captioned with m_NotUsedStr.
            foreach (clsProcessValue pv in m_ProcessValueList)
            {
                useddatabits += pv.BitRange;
            }

            // If the fields add up to more than BitRange, the used part is capped, so
            // unuseddatabits below cannot wrap around; fields past the cap are clipped or shrunk
            // to zero width.
            if (useddatabits>m_BitRange)
            {
                //Error used databits larger than data
                useddatabits = m_BitRange;
            }

            unuseddatabits = (UInt16)(m_BitRange - useddatabits);

            using (Font f = new Font("Arial", 10.0f))
            {
                // Measuring two wide capitals gives a height and width; the larger one becomes the
                // square cell side, so a digit fits in every cell.
                SizeF sz = g.MeasureString("WZ", f);

                int h = (int)(sz.Height + 0.5);

                //All cells will have equal width and height!
                int cellsize = (int)(((sz.Height>sz.Width)?sz.Height:sz.Width)+0.5);
                StringFormat format = new StringFormat();
                Rectangle cellrect = Rectangle.Empty;

                using (Font fu = new Font("Arial", 8.0f,FontStyle.Bold))
                {
                    using (Brush bu = new SolidBrush(Color.FromArgb(100, 120, 178)))
                    {
                        format.LineAlignment = StringAlignment.Near;
                        format.Alignment = StringAlignment.Near;
                        // Both captions share the bottom strip of height h: MSB left-aligned under
                        // the first four cells, LSB right-aligned under the last four.
                        cellrect = new Rectangle(0, Height - h, cellsize * 4, h);
                        g.DrawString("MSB", fu, bu, cellrect, format);

                        format.LineAlignment = StringAlignment.Near;
                        format.Alignment = StringAlignment.Far;
                        cellrect = new Rectangle((m_BitRange - 4) * cellsize, Height - h, cellsize * 4, h);
                        g.DrawString("LSB", fu, bu, cellrect, format);
                    }
                }

                using (Brush b = new SolidBrush(Color.Black))
                {
                    //Draw hex envelop
                    int y = Height - h;

                    using (Pen p = new Pen(Color.Black))
                    {
                        byte currbyte = 0;
                        
                        // Bottom line of the hex row; the vertical dividers below are four cells
                        // apart, one per hex digit, including both outer edges.
                        g.DrawLine(p, 0, y, m_BitRange * cellsize, y);

                        for (int x = 0; x <= (m_BitRange / 4); x++)
                        {
                            g.DrawLine(p, x * cellsize * 4, y, x * cellsize * 4, y - cellsize);
                        }

                        format.LineAlignment = StringAlignment.Center;
                        format.Alignment = StringAlignment.Near;
                        cellrect = new Rectangle(m_BitRange * cellsize + cellsize / 5, y - cellsize, cellsize * 4, cellsize);
                        g.DrawString("hex", f, b, cellrect, format);

                        if (m_Value != null)
                        {
                            format.LineAlignment = StringAlignment.Center;
                            format.Alignment = StringAlignment.Center;

                            // Each hex cell spans four bit cells, so the digit lines up with the
                            // four bits above it.
                            for (int i = 0; i < (m_BitRange / 4); i++)
                            {
                                string s;
                                cellrect = new Rectangle(i * cellsize * 4, y - cellsize, cellsize * 4, cellsize);

                                // Even cells load byte i/2 and show its high nibble; the following
                                // odd cell reuses that byte for the low nibble. A byte beyond the
                                // array counts as zero. Example: {0xA5, 0x3C} shows A, 5, 3, C.
                                if (i % 2 == 0)
                                {
                                    //theoretically this assignment is redundant
                                    //because the correct value will be assigned on the next run
                                    //but the compiler is not able to see this
                                    if (m_Value.Length > i / 2)
                                    {
                                        currbyte = m_Value[i / 2];
                                    }
                                    else
                                    {
                                        currbyte = 0;
                                    }

                                    // Asks ToolFunctions for bits 4 to 7 of the byte, printed as
                                    // one uppercase hex digit.
                                    s = ToolFunctions.GetBitRange(currbyte, 4, 7).ToString("X");
                                }
                                else
                                {
                                    // Relies on currbyte still holding the byte loaded by the even
                                    // cell just before.
                                    s = ToolFunctions.GetBitRange(currbyte, 0, 3).ToString("X");
                                }

                                g.DrawString(s, f, b, cellrect, format);
                            }
                        }

                        //Draw bit envelop
                        y -= cellsize;

                        // Used bits get the teal background and unused bits the grey one, both
                        // before the grid lines so the lines stay visible.
                        if (useddatabits > 0)
                        {
                            using (Brush bs = new SolidBrush(Color.FromArgb(110, 201, 192)))
                            {
                                g.FillRectangle(bs, new Rectangle(0, y - cellsize, useddatabits * cellsize, cellsize));
                            }
                        }

                        if (unuseddatabits > 0)
                        {
                            using (Brush bus = new SolidBrush(Color.FromArgb(100, 120, 137)))
                            {
                                g.FillRectangle(bus, new Rectangle(useddatabits * cellsize, y - cellsize, unuseddatabits * cellsize, cellsize));
                            }
                        }

                        g.DrawLine(p, 0, y, m_BitRange * cellsize, y);

                        // BitRange + 1 vertical lines close both the first and the last bit cell.
                        for (int x = 0; x <= m_BitRange; x++)
                        {
                            g.DrawLine(p, x * cellsize, y, x * cellsize, y - cellsize);
                        }

                        format.LineAlignment = StringAlignment.Center;
                        format.Alignment = StringAlignment.Near;
                        cellrect = new Rectangle(m_BitRange * cellsize + cellsize / 5, y - cellsize, cellsize * 4, cellsize);
                        g.DrawString("bin", f, b, cellrect, format);

                        format.LineAlignment = StringAlignment.Center;
                        format.Alignment = StringAlignment.Center;

                        if (m_Value != null)
                        {
                            // Bit cells run left to right: cell i shows bit 7 - i % 8 of byte i /
                            // 8, so the leftmost cell is the top bit of byte 0.
                            for (int i = 0; i < m_BitRange; i++)
                            {
                                cellrect = new Rectangle(i * cellsize, y - cellsize, cellsize, cellsize);

                                // Click areas are added only here, so with a null value
                                // m_ClickAreaList stays empty and clicks do nothing.
                                m_ClickAreaList.Add(cellrect);

                                //theoretically this assignment is redundant
                                //because the correct value will be assigned on the next run
                                //but the compiler is not able to see this
                                if (i % 8 == 0)
                                {
                                    if (m_Value.Length > i / 8)
                                    {
                                        // A new byte is loaded every eight cells; missing bytes
                                        // display as zeros instead of throwing.
                                        currbyte = m_Value[i / 8];
                                    }
                                    else
                                    {
                                        currbyte = 0;
                                    }
                                }

                                string s = ToolFunctions.GetBit(currbyte, (byte)(7 - i % 8)).ToString();

                                g.DrawString(s, f, b, cellrect, format);

                            }
                        }

                        y -= cellsize;

                        g.DrawLine(p, 0, y, m_BitRange * cellsize, y);
                    }

                    using (Pen p = new Pen(Color.FromArgb(100, 120, 178)))
                    {
                        using (Brush bn = new SolidBrush(Color.FromArgb(230, 234, 236)))
                        {
                            // The label row is 1.25 cells tall and sits one eighth of a cell above
                            // the bin row. Example: cellsize 20 gives a 25 pixel row with a 2
                            // pixel gap.
                            int labelheight = 10 * cellsize / 8;

                            if ((useddatabits + unuseddatabits) > 0)
                            {
                                int x = 0;
                                // After this only the label row remains, so y steps up once more
                                // by labelheight below.
                                y -= cellsize / 8;

                                x = useddatabits + unuseddatabits;

                                g.DrawLine(p, 0, y, x * cellsize, y);

                                g.DrawLine(p, 0, y, 0, y - labelheight);

                                x = 0;

                                //Draw line between value bits and labels
                                foreach (clsProcessValue pv in m_ProcessValueList)
                                {
                                    // Same clipping as the label pass below, so dividers and
                                    // labels agree: a field running past the used bits is
                                    // shortened to end there.
                                    UInt16 labelbitrange = pv.BitRange;

                                    if (x + labelbitrange > useddatabits)
                                    {
                                        labelbitrange = (UInt16)(useddatabits - x);
                                    }

                                    // x accumulates in bit cells, so after the loop it equals
                                    // useddatabits and the unused divider follows directly.
                                    x += labelbitrange;

                                    g.DrawLine(p, x * cellsize, y, x * cellsize, y - labelheight);
                                }

                                if (unuseddatabits > 0)
                                {
                                    x += unuseddatabits;

                                    g.DrawLine(p, x * cellsize, y, x * cellsize, y - labelheight);
                                }

                                y -= labelheight;

                                g.DrawLine(p, 0, y, x * cellsize, y);

                                if (useddatabits > 0)
                                {
                                    x = 0;
                                    
                                    foreach (clsProcessValue pv in m_ProcessValueList)
                                    {
                                        UInt16 labelbitrange= pv.BitRange;

                                        if (x + labelbitrange > useddatabits)
                                        {
                                            labelbitrange = (UInt16)(useddatabits - x);
                                        }

                                        format.LineAlignment = StringAlignment.Center;
                                        format.Alignment = StringAlignment.Near;
                                        cellrect = new Rectangle(cellsize / 8 + x * cellsize, y, cellsize*(x+labelbitrange), labelheight);

                                        g.DrawString(pv.Text, f, b, cellrect, format);

                                        // Value box: four cells wide, right-aligned to the end of
                                        // the field's span and inset by one eighth of a cell on
                                        // each side.
                                        cellrect = new Rectangle(cellsize * (x+labelbitrange-4) + cellsize / 8, y + cellsize / 8, cellsize * 4 - 2 * cellsize / 8, labelheight - 2 * cellsize / 8);

                                        g.FillRectangle(bn, cellrect);
                                        g.DrawRectangle(p, cellrect);

                                        if (m_Value != null)
                                        {
                                            UInt32 valuetoshow = 0;

                                            int startbyte = x / 8;
                                            // Fields are read as whole bytes starting at byte x /
                                            // 8. Exactly 8 bits show one byte, exactly 16 bits
                                            // show two bytes, and any other width shows 0.
                                            int length = labelbitrange / 8;

                                            // A single byte is shown only if it exists in the
                                            // array; otherwise the box shows 0.
                                            if (length==1)
                                            {
                                                if (startbyte < m_Value.Length)
                                                {
                                                    valuetoshow = m_Value[startbyte];
                                                }
                                            }
                                            else if (length==2)
                                            {
                                                // The first byte is shown leftmost, so it is the
                                                // high byte, as in the hex and bit rows.
                                                if (startbyte + length <= m_Value.Length)
                                                {
                                                    valuetoshow = (UInt32)((m_Value[startbyte] << 8) | m_Value[startbyte + 1]);
                                                }
                                            }

                                            format.LineAlignment = StringAlignment.Center;
                                            format.Alignment = StringAlignment.Far;

                                            // Drawn as an unsigned decimal, right-aligned inside
                                            // the box.
                                            g.DrawString(valuetoshow.ToString(), f, b, cellrect, format);
                                        }
                                        x += labelbitrange;
                                    }
                                }

                                if (unuseddatabits > 0)
                                {
                                    format.LineAlignment = StringAlignment.Center;
                                    format.Alignment = StringAlignment.Near;
                                    // The unused caption starts right after the last used bit and
                                    // is left-aligned in the unused area.
                                    cellrect = new Rectangle(cellsize * useddatabits + cellsize / 8, y, cellsize * unuseddatabits, labelheight);

                                    g.DrawString(m_NotUsedStr, f, b, cellrect, format);
                                }
                            }
                        }
                    }
                }

                format.Dispose();
            }
        }

        /// <summary>
        /// Registers the datapool subscriptions once the base control is initialised. The main
        /// variable is watched for its value and the not-used variable for its description. Each
        /// field is watched for label and value in the process input dataset, and the returned item
        /// is stored so ClearProcessValues can unregister it.
        /// </summary>
        protected override void OnInitialised()
        {
            base.OnInitialised();

            if (this.VariableName != "")
            {
                this.DisplayManager.AddUIDataItem(this.Dataset, this.VariableName
                    , new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(UIDataItem_Update),
                    enumVarAttribute.Value);
            }

            if (m_VariableNotUsed != "")
            {
                this.DisplayManager.AddUIDataItem(this.Dataset, m_VariableNotUsed
                    , new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(UIDataItem_Update),
                    enumVarAttribute.Description);
            }

            foreach (clsProcessValue pv in m_ProcessValueList)
            {
                // Process values always subscribe in Process_data_in, whatever Dataset this
                // control uses.
                pv.DataItem = this.DisplayManager.AddUIDataItem(enumDataset.Process_data_in, pv.Variable
                    , new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(UIDataItem_Update),
                    enumVarAttribute.Label, enumVarAttribute.Value);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
 	        base.OnMouseDown(e);

            // The first rectangle containing the point wins. Its index is the bit position from
            // the left, so index 0 is the MSB of byte 0.
            for (int i = 0; i < m_ClickAreaList.Count; i++)
            {
                if (m_ClickAreaList[i].Contains(e.X, e.Y) && (BitClicked!=null))
                {
                    BitClicked(this, new BaseEventArgs<int>(i));
                    break;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting from code arms m_IgnoreCount and shows the new bytes at once; the datapool
        /// echoes that follow are filtered in UIDataItem_Update.
        /// </summary>
        public byte[] Value
        {
            get { return m_Value; }
            set 
            { 
                m_IgnoreCount=3; //set ignorecounter to the number that a value can be set before the update function is called
                InternalSetValue(value); 
            }
        }

        [DefaultValue(16)]
        public UInt16 BitRange
        {
            get { return m_BitRange; }
            set 
            { 
                // The next paint re-lays the grid; m_ClickAreaList is rebuilt there as well.
                m_BitRange = value;
                Invalidate();
            }
        }

        [DefaultValue("")]
        public string NotUsedVariableName
        {
            set 
            { m_VariableNotUsed=value; }
            get { return m_VariableNotUsed; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Appends a field to the right of the existing ones. It subscribes immediately when a
        /// DisplayManager is already present; otherwise OnInitialised does it later.
        /// </summary>
        public void AddProcessValue(UInt16 bitrange, String variable)
        {
            clsProcessValue pv = new clsProcessValue(bitrange, variable);

            m_ProcessValueList.Add(pv);

            if (DisplayManager != null)
            {
                pv.DataItem = this.DisplayManager.AddUIDataItem(enumDataset.Process_data_in, variable
                    , new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(UIDataItem_Update),
                    enumVarAttribute.Label, enumVarAttribute.Value);
            }

            Invalidate();
        }

        /// <summary>
        /// Unregisters every field's data item when a DisplayManager exists, then empties the list.
        /// </summary>
        public void ClearProcessValues()
        {
            if (DisplayManager != null)
            {
                foreach (clsProcessValue pv in m_ProcessValueList)
                {
                    this.DisplayManager.RemoveUIDataItem(pv.DataItem);
                }
            }

            m_ProcessValueList.Clear();
        }

        #endregion

        #region Private Methods

        //Fill value with a byte array
        //for displaying hex and binary values
        private void InternalSetValue(byte[] newvalue)
        {
            //It can set to null
            if ((m_Value == null && newvalue != null) || (m_Value != null && newvalue == null))
            {
                // Covers the null-to-array and array-to-null transitions. In the first case the
                // equality check below then compares the array with itself and does nothing more.
                m_Value = newvalue;

                Invalidate();
            }

            //Is it the same byte array?
            if (m_Value != null && newvalue != null)
            {
                // A different length always counts as a change and is taken as is, without
                // comparing bytes.
                if (m_Value.Length != newvalue.Length) //the length is not the same
                {
                    m_Value = newvalue;

                    Invalidate();
                }
                else
                {
                    // The first differing byte replaces the array and triggers one repaint. Equal
                    // contents keep the old array and skip the repaint.
                    for (int i = 0; i < m_Value.Length; i++)
                    {
                        if (m_Value[i] != newvalue[i])
                        {
                            m_Value = newvalue;

                            Invalidate();
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Datapool Item Event Processing

        /// <summary>
        /// Change the display according to the variable change received
        /// from the DTM
        /// </summary>
        /// <param name="item">The changed item</param>
        /// <param name="attribute">The changed attribute</param>
        private void UIDataItem_Update(UIDataItem item, enumVarAttribute attribute)
        {
            //When this control is disposed and it is in the control array
            //of another control which is not disposed the control is still updated
            //That's why the check is necessary
            if (!this.IsDisposed)
            {
                //If update arrives in a different thread than the control was created
                if (InvokeRequired)
                {
                    // Re-queues the same call on the UI thread, where the second pass takes the
                    // branch below.
                    this.BeginInvoke(new SELBERO.BaseUI.General.Action<UIDataItem, enumVarAttribute>(UIDataItem_Update), item, attribute);
                }
                else
                {
                    if (item.VariableName == VariableName)
                    {
                        switch (attribute)
                        {
                            case enumVarAttribute.Value:

                                // An empty value clears the display and disarms the counter, so
                                // the next non-empty update is shown immediately.
                                if (item.Value.ToString() == "")
                                {
                                    InternalSetValue(null);
                                    m_IgnoreCount=0;
                                }
                                else
                                {
                                    // Example: after Value is set, the counter is 3. The next two
                                    // updates drop it to 2 and then 1 and are ignored; the third
                                    // reaches 0 and is shown. Afterwards every update is shown.
                                    if (m_IgnoreCount > 0)
                                    {
                                        m_IgnoreCount--;
                                    }
                                    if (m_IgnoreCount == 0)
                                    {
                                        InternalSetValue(ToolFunctions.ConvertStringToByteArray(item.Value.ToString()));
                                    }
                                }
                                break;
                        }
                    }
                    else if (item.VariableName == m_VariableNotUsed)
                    {
                        switch (attribute)
                        {
                            case enumVarAttribute.Description:
                                // Only the Description attribute is handled; the item's Label
                                // becomes the caption over the unused bits.
                                m_NotUsedStr = item.Label;
                                Invalidate();
                                break;
                        }
                    }
                    else
                    {
                        // Any other variable is passed to every field with a matching name. A
                        // repaint follows even when no field matches.
                        foreach (clsProcessValue pv in m_ProcessValueList)
                        {
                            if (pv.Variable == item.VariableName)
                                pv.UpdateDataItem(item);
                        }
                        this.Invalidate();
                    }
                }
            }
        }

        #endregion
    }
}
