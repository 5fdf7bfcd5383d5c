/*
 * Celsius and Fahrenheit are coded 100 and 101, so default(TemperatureUnit) names no member.
 */
namespace Melnotro.Data.Dimensional
{
    public enum TemperatureUnit
    {
        Celsius = 100,
        Fahrenheit = 101,
    }
}
