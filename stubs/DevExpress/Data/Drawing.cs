// Plain stand-in for the DevExpress drawing helpers (DevExpress.Utils, DevExpress.Utils.Drawing) and the
// editors' tooltip controller, which no registry serves. The graphics cache draws on its Graphics with
// GDI+; only the members the parts call.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum ToolTipStyle
    {
        Default,
        Windows7,
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far,
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom,
    }

    public enum Trimming
    {
        Default,
        None,
        Character,
        Word,
        EllipsisCharacter,
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap,
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom,
    }

    /// <summary>How a text is aligned, trimmed and wrapped in its bounds.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }

        public void Assign(TextOptions other)
        {
            HAlignment = other.HAlignment;
            VAlignment = other.VAlignment;
            Trimming = other.Trimming;
            WordWrap = other.WordWrap;
        }

        public StringFormat GetStringFormat()
        {
            var format = new StringFormat
            {
                Alignment = ToStringAlignment(HAlignment),
                LineAlignment = VAlignment == VertAlignment.Center ? StringAlignment.Center : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near,
                Trimming = Trimming == Trimming.EllipsisCharacter ? StringTrimming.EllipsisCharacter : Trimming == Trimming.Word ? StringTrimming.Word : StringTrimming.Character,
            };
            if (WordWrap == WordWrap.NoWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            return format;
        }

        private static StringAlignment ToStringAlignment(HorzAlignment alignment) =>
            alignment == HorzAlignment.Center ? StringAlignment.Center : alignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
    }

    /// <summary>Shows the editors' tooltips.</summary>
    public class ToolTipController : Component
    {
        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public int AutoPopDelay { get; set; } = 5000;

        public ToolTipStyle ToolTipStyle { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Draws on a Graphics.</summary>
    public class GraphicsCache : System.IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format)
        {
            Graphics.DrawString(text, font, brush, bounds, format);
        }

        public void FillRectangle(Brush brush, Rectangle bounds)
        {
            Graphics.FillRectangle(brush, bounds);
        }

        /// <summary>
        /// Dispose does nothing in this stub, so nothing the cache holds is released here, unlike
        /// the library's cache, which frees the pens, brushes and fonts it has cached when it is
        /// disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
