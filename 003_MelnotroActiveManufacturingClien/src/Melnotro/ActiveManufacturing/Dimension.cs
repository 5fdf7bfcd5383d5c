/*
 * Lists 63 physical and engineering quantity kinds as integer values 0 through 62; only
 * Dimensionless has an explicit number, and every later member takes the previous value plus one.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum Dimension
    {
        Dimensionless = 0,
        /// <summary>
        /// Implicit numbering starts here: Relative is 1, Length 2, Mass 3, so inserting a member
        /// above any entry shifts every later value.
        /// </summary>
        Relative,
        Length,
        Mass,
        Time,
        ElectricCurrent,
        ThermodynamicTemperature,
        AmountOfSubstance,
        LuminousIntensity,
        Angle,
        SolidAngle,
        Frequency,
        Force,
        Energy,
        Power,
        Pressure,
        LuminousFlux,
        Illuminance,
        ElectricCharge,
        ElectricVoltage,
        ElectricResistance,
        ElectricCapacitance,
        ElectricInductance,
        ElectricConductance,
        MagneticFlux,
        MagneticInduction,
        Square,
        Volume,
        Velocity,
        AngularVelocity,
        Acceleration,
        PropagationDelay,
        ElectricResistancePerUnitLength,
        ElectricCapacitancePerUnitLength,
        ElectricInductancePerUnitLength,
        Density,
        ElectricFieldIntensity,
        MagneticFieldIntensity,
        Decibel,
        Temperature,
        DielectricStrength,
        ElectricalResistivity,
        BatteryCapacity,
        ThermalResistance,
        AmericanWireGauge,
        Luminance,
        DecibelVolt,
        DecibelAmpere,
        DecibelWatt,
        GravitationalForce,
        NoiseVoltageDensity,
        NoiseCurrentDensity,
        TemperatureCoefficient,
        RotationalSpeed,
        VoltageSlewRate,
        CurrentSlewRate,
        ThermalConductivity,
        DataTransferRate,
        SymbolDataTransferRate,
        SamplingRate,
        MemoryCapacity,
        VoltageToCurrentRatio,
        /// <summary>
        /// Last member, value 62; appending new members after it keeps all earlier numbers
        /// unchanged.
        /// </summary>
        VoltageToAccelerationRatio
    }
}
