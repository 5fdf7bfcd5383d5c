/*
 * Fills a dictionary passed in by the caller that maps each Dimension value to a descriptor
 * object. Each DimDescriptor is built from the dimension itself, the Type of its value class, an
 * integer, and two key-like strings ending in _DisplayName and _Description. The method keeps no
 * state of its own and writes only into the dictionary it is handed, so the caller owns the map
 * and decides when it is filled. Entries are added one after another with Dictionary.Add, 63 in
 * all, so the target must not already hold any of these dimensions. On the first clash the Add
 * throws, and the map is left holding only the entries added before it.
 */
using System.Collections.Generic;
using System.Resources;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// This class is a central repository that can be used to request
    /// where are the unit definitions for a given dimension.
    /// </summary>
    public static partial class DimUnitRepository
    {
        /// <summary>
        /// This method registers a descriptor for every known dimension.
        /// </summary>
        private static void CollectDescriptors(Dictionary<Dimension, IDimDescriptor> dimDescriptors)
        {
            // The first argument must equal the key used in the Add just below. Nothing here
            // checks that they match, so a mismatch would file a descriptor under a dimension it
            // does not describe. The Type argument pairs the dimension with its value class. The
            // two strings are passed through unchanged, so this method never turns them into text.
            // Dimensionless passes 0, the smallest integer in the list.
            var descriptor = new DimDescriptor(Dimension.Dimensionless, typeof(DimensionlessValue), 0, "DimensionalUnits_Dimensions_Dimensionless_DisplayName", "DimensionalUnits_Dimensions_Dimensionless_Description");
            // Dictionary.Add is used rather than the indexer, so a dimension that is already
            // present raises ArgumentException instead of silently replacing the earlier
            // descriptor. A null dictionary fails here with NullReferenceException, after the
            // first descriptor has already been built.
            dimDescriptors.Add(Dimension.Dimensionless, descriptor);
            // Reusing the same local is fine because the dictionary keeps the reference it was
            // given, so the Dimensionless entry still points to its own instance. Every entry
            // follows one pattern: the type is the dimension's name with Value appended, and the
            // strings are DimensionalUnits_Dimensions_ plus that name plus _DisplayName or
            // _Description. New entries should keep to it.
            descriptor = new DimDescriptor(Dimension.Relative, typeof(RelativeValue), 100, "DimensionalUnits_Dimensions_Relative_DisplayName", "DimensionalUnits_Dimensions_Relative_Description");
            // Relative is the second key. It differs from Dimensionless only in its value type,
            // its integer of 100 and its strings.
            dimDescriptors.Add(Dimension.Relative, descriptor);
            // The integers in this first block rise but are not evenly spaced: 100, 200, 201, 203,
            // 300, 400, 450 and on. They are stored inside each descriptor and are not the
            // dictionary key, so equal or uneven values never cause an Add to fail.
            descriptor = new DimDescriptor(Dimension.Length, typeof(LengthValue), 200, "DimensionalUnits_Dimensions_Length_DisplayName", "DimensionalUnits_Dimensions_Length_Description");
            dimDescriptors.Add(Dimension.Length, descriptor);
            // Square gets 201, one above Length, and Volume below gets 203. Nothing in this method
            // requires the integers to be consecutive or checks their spacing.
            descriptor = new DimDescriptor(Dimension.Square, typeof(SquareValue), 201, "DimensionalUnits_Dimensions_Square_DisplayName", "DimensionalUnits_Dimensions_Square_Description");
            dimDescriptors.Add(Dimension.Square, descriptor);
            descriptor = new DimDescriptor(Dimension.Volume, typeof(VolumeValue), 203, "DimensionalUnits_Dimensions_Volume_DisplayName", "DimensionalUnits_Dimensions_Volume_Description");
            dimDescriptors.Add(Dimension.Volume, descriptor);
            // Mass takes 300. The hundreds continue from here through Time and the electric
            // entries, with Temperature at 450 as the one value between them.
            descriptor = new DimDescriptor(Dimension.Mass, typeof(MassValue), 300, "DimensionalUnits_Dimensions_Mass_DisplayName", "DimensionalUnits_Dimensions_Mass_Description");
            dimDescriptors.Add(Dimension.Mass, descriptor);
            // Time takes 400. It is a separate key from PropagationDelay further down, which has
            // its own value type.
            descriptor = new DimDescriptor(Dimension.Time, typeof(TimeValue), 400, "DimensionalUnits_Dimensions_Time_DisplayName", "DimensionalUnits_Dimensions_Time_Description");
            dimDescriptors.Add(Dimension.Time, descriptor);
            // Temperature is registered with its own value type and 450. ThermodynamicTemperature
            // is added later as a separate key with a separate value type, so the two never share
            // a descriptor.
            descriptor = new DimDescriptor(Dimension.Temperature, typeof(TemperatureValue), 450, "DimensionalUnits_Dimensions_Temperature_DisplayName", "DimensionalUnits_Dimensions_Temperature_Description");
            dimDescriptors.Add(Dimension.Temperature, descriptor);
            // The electric block that starts here steps its integer by 100 per entry: current 500,
            // voltage 600, resistance 700, capacitance 800, inductance 900.
            descriptor = new DimDescriptor(Dimension.ElectricCurrent, typeof(ElectricCurrentValue), 500, "DimensionalUnits_Dimensions_ElectricCurrent_DisplayName", "DimensionalUnits_Dimensions_ElectricCurrent_Description");
            dimDescriptors.Add(Dimension.ElectricCurrent, descriptor);
            descriptor = new DimDescriptor(Dimension.ElectricVoltage, typeof(ElectricVoltageValue), 600, "DimensionalUnits_Dimensions_ElectricVoltage_DisplayName", "DimensionalUnits_Dimensions_ElectricVoltage_Description");
            dimDescriptors.Add(Dimension.ElectricVoltage, descriptor);
            // ElectricResistance is a different key from ElectricalResistivity and
            // ElectricResistancePerUnitLength below. All three entries coexist without clashing.
            descriptor = new DimDescriptor(Dimension.ElectricResistance, typeof(ElectricResistanceValue), 700, "DimensionalUnits_Dimensions_ElectricResistance_DisplayName", "DimensionalUnits_Dimensions_ElectricResistance_Description");
            dimDescriptors.Add(Dimension.ElectricResistance, descriptor);
            descriptor = new DimDescriptor(Dimension.ElectricCapacitance, typeof(ElectricCapacitanceValue), 800, "DimensionalUnits_Dimensions_ElectricCapacitance_DisplayName", "DimensionalUnits_Dimensions_ElectricCapacitance_Description");
            dimDescriptors.Add(Dimension.ElectricCapacitance, descriptor);
            descriptor = new DimDescriptor(Dimension.ElectricInductance, typeof(ElectricInductanceValue), 900, "DimensionalUnits_Dimensions_ElectricInductance_DisplayName", "DimensionalUnits_Dimensions_ElectricInductance_Description");
            dimDescriptors.Add(Dimension.ElectricInductance, descriptor);
            // Power and Energy continue the step of 100, at 1000 and 1100.
            descriptor = new DimDescriptor(Dimension.Power, typeof(PowerValue), 1000, "DimensionalUnits_Dimensions_Power_DisplayName", "DimensionalUnits_Dimensions_Power_Description");
            dimDescriptors.Add(Dimension.Power, descriptor);
            descriptor = new DimDescriptor(Dimension.Energy, typeof(EnergyValue), 1100, "DimensionalUnits_Dimensions_Energy_DisplayName", "DimensionalUnits_Dimensions_Energy_Description");
            dimDescriptors.Add(Dimension.Energy, descriptor);
            // Decibel closes the run of distinct integers at 1200. DecibelVolt, DecibelAmpere and
            // DecibelWatt near the end are separate keys with their own value types.
            descriptor = new DimDescriptor(Dimension.Decibel, typeof(DecibelValue), 1200, "DimensionalUnits_Dimensions_Decibel_DisplayName", "DimensionalUnits_Dimensions_Decibel_Description");
            dimDescriptors.Add(Dimension.Decibel, descriptor);
            // From this entry to the last, every descriptor passes the same integer, 100000, so
            // this value no longer tells them apart. Code that compares descriptors by this
            // integer will see ties among all of them. Tied entries differ only in their
            // dimension, value type and strings.
            descriptor = new DimDescriptor(Dimension.ThermodynamicTemperature, typeof(ThermodynamicTemperatureValue), 100000, "DimensionalUnits_Dimensions_ThermodynamicTemperature_DisplayName", "DimensionalUnits_Dimensions_ThermodynamicTemperature_Description");
            // ThermodynamicTemperature is a different enum member from Temperature above, so this
            // Add does not collide with that earlier entry.
            dimDescriptors.Add(Dimension.ThermodynamicTemperature, descriptor);
            descriptor = new DimDescriptor(Dimension.AmountOfSubstance, typeof(AmountOfSubstanceValue), 100000, "DimensionalUnits_Dimensions_AmountOfSubstance_DisplayName", "DimensionalUnits_Dimensions_AmountOfSubstance_Description");
            dimDescriptors.Add(Dimension.AmountOfSubstance, descriptor);
            descriptor = new DimDescriptor(Dimension.LuminousIntensity, typeof(LuminousIntensityValue), 100000, "DimensionalUnits_Dimensions_LuminousIntensity_DisplayName", "DimensionalUnits_Dimensions_LuminousIntensity_Description");
            dimDescriptors.Add(Dimension.LuminousIntensity, descriptor);
            // Angle and SolidAngle are registered as two independent keys, each with its own value
            // type.
            descriptor = new DimDescriptor(Dimension.Angle, typeof(AngleValue), 100000, "DimensionalUnits_Dimensions_Angle_DisplayName", "DimensionalUnits_Dimensions_Angle_Description");
            dimDescriptors.Add(Dimension.Angle, descriptor);
            descriptor = new DimDescriptor(Dimension.SolidAngle, typeof(SolidAngleValue), 100000, "DimensionalUnits_Dimensions_SolidAngle_DisplayName", "DimensionalUnits_Dimensions_SolidAngle_Description");
            dimDescriptors.Add(Dimension.SolidAngle, descriptor);
            descriptor = new DimDescriptor(Dimension.Frequency, typeof(FrequencyValue), 100000, "DimensionalUnits_Dimensions_Frequency_DisplayName", "DimensionalUnits_Dimensions_Frequency_Description");
            dimDescriptors.Add(Dimension.Frequency, descriptor);
            // Force is added here, and GravitationalForce gets its own entry later. A lookup by
            // either key returns a different descriptor instance.
            descriptor = new DimDescriptor(Dimension.Force, typeof(ForceValue), 100000, "DimensionalUnits_Dimensions_Force_DisplayName", "DimensionalUnits_Dimensions_Force_Description");
            dimDescriptors.Add(Dimension.Force, descriptor);
            descriptor = new DimDescriptor(Dimension.Pressure, typeof(PressureValue), 100000, "DimensionalUnits_Dimensions_Pressure_DisplayName", "DimensionalUnits_Dimensions_Pressure_Description");
            dimDescriptors.Add(Dimension.Pressure, descriptor);
            descriptor = new DimDescriptor(Dimension.LuminousFlux, typeof(LuminousFluxValue), 100000, "DimensionalUnits_Dimensions_LuminousFlux_DisplayName", "DimensionalUnits_Dimensions_LuminousFlux_Description");
            dimDescriptors.Add(Dimension.LuminousFlux, descriptor);
            descriptor = new DimDescriptor(Dimension.Illuminance, typeof(IlluminanceValue), 100000, "DimensionalUnits_Dimensions_Illuminance_DisplayName", "DimensionalUnits_Dimensions_Illuminance_Description");
            dimDescriptors.Add(Dimension.Illuminance, descriptor);
            // ElectricCharge sits apart from the other electric entries. Position in this sequence
            // has no effect on lookup, because the dictionary is keyed by dimension.
            descriptor = new DimDescriptor(Dimension.ElectricCharge, typeof(ElectricChargeValue), 100000, "DimensionalUnits_Dimensions_ElectricCharge_DisplayName", "DimensionalUnits_Dimensions_ElectricCharge_Description");
            dimDescriptors.Add(Dimension.ElectricCharge, descriptor);
            descriptor = new DimDescriptor(Dimension.ElectricConductance, typeof(ElectricConductanceValue), 100000, "DimensionalUnits_Dimensions_ElectricConductance_DisplayName", "DimensionalUnits_Dimensions_ElectricConductance_Description");
            dimDescriptors.Add(Dimension.ElectricConductance, descriptor);
            descriptor = new DimDescriptor(Dimension.MagneticFlux, typeof(MagneticFluxValue), 100000, "DimensionalUnits_Dimensions_MagneticFlux_DisplayName", "DimensionalUnits_Dimensions_MagneticFlux_Description");
            dimDescriptors.Add(Dimension.MagneticFlux, descriptor);
            descriptor = new DimDescriptor(Dimension.MagneticInduction, typeof(MagneticInductionValue), 100000, "DimensionalUnits_Dimensions_MagneticInduction_DisplayName", "DimensionalUnits_Dimensions_MagneticInduction_Description");
            dimDescriptors.Add(Dimension.MagneticInduction, descriptor);
            // Velocity, AngularVelocity and Acceleration follow the same pattern, with separate
            // value types and the shared 100000.
            descriptor = new DimDescriptor(Dimension.Velocity, typeof(VelocityValue), 100000, "DimensionalUnits_Dimensions_Velocity_DisplayName", "DimensionalUnits_Dimensions_Velocity_Description");
            dimDescriptors.Add(Dimension.Velocity, descriptor);
            descriptor = new DimDescriptor(Dimension.AngularVelocity, typeof(AngularVelocityValue), 100000, "DimensionalUnits_Dimensions_AngularVelocity_DisplayName", "DimensionalUnits_Dimensions_AngularVelocity_Description");
            dimDescriptors.Add(Dimension.AngularVelocity, descriptor);
            descriptor = new DimDescriptor(Dimension.Acceleration, typeof(AccelerationValue), 100000, "DimensionalUnits_Dimensions_Acceleration_DisplayName", "DimensionalUnits_Dimensions_Acceleration_Description");
            dimDescriptors.Add(Dimension.Acceleration, descriptor);
            descriptor = new DimDescriptor(Dimension.PropagationDelay, typeof(PropagationDelayValue), 100000, "DimensionalUnits_Dimensions_PropagationDelay_DisplayName", "DimensionalUnits_Dimensions_PropagationDelay_Description");
            dimDescriptors.Add(Dimension.PropagationDelay, descriptor);
            // The three per-unit-length dimensions starting here are keys distinct from their base
            // electric dimensions. Adding them does not touch the ElectricResistance,
            // ElectricCapacitance or ElectricInductance entries.
            descriptor = new DimDescriptor(Dimension.ElectricResistancePerUnitLength, typeof(ElectricResistancePerUnitLengthValue), 100000, "DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_DisplayName", "DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Description");
            dimDescriptors.Add(Dimension.ElectricResistancePerUnitLength, descriptor);
            descriptor = new DimDescriptor(Dimension.ElectricCapacitancePerUnitLength, typeof(ElectricCapacitancePerUnitLengthValue), 100000, "DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_DisplayName", "DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Description");
            dimDescriptors.Add(Dimension.ElectricCapacitancePerUnitLength, descriptor);
            descriptor = new DimDescriptor(Dimension.ElectricInductancePerUnitLength, typeof(ElectricInductancePerUnitLengthValue), 100000, "DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_DisplayName", "DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_Description");
            dimDescriptors.Add(Dimension.ElectricInductancePerUnitLength, descriptor);
            descriptor = new DimDescriptor(Dimension.Density, typeof(DensityValue), 100000, "DimensionalUnits_Dimensions_Density_DisplayName", "DimensionalUnits_Dimensions_Density_Description");
            dimDescriptors.Add(Dimension.Density, descriptor);
            // ElectricFieldIntensity and MagneticFieldIntensity are separate keys from each other
            // and from DielectricStrength, which follows them.
            descriptor = new DimDescriptor(Dimension.ElectricFieldIntensity, typeof(ElectricFieldIntensityValue), 100000, "DimensionalUnits_Dimensions_ElectricFieldIntensity_DisplayName", "DimensionalUnits_Dimensions_ElectricFieldIntensity_Description");
            dimDescriptors.Add(Dimension.ElectricFieldIntensity, descriptor);
            descriptor = new DimDescriptor(Dimension.MagneticFieldIntensity, typeof(MagneticFieldIntensityValue), 100000, "DimensionalUnits_Dimensions_MagneticFieldIntensity_DisplayName", "DimensionalUnits_Dimensions_MagneticFieldIntensity_Description");
            dimDescriptors.Add(Dimension.MagneticFieldIntensity, descriptor);
            descriptor = new DimDescriptor(Dimension.DielectricStrength, typeof(DielectricStrengthValue), 100000, "DimensionalUnits_Dimensions_DielectricStrength_DisplayName", "DimensionalUnits_Dimensions_DielectricStrength_Description");
            dimDescriptors.Add(Dimension.DielectricStrength, descriptor);
            descriptor = new DimDescriptor(Dimension.ElectricalResistivity, typeof(ElectricalResistivityValue), 100000, "DimensionalUnits_Dimensions_ElectricalResistivity_DisplayName", "DimensionalUnits_Dimensions_ElectricalResistivity_Description");
            dimDescriptors.Add(Dimension.ElectricalResistivity, descriptor);
            // BatteryCapacity is registered with its own value type. Like the rest of this tail,
            // it carries the shared integer 100000.
            descriptor = new DimDescriptor(Dimension.BatteryCapacity, typeof(BatteryCapacityValue), 100000, "DimensionalUnits_Dimensions_BatteryCapacity_DisplayName", "DimensionalUnits_Dimensions_BatteryCapacity_Description");
            dimDescriptors.Add(Dimension.BatteryCapacity, descriptor);
            descriptor = new DimDescriptor(Dimension.ThermalResistance, typeof(ThermalResistanceValue), 100000, "DimensionalUnits_Dimensions_ThermalResistance_DisplayName", "DimensionalUnits_Dimensions_ThermalResistance_Description");
            dimDescriptors.Add(Dimension.ThermalResistance, descriptor);
            // AmericanWireGauge follows the same shape as every other entry: the dimension, its
            // value type, 100000 and the two strings.
            descriptor = new DimDescriptor(Dimension.AmericanWireGauge, typeof(AmericanWireGaugeValue), 100000, "DimensionalUnits_Dimensions_AmericanWireGauge_DisplayName", "DimensionalUnits_Dimensions_AmericanWireGauge_Description");
            dimDescriptors.Add(Dimension.AmericanWireGauge, descriptor);
            descriptor = new DimDescriptor(Dimension.Luminance, typeof(LuminanceValue), 100000, "DimensionalUnits_Dimensions_Luminance_DisplayName", "DimensionalUnits_Dimensions_Luminance_Description");
            dimDescriptors.Add(Dimension.Luminance, descriptor);
            // The three decibel-based entries starting here are added as keys distinct from the
            // plain Decibel entry, so none of them replaces it.
            descriptor = new DimDescriptor(Dimension.DecibelVolt, typeof(DecibelVoltValue), 100000, "DimensionalUnits_Dimensions_DecibelVolt_DisplayName", "DimensionalUnits_Dimensions_DecibelVolt_Description");
            dimDescriptors.Add(Dimension.DecibelVolt, descriptor);
            descriptor = new DimDescriptor(Dimension.DecibelAmpere, typeof(DecibelAmpereValue), 100000, "DimensionalUnits_Dimensions_DecibelAmpere_DisplayName", "DimensionalUnits_Dimensions_DecibelAmpere_Description");
            dimDescriptors.Add(Dimension.DecibelAmpere, descriptor);
            descriptor = new DimDescriptor(Dimension.DecibelWatt, typeof(DecibelWattValue), 100000, "DimensionalUnits_Dimensions_DecibelWatt_DisplayName", "DimensionalUnits_Dimensions_DecibelWatt_Description");
            dimDescriptors.Add(Dimension.DecibelWatt, descriptor);
            // GravitationalForce is a separate key from Force above. Both Adds succeed because
            // their enum members differ.
            descriptor = new DimDescriptor(Dimension.GravitationalForce, typeof(GravitationalForceValue), 100000, "DimensionalUnits_Dimensions_GravitationalForce_DisplayName", "DimensionalUnits_Dimensions_GravitationalForce_Description");
            dimDescriptors.Add(Dimension.GravitationalForce, descriptor);
            // NoiseVoltageDensity and NoiseCurrentDensity are paired here in the same way as the
            // two slew-rate entries below.
            descriptor = new DimDescriptor(Dimension.NoiseVoltageDensity, typeof(NoiseVoltageDensityValue), 100000, "DimensionalUnits_Dimensions_NoiseVoltageDensity_DisplayName", "DimensionalUnits_Dimensions_NoiseVoltageDensity_Description");
            dimDescriptors.Add(Dimension.NoiseVoltageDensity, descriptor);
            descriptor = new DimDescriptor(Dimension.NoiseCurrentDensity, typeof(NoiseCurrentDensityValue), 100000, "DimensionalUnits_Dimensions_NoiseCurrentDensity_DisplayName", "DimensionalUnits_Dimensions_NoiseCurrentDensity_Description");
            dimDescriptors.Add(Dimension.NoiseCurrentDensity, descriptor);
            descriptor = new DimDescriptor(Dimension.TemperatureCoefficient, typeof(TemperatureCoefficientValue), 100000, "DimensionalUnits_Dimensions_TemperatureCoefficient_DisplayName", "DimensionalUnits_Dimensions_TemperatureCoefficient_Description");
            dimDescriptors.Add(Dimension.TemperatureCoefficient, descriptor);
            // RotationalSpeed is registered apart from AngularVelocity above, with its own value
            // type.
            descriptor = new DimDescriptor(Dimension.RotationalSpeed, typeof(RotationalSpeedValue), 100000, "DimensionalUnits_Dimensions_RotationalSpeed_DisplayName", "DimensionalUnits_Dimensions_RotationalSpeed_Description");
            dimDescriptors.Add(Dimension.RotationalSpeed, descriptor);
            // VoltageSlewRate and CurrentSlewRate are two independent entries, each with its own
            // value type.
            descriptor = new DimDescriptor(Dimension.VoltageSlewRate, typeof(VoltageSlewRateValue), 100000, "DimensionalUnits_Dimensions_VoltageSlewRate_DisplayName", "DimensionalUnits_Dimensions_VoltageSlewRate_Description");
            dimDescriptors.Add(Dimension.VoltageSlewRate, descriptor);
            descriptor = new DimDescriptor(Dimension.CurrentSlewRate, typeof(CurrentSlewRateValue), 100000, "DimensionalUnits_Dimensions_CurrentSlewRate_DisplayName", "DimensionalUnits_Dimensions_CurrentSlewRate_Description");
            dimDescriptors.Add(Dimension.CurrentSlewRate, descriptor);
            descriptor = new DimDescriptor(Dimension.ThermalConductivity, typeof(ThermalConductivityValue), 100000, "DimensionalUnits_Dimensions_ThermalConductivity_DisplayName", "DimensionalUnits_Dimensions_ThermalConductivity_Description");
            dimDescriptors.Add(Dimension.ThermalConductivity, descriptor);
            // DataTransferRate and SymbolDataTransferRate below are separate keys. SamplingRate,
            // added after them, is a third independent entry.
            descriptor = new DimDescriptor(Dimension.DataTransferRate, typeof(DataTransferRateValue), 100000, "DimensionalUnits_Dimensions_DataTransferRate_DisplayName", "DimensionalUnits_Dimensions_DataTransferRate_Description");
            dimDescriptors.Add(Dimension.DataTransferRate, descriptor);
            descriptor = new DimDescriptor(Dimension.SymbolDataTransferRate, typeof(SymbolDataTransferRateValue), 100000, "DimensionalUnits_Dimensions_SymbolDataTransferRate_DisplayName", "DimensionalUnits_Dimensions_SymbolDataTransferRate_Description");
            dimDescriptors.Add(Dimension.SymbolDataTransferRate, descriptor);
            descriptor = new DimDescriptor(Dimension.SamplingRate, typeof(SamplingRateValue), 100000, "DimensionalUnits_Dimensions_SamplingRate_DisplayName", "DimensionalUnits_Dimensions_SamplingRate_Description");
            dimDescriptors.Add(Dimension.SamplingRate, descriptor);
            // MemoryCapacity follows the same pattern as its neighbours, with no special handling.
            descriptor = new DimDescriptor(Dimension.MemoryCapacity, typeof(MemoryCapacityValue), 100000, "DimensionalUnits_Dimensions_MemoryCapacity_DisplayName", "DimensionalUnits_Dimensions_MemoryCapacity_Description");
            dimDescriptors.Add(Dimension.MemoryCapacity, descriptor);
            // The two ratio dimensions close the list. Each has its own value type, and both use
            // 100000.
            descriptor = new DimDescriptor(Dimension.VoltageToCurrentRatio, typeof(VoltageToCurrentRatioValue), 100000, "DimensionalUnits_Dimensions_VoltageToCurrentRatio_DisplayName", "DimensionalUnits_Dimensions_VoltageToCurrentRatio_Description");
            dimDescriptors.Add(Dimension.VoltageToCurrentRatio, descriptor);
            // This is the last descriptor built. After its Add the method returns without sorting,
            // checking or otherwise touching the dictionary.
            descriptor = new DimDescriptor(Dimension.VoltageToAccelerationRatio, typeof(VoltageToAccelerationRatioValue), 100000, "DimensionalUnits_Dimensions_VoltageToAccelerationRatio_DisplayName", "DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Description");
            // If this final Add succeeds, the dictionary holds 63 more entries than it did on
            // entry, one for each Dimension member named above.
            dimDescriptors.Add(Dimension.VoltageToAccelerationRatio, descriptor);
        }
    }
}
