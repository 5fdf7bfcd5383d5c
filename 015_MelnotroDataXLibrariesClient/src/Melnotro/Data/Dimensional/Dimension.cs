/*
 * Lists the physical and technical quantity kinds a value can belong to, as a closed set of 63
 * named members numbered 0 through 62 without gaps. Each member carries an OriginalNameAttribute
 * from the OData client library, which ties the C# member to the member name in the service
 * schema. For matching the service, the attribute string is what counts, not the C# identifier.
 * The enum is internal, so only code in this assembly can use it.
 */
namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.Dimensional
{
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for Melnotro.Data.Dimensional.Dimension in the schema.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    [OriginalNameAttribute("Dimension")]
    internal enum Dimension
    {
        
        /// <summary>
        /// Zero makes this member the default: an uninitialized field, a new array element or
        /// default(Dimension) all read as Dimensionless.
        /// </summary>
        [OriginalNameAttribute("Dimensionless")]
        Dimensionless = 0,
        
        /// <summary>
        /// Relative is a separate member from Dimensionless with its own value, so a test for
        /// Dimensionless does not match Relative.
        /// </summary>
        [OriginalNameAttribute("Relative")]
        Relative = 1,
        
        /// <summary>
        /// Members 2 through 8 name the base quantities Length, Mass, Time, ElectricCurrent,
        /// ThermodynamicTemperature, AmountOfSubstance and LuminousIntensity. From 9 onward come
        /// angles and derived quantities.
        /// </summary>
        [OriginalNameAttribute("Length")]
        Length = 2,
        
        [OriginalNameAttribute("Mass")]
        Mass = 3,
        
        [OriginalNameAttribute("Time")]
        Time = 4,
        
        /// <summary>
        /// Such as Current
        /// </summary>
        [OriginalNameAttribute("ElectricCurrent")]
        ElectricCurrent = 5,
        
        /// <summary>
        /// Such as Thermodynamic Temperature
        /// </summary>
        [OriginalNameAttribute("ThermodynamicTemperature")]
        ThermodynamicTemperature = 6,
        
        [OriginalNameAttribute("AmountOfSubstance")]
        AmountOfSubstance = 7,
        
        [OriginalNameAttribute("LuminousIntensity")]
        LuminousIntensity = 8,
        
        /// <summary>
        /// Such as Angle in radians
        /// </summary>
        [OriginalNameAttribute("Angle")]
        Angle = 9,
        
        [OriginalNameAttribute("SolidAngle")]
        SolidAngle = 10,
        
        /// <summary>
        /// From Frequency at 11, the members name derived quantities such as Force, Energy and
        /// Power. Their numbers only set their place in the list and express no relation between
        /// the quantities.
        /// </summary>
        [OriginalNameAttribute("Frequency")]
        Frequency = 11,
        
        [OriginalNameAttribute("Force")]
        Force = 12,
        
        [OriginalNameAttribute("Energy")]
        Energy = 13,
        
        [OriginalNameAttribute("Power")]
        Power = 14,
        
        [OriginalNameAttribute("Pressure")]
        Pressure = 15,
        
        [OriginalNameAttribute("LuminousFlux")]
        LuminousFlux = 16,
        
        [OriginalNameAttribute("Illuminance")]
        Illuminance = 17,
        
        /// <summary>
        /// Such as Electric Charge in Coulombs
        /// </summary>
        [OriginalNameAttribute("ElectricCharge")]
        ElectricCharge = 18,
        
        [OriginalNameAttribute("ElectricVoltage")]
        ElectricVoltage = 19,
        
        [OriginalNameAttribute("ElectricResistance")]
        ElectricResistance = 20,
        
        [OriginalNameAttribute("ElectricCapacitance")]
        ElectricCapacitance = 21,
        
        [OriginalNameAttribute("ElectricInductance")]
        ElectricInductance = 22,
        
        [OriginalNameAttribute("ElectricConductance")]
        ElectricConductance = 23,
        
        [OriginalNameAttribute("MagneticFlux")]
        MagneticFlux = 24,
        
        [OriginalNameAttribute("MagneticInduction")]
        MagneticInduction = 25,
        
        /// <summary>
        /// Numbers do not follow quantity groups: Square and Volume at 26 and 27 sit between
        /// MagneticInduction and Velocity, so a numeric range test does not select a group.
        /// </summary>
        [OriginalNameAttribute("Square")]
        Square = 26,
        
        [OriginalNameAttribute("Volume")]
        Volume = 27,
        
        [OriginalNameAttribute("Velocity")]
        Velocity = 28,
        
        [OriginalNameAttribute("AngularVelocity")]
        AngularVelocity = 29,
        
        [OriginalNameAttribute("Acceleration")]
        Acceleration = 30,
        
        [OriginalNameAttribute("PropagationDelay")]
        PropagationDelay = 31,
        
        [OriginalNameAttribute("ElectricResistancePerUnitLength")]
        ElectricResistancePerUnitLength = 32,
        
        [OriginalNameAttribute("ElectricCapacitancePerUnitLength")]
        ElectricCapacitancePerUnitLength = 33,
        
        [OriginalNameAttribute("ElectricInductancePerUnitLength")]
        ElectricInductancePerUnitLength = 34,
        
        [OriginalNameAttribute("Density")]
        Density = 35,
        
        [OriginalNameAttribute("ElectricFieldIntensity")]
        ElectricFieldIntensity = 36,
        
        [OriginalNameAttribute("MagneticFieldIntensity")]
        MagneticFieldIntensity = 37,
        
        /// <summary>
        /// Decibel at 38 and DecibelVolt, DecibelAmpere and DecibelWatt at 46 to 48 are separate,
        /// non-adjacent members, so each must be matched by name.
        /// </summary>
        [OriginalNameAttribute("Decibel")]
        Decibel = 38,
        
        /// <summary>
        /// Temperature at 39 is distinct from ThermodynamicTemperature at 6: the two compare
        /// unequal and map to different schema names.
        /// </summary>
        [OriginalNameAttribute("Temperature")]
        Temperature = 39,
        
        [OriginalNameAttribute("DielectricStrength")]
        DielectricStrength = 40,
        
        [OriginalNameAttribute("ElectricalResistivity")]
        ElectricalResistivity = 41,
        
        /// <summary>
        /// Such as Milliampàre-Hour
        /// </summary>
        [OriginalNameAttribute("BatteryCapacity")]
        BatteryCapacity = 42,
        
        [OriginalNameAttribute("ThermalResistance")]
        ThermalResistance = 43,
        
        /// <summary>
        /// AmericanWireGauge names a wire gauge rather than a physical quantity, yet it shares the
        /// same list and numbering.
        /// </summary>
        [OriginalNameAttribute("AmericanWireGauge")]
        AmericanWireGauge = 44,
        
        [OriginalNameAttribute("Luminance")]
        Luminance = 45,
        
        [OriginalNameAttribute("DecibelVolt")]
        DecibelVolt = 46,
        
        [OriginalNameAttribute("DecibelAmpere")]
        DecibelAmpere = 47,
        
        [OriginalNameAttribute("DecibelWatt")]
        DecibelWatt = 48,
        
        [OriginalNameAttribute("GravitationalForce")]
        GravitationalForce = 49,
        
        [OriginalNameAttribute("NoiseVoltageDensity")]
        NoiseVoltageDensity = 50,
        
        [OriginalNameAttribute("NoiseCurrentDensity")]
        NoiseCurrentDensity = 51,
        
        [OriginalNameAttribute("TemperatureCoefficient")]
        TemperatureCoefficient = 52,
        
        [OriginalNameAttribute("RotationalSpeed")]
        RotationalSpeed = 53,
        
        [OriginalNameAttribute("VoltageSlewRate")]
        VoltageSlewRate = 54,
        
        [OriginalNameAttribute("CurrentSlewRate")]
        CurrentSlewRate = 55,
        
        [OriginalNameAttribute("ThermalConductivity")]
        ThermalConductivity = 56,
        
        /// <summary>
        /// DataTransferRate through MemoryCapacity, at 57 to 60, extend the list beyond physical
        /// units to data and sampling quantities.
        /// </summary>
        [OriginalNameAttribute("DataTransferRate")]
        DataTransferRate = 57,
        
        [OriginalNameAttribute("SymbolDataTransferRate")]
        SymbolDataTransferRate = 58,
        
        [OriginalNameAttribute("SamplingRate")]
        SamplingRate = 59,
        
        [OriginalNameAttribute("MemoryCapacity")]
        MemoryCapacity = 60,
        
        [OriginalNameAttribute("VoltageToCurrentRatio")]
        VoltageToCurrentRatio = 61,
        
        /// <summary>
        /// VoltageToAccelerationRatio is the last member, at 62. An integer cast to Dimension
        /// outside 0 to 62 yields a value with no name and no OriginalNameAttribute to map to.
        /// </summary>
        [OriginalNameAttribute("VoltageToAccelerationRatio")]
        VoltageToAccelerationRatio = 62,
    }
}
