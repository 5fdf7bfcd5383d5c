/*
 * Settable bag of font settings. TextColor starts as a transparent brush, and the other properties
 * start at their type defaults.
 */
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    public class FontData
    {
        public FontData()
        {
            TextColor = Brushes.Transparent;
        }

        public FontFamily FontFamily { get; set; }

        public double Size { get; set; }

        public FontEditorStyle Style { get; set; }

        public Brush TextColor { get; set; }

        public int Rotation { get; set; }
    }
}
