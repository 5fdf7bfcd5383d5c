/*
 * Adapts a pair of delegates to IPropertyConversationProvider, turning lengths into strings and
 * parsing strings back into lengths.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Dimensions
{
    using Melnotro.Designer.PcbDrawing.Contracts;

    public class PropertyConversationProvider : IPropertyConversationProvider
    {
        private readonly ToStringConvertDelegate toStringFunc;
        private readonly ToDoubleConvertDelegate toDoubleFnc;

        public PropertyConversationProvider(ToStringConvertDelegate toStringFunc, ToDoubleConvertDelegate toDoubleFnc)
        {
            this.toStringFunc = toStringFunc;
            this.toDoubleFnc = toDoubleFnc;
        }

        /// <summary>
        /// A null string fails with value 0 without calling the delegate; any other string is
        /// parsed by the delegate.
        /// </summary>
        public bool TryParseLength(string str, out double value)
        {
            if (str == null)
            {
                value = default;
                return false;
            }
            return toDoubleFnc(str, out value);
        }

        public string ToLengthString(double value)
        {
            return toStringFunc(value);
        }
    }
}
