/*
 * Declares a boolean converter that produces SearchButtonPosition values, with all of its behavior
 * inherited from AbstractBoolConverter.
 */
namespace Melnotro.Controls.Wpf.Converters
{
    public class BoolToSearchButtonPosition : AbstractBoolConverter<SearchButtonPosition>
	{
	}
}
