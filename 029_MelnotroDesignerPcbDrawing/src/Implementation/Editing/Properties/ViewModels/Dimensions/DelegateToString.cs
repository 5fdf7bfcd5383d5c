/*
 * Declares a length parse-and-format contract and two delegate types whose shapes match its two
 * methods.
 */
using Melnotro.Common.Dialogs;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.FontSelector;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Dimensions
{
    public interface IPropertyConversationProvider
    {
        /// <summary>
        /// Follows the Try pattern: the bool reports success and value carries the number.
        /// </summary>
        bool TryParseLength(string str, out double value);

        string ToLengthString(double value);
    }

    /// <summary>
    /// Its signature matches TryParseLength, so that method can be assigned to this delegate
    /// directly.
    /// </summary>
    public delegate bool ToDoubleConvertDelegate(string source, out double result);

    /// <summary>
    /// Matches ToLengthString in the same way.
    /// </summary>
    public delegate string ToStringConvertDelegate(double source);
}
