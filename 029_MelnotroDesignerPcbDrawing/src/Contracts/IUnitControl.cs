/*
 * Control holding a unit conversions provider, told when the measurement system changes.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IUnitControl
    {
        IMeasurementUnitConversionsProvider UnitConversionsProvider { get; set; }
        void OnMeasurementSystemChanged();
    }
}
