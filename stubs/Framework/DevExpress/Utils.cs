/*
 * Stand-in for the DevExpress utility, look-and-feel and editor types that the Synchronisation
 * page's grid names: appearances (colours, font, text alignment, string drawing), the drawing
 * cache of the custom-draw events and the designer's settings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours, font and alignment of one grid part; a value counts when its Use flag is set.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal bool AlignsTo(HorzAlignment alignment)
        {
            return Options.UseTextOptions && TextOptions.HAlignment == alignment;
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | (AlignsTo(HorzAlignment.Center) ? TextFormatFlags.HorizontalCenter
                : AlignsTo(HorzAlignment.Far) ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(cache.Graphics, text, Options.UseFont ? Font : Control.DefaultFont, bounds,
                Options.UseForeColor ? ForeColor : SystemColors.ControlText, flags);
        }
    }

    /// <summary>The graphics that a custom-draw event paints on.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void FillRectangle(Brush brush, Rectangle rect)
        {
            Graphics.FillRectangle(brush, rect);
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>Bound: the row's property FieldName; otherwise the view's CustomUnboundColumnData, with values of this type.</summary>
    public enum UnboundColumnType { Bound, Integer, String }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, Style3D }

    /// <summary>Kept for the designer; the grid draws in the WinForms look.</summary>
    public class LookAndFeelSettings
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A picture cell editor; the page creates two and joins none to a column.</summary>
    public class RepositoryItemPictureEdit : ISupportInitialize
    {
        public string Name { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
