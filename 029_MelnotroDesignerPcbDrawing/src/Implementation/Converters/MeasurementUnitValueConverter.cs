/*
 * Provides the same converter and validation rule with the range widened to every finite double,
 * so only empty or unparsable text fails validation.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class MeasurementUnitValueConverter : MeasurementUnitConverter
    {
        protected override void InitRange()
        {
            MinValue = double.MinValue;
            MaxValue = double.MaxValue;
        }
    }
}
