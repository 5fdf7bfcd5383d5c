/*
 * Numbers parameter kinds with explicit integer values from 0 to 34, so reordering or inserting
 * members does not change any stored or exchanged value.
 */
namespace DXP.EDMS;

public enum ParamType
{
    /// <summary>
    /// Unknown is 0, so a default-initialized ParamType field or variable reads as Unknown.
    /// </summary>
    Unknown = 0,
    Text = 1,
    Voltage = 2,
    Current = 3,
    Resistance = 4,
    Conductance = 5,
    Capacitance = 6,
    Inductance = 7,
    Power = 8,
    Frequency = 9,
    Temperature = 10,
    Decibels = 11,
    Percent = 12,
    LengthMM = 13,
    Length = 14,
    Mass = 15,
    Time = 16,
    Integer = 17,
    Decimal = 18,
    Square = 19,
    Bit = 20,
    LuminousIntensity = 21,
    LuminousFlux = 22,
    MagneticInduction = 23,
    PressurePascal = 24,
    PressureBar = 25,
    PressurePsi = 26,
    Energy = 27,
    RotationalSpeed = 28,
    TemperatureCoefficient = 29,
    SCHLIB = 30,
    PCBLIB = 31,
    HarnessWiring = 32,
    HarnessLayout = 33,
    ComponentType = 34,
}
