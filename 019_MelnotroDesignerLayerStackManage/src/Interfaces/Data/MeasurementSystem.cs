/*
 * Selects metric or imperial units; Metric is zero and so the default.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    internal enum MeasurementSystem {
        Metric,
        Imperial
    }
}
