/*
 * Gives the code typed, read-only access to localized strings kept in the UnitResources resource
 * file. These are the display names of measurement dimensions and of three profiles. Each property
 * asks one shared, lazily created ResourceManager for the entry whose key equals the property's
 * own name.
 */
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Strongly typed access to UnitResources.resx: display names, descriptions and display
    /// designators of dimensions, units, unit systems and profiles.
    /// </summary>
    internal static class UnitResources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read; after that it holds the single manager
        /// that every property below uses.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Built on first use through ??=, with no lock. Two threads racing here may each build a
        /// manager, and whichever is stored last is kept. The base name must match the embedded
        /// resource's manifest name, or every lookup throws MissingManifestResourceException.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Melnotro.Data.Dimensional.UnitResources", typeof(UnitResources).Assembly);

        /// <summary>
        /// nameof makes the lookup key identical to the property name, so renaming a property
        /// changes the key it asks for. GetString is called without a culture, so it uses the
        /// current UI culture and falls back to the neutral resources. A key missing from every
        /// resource set yields null rather than an exception.
        /// </summary>
        internal static string DimensionalUnits_Dimensions_Acceleration_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Acceleration_DisplayName));
        internal static string DimensionalUnits_Dimensions_AmericanWireGauge_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_AmericanWireGauge_DisplayName));
        internal static string DimensionalUnits_Dimensions_AmountOfSubstance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_AmountOfSubstance_DisplayName));
        internal static string DimensionalUnits_Dimensions_Angle_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Angle_DisplayName));
        internal static string DimensionalUnits_Dimensions_AngularVelocity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_AngularVelocity_DisplayName));
        internal static string DimensionalUnits_Dimensions_BatteryCapacity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_BatteryCapacity_DisplayName));
        internal static string DimensionalUnits_Dimensions_CurrentSlewRate_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_CurrentSlewRate_DisplayName));
        internal static string DimensionalUnits_Dimensions_DataTransferRate_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_DataTransferRate_DisplayName));
        internal static string DimensionalUnits_Dimensions_DecibelAmpere_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_DecibelAmpere_DisplayName));
        internal static string DimensionalUnits_Dimensions_DecibelVolt_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_DecibelVolt_DisplayName));
        internal static string DimensionalUnits_Dimensions_DecibelWatt_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_DecibelWatt_DisplayName));
        internal static string DimensionalUnits_Dimensions_Decibel_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Decibel_DisplayName));
        internal static string DimensionalUnits_Dimensions_Density_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Density_DisplayName));
        internal static string DimensionalUnits_Dimensions_DielectricStrength_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_DielectricStrength_DisplayName));
        internal static string DimensionalUnits_Dimensions_Dimensionless_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Dimensionless_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricCapacitance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricCapacitance_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricCharge_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricCharge_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricConductance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricConductance_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricCurrent_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricCurrent_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricFieldIntensity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricFieldIntensity_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricInductancePerUnitLength_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricInductance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricInductance_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricResistance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricResistance_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricVoltage_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricVoltage_DisplayName));
        internal static string DimensionalUnits_Dimensions_ElectricalResistivity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ElectricalResistivity_DisplayName));
        internal static string DimensionalUnits_Dimensions_Energy_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Energy_DisplayName));
        internal static string DimensionalUnits_Dimensions_Force_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Force_DisplayName));
        internal static string DimensionalUnits_Dimensions_Frequency_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Frequency_DisplayName));
        internal static string DimensionalUnits_Dimensions_GravitationalForce_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_GravitationalForce_DisplayName));
        internal static string DimensionalUnits_Dimensions_Illuminance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Illuminance_DisplayName));
        internal static string DimensionalUnits_Dimensions_Length_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Length_DisplayName));
        internal static string DimensionalUnits_Dimensions_Luminance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Luminance_DisplayName));
        internal static string DimensionalUnits_Dimensions_LuminousFlux_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_LuminousFlux_DisplayName));
        internal static string DimensionalUnits_Dimensions_LuminousIntensity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_LuminousIntensity_DisplayName));
        internal static string DimensionalUnits_Dimensions_MagneticFieldIntensity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_MagneticFieldIntensity_DisplayName));
        internal static string DimensionalUnits_Dimensions_MagneticFlux_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_MagneticFlux_DisplayName));
        internal static string DimensionalUnits_Dimensions_MagneticInduction_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_MagneticInduction_DisplayName));
        internal static string DimensionalUnits_Dimensions_Mass_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Mass_DisplayName));
        internal static string DimensionalUnits_Dimensions_MemoryCapacity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_MemoryCapacity_DisplayName));
        internal static string DimensionalUnits_Dimensions_NoiseCurrentDensity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_NoiseCurrentDensity_DisplayName));
        internal static string DimensionalUnits_Dimensions_NoiseVoltageDensity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_NoiseVoltageDensity_DisplayName));
        internal static string DimensionalUnits_Dimensions_Power_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Power_DisplayName));
        internal static string DimensionalUnits_Dimensions_Pressure_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Pressure_DisplayName));
        internal static string DimensionalUnits_Dimensions_PropagationDelay_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_PropagationDelay_DisplayName));
        internal static string DimensionalUnits_Dimensions_Relative_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Relative_DisplayName));
        internal static string DimensionalUnits_Dimensions_RotationalSpeed_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_RotationalSpeed_DisplayName));
        internal static string DimensionalUnits_Dimensions_SamplingRate_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_SamplingRate_DisplayName));
        internal static string DimensionalUnits_Dimensions_SolidAngle_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_SolidAngle_DisplayName));
        internal static string DimensionalUnits_Dimensions_Square_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Square_DisplayName));
        internal static string DimensionalUnits_Dimensions_SymbolDataTransferRate_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_SymbolDataTransferRate_DisplayName));
        internal static string DimensionalUnits_Dimensions_TemperatureCoefficient_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_TemperatureCoefficient_DisplayName));
        internal static string DimensionalUnits_Dimensions_Temperature_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Temperature_DisplayName));
        internal static string DimensionalUnits_Dimensions_ThermalConductivity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ThermalConductivity_DisplayName));
        internal static string DimensionalUnits_Dimensions_ThermalResistance_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ThermalResistance_DisplayName));
        internal static string DimensionalUnits_Dimensions_ThermodynamicTemperature_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_ThermodynamicTemperature_DisplayName));
        internal static string DimensionalUnits_Dimensions_Time_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Time_DisplayName));
        internal static string DimensionalUnits_Dimensions_Velocity_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Velocity_DisplayName));
        internal static string DimensionalUnits_Dimensions_VoltageSlewRate_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_VoltageSlewRate_DisplayName));
        internal static string DimensionalUnits_Dimensions_VoltageToAccelerationRatio_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_VoltageToAccelerationRatio_DisplayName));
        internal static string DimensionalUnits_Dimensions_VoltageToCurrentRatio_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_VoltageToCurrentRatio_DisplayName));
        internal static string DimensionalUnits_Dimensions_Volume_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Dimensions_Volume_DisplayName));
        /// <summary>
        /// The Profiles entries follow the same pattern as the Dimensions entries: key equals
        /// property name, and the current UI culture is used with null for a missing key.
        /// </summary>
        internal static string DimensionalUnits_Profiles_EDMS_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Profiles_EDMS_DisplayName));
        internal static string DimensionalUnits_Profiles_EDP_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Profiles_EDP_DisplayName));
        internal static string DimensionalUnits_Profiles_General_DisplayName => ResourceManager.GetString(nameof(DimensionalUnits_Profiles_General_DisplayName));
    }
}
