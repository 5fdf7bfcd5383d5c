/*
 * Plain data holder pairing a System.Drawing image glyph with a text string, both freely settable.
 */
using DevExpress.XtraEditors.Controls;

namespace Melnotro.Designer.PcbDrawing
{
    internal class DataGridItem
    {
        public System.Drawing.Image Glyph
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }
    }
}
