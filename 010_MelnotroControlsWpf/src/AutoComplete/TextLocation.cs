/*
 * A mutable Line and Column pair, both 0 by default. TextViewPosition derives from it and can copy
 * both values from another location.
 */
namespace Melnotro.Controls.Wpf.AutoComplete
{
    public class TextViewPosition : TextLocation
    {
        public TextViewPosition()
        {
            
        }

        public TextViewPosition(TextLocation textLocation)
        {
            Column = textLocation.Column;
            Line = textLocation.Line;
        }

    }
    public class TextLocation
    {
        public int Line { get; set; }

        public int Column { get; set; }
    }
}
