namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with thermal conductivity values
/// </summary>
public static class ThermalConductivity
{
    /// <summary>
    /// Thermal conductivity in watts per metre kelvin is the heat flow per metre of length for each
    /// kelvin of temperature difference.
    /// </summary>
    public static readonly ThermalConductivityValue WattPerMeterKelvin
        = new(1, ThermalConductivityUnit.WattPerMeterKelvin);
    
    /// <summary>
    /// Centimetre-based conductivity is one hundred times the metre-based unit, since the length
    /// sits in the denominator.
    /// </summary>
    public static readonly ThermalConductivityValue WattPerCentimeterKelvin
        = new(1, ThermalConductivityUnit.WattPerCentimeterKelvin);
}
