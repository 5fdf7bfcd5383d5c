namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with temperature coefficient values
/// </summary>
public static class TemperatureCoefficient
{
    /// <summary>
    /// One per degree Celsius is the fraction of change for each degree of temperature change.
    /// </summary>
    public static readonly TemperatureCoefficientValue OnePerCelsius
        = new(1, TemperatureCoefficientUnit.OnePerCelsius);
    
    /// <summary>
    /// One ppm per degree Celsius is one millionth of one per degree Celsius.
    /// </summary>
    public static readonly TemperatureCoefficientValue PpmPerCelsius
        = new(1, TemperatureCoefficientUnit.PpmPerCelsius);
}
