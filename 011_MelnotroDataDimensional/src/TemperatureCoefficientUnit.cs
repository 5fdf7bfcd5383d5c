/*
 * Per-degree coefficient units; PpmPerCelsius is -6, the exponent of its scale.
 */
namespace Melnotro.Data.Dimensional
{
    public enum TemperatureCoefficientUnit
    {
        OnePerCelsius = 0,
        PpmPerCelsius = -6,
    }
}
