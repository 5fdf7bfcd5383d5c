using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// One laid-out line of a formatted text: the part of the text it shows (start index and
    /// length) and the size it takes.
    /// </summary>
    public class FormattedTextLineFragment
    {
        public FormattedTextLineFragment(int textStartIndex, int textLength, Size size)
        {
            TextStartIndex = textStartIndex;
            TextLength = textLength;
            Size = size;
        }

        public int TextStartIndex { get; }

        public int TextLength { get; }

        public Size Size { get; }
    }
}
