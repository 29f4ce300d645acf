/*
 * Stand-in for the DevExpress XtraGrid grid that the Synchronisation page shows: a GridControl
 * holding a WinForms DataGridView in virtual mode that shows the rows of its DataSource (a list)
 * in the columns of its GridView. Unbound cells are read and written through the view's
 * CustomUnboundColumnData, column headers can be drawn through CustomDrawColumnHeader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Unlike the DevExpress GridControl, which paints its own views, this stub shows the data in a
    /// WinForms DataGridView. It lays out only MainView and does not use ViewCollection.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView m_Grid = new DataGridView();
        private object m_DataSource;
        private bool m_Initializing;

        public GridControl()
        {
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.VirtualMode = true;
            m_Grid.AllowUserToAddRows = false;
            m_Grid.AllowUserToDeleteRows = false;
            m_Grid.AllowUserToResizeRows = false;
            m_Grid.EnableHeadersVisualStyles = false;
            m_Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_Grid.CellValueNeeded += (s, e) => e.Value = MainView.Cell(Column(e.ColumnIndex), Row(e.RowIndex), true, null);
            m_Grid.CellValuePushed += (s, e) =>
            {
                MainView.Cell(Column(e.ColumnIndex), Row(e.RowIndex), false, e.Value);
                m_Grid.InvalidateCell(e.ColumnIndex, e.RowIndex);
            };
            m_Grid.CellPainting += (s, e) =>
            {
                if (e.RowIndex < 0 && e.ColumnIndex >= 0)
                {
                    e.Handled = MainView.DrawHeader(e.Graphics, e.CellBounds, Column(e.ColumnIndex));
                }
            };
            // A text that is no value of the column's type is refused: the cell keeps its value.
            m_Grid.DataError += (s, e) =>
            {
                e.ThrowException = false;
                m_Grid.CancelEdit();
            };
            Controls.Add(m_Grid);
        }

        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

        public GridView MainView { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                if (!m_Initializing)
                {
                    Build();
                }
            }
        }

        /// <summary>Re-reads the rows (their count and every shown cell).</summary>
        public void RefreshDataSource()
        {
            IList rows = m_DataSource as IList;
            int count = rows == null ? 0 : rows.Count;
            if (m_Grid.RowCount != count)
            {
                m_Grid.RowCount = count;
            }
            m_Grid.Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
            m_Initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            m_Initializing = false;
            Build();
        }

        private GridColumn Column(int index)
        {
            return (GridColumn)m_Grid.Columns[index].Tag;
        }

        private object Row(int index)
        {
            return ((IList)m_DataSource)[index];
        }

        /// <summary>Lays the view's visible columns (by VisibleIndex) and appearance onto the grid.</summary>
        private void Build()
        {
            GridView view = MainView;
            m_Grid.Columns.Clear();
            if (view == null)
            {
                return;
            }
            m_Grid.BorderStyle = view.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            m_Grid.ColumnHeadersHeight = view.ColumnPanelRowHeight;
            m_Grid.RowTemplate.Height = view.RowHeight;
            m_Grid.RowHeadersVisible = view.OptionsView.ShowIndicator;
            m_Grid.StandardTab = !view.OptionsNavigation.UseTabKey;
            m_Grid.ScrollBars = view.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            bool horz = view.OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            bool vert = view.OptionsView.ShowVerticalLines != DefaultBoolean.False;
            m_Grid.CellBorderStyle = horz && vert ? DataGridViewCellBorderStyle.Single
                : horz ? DataGridViewCellBorderStyle.SingleHorizontal
                : vert ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            GridViewAppearances look = view.Appearance;
            m_Grid.GridColor = look.HorzLine.Options.UseBackColor ? look.HorzLine.BackColor : SystemColors.ControlDark;
            m_Grid.BackgroundColor = look.Empty.Options.UseBackColor ? look.Empty.BackColor : SystemColors.Window;
            Apply(look.HeaderPanel, m_Grid.ColumnHeadersDefaultCellStyle);
            Apply(look.Row, m_Grid.DefaultCellStyle);
            if (view.OptionsView.EnableAppearanceEvenRow)
            {
                Apply(look.EvenRow, m_Grid.RowsDefaultCellStyle);
            }
            if (view.OptionsView.EnableAppearanceOddRow)
            {
                Apply(look.OddRow, m_Grid.AlternatingRowsDefaultCellStyle);
            }
            if (!view.OptionsSelection.EnableAppearanceFocusedCell && !view.OptionsSelection.EnableAppearanceFocusedRow)
            {
                // No focus colours: a selected cell looks like the others.
                foreach (DataGridViewCellStyle style in new[] { m_Grid.DefaultCellStyle, m_Grid.RowsDefaultCellStyle, m_Grid.AlternatingRowsDefaultCellStyle })
                {
                    style.SelectionBackColor = style.BackColor;
                    style.SelectionForeColor = style.ForeColor;
                }
            }
            foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewTextBoxColumn shown = new DataGridViewTextBoxColumn();
                shown.Name = column.Name;
                shown.HeaderText = column.Caption;
                shown.Tag = column;
                shown.ReadOnly = !column.OptionsColumn.AllowEdit;
                // Column headers never sort here, whatever AllowSort says. The DevExpress grid
                // sorts by a header click unless sorting is turned off.
                shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                Apply(column.AppearanceCell, shown.DefaultCellStyle);
                column.Shown = shown;
                m_Grid.Columns.Add(shown);
            }
            RefreshDataSource();
        }

        private static void Apply(AppearanceObject look, DataGridViewCellStyle style)
        {
            if (look.Options.UseBackColor)
            {
                style.BackColor = look.BackColor;
            }
            if (look.Options.UseForeColor)
            {
                style.ForeColor = look.ForeColor;
            }
            if (look.Options.UseFont)
            {
                style.Font = look.Font;
            }
            if (look.Options.UseTextOptions && look.TextOptions.HAlignment != HorzAlignment.Default)
            {
                style.Alignment = look.AlignsTo(HorzAlignment.Center) ? DataGridViewContentAlignment.MiddleCenter
                    : look.AlignsTo(HorzAlignment.Far) ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
    }

    public class GridColumn
    {
        private string m_Caption;

        /// <summary>The grid's column that shows this one (set when the grid lays out its columns).</summary>
        internal DataGridViewColumn Shown;

        public string Caption
        {
            get { return m_Caption; }
            set
            {
                m_Caption = value;
                if (Shown != null)
                {
                    Shown.HeaderText = value;
                }
            }
        }

        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        /// <summary>
        /// In DevExpress, Visible and VisibleIndex are linked, a negative VisibleIndex hides the
        /// column, and a new column starts at -1. Here the two properties are independent, and
        /// VisibleIndex only orders the visible columns.
        /// </summary>
        public int VisibleIndex { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public ColumnOptions OptionsColumn { get; } = new ColumnOptions();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    public abstract class BaseView
    {
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    /// <summary>
    /// These arguments carry no ListSourceRowIndex, unlike the DevExpress ones, so a handler must
    /// find its row through Row.
    /// </summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, object row, bool isGetData, object value)
        {
            Column = column;
            Row = row;
            IsGetData = isGetData;
            Value = value;
        }

        public GridColumn Column { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
        /// <summary>Get: the cell's value to show; set: the edited value, of the column's UnboundType.</summary>
        public object Value { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    public enum ScrollStyleFlags { None }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>
    /// The view's option groups (OptionsView, OptionsSelection, ...) in one class. The grid follows
    /// ShowIndicator, the lines, the even/odd and focus appearances and UseTabKey; it has no group
    /// panel, filter, find panel, column menu or detail views.
    /// </summary>
    public class GridViewOptions
    {
        public bool AllowFilter { get; set; }
        public bool AllowFindPanel { get; set; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableMasterViewMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public bool UseTabKey { get; set; } = true;
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public class ColumnHeaderInfo
    {
        public string Caption { get; internal set; }
        public Rectangle CaptionRect { get; internal set; }
    }

    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public Rectangle Bounds { get; internal set; }
        public GraphicsCache Cache { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
        public ColumnHeaderInfo Info { get; internal set; }
        /// <summary>True: the handler drew the header and the grid draws none.</summary>
        public bool Handled { get; set; }
    }

    public class GridView : BaseView, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public BorderStyles BorderStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; } = 22;
        /// <summary>
        /// DevExpress gives RowHeight and ColumnPanelRowHeight -1, meaning automatic height. This
        /// stub uses a fixed 22 pixels.
        /// </summary>
        public int RowHeight { get; set; } = 22;
        public int FixedLineWidth { get; set; }
        public int RowSeparatorHeight { get; set; }
        public int ViewCaptionHeight { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public bool SynchronizeClones { get; set; }
        public GridViewOptions OptionsCustomization { get; } = new GridViewOptions();
        public GridViewOptions OptionsDetail { get; } = new GridViewOptions();
        public GridViewOptions OptionsFind { get; } = new GridViewOptions();
        public GridViewOptions OptionsMenu { get; } = new GridViewOptions();
        public GridViewOptions OptionsNavigation { get; } = new GridViewOptions();
        public GridViewOptions OptionsSelection { get; } = new GridViewOptions();
        public GridViewOptions OptionsView { get; } = new GridViewOptions();

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        /// <summary>
        /// Both methods do nothing here; the grid lays out its columns only in GridControl.EndInit
        /// or when DataSource is set.
        /// </summary>
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// Gets (and returns) or sets a cell's value: a bound column's row property FieldName, an
        /// unbound one through CustomUnboundColumnData. A set value is first converted to the
        /// column's type; one that is no value of it is dropped and the cell keeps its value.
        /// </summary>
        internal object Cell(GridColumn column, object row, bool get, object value)
        {
            bool bound = column.UnboundType == UnboundColumnType.Bound;
            PropertyDescriptor property = bound ? TypeDescriptor.GetProperties(row)[column.FieldName] : null;
            if (!get)
            {
                try
                {
                    value = Convert.ChangeType(value, bound ? property.PropertyType
                        : column.UnboundType == UnboundColumnType.Integer ? typeof(int) : typeof(string));
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    return null;
                }
            }
            if (bound)
            {
                if (get)
                {
                    return property.GetValue(row);
                }
                property.SetValue(row, value);
                return null;
            }
            CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, row, get, value);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        /// <summary>Raises CustomDrawColumnHeader; true when the handler drew the header.</summary>
        internal bool DrawHeader(Graphics graphics, Rectangle bounds, GridColumn column)
        {
            ColumnHeaderCustomDrawEventArgs e = new ColumnHeaderCustomDrawEventArgs();
            e.Bounds = bounds;
            e.Cache = new GraphicsCache(graphics);
            e.Appearance = Appearance.HeaderPanel;
            e.Info = new ColumnHeaderInfo { Caption = column.Caption, CaptionRect = Rectangle.Inflate(bounds, -4, -2) };
            CustomDrawColumnHeader?.Invoke(this, e);
            return e.Handled;
        }
    }
}
