/*
 * Lists thermal conductivity units per metre or per centimetre kelvin, numbered 0 and 1.
 */
namespace Melnotro.Data.Dimensional
{
    public enum ThermalConductivityUnit
    {
        WattPerMeterKelvin = 0,
        WattPerCentimeterKelvin = 1,
    }
}
