/*
 * Enumerates the dimensions the library knows and declares a descriptor interface that exposes
 * each dimension's value type, ordering, and localized name and description. Each member carries
 * an LDescription attribute that names a UnitResources property through nameof, so renaming or
 * removing that property fails compilation instead of failing at run time. Member values are set
 * explicitly and do not follow source order. Moving members between regions therefore changes
 * nothing, while changing a number changes which member an integer casts to.
 */
using System;
using System.Globalization;
using Melnotro.Data.Dimensional.ComponentModel;

namespace Melnotro.Data.Dimensional;

#region Dimension

/// <summary>
/// Ordering is its own integer, apart from the enum value, and GetName and GetDescription take an
/// optional culture that defaults to null.
/// </summary>
public interface IDimDescriptor
{
    Dimension Dimension { get; }
    /// <summary>
    /// ValueType is a System.Type, so the dimension's value type is known only at run time.
    /// </summary>
    Type ValueType { get; }
    int Ordering { get; }
    string GetName(CultureInfo? cultureInfo = null);
    string GetDescription(CultureInfo? cultureInfo = null);
}


/// <summary>
/// Values 0 through 62 are each used exactly once, with no gaps and no duplicates; a new member
/// should take 63, because reusing a number would make two names alias one value.
/// </summary>
public enum Dimension : int
{
    /// <summary>
    /// Zero, so default(Dimension) and any unassigned Dimension field read as Dimensionless.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Dimensionless_DisplayName))]
    Dimensionless = 0,

    /// <summary>
    /// Relative holds value 1; like Dimensionless, it sits outside the regions below.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Relative_DisplayName))]
    Relative = 1,


    #region Linear dimensions

    /// <summary>
    /// The Linear dimensions region only groups source lines; Length is 2, while Square and Volume
    /// inside the region are 26 and 27.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Length_DisplayName))]
    Length = 2,


    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Square_DisplayName))]
    Square = 26,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Volume_DisplayName))]
    Volume = 27,
    #endregion Linear dimensions

    /// <summary>
    /// Mass resumes the low numbering at 3 after the region, continuing from Length at 2.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Mass_DisplayName))]
    Mass = 3,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Time_DisplayName))]
    Time = 4,

    /// <summary>
    /// Temperature, at 39, is a separate member from ThermodynamicTemperature at 6, so a check for
    /// one does not match the other.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Temperature_DisplayName))]
    Temperature = 39,

    #region Electrical dimensions

    /// <summary>
    /// The Electrical dimensions region spans values 5, 13, 14, 19 to 22 and 38, so a numeric range
    /// test cannot stand in for region membership.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricCurrent_DisplayName))]
    ElectricCurrent = 5,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricVoltage_DisplayName))]
    ElectricVoltage = 19,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricResistance_DisplayName))]
    ElectricResistance = 20,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricCapacitance_DisplayName))]
    ElectricCapacitance = 21,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricInductance_DisplayName))]
    ElectricInductance = 22,

    /// <summary>
    /// Power is 14 yet is declared before Energy at 13, another place where source order and value
    /// order differ.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Power_DisplayName))]
    Power = 14,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Energy_DisplayName))]
    Energy = 13,

    /// <summary>
    /// Decibel, at 38, is its own member, apart from DecibelVolt, DecibelAmpere and DecibelWatt at
    /// 46 to 48.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Decibel_DisplayName))]
    Decibel = 38,

    #endregion Electrical dimensions

    /// <summary>
    /// ThermodynamicTemperature, at 6, starts a run of members numbered 6 through 12 that fills the
    /// gap left by the regions above.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ThermodynamicTemperature_DisplayName))]
    ThermodynamicTemperature = 6,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_AmountOfSubstance_DisplayName))]
    AmountOfSubstance = 7,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_LuminousIntensity_DisplayName))]
    LuminousIntensity = 8,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Angle_DisplayName))]
    Angle = 9,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_SolidAngle_DisplayName))]
    SolidAngle = 10,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Frequency_DisplayName))]
    Frequency = 11,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Force_DisplayName))]
    Force = 12,

    /// <summary>
    /// Pressure, at 15, follows Force at 12 because 13 and 14 went to Energy and Power in the
    /// electrical region.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Pressure_DisplayName))]
    Pressure = 15,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_LuminousFlux_DisplayName))]
    LuminousFlux = 16,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Illuminance_DisplayName))]
    Illuminance = 17,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricCharge_DisplayName))]
    ElectricCharge = 18,

    /// <summary>
    /// ElectricConductance, at 23, is declared outside the electrical region although its
    /// neighbours 19 to 22 sit inside it.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricConductance_DisplayName))]
    ElectricConductance = 23,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_MagneticFlux_DisplayName))]
    MagneticFlux = 24,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_MagneticInduction_DisplayName))]
    MagneticInduction = 25,


    /// <summary>
    /// From Velocity at 28 onward, values rise with declaration order, skipping only 38 and 39,
    /// which belong to Decibel and Temperature.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Velocity_DisplayName))]
    Velocity = 28,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_AngularVelocity_DisplayName))]
    AngularVelocity = 29,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Acceleration_DisplayName))]
    Acceleration = 30,


    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_PropagationDelay_DisplayName))]
    PropagationDelay = 31,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_DisplayName))]
    ElectricResistancePerUnitLength = 32,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_DisplayName))]
    ElectricCapacitancePerUnitLength = 33,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_DisplayName))]
    ElectricInductancePerUnitLength = 34,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Density_DisplayName))]
    Density = 35,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricFieldIntensity_DisplayName))]
    ElectricFieldIntensity = 36,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_MagneticFieldIntensity_DisplayName))]
    MagneticFieldIntensity = 37,

    /// <summary>
    /// DielectricStrength, at 40, resumes after the 38 and 39 taken by Decibel and Temperature.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_DielectricStrength_DisplayName))]
    DielectricStrength = 40,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ElectricalResistivity_DisplayName))]
    ElectricalResistivity = 41,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_BatteryCapacity_DisplayName))]
    BatteryCapacity = 42,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ThermalResistance_DisplayName))]
    ThermalResistance = 43,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_AmericanWireGauge_DisplayName))]
    AmericanWireGauge = 44,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_Luminance_DisplayName))]
    Luminance = 45,

    /// <summary>
    /// DecibelVolt, DecibelAmpere and DecibelWatt take the consecutive values 46, 47 and 48.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_DecibelVolt_DisplayName))]
    DecibelVolt = 46,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_DecibelAmpere_DisplayName))]
    DecibelAmpere = 47,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_DecibelWatt_DisplayName))]
    DecibelWatt = 48,

    /// <summary>
    /// GravitationalForce, at 49, is a separate member from Force at 12.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_GravitationalForce_DisplayName))]
    GravitationalForce = 49,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_NoiseVoltageDensity_DisplayName))]
    NoiseVoltageDensity = 50,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_NoiseCurrentDensity_DisplayName))]
    NoiseCurrentDensity = 51,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_TemperatureCoefficient_DisplayName))]
    TemperatureCoefficient = 52,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_RotationalSpeed_DisplayName))]
    RotationalSpeed = 53,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_VoltageSlewRate_DisplayName))]
    VoltageSlewRate = 54,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_CurrentSlewRate_DisplayName))]
    CurrentSlewRate = 55,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_ThermalConductivity_DisplayName))]
    ThermalConductivity = 56,

    /// <summary>
    /// DataTransferRate and SymbolDataTransferRate are separate members, at 57 and 58.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_DataTransferRate_DisplayName))]
    DataTransferRate = 57,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_SymbolDataTransferRate_DisplayName))]
    SymbolDataTransferRate = 58,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_SamplingRate_DisplayName))]
    SamplingRate = 59,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_MemoryCapacity_DisplayName))]
    MemoryCapacity = 60,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_VoltageToCurrentRatio_DisplayName))]
    VoltageToCurrentRatio = 61,

    /// <summary>
    /// VoltageToAccelerationRatio holds 62, the highest value, so Enum.IsDefined returns false for
    /// any int above it or below zero, though a cast to Dimension still succeeds.
    /// </summary>
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Dimensions_VoltageToAccelerationRatio_DisplayName))]
    VoltageToAccelerationRatio = 62,
}

#endregion Dimension
