using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Raised before a sheet property takes a new value, with the value it has now and the one it
    /// gets.
    /// </summary>
    public class SheetPropertiesChangeEventArgs : EventArgs
    {
        public SheetPropertiesChangeEventArgs(string propertyName, object currentValue, object newValue)
        {
            PropertyName = propertyName;
            CurrentValue = currentValue;
            NewValue = newValue;
        }

        public string PropertyName { get; }
        public object CurrentValue { get; }
        public object NewValue { get; }
    }
}
