/*
 * Builds three unit profiles, General, EDP and EDMS, and adds them in that order to one dictionary
 * that the caller owns. Each profile holds per-dimension entries with a display order, the pattern
 * groups the dimension accepts and optional unit lists. It also holds a flat list of unit
 * spellings tagged with group and dimension, display-designator resource keys for some units, and
 * ambiguity groups of unit Ids. Spellings use the left|middle|right slot form of the Standard and
 * EDP_RKM patterns. The same text often names different units by dimension or by profile, so a
 * lookup needs both.
 */
using System.Collections.Generic;

namespace Melnotro.Data.Dimensional;

public static partial class DimUnitRepository {
    /// <summary>
    /// Fills the given map with the three built-in profiles, keyed by their DimProfile value.
    /// Dictionary.Add throws if a key is already present, so this runs once per empty map; calling
    /// it again on the same map fails at the first profile.
    /// </summary>
    private static void CollectProfiles(Dictionary<DimProfile, DimProfileDescriptor> dimProfiles) {
        // One variable is shared by all three blocks. Each block assigns a new descriptor before
        // touching it, so nothing carries over between profiles, as long as that assignment stays
        // first in every block.
        DimProfileDescriptor profile;

        // General
        {
            // The two string arguments are resource keys, not display text. The null second
            // argument is passed the same way in all three profiles.
            profile = new(DimProfile.General, 
                          null, 
                          "DimensionalUnits_Profiles_General_DisplayName", 
                          "DimensionalUnits_Profiles_General_Description");
            // The second argument is the dimension's order within the profile. Here it runs 0 to
            // 62 with no gaps or repeats, following the order of these lines. A new dimension
            // should take the next free number rather than reuse one.
            profile.Dimensions[Dimension.Dimensionless] = new(Dimension.Dimensionless,    0,  "Standard");
            // Relative takes order 1 right after Dimensionless in all three profiles, so these two
            // lead every profile. From here on, positions differ between profiles.
            profile.Dimensions[Dimension.Relative] = new(Dimension.Relative,         1,  "Standard");
            // Power and Energy are 2 and 3 here. EDP moves them to 9 and 10 and EDMS to 14 and 15,
            // so order numbers cannot be copied from one profile to another.
            profile.Dimensions[Dimension.Power] = new(Dimension.Power,            2,  "Standard");
            profile.Dimensions[Dimension.Energy] = new(Dimension.Energy,           3,  "Standard");
            // Decibel gets no unit list here or in EDP. EDMS gives it the single entry dB as both
            // list and hint.
            profile.Dimensions[Dimension.Decibel] = new(Dimension.Decibel,          4,  "Standard");
            // The first list names the unit spellings offered for this dimension. The second pairs
            // each unit system with its default unit, here metre for SI and inch for Imperial. The
            // design profile at line 197 uses millimetre and mil instead.
            profile.Dimensions[Dimension.Length] = new(Dimension.Length,           5,  "Standard", "m,mm,um,nm,cm,dm,km,mil,in,ft,mi", "SI:m,Imperial:in");
            // Square and Volume carry only the group name in this profile. EDP gives them lists
            // such as m2 and in3. EDMS gives Square only a display hint and has no Volume entry at
            // all.
            profile.Dimensions[Dimension.Square] = new(Dimension.Square,           6,  "Standard");
            profile.Dimensions[Dimension.Volume] = new(Dimension.Volume,           7,  "Standard");
            // Only Length, Mass, Time and ElectricResistance get unit lists in this profile. All
            // other dimensions keep only the "Standard" group name.
            profile.Dimensions[Dimension.Mass] = new(Dimension.Mass,             8,  "Standard", "kg,g,mg,ug,ng,lb,oz");
            // The same nine entries, s through d, appear in EDP's Time list. EDMS extends them
            // with ks, Ms, Gs and Ts.
            profile.Dimensions[Dimension.Time] = new(Dimension.Time,             9,  "Standard", "s,ms,us,ns,ps,fs,min,h,d");
            // Temperature, current and voltage stay bare here. EDP gives current and voltage
            // seven-entry lists from the f prefix up to k.
            profile.Dimensions[Dimension.Temperature] = new(Dimension.Temperature,      10, "Standard");
            profile.Dimensions[Dimension.ElectricCurrent] = new(Dimension.ElectricCurrent,  11, "Standard");
            profile.Dimensions[Dimension.ElectricVoltage] = new(Dimension.ElectricVoltage,  12, "Standard");
            // This list runs down to pohm, as EDMS's does, while EDP's stops at nohm. Only
            // Standard is named, and no Units entry in this profile is tagged EDP_RKM, so
            // resistance here has no letter-code spellings such as 4K7.
            profile.Dimensions[Dimension.ElectricResistance] = new(Dimension.ElectricResistance, 13, "Standard", "ohm,kohm,Mohm,Gohm,Tohm,mohm,uohm,nohm,pohm");
            // Capacitance and inductance name only Standard in this profile. EDP and EDMS pair
            // them with EDP_RKM.
            profile.Dimensions[Dimension.ElectricCapacitance] = new(Dimension.ElectricCapacitance, 14, "Standard");
            profile.Dimensions[Dimension.ElectricInductance] = new(Dimension.ElectricInductance, 15, "Standard");
            profile.Dimensions[Dimension.ThermodynamicTemperature] = new(Dimension.ThermodynamicTemperature, 16, "Standard");
            profile.Dimensions[Dimension.AmountOfSubstance] = new(Dimension.AmountOfSubstance, 17, "Standard");
            profile.Dimensions[Dimension.LuminousIntensity] = new(Dimension.LuminousIntensity, 18, "Standard");
            profile.Dimensions[Dimension.Angle] = new(Dimension.Angle,            19, "Standard");
            profile.Dimensions[Dimension.SolidAngle] = new(Dimension.SolidAngle,       20, "Standard");
            // Frequency is bare here. This profile adds no Units entries for it, while EDP and
            // EDMS register spellings from nHz or pHz up to THz.
            profile.Dimensions[Dimension.Frequency] = new(Dimension.Frequency,        21, "Standard");
            profile.Dimensions[Dimension.Force] = new(Dimension.Force,            22, "Standard");
            profile.Dimensions[Dimension.Pressure] = new(Dimension.Pressure,         23, "Standard");
            profile.Dimensions[Dimension.LuminousFlux] = new(Dimension.LuminousFlux,     24, "Standard");
            profile.Dimensions[Dimension.Illuminance] = new(Dimension.Illuminance,      25, "Standard");
            profile.Dimensions[Dimension.ElectricCharge] = new(Dimension.ElectricCharge,   26, "Standard");
            profile.Dimensions[Dimension.ElectricConductance] = new(Dimension.ElectricConductance, 27, "Standard");
            profile.Dimensions[Dimension.MagneticFlux] = new(Dimension.MagneticFlux,     28, "Standard");
            profile.Dimensions[Dimension.MagneticInduction] = new(Dimension.MagneticInduction, 29, "Standard");
            profile.Dimensions[Dimension.Velocity] = new(Dimension.Velocity,         30, "Standard");
            profile.Dimensions[Dimension.AngularVelocity] = new(Dimension.AngularVelocity,  31, "Standard");
            profile.Dimensions[Dimension.Acceleration] = new(Dimension.Acceleration,     32, "Standard");
            profile.Dimensions[Dimension.PropagationDelay] = new(Dimension.PropagationDelay, 33, "Standard");
            profile.Dimensions[Dimension.ElectricResistancePerUnitLength] = new(Dimension.ElectricResistancePerUnitLength, 34, "Standard");
            profile.Dimensions[Dimension.ElectricCapacitancePerUnitLength] = new(Dimension.ElectricCapacitancePerUnitLength, 35, "Standard");
            profile.Dimensions[Dimension.ElectricInductancePerUnitLength] = new(Dimension.ElectricInductancePerUnitLength,  36, "Standard");
            // Density sits at 37 here, between the per-unit-length entries and
            // ElectricFieldIntensity. EDP places it last, at 62.
            profile.Dimensions[Dimension.Density] = new(Dimension.Density,          37, "Standard");
            // From ElectricFieldIntensity to VoltageToAccelerationRatio, 25 dimensions keep the
            // same sequence in EDP, shifted down by 15. For example, 38 here is 23 there and 62
            // here is 47 there.
            profile.Dimensions[Dimension.ElectricFieldIntensity] = new(Dimension.ElectricFieldIntensity, 38, "Standard");
            profile.Dimensions[Dimension.MagneticFieldIntensity] = new(Dimension.MagneticFieldIntensity, 39, "Standard");
            profile.Dimensions[Dimension.DielectricStrength] = new(Dimension.DielectricStrength, 40, "Standard");
            profile.Dimensions[Dimension.ElectricalResistivity] = new(Dimension.ElectricalResistivity, 41, "Standard");
            // BatteryCapacity has no unit list. Its only spellings in this profile are the four
            // Units entries further down that name this dimension directly.
            profile.Dimensions[Dimension.BatteryCapacity] = new(Dimension.BatteryCapacity,  42, "Standard");
            profile.Dimensions[Dimension.ThermalResistance] = new(Dimension.ThermalResistance,   43, "Standard");
            // AmericanWireGauge carries only its order and group here. Only EDP registers a
            // spelling for it, the lower-case awg.
            profile.Dimensions[Dimension.AmericanWireGauge] = new(Dimension.AmericanWireGauge,   44, "Standard");
            profile.Dimensions[Dimension.Luminance] = new(Dimension.Luminance,           45, "Standard");
            profile.Dimensions[Dimension.DecibelVolt] = new(Dimension.DecibelVolt,         46, "Standard");
            profile.Dimensions[Dimension.DecibelAmpere] = new(Dimension.DecibelAmpere,       47, "Standard");
            profile.Dimensions[Dimension.DecibelWatt] = new(Dimension.DecibelWatt,         48, "Standard");
            profile.Dimensions[Dimension.GravitationalForce] = new(Dimension.GravitationalForce,  49, "Standard");
            profile.Dimensions[Dimension.NoiseVoltageDensity] = new(Dimension.NoiseVoltageDensity, 50, "Standard");
            profile.Dimensions[Dimension.NoiseCurrentDensity] = new(Dimension.NoiseCurrentDensity, 51, "Standard");
            profile.Dimensions[Dimension.TemperatureCoefficient] = new(Dimension.TemperatureCoefficient, 52, "Standard");
            profile.Dimensions[Dimension.RotationalSpeed] = new(Dimension.RotationalSpeed,     53, "Standard");
            profile.Dimensions[Dimension.VoltageSlewRate] = new(Dimension.VoltageSlewRate,     54, "Standard");
            profile.Dimensions[Dimension.CurrentSlewRate] = new(Dimension.CurrentSlewRate,     55, "Standard");
            profile.Dimensions[Dimension.ThermalConductivity] = new(Dimension.ThermalConductivity, 56, "Standard");
            profile.Dimensions[Dimension.DataTransferRate] = new(Dimension.DataTransferRate,    57, "Standard");
            profile.Dimensions[Dimension.SymbolDataTransferRate] = new(Dimension.SymbolDataTransferRate, 58, "Standard");
            profile.Dimensions[Dimension.SamplingRate] = new(Dimension.SamplingRate,        59, "Standard");
            profile.Dimensions[Dimension.MemoryCapacity] = new(Dimension.MemoryCapacity,      60, "Standard");
            profile.Dimensions[Dimension.VoltageToCurrentRatio] = new(Dimension.VoltageToCurrentRatio,      61, "Standard");
            // The last entry takes 62, so this profile has 63 dimensions. EDP also has 63 and EDMS
            // has 25.
            profile.Dimensions[Dimension.VoltageToAccelerationRatio] = new(Dimension.VoltageToAccelerationRatio, 62, "Standard");

            // This profile registers only a few extra spellings. The design and library profiles
            // repeat some of the same units with longer lists of their own, so changing a spelling
            // here does not change it in those profiles.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeHourUnit.Instance
                                , desPatterns: "||Hr"));

            // Each entry gives a group, a dimension, a unit instance and slot spellings. Every
            // Standard spelling here fills only the right slot, the one slot the Standard regex
            // captures as desR. For 3 A·h the regex takes value "3 " and desR A·h.
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityAmpereHourUnit.Instance
                                , desPatterns: "||A·h"
                                ));
            // Milli is lower-case m here. EDP adds an all-lower-case mah for the same unit, and
            // EDMS registers no battery-capacity spellings at all.
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityMilliampereHourUnit.Instance
                                , desPatterns: "||mA·h"
                                ));
            // The middle dot "·" and the micro sign "µ" are distinct characters from "." and "u".
            // Each variant a user may type has to be listed on its own.
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityMicroampereHourUnit.Instance
                                , desPatterns: "||uAh,||uA·h,||µA*h,||µA·h"
                                ));
            // Kilo takes only lower-case k. Neither this profile nor EDP lists an upper-case K
            // form for kiloampere-hour.
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityKiloampereHourUnit.Instance
                                , desPatterns: "||kA·h"
                                ));
            // Both the "sqrt(Hz)" form and the "√Hz" form are listed. Each one is a separate
            // literal string, not a pattern.
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseVoltageDensity
                                , NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit.Instance
                                , desPatterns: "||µV/sqrt(Hz),||uV/√Hz"
                                ));
            // Mirrors the voltage-density entry above, with A in place of V. EDP repeats both
            // spellings and adds four forms written with "sqrt Hz".
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseCurrentDensity
                                , NoiseCurrentDensityMicroamperePerSquareRootHertzUnit.Instance
                                , desPatterns: "||µA/sqrt(Hz),||uA/√Hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.RotationalSpeed
                                , RotationalSpeedRevolutionPerMinuteUnit.Instance
                                , desPatterns: "||RPM,||rev/min,||r/min"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateBitPerSecondUnit.Instance
                                , desPatterns: "||bps"
                                ));
            // kbps and Kbps both map to kilobit per second here, so the case of k does not change
            // the unit. KB/s further down is a byte rate instead.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateKilobitPerSecondUnit.Instance
                                , desPatterns: "||kbps,||Kbps,||Kbit/s"
                                ));
            // Mega takes only the capital Mbps here. EDP also lists lower-case mbps for megabit,
            // where lower-case m is mega, not milli.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateMegabitPerSecondUnit.Instance
                                , desPatterns: "||Mbps"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateGigabitPerSecondUnit.Instance
                                , desPatterns: "||Gbps"
                                ));
            // Tera is the highest bit rate in both profiles that register data-rate spellings. No
            // higher prefix appears.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateTerabitPerSecondUnit.Instance
                                , desPatterns: "||Tbps"
                                ));
            // Capital B marks bytes here, while lower-case "kbps" at line 128 marks bits. Changing
            // the case of a spelling can move it to a different unit.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateKilobytePerSecondUnit.Instance
                                , desPatterns: "||KB/s"
                                ));

            {
                // The first member of each ambiguity group is the same unit that is passed to the
                // constructor. Dimensionless and Relative are paired because a bare number can
                // mean either.
                var ambiguityGroup = new DimProfileAmbiguityGroup("Standard", null, DimensionlessGeneralUnit.Instance);
                // The constructor takes the group name, a null second argument and the group's
                // lead unit. Units then collects unit Ids, not instances, so membership is
                // recorded by Id.
                ambiguityGroup.Units.Add(DimensionlessGeneralUnit.Instance.Id);
                ambiguityGroup.Units.Add(RelativeNormalizedUnit.Instance.Id);
                profile.AmbiguityGroups.Add(ambiguityGroup);
            }

            {
                // Gram and gravity acceleration are paired, so one written value can be read as
                // either mass or acceleration.
                var ambiguityGroup = new DimProfileAmbiguityGroup("Standard", null, MassGramUnit.Instance);
                // Gravity acceleration is the only Acceleration unit named anywhere in this
                // method. It appears only in this kind of ambiguity group and never in a Units
                // entry.
                ambiguityGroup.Units.Add(MassGramUnit.Instance.Id);
                ambiguityGroup.Units.Add(AccelerationGravityAccelerationUnit.Instance.Id);
                // General and EDP each end with these same two groups. EDMS drops the gram pair
                // and adds two time pairs instead.
                profile.AmbiguityGroups.Add(ambiguityGroup);
            }

            // Register only after the profile is complete, since the descriptor is not touched
            // again after this line.
            dimProfiles.Add(DimProfile.General, profile);
        }

        // EDP
        {
            // This is the design profile. Its resistance, capacitance and inductance dimensions
            // accept the compact "EDP_RKM" group as well as "Standard".
            profile = new(DimProfile.EDP, 
                          null, 
                          "DimensionalUnits_Profiles_EDP_DisplayName", 
                          "DimensionalUnits_Profiles_EDP_Description");
            // Dimensionless keeps order 0 and only the Standard group in all three profiles.
            profile.Dimensions[Dimension.Dimensionless] = new(Dimension.Dimensionless,    0,  "Standard");
            // Relative values in this profile use "%" as the measurement designator by default.
            profile.Dimensions[Dimension.Relative] = new(Dimension.Relative,         1,  "Standard", defaultUnits: "%");
            // "EDP_RKM,Standard" lists two unit groups for this dimension. Every unit added below
            // names exactly one of these groups as its first argument. The display designator hint
            // covers only the milli, micro and nano ohm units.
            profile.Dimensions[Dimension.ElectricResistance] = new(Dimension.ElectricResistance, 2, "EDP_RKM,Standard", "ohm,kohm,Mohm,Gohm,Tohm,mohm,uohm,nohm");
            // Each resistance unit gets a resource key for its display designator in this profile.
            // The key names carry the profile name, so these entries are separate from the library
            // profile's keys at line 928 onward.
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceOhmUnit.Instance.Id,       "DimensionalUnits_Profiles_EDP_ElectricResistance_Ohm_DisplayDesignator");
            // Each call pairs a unit Id with a resource key. Eight keys cover ohm through nanoohm,
            // the eight entries of the resistance list above. No key is given for picoohm, and
            // this profile registers no picoohm spellings.
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceKiloohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDP_ElectricResistance_Kiloohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceMegaohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDP_ElectricResistance_Megaohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceGigaohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDP_ElectricResistance_Gigaohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceTeraohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDP_ElectricResistance_Teraohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceMilliohmUnit.Instance.Id,  "DimensionalUnits_Profiles_EDP_ElectricResistance_Milliohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceMicroohmUnit.Instance.Id,  "DimensionalUnits_Profiles_EDP_ElectricResistance_Microohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceNanoohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDP_ElectricResistance_Nanoohm_DisplayDesignator");
            // Capacitance and inductance share the RKM group with resistance. Their RKM letters
            // overlap with resistance letters such as "R" and "M", so the dimension decides which
            // unit a letter means.
            profile.Dimensions[Dimension.ElectricCapacitance] = new(Dimension.ElectricCapacitance, 3, "EDP_RKM,Standard", "uF,nF,pF,fF,mF,F,kF");
            // The inductance list has seven entries, fH to kH, and seven henry units get Standard
            // spellings below, one per entry. EDMS extends the list with MH, GH and TH.
            profile.Dimensions[Dimension.ElectricInductance] = new(Dimension.ElectricInductance, 4, "EDP_RKM,Standard", "uH,nH,pH,fH,mH,H,kH");
            // Current and voltage name only Standard. In this profile the EDP_RKM group is named
            // only by resistance, capacitance and inductance.
            profile.Dimensions[Dimension.ElectricCurrent] = new(Dimension.ElectricCurrent,  5, "Standard", "A,mA,uA,nA,pA,fA,kA");
            profile.Dimensions[Dimension.ElectricVoltage] = new(Dimension.ElectricVoltage,  6, "Standard", "V,mV,uV,nV,pV,fV,kV");
            profile.Dimensions[Dimension.Time] = new(Dimension.Time, 7, "Standard", "s,ms,us,ns,ps,fs,min,h,d");
            // Eight frequency entries from nHz to THz. The Units entries below give each of the
            // eight its own set of case variants.
            profile.Dimensions[Dimension.Frequency] = new(Dimension.Frequency, 8, "Standard", "Hz,kHz,MHz,GHz,THz,mHz,uHz,nHz");
            // Power, energy, current and voltage share one layout in this profile: a base unit,
            // kilo, and milli down to femto, seven entries each. Each is matched by seven Units
            // entries below.
            profile.Dimensions[Dimension.Power] = new(Dimension.Power, 9, "Standard", "W,mW,uW,nW,pW,fW,kW");
            profile.Dimensions[Dimension.Energy] = new(Dimension.Energy, 10, "Standard", "J,mJ,uJ,nJ,pJ,fJ,kJ");
            // Millimetre comes first in this list and is the SI default. Mil is the Imperial
            // default. The list includes microinch "uin", which the General profile omits.
            profile.Dimensions[Dimension.Length] = new(Dimension.Length, 11, "Standard", "mm,um,m,nm,cm,dm,km,mil,in,ft,uin", "SI:mm,Imperial:mil");
            // Of these seven mass entries, only kilogram receives spellings in this profile's
            // Units list.
            profile.Dimensions[Dimension.Mass] = new(Dimension.Mass, 12, "Standard", "kg,g,mg,ug,ng,lb,oz");
            // Temperature gets no unit list here. EDMS gives it the single entry C as both list
            // and hint.
            profile.Dimensions[Dimension.Temperature] = new(Dimension.Temperature, 13, "Standard");
            // Charge lists femto to milli and the base coulomb. Unlike current or voltage, it has
            // no Units entries in this profile.
            profile.Dimensions[Dimension.ElectricCharge] = new(Dimension.ElectricCharge, 14, "Standard", "C,mC,uC,nC,pC,fC");
            profile.Dimensions[Dimension.ElectricConductance] = new(Dimension.ElectricConductance, 15, "Standard");
            profile.Dimensions[Dimension.MagneticFlux] = new(Dimension.MagneticFlux, 16, "Standard");
            profile.Dimensions[Dimension.MagneticInduction] = new(Dimension.MagneticInduction, 17, "Standard");
            profile.Dimensions[Dimension.PropagationDelay] = new(Dimension.PropagationDelay, 18, "Standard");
            profile.Dimensions[Dimension.Decibel] = new(Dimension.Decibel, 19, "Standard");
            profile.Dimensions[Dimension.ElectricResistancePerUnitLength] = new(Dimension.ElectricResistancePerUnitLength, 20, "Standard");
            profile.Dimensions[Dimension.ElectricCapacitancePerUnitLength] = new(Dimension.ElectricCapacitancePerUnitLength, 21, "Standard");
            profile.Dimensions[Dimension.ElectricInductancePerUnitLength] = new(Dimension.ElectricInductancePerUnitLength, 22, "Standard");
            profile.Dimensions[Dimension.ElectricFieldIntensity] = new(Dimension.ElectricFieldIntensity, 23, "Standard");
            profile.Dimensions[Dimension.MagneticFieldIntensity] = new(Dimension.MagneticFieldIntensity, 24, "Standard");
            profile.Dimensions[Dimension.DielectricStrength] = new(Dimension.DielectricStrength, 25, "Standard");
            profile.Dimensions[Dimension.ElectricalResistivity] = new(Dimension.ElectricalResistivity, 26, "Standard");
            // BatteryCapacity has no unit list. Its spellings come from the four battery entries
            // near the end of this profile, which extend General's.
            profile.Dimensions[Dimension.BatteryCapacity] = new(Dimension.BatteryCapacity, 27, "Standard");
            profile.Dimensions[Dimension.ThermalResistance] = new(Dimension.ThermalResistance, 28, "Standard");
            profile.Dimensions[Dimension.AmericanWireGauge] = new(Dimension.AmericanWireGauge, 29, "Standard");
            profile.Dimensions[Dimension.Luminance] = new(Dimension.Luminance, 30, "Standard");
            profile.Dimensions[Dimension.DecibelVolt] = new(Dimension.DecibelVolt, 31, "Standard");
            profile.Dimensions[Dimension.DecibelAmpere] = new(Dimension.DecibelAmpere, 32, "Standard");
            profile.Dimensions[Dimension.DecibelWatt] = new(Dimension.DecibelWatt, 33, "Standard");
            profile.Dimensions[Dimension.GravitationalForce] = new(Dimension.GravitationalForce, 34, "Standard");
            profile.Dimensions[Dimension.NoiseVoltageDensity] = new(Dimension.NoiseVoltageDensity, 35, "Standard");
            profile.Dimensions[Dimension.NoiseCurrentDensity] = new(Dimension.NoiseCurrentDensity, 36, "Standard");
            profile.Dimensions[Dimension.TemperatureCoefficient] = new(Dimension.TemperatureCoefficient, 37, "Standard");
            profile.Dimensions[Dimension.RotationalSpeed] = new(Dimension.RotationalSpeed, 38, "Standard");
            profile.Dimensions[Dimension.VoltageSlewRate] = new(Dimension.VoltageSlewRate, 39, "Standard");
            profile.Dimensions[Dimension.CurrentSlewRate] = new(Dimension.CurrentSlewRate, 40, "Standard");
            profile.Dimensions[Dimension.ThermalConductivity] = new(Dimension.ThermalConductivity, 41, "Standard");
            // DataTransferRate has no unit list. All its spellings are Units entries below, where
            // the case of the final b or B separates bit rates from byte rates.
            profile.Dimensions[Dimension.DataTransferRate] = new(Dimension.DataTransferRate, 42, "Standard");
            profile.Dimensions[Dimension.SymbolDataTransferRate] = new(Dimension.SymbolDataTransferRate, 43, "Standard");
            profile.Dimensions[Dimension.SamplingRate] = new(Dimension.SamplingRate, 44, "Standard");
            profile.Dimensions[Dimension.MemoryCapacity] = new(Dimension.MemoryCapacity, 45, "Standard");
            profile.Dimensions[Dimension.VoltageToCurrentRatio] = new(Dimension.VoltageToCurrentRatio, 46, "Standard");
            profile.Dimensions[Dimension.VoltageToAccelerationRatio] = new(Dimension.VoltageToAccelerationRatio, 47, "Standard");
            // Area and volume spellings use a trailing digit, as in "mm2" and "in3". No separate
            // unit registrations follow for them in this profile.
            profile.Dimensions[Dimension.Square] = new(Dimension.Square, 48, "Standard", "m2,dm2,mm2,cm2,um2,km2,mil2,in2");
            // Each volume entry pairs with an area entry above, except um2 and km2, which have no
            // volume counterpart in this list.
            profile.Dimensions[Dimension.Volume] = new(Dimension.Volume, 49, "Standard", "m3,dm3,mm3,cm3,mil3,in3");
            profile.Dimensions[Dimension.ThermodynamicTemperature] = new(Dimension.ThermodynamicTemperature, 50, "Standard");
            profile.Dimensions[Dimension.AmountOfSubstance] = new(Dimension.AmountOfSubstance, 51, "Standard");
            profile.Dimensions[Dimension.LuminousIntensity] = new(Dimension.LuminousIntensity, 52, "Standard");
            profile.Dimensions[Dimension.Angle] = new(Dimension.Angle, 53, "Standard");
            profile.Dimensions[Dimension.SolidAngle] = new(Dimension.SolidAngle, 54, "Standard");
            // Force, Pressure and the photometric dimensions stay bare here. Pressure still gets
            // the PSI, KSI and mpsi spellings below without a unit list.
            profile.Dimensions[Dimension.Force] = new(Dimension.Force, 55, "Standard");
            profile.Dimensions[Dimension.Pressure] = new(Dimension.Pressure, 56, "Standard");
            profile.Dimensions[Dimension.LuminousFlux] = new(Dimension.LuminousFlux, 57, "Standard");
            profile.Dimensions[Dimension.Illuminance] = new(Dimension.Illuminance, 58, "Standard");
            profile.Dimensions[Dimension.Velocity] = new(Dimension.Velocity, 59, "Standard");
            profile.Dimensions[Dimension.AngularVelocity] = new(Dimension.AngularVelocity, 60, "Standard");
            // Acceleration takes 61 and has no spellings. Its gravity unit appears only in the
            // ambiguity group at the end of this profile.
            profile.Dimensions[Dimension.Acceleration] = new(Dimension.Acceleration, 61, "Standard");
            // The order numbers in this profile run 0 to 62 with no gaps. They differ from the
            // General profile's order, so each profile's order is independent.
            profile.Dimensions[Dimension.Density] = new(Dimension.Density, 62, "Standard");

            // Standard
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceOhmUnit.Instance
                                , desPatterns: "||ohm,||Ohm,||OHM,||R,||r"));
            // Upper- and lower-case forms are listed one by one, and "r"/"R" stands in for ohm.
            // Any case variant that is not listed here is simply absent from the list.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceKiloohmUnit.Instance
                                , desPatterns: "||kohm,||kOhm,||kOHM,||Kohm,||KOhm,||KOHM,||kr,||KR,||kR,||Kr"));
            // Only capital-M forms are mega; lower-case mohm is milliohm. So 1 Mohm is 1,000,000
            // ohm and 1 mohm is 0.001 ohm, a factor of 10^9 decided by one letter's case.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMegaohmUnit.Instance
                                , desPatterns: "||Mohm,||MOhm,||MOHM,||MR,||Mr"));
            // Giga and tera take either case of the prefix, since neither g nor t means anything
            // else for resistance in this profile.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceGigaohmUnit.Instance
                                , desPatterns: "||Gohm,||GOhm,||GOHM,||gohm,||gOhm,||gOHM,||GR,||gr,||Gr,||gR"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceTeraohmUnit.Instance
                                , desPatterns: "||Tohm,||TOhm,||TOHM,||tohm,||tOhm,||tOHM,||TR,||tr,||Tr,||tR"));
            // mR and mr are milliohm, while MR and Mr above are megaohm, so the case of the first
            // letter alone picks between them.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMilliohmUnit.Instance
                                , desPatterns: "||mohm,||mOhm,||mOHM,||mr,||mR"));
            // Micro uses the ASCII u or U. No micro sign µ is given for micro-ohm, unlike the
            // microinch and noise-density entries.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMicroohmUnit.Instance
                                , desPatterns: "||uohm,||uOhm,||uOHM,||Uohm,||UOhm,||UOHM,||ur,||UR,||uR,||Ur"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceNanoohmUnit.Instance
                                , desPatterns: "||nohm,||nOhm,||nOHM,||Nohm,||NOhm,||NOHM,||nr,||NR,||nR,||Nr"));
            // A lone f or F is farad, while the two-letter forms ff, fF, Ff and FF are femtofarad.
            // So 2 f is 2 F, but 2 ff is 2×10^-15 F.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceFaradUnit.Instance
                                , desPatterns: "||F,||f"));
            // Kilo takes k and K here, because capital K has no other meaning for capacitance.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceKilofaradUnit.Instance
                                , desPatterns: "||kF,||kf,||KF,||Kf"));
            // In this profile "MF" and "Mf" sit under millifarad. In the library profile the same
            // strings belong to megafarad (line 1078), so the same text gives a factor of 10^9
            // between the two profiles.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMillifaradUnit.Instance
                                , desPatterns: "||mF,||mf,||MF,||Mf"));
            // Micro takes u or U. Capital M does not mean micro here but milli, as in the
            // millifarad entry above.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMicrofaradUnit.Instance
                                , desPatterns: "||uF,||uf,||UF,||Uf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceNanofaradUnit.Instance
                                , desPatterns: "||nF,||nf,||NF,||Nf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitancePicofaradUnit.Instance
                                , desPatterns: "||pF,||pf,||PF,||Pf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceFemtofaradUnit.Instance
                                , desPatterns: "||fF,||ff,||FF,||Ff"));
            // H and h are henry. The hour entries in this profile avoid a bare h, so in this
            // profile h and H are spellings of henry only.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceHenryUnit.Instance
                                , desPatterns: "||H,||h"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceKilohenryUnit.Instance
                                , desPatterns: "||kH,||kh,||KH,||Kh"));
            // "MH" means millihenry here but megahenry in the library profile (line 1118).
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMillihenryUnit.Instance
                                , desPatterns: "||mH,||mh,||MH,||Mh"));
            // Standard microhenry spellings use u or U only. The R letter for micro is in the
            // EDP_RKM entries further down.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMicrohenryUnit.Instance
                                , desPatterns: "||uH,||uh,||UH,||Uh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceNanohenryUnit.Instance
                                , desPatterns: "||nH,||nh,||NH,||Nh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductancePicohenryUnit.Instance
                                , desPatterns: "||pH,||ph,||PH,||Ph"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceFemtohenryUnit.Instance
                                , desPatterns: "||fH,||fh,||FH,||Fh"));
            // Volt and the six prefixed volt entries after it use the same prefix letters and case
            // pattern as current, power and energy.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageVoltUnit.Instance
                                , desPatterns: "||V,||v"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageKilovoltUnit.Instance
                                , desPatterns: "||kV,||kv,||KV,||Kv"));
            // "MV" means millivolt here but megavolt in the library profile (line 1158).
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageMillivoltUnit.Instance
                                , desPatterns: "||mV,||mv,||MV,||Mv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageMicrovoltUnit.Instance
                                , desPatterns: "||uV,||uv,||UV,||Uv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageNanovoltUnit.Instance
                                , desPatterns: "||nV,||nv,||NV,||Nv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltagePicovoltUnit.Instance
                                , desPatterns: "||pV,||pv,||PV,||Pv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageFemtovoltUnit.Instance
                                , desPatterns: "||fV,||fv,||FV,||Fv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentAmpereUnit.Instance
                                , desPatterns: "||A,||a"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentKiloampereUnit.Instance
                                , desPatterns: "||kA,||ka,||KA,||Ka"));
            // "MA" means milliampere here but megaampere in the library profile (line 1198).
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentMilliampereUnit.Instance
                                , desPatterns: "||mA,||ma,||MA,||Ma"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentMicroampereUnit.Instance
                                , desPatterns: "||uA,||ua,||UA,||Ua"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentNanoampereUnit.Instance
                                , desPatterns: "||nA,||na,||NA,||Na"));
            // pa and Pa are picoampere here. This profile's pressure entries are only PSI, KSI and
            // mpsi/MPSI, so no pascal spelling competes with them.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentPicoampereUnit.Instance
                                , desPatterns: "||pA,||pa,||PA,||Pa"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentFemtoampereUnit.Instance
                                , desPatterns: "||fA,||fa,||FA,||Fa"));
            // S and s are second in this profile. EDMS also gives S and s to siemens, under
            // ElectricConductance.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeSecondUnit.Instance
                                , desPatterns: "||s,||S"));
            // "MS" means millisecond here. In the library profile it is megasecond (line 1278) and
            // also a megasiemens spelling (line 1558).
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeMillisecondUnit.Instance
                                , desPatterns: "||ms,||MS,||mS,||Ms"));
            // All four case forms of us are microsecond, so capital US is micro here. Mega time
            // units are registered only in EDMS.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeMicrosecondUnit.Instance
                                , desPatterns: "||us,||US,||uS,||Us"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeNanosecondUnit.Instance
                                , desPatterns: "||ns,||NS,||nS,||Ns"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimePicosecondUnit.Instance
                                , desPatterns: "||ps,||PS,||pS,||Ps"));
            // Femto closes the time prefixes, with fs, FS, fS and Fs covering every case pairing.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeFemtosecondUnit.Instance
                                , desPatterns: "||fs,||FS,||fS,||Fs"));
            // min, Min and MIN are minute. Other mixed-case forms are not in the list.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeMinuteUnit.Instance
                                , desPatterns: "||min,||Min,||MIN"));
            // Only word-like hour spellings are listed here. The library profile instead lists "h"
            // and "H" (line 1314), and "H" also appears under henry in this profile.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeHourUnit.Instance
                                , desPatterns: "||Hr,||Hour,||Hrs,||Hours,||hr,||hour,||hrs,||hours"));
            // Hz takes three case forms. Each prefixed frequency entry below repeats some of them
            // after its prefix letter.
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyHertzUnit.Instance
                                , desPatterns: "||Hz,||hz,||HZ"));
            // Millihertz takes only lower-case m and leaves out mhz, which this profile gives to
            // megahertz. So 5 mHz is 0.005 Hz, while 5 mhz is 5,000,000 Hz.
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyMillihertzUnit.Instance
                                , desPatterns: "||mHz,||mHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyMicrohertzUnit.Instance
                                , desPatterns: "||uHz,||uhz,||uHZ,||UHz,||Uhz,||UHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyNanohertzUnit.Instance
                                , desPatterns: "||nHz,||nhz,||nHZ,||NHz,||Nhz,||NHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyKilohertzUnit.Instance
                                , desPatterns: "||kHz,||khz,||kHZ,||KHz,||Khz,||KHZ"));
            // "mhz" is listed under megahertz in this profile but under millihertz in the library
            // profile (line 1342).
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyMegahertzUnit.Instance
                                , desPatterns: "||MHz,||Mhz,||MHZ,||mhz"));
            // Giga and tera take both cases of the prefix, as they do for resistance.
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyGigahertzUnit.Instance
                                , desPatterns: "||GHz,||Ghz,||GHZ,||gHz,||ghz,||gHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyTerahertzUnit.Instance
                                , desPatterns: "||THz,||Thz,||THZ,||tHz,||thz,||tHZ"));
            // kg and Kg are the only mass spellings this profile registers.
            profile.Units.Add(new("Standard"
                                , Dimension.Mass
                                , MassKilogramUnit.Instance
                                , desPatterns: "||kg,||Kg"));
            // Only lower-case "m" is listed for metre here, because "M" forms are used by
            // millimetre on the next lines.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMetreUnit.Instance
                                , desPatterns: "||m"));
            // Kilometre takes km and KM only; mixed forms such as Km are not in the list.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthKilometreUnit.Instance
                                , desPatterns: "||km,||KM"));
            // "MM" and "Mm" mean millimetre here. In the library profile "Mm" and "MM" are
            // megametre (line 1386).
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMillimetreUnit.Instance
                                , desPatterns: "||mm,||mM,||MM,||Mm"));
            // Capital UM and NM stay micro and nano here. Capital M alone, as in MM, is milli.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMicrometreUnit.Instance
                                , desPatterns: "||um,||uM,||UM,||Um"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthNanometreUnit.Instance
                                , desPatterns: "||nm,||nM,||NM,||Nm"));
            // A mil is a thousandth of an inch, so 10 mil is 0.254 mm. The Standard regex takes
            // value "10 " and desR mil.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMilUnit.Instance
                                , desPatterns: "||mil,||Mil,||MIL"));
            // The double quote and two single quotes both stand for inch. A lone single quote
            // stands for foot at line 491, so the two lists must stay apart.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthInchUnit.Instance
                                , desPatterns: "||in,||In,||IN,||\",||''"));
            // A single ' is foot, so 5' is 5 ft. The inch entry above holds '' and ", so 5'' is 5
            // in. The desR capture keeps both quote characters.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthFootUnit.Instance
                                , desPatterns: "||ft,||foot,||feet,||'"));
            // Microinch takes both the ASCII u and the micro sign µ, each followed by in or inch.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMicroinchUnit.Instance
                                , desPatterns: "||uin,||uinch,||µin,||µinch"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerWattUnit.Instance
                                , desPatterns: "||W,||w"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerKilowattUnit.Instance
                                , desPatterns: "||kW,||kw,||Kw,||KW"));
            // "MW" means milliwatt here but megawatt in the library profile (line 1438).
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerMilliwattUnit.Instance
                                , desPatterns: "||mW,||mw,||MW,||Mw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerMicrowattUnit.Instance
                                , desPatterns: "||uW,||uw,||UW,||Uw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerNanowattUnit.Instance
                                , desPatterns: "||nW,||nw,||NW,||Nw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerPicowattUnit.Instance
                                , desPatterns: "||pW,||pw,||PW,||Pw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerFemtowattUnit.Instance
                                , desPatterns: "||fW,||fw,||FW,||Fw"));
            // J and j are joule. The prefixed energy entries below follow the power layout
            // exactly, with J in place of W.
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyJouleUnit.Instance
                                , desPatterns: "||J,||j"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyKilojouleUnit.Instance
                                , desPatterns: "||kJ,||kj,||KJ,||Kj"));
            // "MJ" means millijoule here but megajoule in the library profile (line 1478).
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyMillijouleUnit.Instance
                                , desPatterns: "||mJ,||mj,||MJ,||Mj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyMicrojouleUnit.Instance
                                , desPatterns: "||uJ,||uj,||UJ,||Uj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyNanojouleUnit.Instance
                                , desPatterns: "||nJ,||nj,||NJ,||Nj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyPicojouleUnit.Instance
                                , desPatterns: "||pJ,||pj,||PJ,||Pj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyFemtojouleUnit.Instance
                                , desPatterns: "||fJ,||fj,||FJ,||Fj"));

            // EDP_RKM
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceOhmUnit.Instance
                                , desPatterns: "R||,|R|,||R,r||,|r|,||r"));
            // Each RKM entry lists one letter in all three slots and in both cases. For 4K7 the
            // EDP_RKM regex takes 4 as intValue, K as desM and 7 as fracValue, which matches |K|.
            // For K47, K is desL and 47 is fracValue. For 47K, 47 is intValue and K is desR.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceKiloohmUnit.Instance
                                , desPatterns: "K||,|K|,||K,k||,|k|,||k"));
            // Megaohm has only the upper-case letter. Lower-case "m" is taken by milliohm at line
            // 577.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMegaohmUnit.Instance
                                , desPatterns: "M||,|M|,||M"));
            // G and g are giga in every slot, so 1G5 and 1g5 both capture intValue 1, fracValue 5
            // and a giga letter as desM.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceGigaohmUnit.Instance
                                , desPatterns: "G||,|G|,||G,g||,|g|,||g"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceTeraohmUnit.Instance
                                , desPatterns: "T||,|T|,||T,t||,|t|,||t"));
            // Milliohm is reached through either "L" or "m", in any of the three slots.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMilliohmUnit.Instance
                                , desPatterns: "L||,|L|,||L,l||,|l|,||l,m||,|m|,||m"));
            // The farad letters are F and f in every slot. 2F2 captures intValue 2, desM F and
            // fracValue 2.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceFaradUnit.Instance
                                , desPatterns: "F||,|F|,||F,f||,|f|,||f"));
            // "M" is listed for millifarad here. In resistance, "M" stands for megaohm, so the
            // meaning of that letter depends on the dimension.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMillifaradUnit.Instance
                                , desPatterns: "L||,|L|,||L,l||,|l|,||l,m||,|m|,||m,M||,|M|,||M"));
            // "R" and "r" are listed as microfarad letters as well as "U"/"u". In resistance, "R"
            // is ohm.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMicrofaradUnit.Instance
                                , desPatterns: "U||,|U|,||U,R||,|R|,||R,u||,|u|,||u,r||,|r|,||r"));
            // N and n are nano for capacitance and inductance alike. 4N7 captures intValue 4, desM
            // N and fracValue 7.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceNanofaradUnit.Instance
                                , desPatterns: "N||,|N|,||N,n||,|n|,||n"));
            // P and p are pico. 10P matches the third alternative, intValue 10 and desR P, with no
            // fracValue.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitancePicofaradUnit.Instance
                                , desPatterns: "P||,|P|,||P,p||,|p|,||p"));
            // H and h are henry in every slot, just as they are in this profile's Standard group.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceHenryUnit.Instance
                                , desPatterns: "H||,|H|,||H,h||,|h|,||h"));
            // Millihenry's letter list is the same as millifarad's entry for entry: L, l, m and M
            // in all three slots. Editing one without the other makes the two dimensions read
            // letters differently.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMillihenryUnit.Instance
                                , desPatterns: "L||,|L|,||L,l||,|l|,||l,m||,|m|,||m,M||,|M|,||M"));
            // The inductance RKM letters mirror the capacitance ones: "L", "m" and "M" give milli,
            // "U" and "R" give micro.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMicrohenryUnit.Instance
                                , desPatterns: "U||,|U|,||U,R||,|R|,||R,u||,|u|,||u,r||,|r|,||r"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceNanohenryUnit.Instance
                                , desPatterns: "N||,|N|,||N,n||,|n|,||n"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductancePicohenryUnit.Instance
                                , desPatterns: "P||,|P|,||P,p||,|p|,||p"));
            // These battery-capacity spellings add "." and "*" forms and lower-case "ah" to the
            // General profile's set, which lists only the middle-dot forms.
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityAmpereHourUnit.Instance
                                , desPatterns: "||A·h,||A.h,||ah,||a*h,||a·h,||a.h"
                                ));
            // The capital A stays only in mA·h and mA.h. The other four forms, mah, ma*h, ma·h and
            // ma.h, are all lower-case, and mAh with no separator is not in this list.
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityMilliampereHourUnit.Instance
                                , desPatterns: "||mA·h,||mA.h,||mah,||ma*h,||ma·h,||ma.h"
                                ));
            // Fourteen spellings: seven with the ASCII u and seven with the micro sign µ. Each
            // uses ·, ., * or no separator between the letters, with capital or lower-case A.
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityMicroampereHourUnit.Instance
                                , desPatterns: "||uA·h,||uAh,||uA.h,||uah,||ua*h,||ua·h,||ua.h,||µA·h,||µA*h,||µA.h,||µah,||µa*h,||µa·h,||µa.h"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.BatteryCapacity
                                , BatteryCapacityKiloampereHourUnit.Instance
                                , desPatterns: "||kA·h,||kA.h,||kah,||ka*h,||ka·h,||ka.h"
                                ));
            // PSI is given only in capitals, like KSI below. Mega-psi takes both mpsi and MPSI.
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressurePoundPerSquareInchUnit.Instance
                                , desPatterns: "||PSI"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureKilopoundPerSquareInchUnit.Instance
                                , desPatterns: "||KSI"
                                ));
            // Both "mpsi" and "MPSI" stand for mega pounds per square inch in this profile.
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureMegapoundPerSquareInchUnit.Instance
                                , desPatterns: "||mpsi,||MPSI"
                                ));
            // Only lower-case c/w and °c/w are listed. The degree sign is its own character, so
            // the two forms are separate entries.
            profile.Units.Add(new("Standard"
                                , Dimension.ThermalResistance
                                , ThermalResistanceCelsiusPerWattUnit.Instance
                                , desPatterns: "||c/w,||°c/w"
                                ));
            // A single lower-case spelling. For 24 awg, the Standard regex takes value "24 " and
            // desR awg.
            profile.Units.Add(new("Standard"
                                , Dimension.AmericanWireGauge
                                , AmericanWireGaugeAWGUnit.Instance
                                , desPatterns: "||awg"
                                ));
            // The superscript ² is a different character from the digit 2, so Cd/m2 and Cd/m² are
            // separate entries. cd/m^2 is the only form with a lower-case c.
            profile.Units.Add(new("Standard"
                                , Dimension.Luminance
                                , LuminanceCandelaPerSquareMetreUnit.Instance
                                , desPatterns: "||cd/m^2,||Cd/m2,||Cd/m²,||Cd/m^2"
                                ));
            // The three decibel dimensions share one layout: dB plus the base letter, bare in
            // lower case, and in parentheses in both cases.
            profile.Units.Add(new("Standard"
                                , Dimension.DecibelVolt
                                , DecibelVoltDecibelVoltUnit.Instance
                                , desPatterns: "||dBv,||dB(V),||dB(v)"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DecibelAmpere
                                , DecibelAmpereDecibelAmpereUnit.Instance
                                , desPatterns: "||dBa,||dB(A),||dB(a)"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DecibelWatt
                                , DecibelWattDecibelWattUnit.Instance
                                , desPatterns: "||dBw,||dB(W),||dB(w)"
                                ));
            // The "dB(m)" and "dB(mW)" forms go to the milliwatt-based unit, not the watt-based
            // one.
            profile.Units.Add(new("Standard"
                                , Dimension.DecibelWatt
                                , DecibelWattDecibelMilliwattUnit.Instance
                                , desPatterns: "||dB(m),||dB(mW)"
                                ));
            // These forms keep a space before Hz. The desR capture is everything after the number,
            // so the inner space is part of the text that must match.
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseVoltageDensity
                                , NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance
                                , desPatterns: "||V/sqrt Hz,||V/sqrt hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseVoltageDensity
                                , NoiseVoltageDensityMillivoltPerSquareRootHertzUnit.Instance
                                , desPatterns: "||mV/sqrt Hz,||mV/sqrt hz"
                                ));
            // Micro keeps General's two forms and adds four "sqrt Hz" forms with both u and µ. The
            // other voltage-density prefixes list only their two "sqrt Hz" forms.
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseVoltageDensity
                                , NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit.Instance
                                , desPatterns: "||µV/sqrt(Hz),||uV/√Hz,||uV/sqrt Hz,||uV/sqrt hz,||µV/sqrt Hz,||µV/sqrt hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseVoltageDensity
                                , NoiseVoltageDensityNanovoltPerSquareRootHertzUnit.Instance
                                , desPatterns: "||nV/sqrt Hz,||nV/sqrt hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseVoltageDensity
                                , NoiseVoltageDensityPicovoltPerSquareRootHertzUnit.Instance
                                , desPatterns: "||pV/sqrt Hz,||pV/sqrt hz"
                                ));
            // The current-density entries mirror the voltage-density ones prefix for prefix, with
            // A in place of V, including the six-form micro entry.
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseCurrentDensity
                                , NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance
                                , desPatterns: "||A/sqrt Hz,||A/sqrt hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseCurrentDensity
                                , NoiseCurrentDensityMilliamperePerSquareRootHertzUnit.Instance
                                , desPatterns: "||mA/sqrt Hz,||mA/sqrt hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseCurrentDensity
                                , NoiseCurrentDensityMicroamperePerSquareRootHertzUnit.Instance
                                , desPatterns: "||µA/sqrt(Hz),||uA/√Hz,||uA/sqrt Hz,||uA/sqrt hz,||µA/sqrt Hz,||µA/sqrt hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseCurrentDensity
                                , NoiseCurrentDensityNanoamperePerSquareRootHertzUnit.Instance
                                , desPatterns: "||nA/sqrt Hz,||nA/sqrt hz"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.NoiseCurrentDensity
                                , NoiseCurrentDensityPicoamperePerSquareRootHertzUnit.Instance
                                , desPatterns: "||pA/sqrt Hz,||pA/sqrt hz"
                                ));
            // The degree sign and the word "degree" forms are listed separately.
            profile.Units.Add(new("Standard"
                                , Dimension.TemperatureCoefficient
                                , TemperatureCoefficientPpmPerCelsiusUnit.Instance
                                , desPatterns: "||PPM/C,||PPM/°C,||ppm/degree C,||PPM/degree C"
                                ));
            // The same three RPM spellings appear in all three profiles.
            profile.Units.Add(new("Standard"
                                , Dimension.RotationalSpeed
                                , RotationalSpeedRevolutionPerMinuteUnit.Instance
                                , desPatterns: "||RPM,||rev/min,||r/min"
                                ));
            // The product "m·K" is written six ways, with and without parentheses, "*", "-", or
            // "·".
            profile.Units.Add(new("Standard"
                                , Dimension.ThermalConductivity
                                , ThermalConductivityWattPerMeterKelvinUnit.Instance
                                , desPatterns: "||W/(mK),||W/m·K,||W/m*K,||W/mK,||W/(m-K),||W/m-K"
                                ));
            // The six centimetre forms repeat the six metre forms with cm in place of m. W/cmK and
            // W/mK therefore stay separate entries for units a factor of 100 apart.
            profile.Units.Add(new("Standard"
                                , Dimension.ThermalConductivity
                                , ThermalConductivityWattPerCentimeterKelvinUnit.Instance
                                , desPatterns: "||W/(cmK),||W/cm·K,||W/cm*K,||W/cmK,||W/(cm-K),||W/cm-K"
                                ));
            // bps, b/s and bits/s. EDP adds the last two to General's single bps.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateBitPerSecondUnit.Instance
                                , desPatterns: "||bps,||b/s,||bits/s"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateKilobitPerSecondUnit.Instance
                                , desPatterns: "||kbps,||Kbps,||Kbit/s,||kb/s,||Kb/s,||kbits/s,||Kbits/s"
                                ));
            // Lower-case mbps is megabit here, not millibit. mB/s further down is megabyte, so
            // only the case of b/B separates the two rates.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateMegabitPerSecondUnit.Instance
                                , desPatterns: "||Mbps,||mbps,||mbit/s,||Mb/s,||mb/s,||Mbits/s,||mbits/s"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateGigabitPerSecondUnit.Instance
                                , desPatterns: "||Gbps,||gbps,||gbit/s,||Gb/s,||gb/s,||Gbits/s,||gbits/s"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateTerabitPerSecondUnit.Instance
                                , desPatterns: "||Tbps,||tbps,||tbit/s,||Tb/s,||tb/s,||Tbits/s,||tbits/s"
                                ));
            // KB/s is the only kilobyte-rate spelling, the same single form General registers.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateKilobytePerSecondUnit.Instance
                                , desPatterns: "||KB/s"
                                ));
            // Lower-case "m", "g" and "t" before "B/s" mark byte rates. Megabit spellings at line
            // 771 use "b", so the case of the final "b"/"B" selects bits or bytes.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateMegabytePerSecondUnit.Instance
                                , desPatterns: "||mB/s"
                                ));
            // Giga and tera byte rates take only a lower-case prefix with B/s, so gB/s and tB/s
            // are the only forms.
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateGigabytePerSecondUnit.Instance
                                , desPatterns: "||gB/s"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.DataTransferRate
                                , DataTransferRateTerabytePerSecondUnit.Instance
                                , desPatterns: "||tB/s"
                                ));
            // Each baud spelling, including plurals and capitalised forms, must be listed
            // separately.
            profile.Units.Add(new("Standard"
                                , Dimension.SymbolDataTransferRate
                                , SymbolDataTransferRateBaudUnit.Instance
                                , desPatterns: "||bd,||Bds,||bds,||baud,||Baud,||bauds,||Bauds"
                                ));
            // Sixteen spellings: eight starting with k and eight with K, each set ending in a
            // spelled-out kilobauds form.
            profile.Units.Add(new("Standard"
                                , Dimension.SymbolDataTransferRate
                                , SymbolDataTransferRateKilobaudUnit.Instance
                                , desPatterns: "||kbd,||kBds,||kbds,||kbaud,||kBaud,||kbauds,||kBauds,||kilobauds,||Kbd,||KBds,||Kbds,||Kbaud,||KBaud,||Kbauds,||KBauds,||Kilobauds"
                                ));
            // Mega lists both m and M prefixes, so lower-case m is mega for baud, as it is for bit
            // rates.
            profile.Units.Add(new("Standard"
                                , Dimension.SymbolDataTransferRate
                                , SymbolDataTransferRateMegabaudUnit.Instance
                                , desPatterns: "||Mbd,||MBds,||Mbds,||Mbaud,||MBaud,||Mbauds,||MBauds,||Megabauds,||mbd,||mBds,||mbds,||mbaud,||mBaud,||mbauds,||mBauds,||megabauds"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.SymbolDataTransferRate
                                , SymbolDataTransferRateGigabaudUnit.Instance
                                , desPatterns: "||Gbd,||GBds,||Gbds,||Gbaud,||GBaud,||Gbauds,||GBauds,||Gigabauds,||gbd,||gBds,||gbds,||gbaud,||gBaud,||gbauds,||gBauds,||gigabauds"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.SymbolDataTransferRate
                                , SymbolDataTransferRateTerabaudUnit.Instance
                                , desPatterns: "||Tbd,||TBds,||Tbds,||Tbaud,||TBaud,||Tbauds,||TBauds,||Terabauds,||tbd,||tBds,||tbds,||tbaud,||tBaud,||tbauds,||tBauds,||terabauds"
                                ));
            // Three base spellings. Each prefixed entry below lists seven forms built from S/s,
            // s/s, sps and SPS.
            profile.Units.Add(new("Standard"
                                , Dimension.SamplingRate
                                , SamplingRateSamplePerSecondUnit.Instance
                                , desPatterns: "||s/s,||sps,||SPS"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.SamplingRate
                                , SamplingRateKilosamplePerSecondUnit.Instance
                                , desPatterns: "||KS/s,||ks/s,||Ks/s,||ksps,||Ksps,||kSPS,||KSPS"
                                ));
            // "mS/s" and "ms/s" are megasample spellings here, not milli.
            profile.Units.Add(new("Standard"
                                , Dimension.SamplingRate
                                , SamplingRateMegasamplePerSecondUnit.Instance
                                , desPatterns: "||mS/s,||Ms/s,||ms/s,||Msps,||msps,||MSPS,||mSPS"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.SamplingRate
                                , SamplingRateGigasamplePerSecondUnit.Instance
                                , desPatterns: "||gS/s,||Gs/s,||gs/s,||Gsps,||gsps,||GSPS,||gSPS"
                                ));
            profile.Units.Add(new("Standard"
                                , Dimension.SamplingRate
                                , SamplingRateTerasamplePerSecondUnit.Instance
                                , desPatterns: "||tS/s,||Ts/s,||ts/s,||Tsps,||tsps,||TSPS,||tSPS"
                                ));
            // A bare "b" means bit. Capital-B forms are byte units from line 876 on.
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityBitUnit.Instance
                                , desPatterns: "||b,||bits"));
            // Kb, kb and Kbit are kilobit, while KB below is kilobyte. Only the case of the final
            // b separates them.
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityKilobitUnit.Instance
                                , desPatterns: "||Kbit,||kb,||Kb,||kbits,||Kbits"));
            // Mb and mb are both megabit, while mB and MBs below are megabyte.
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityMegabitUnit.Instance
                                , desPatterns: "||mbit,||Mb,||mb,||Mbits,||mbits"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityGigabitUnit.Instance
                                , desPatterns: "||gbit,||Gb,||gb,||Gbits,||gbits"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityTerabitUnit.Instance
                                , desPatterns: "||tbit,||Tb,||tb,||Tbits,||tbits"));
            // byte and bytes, in two cases each, are the base byte unit. No bare B is listed,
            // whereas a bare b is bit.
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityByteUnit.Instance
                                , desPatterns: "||byte,||Byte,||bytes,||Bytes"));
            // KB and KBs are kilobyte, along with eight spelled-out forms mixing k and K with byte
            // or bytes.
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityKilobyteUnit.Instance
                                , desPatterns: "||KB,||KBs,||kbyte,||Kbyte,||kByte,||KByte,||kbytes,||Kbytes,||kBytes,||KBytes"));
            // "mB" is megabyte here, while "mb" at line 864 is megabit.
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityMegabyteUnit.Instance
                                , desPatterns: "||mB,||MBs,||Mbyte,||MByte,||Mbytes,||MBytes"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityGigabyteUnit.Instance
                                , desPatterns: "||gB,||GBs,||Gbyte,||GByte,||Gbytes,||GBytes"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityTerabyteUnit.Instance
                                , desPatterns: "||tB,||TBs,||Tbyte,||TByte,||Tbytes,||TBytes"));

            {
                // These two groups are the same as the General profile's. Each profile owns its
                // own group objects.
                var ambiguityGroup = new DimProfileAmbiguityGroup("Standard", null, DimensionlessGeneralUnit.Instance);
                ambiguityGroup.Units.Add(DimensionlessGeneralUnit.Instance.Id);
                ambiguityGroup.Units.Add(RelativeNormalizedUnit.Instance.Id);
                profile.AmbiguityGroups.Add(ambiguityGroup);
            }

            {
                // The gram pair is repeated here as in General. EDMS, which gives g and G to both
                // gram and siemens, does not include this group.
                var ambiguityGroup = new DimProfileAmbiguityGroup("Standard", null, MassGramUnit.Instance);
                ambiguityGroup.Units.Add(MassGramUnit.Instance.Id);
                ambiguityGroup.Units.Add(AccelerationGravityAccelerationUnit.Instance.Id);
                profile.AmbiguityGroups.Add(ambiguityGroup);
            }

            // The design profile is registered under the DimProfile.EDP key.
            dimProfiles.Add(DimProfile.EDP, profile);
        }

        // EDMS
        {
            // This is the parts-library profile. It lists only 25 dimensions, ordered 0 to 24, and
            // extends most unit families up to tera.
            profile = new(DimProfile.EDMS, 
                          null, 
                          "DimensionalUnits_Profiles_EDMS_DisplayName", 
                          "DimensionalUnits_Profiles_EDMS_Description");
            // Dimensionless keeps order 0. EDMS keeps only 25 dimensions, so those it omits, such
            // as Volume or Velocity, have no entry in this profile.
            profile.Dimensions[Dimension.Dimensionless] = new(Dimension.Dimensionless,    0,  "Standard");
            // The fourth argument is the spelling list and the fifth is the default display hint.
            // Here both are "%".
            profile.Dimensions[Dimension.Relative] = new(Dimension.Relative,         1,  "Standard", "%", "%");
            // A null spelling list means only the display hint is set for this dimension.
            profile.Dimensions[Dimension.LuminousIntensity] = new(Dimension.LuminousIntensity, 2, "Standard", null, "cd");
            // Pressure has no unit list, only the Pa hint, yet eight pressure units get spellings
            // below: pascal with four prefixes, PSI, KSI and mega-psi.
            profile.Dimensions[Dimension.Pressure] = new(Dimension.Pressure,         3,  "Standard", null, "Pa");
            // Lumen is the hint for luminous flux. The lumen spellings below run from milli to
            // mega.
            profile.Dimensions[Dimension.LuminousFlux] = new(Dimension.LuminousFlux,     4,  "Standard", null, "lm");
            // Pico ohm is added here, and "ohm" is the default measurement designator.
            profile.Dimensions[Dimension.ElectricResistance] = new(Dimension.ElectricResistance, 5, "EDP_RKM,Standard", "ohm,kohm,Mohm,Gohm,Tohm,mohm,uohm,nohm,pohm",
                                             defaultUnits: "ohm");
            // Each EDMS key repeats the EDP key for the same unit with EDMS in place of EDP, so
            // the two profiles can show different designators for one unit.
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceOhmUnit.Instance.Id,       "DimensionalUnits_Profiles_EDMS_ElectricResistance_Ohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceKiloohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDMS_ElectricResistance_Kiloohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceMegaohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDMS_ElectricResistance_Megaohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceGigaohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDMS_ElectricResistance_Gigaohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceTeraohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDMS_ElectricResistance_Teraohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceMilliohmUnit.Instance.Id,  "DimensionalUnits_Profiles_EDMS_ElectricResistance_Milliohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceMicroohmUnit.Instance.Id,  "DimensionalUnits_Profiles_EDMS_ElectricResistance_Microohm_DisplayDesignator");
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistanceNanoohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDMS_ElectricResistance_Nanoohm_DisplayDesignator");
            // Pico ohm gets a display key only in this profile, matching its extra unit at line
            // 1066.
            profile.DisplayDesignatorResourceKeys.Add(ElectricResistancePicoohmUnit.Instance.Id,   "DimensionalUnits_Profiles_EDMS_ElectricResistance_Picoohm_DisplayDesignator");
            // Capacitance reaches up to tera here, adding MF, GF and TF to EDP's list, with F as
            // default.
            profile.Dimensions[Dimension.ElectricCapacitance] = new(Dimension.ElectricCapacitance, 6, "EDP_RKM,Standard", "uF,nF,pF,fF,mF,F,kF,MF,GF,TF"
                                             , defaultUnits: "F");
            // Inductance gains MH, GH and TH. Megahenry takes MH and Mh below, so here 1 MH is
            // 10^6 H, where EDP reads the same text as 10^-3 H.
            profile.Dimensions[Dimension.ElectricInductance] = new(Dimension.ElectricInductance, 7, "EDP_RKM,Standard", "uH,nH,pH,fH,mH,H,kH,MH,GH,TH"
                                             , defaultUnits: "H");
            // Current reaches TA and defaults to A. MA is megaampere here, 10^9 times EDP's
            // milliampere reading of the same text.
            profile.Dimensions[Dimension.ElectricCurrent] = new(Dimension.ElectricCurrent,  8, "Standard", "A,mA,uA,nA,pA,fA,kA,MA,GA,TA"
                                             , defaultUnits: "A");
            profile.Dimensions[Dimension.ElectricVoltage] = new(Dimension.ElectricVoltage,  9, "Standard", "V,mV,uV,nV,pV,fV,kV,MV,GV,TV"
                                             , defaultUnits: "V");
            // MagneticInduction is bare in the other two profiles. Here it has the hint T and ten
            // tesla units below, from femto to tera.
            profile.Dimensions[Dimension.MagneticInduction] = new(Dimension.MagneticInduction, 10, "Standard", null, "T");
            // Area here has only a display hint of "mm2", and no area units are registered below.
            profile.Dimensions[Dimension.Square] = new(Dimension.Square, 11, "Standard", null, "mm2");
            // Kilo- to terasecond extend the time list in this profile only.
            profile.Dimensions[Dimension.Time] = new(Dimension.Time, 12, "Standard", "s,ms,us,ns,ps,fs,min,h,d,ks,Ms,Gs,Ts"
                                             , defaultUnits: "s");
            // Frequency adds pHz to EDP's eight entries and defaults to Hz.
            profile.Dimensions[Dimension.Frequency] = new(Dimension.Frequency, 13, "Standard", "Hz,kHz,MHz,GHz,THz,mHz,uHz,nHz,pHz"
                                             , defaultUnits: "Hz");
            profile.Dimensions[Dimension.Power] = new(Dimension.Power, 14, "Standard", "W,mW,uW,nW,pW,fW,kW,MW,GW,TW"
                                             , defaultUnits: "W");
            profile.Dimensions[Dimension.Energy] = new(Dimension.Energy, 15, "Standard", "J,mJ,uJ,nJ,pJ,fJ,kJ,MJ,GJ,TJ"
                                             , defaultUnits: "J");
            // Length drops ft and uin from EDP's list and adds pm, Mm, Gm and Tm, with m as
            // defaultUnits.
            profile.Dimensions[Dimension.Length] = new(Dimension.Length, 16, "Standard", "m,dm,cm,mm,um,nm,pm,km,Mm,Gm,Tm,mil,in"
                                             , defaultUnits: "m");
            // Mass defaults to g, although kg comes first in the list.
            profile.Dimensions[Dimension.Mass] = new(Dimension.Mass, 17, "Standard", "kg,g,mg,ug,ng,lb,oz"
                                             , defaultUnits: "g");
            // "C" is the temperature hint here, and "C" is also the coulomb spelling at line 1510.
            // The dimension separates the two readings.
            profile.Dimensions[Dimension.Temperature] = new(Dimension.Temperature, 18, "Standard", "C", "C");
            // Charge extends to TC with default C. Each prefix from femto to tera gets its own
            // Units entry below.
            profile.Dimensions[Dimension.ElectricCharge] = new(Dimension.ElectricCharge, 19, "Standard", "C,mC,uC,nC,pC,fC,kC,MC,GC,TC"
                                             , defaultUnits: "C");
            profile.Dimensions[Dimension.ElectricConductance] = new(Dimension.ElectricConductance, 20, "Standard", "S,mS,uS,nS,pS,fS,kS,MS,GS,TS"
                                             , defaultUnits: "S");
            // Decibel has dB as both list and hint, and no Units entries in this profile.
            profile.Dimensions[Dimension.Decibel] = new(Dimension.Decibel, 21, "Standard", "dB", "dB");
            profile.Dimensions[Dimension.TemperatureCoefficient] = new(Dimension.TemperatureCoefficient, 22, "Standard", null, "ppm/C");
            // These last dimensions carry only hints. Their spellings below repeat EDP's strings,
            // except memory, which also matches EDP entry for entry.
            profile.Dimensions[Dimension.RotationalSpeed] = new(Dimension.RotationalSpeed, 23, "Standard", null, "rpm");
            // Memory capacity is shown in bits by default here.
            profile.Dimensions[Dimension.MemoryCapacity] = new(Dimension.MemoryCapacity, 24, "Standard", null, "bit");

            // Standard
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousIntensity
                                , LuminousIntensityCandelaUnit.Instance
                                , desPatterns: "||cd,||Cd,||CD"));
            // Kilocandela takes k or K. Mega takes only M and milli only m, the usual split where
            // a prefix's case changes its meaning.
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousIntensity
                                , LuminousIntensityKilocandelaUnit.Instance
                                , desPatterns: "||kcd,||kCd,||kCD,||Kcd,||KCd,||KCD"));
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousIntensity
                                , LuminousIntensityMegacandelaUnit.Instance
                                , desPatterns: "||Mcd,||MCd,||MCD"));
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousIntensity
                                , LuminousIntensityMillicandelaUnit.Instance
                                , desPatterns: "||mcd,||mCd,||mCD"));
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressurePascalUnit.Instance
                                , desPatterns: "||pa,||Pa"));
            // Prefixes are listed in both cases where they stay unambiguous. Milli and mega take
            // only their own case: "mpa" at line 1002, "Mpa" at line 994.
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureKilopascalUnit.Instance
                                , desPatterns: "||kpa,||kPa,||Kpa,||KPa"));
            // Mega takes only capital M. So 3 Mpa is 3,000,000 Pa, while 3 mpa below is 0.003 Pa.
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureMegapascalUnit.Instance
                                , desPatterns: "||Mpa,||MPa"));
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureGigapascalUnit.Instance
                                , desPatterns: "||gpa,||gPa,||Gpa,||GPa"));
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureMillipascalUnit.Instance
                                , desPatterns: "||mpa,||mPa"));
            // PSI and KSI are the same single spellings EDP uses.
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressurePoundPerSquareInchUnit.Instance
                                , desPatterns: "||PSI"));
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureKilopoundPerSquareInchUnit.Instance
                                , desPatterns: "||KSI"));
            // "mpsi" is a mega-psi spelling here, although lower-case "m" means milli for pascals
            // at line 1002.
            profile.Units.Add(new("Standard"
                                , Dimension.Pressure
                                , PressureMegapoundPerSquareInchUnit.Instance
                                , desPatterns: "||mpsi,||MPSI"));
            // lm, Lm and LM are lumen. The prefixed entries put k or K, M, or m in front of those
            // three forms.
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousFlux
                                , LuminousFluxLumenUnit.Instance
                                , desPatterns: "||lm,||Lm,||LM"));
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousFlux
                                , LuminousFluxKilolumenUnit.Instance
                                , desPatterns: "||klm,||kLm,||kLM,||Klm,||KLm,||KLM"));
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousFlux
                                , LuminousFluxMegalumenUnit.Instance
                                , desPatterns: "||Mlm,||MLm,||MLM"));
            profile.Units.Add(new("Standard"
                                , Dimension.LuminousFlux
                                , LuminousFluxMillilumenUnit.Instance
                                , desPatterns: "||mlm,||mLm,||mLM"));
            // The spellings from ohm to nanoohm are EDP's strings entry for entry. Picoohm, which
            // EDP lacks, follows them.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceOhmUnit.Instance
                                , desPatterns: "||ohm,||Ohm,||OHM,||R,||r"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceKiloohmUnit.Instance
                                , desPatterns: "||kohm,||kOhm,||kOHM,||Kohm,||KOhm,||KOHM,||kr,||KR,||kR,||Kr"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMegaohmUnit.Instance
                                , desPatterns: "||Mohm,||MOhm,||MOHM,||MR,||Mr"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceGigaohmUnit.Instance
                                , desPatterns: "||Gohm,||GOhm,||GOHM,||gohm,||gOhm,||gOHM,||GR,||gr,||Gr,||gR"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceTeraohmUnit.Instance
                                , desPatterns: "||Tohm,||TOhm,||TOHM,||tohm,||tOhm,||tOHM,||TR,||tr,||Tr,||tR"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMilliohmUnit.Instance
                                , desPatterns: "||mohm,||mOhm,||mOHM,||mr,||mR"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMicroohmUnit.Instance
                                , desPatterns: "||uohm,||uOhm,||uOHM,||Uohm,||UOhm,||UOHM,||ur,||UR,||uR,||Ur"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistanceNanoohmUnit.Instance
                                , desPatterns: "||nohm,||nOhm,||nOHM,||Nohm,||NOhm,||NOHM,||nr,||NR,||nR,||Nr"));
            // Picoohm is registered only in this profile, with p or P prefixes, each with ohm,
            // Ohm, OHM or r/R.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricResistance
                                , ElectricResistancePicoohmUnit.Instance
                                , desPatterns: "||pohm,||pOhm,||pOHM,||Pohm,||POhm,||POHM,||pr,||PR,||pR,||Pr"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceFaradUnit.Instance
                                , desPatterns: "||F,||f"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceKilofaradUnit.Instance
                                , desPatterns: "||kF,||kf,||KF,||Kf"));
            // Megafarad takes only "MF"/"Mf", because "mF"/"mf" are kept for millifarad at line
            // 1090.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMegafaradUnit.Instance
                                , desPatterns: "||MF,||Mf"));
            // Giga and tera farad take both cases of the prefix. Mega, above, takes only capital
            // M.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceGigafaradUnit.Instance
                                , desPatterns: "||GF,||Gf,||gF,||gf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceTerafaradUnit.Instance
                                , desPatterns: "||TF,||Tf,||tF,||tf"));
            // Millifarad keeps only mF and mf here. EDP's MF and Mf belong to megafarad above, so
            // 2 MF is 2,000,000 F in this profile.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMillifaradUnit.Instance
                                , desPatterns: "||mF,||mf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMicrofaradUnit.Instance
                                , desPatterns: "||uF,||uf,||UF,||Uf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceNanofaradUnit.Instance
                                , desPatterns: "||nF,||nf,||NF,||Nf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitancePicofaradUnit.Instance
                                , desPatterns: "||pF,||pf,||PF,||Pf"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceFemtofaradUnit.Instance
                                , desPatterns: "||fF,||ff,||FF,||Ff"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceHenryUnit.Instance
                                , desPatterns: "||H,||h"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceKilohenryUnit.Instance
                                , desPatterns: "||kH,||kh,||KH,||Kh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMegahenryUnit.Instance
                                , desPatterns: "||MH,||Mh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceGigahenryUnit.Instance
                                , desPatterns: "||GH,||Gh,||gH,||gh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceTerahenryUnit.Instance
                                , desPatterns: "||TH,||Th,||tH,||th"));
            // Millihenry keeps only mH and mh, just as millifarad keeps only its lower-case forms.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMillihenryUnit.Instance
                                , desPatterns: "||mH,||mh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMicrohenryUnit.Instance
                                , desPatterns: "||uH,||uh,||UH,||Uh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceNanohenryUnit.Instance
                                , desPatterns: "||nH,||nh,||NH,||Nh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductancePicohenryUnit.Instance
                                , desPatterns: "||pH,||ph,||PH,||Ph"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricInductance
                                , ElectricInductanceFemtohenryUnit.Instance
                                , desPatterns: "||fH,||fh,||FH,||Fh"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageVoltUnit.Instance
                                , desPatterns: "||V,||v"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageKilovoltUnit.Instance
                                , desPatterns: "||kV,||kv,||KV,||Kv"));
            // MV and Mv are megavolt here. In EDP the same two strings are millivolt, a factor of
            // 10^9 lower.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageMegavoltUnit.Instance
                                , desPatterns: "||MV,||Mv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageGigavoltUnit.Instance
                                , desPatterns: "||GV,||Gv,||gV,||gv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageTeravoltUnit.Instance
                                , desPatterns: "||TV,||Tv,||tV,||tv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageMillivoltUnit.Instance
                                , desPatterns: "||mV,||mv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageMicrovoltUnit.Instance
                                , desPatterns: "||uV,||uv,||UV,||Uv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageNanovoltUnit.Instance
                                , desPatterns: "||nV,||nv,||NV,||Nv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltagePicovoltUnit.Instance
                                , desPatterns: "||pV,||pv,||PV,||Pv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricVoltage
                                , ElectricVoltageFemtovoltUnit.Instance
                                , desPatterns: "||fV,||fv,||FV,||Fv"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentAmpereUnit.Instance
                                , desPatterns: "||A,||a"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentKiloampereUnit.Instance
                                , desPatterns: "||kA,||ka,||KA,||Ka"));
            // MA and Ma are megaampere. mA and ma below stay milliampere.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentMegaampereUnit.Instance
                                , desPatterns: "||MA,||Ma"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentGigaampereUnit.Instance
                                , desPatterns: "||GA,||Ga,||gA,||ga"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentTeraampereUnit.Instance
                                , desPatterns: "||TA,||Ta,||tA,||ta"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentMilliampereUnit.Instance
                                , desPatterns: "||mA,||ma"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentMicroampereUnit.Instance
                                , desPatterns: "||uA,||ua,||UA,||Ua"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentNanoampereUnit.Instance
                                , desPatterns: "||nA,||na,||NA,||Na"));
            // pa and Pa are picoampere here and pascal in the pressure entries above. The two
            // entries differ only in their dimension argument, so 5 Pa is 5 pascal for pressure
            // but 5×10^-12 A for current.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentPicoampereUnit.Instance
                                , desPatterns: "||pA,||pa,||PA,||Pa"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCurrent
                                , ElectricCurrentFemtoampereUnit.Instance
                                , desPatterns: "||fA,||fa,||FA,||Fa"));
            // Lower-case "t" is tesla here. In the RKM group, "t" is a teraohm letter, but that is
            // a different dimension.
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionTeslaUnit.Instance
                                , desPatterns: "||t,||T"));
            // Kilotesla is k or K before t or T, four forms in all.
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionKiloteslaUnit.Instance
                                , desPatterns: "||kt,||kT,||Kt,||KT"));
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionMegateslaUnit.Instance
                                , desPatterns: "||Mt,||MT"));
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionGigateslaUnit.Instance
                                , desPatterns: "||gt,||gT,||Gt,||GT"));
            // Teratesla is tt, tT, Tt or TT. A lone t or T above is plain tesla.
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionTerateslaUnit.Instance
                                , desPatterns: "||tt,||tT,||Tt,||TT"));
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionMilliteslaUnit.Instance
                                , desPatterns: "||mt,||mT"));
            // The prefix character here is the Greek letter mu, not "u" or the micro sign "µ" used
            // elsewhere. Each character is a separate spelling.
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionMicroteslaUnit.Instance
                                , desPatterns: "||μt,||μT"));
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionNanoteslaUnit.Instance
                                , desPatterns: "||nt,||nT,||Nt,||NT"));
            // Picotesla takes only pt and pT.
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionPicoteslaUnit.Instance
                                , desPatterns: "||pt,||pT"));
            // "ft" is femtotesla in this profile. In the design profile "ft" is foot, but this
            // profile registers no foot unit.
            profile.Units.Add(new("Standard"
                                , Dimension.MagneticInduction
                                , MagneticInductionFemtoteslaUnit.Instance
                                , desPatterns: "||ft,||fT,||Ft,||FT"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeSecondUnit.Instance
                                , desPatterns: "||s,||S"));
            // Kilo to tera seconds are listed in both cases. Mega is limited to "Ms"/"MS" so that
            // "ms"/"mS" stay milliseconds at line 1290.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeKilosecondUnit.Instance
                                , desPatterns: "||ks,||kS,||Ks,||KS"));
            // Ms and MS are megasecond, so 2 Ms is 2,000,000 s, while 2 ms below is 0.002 s.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeMegasecondUnit.Instance
                                , desPatterns: "||Ms,||MS"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeGigasecondUnit.Instance
                                , desPatterns: "||Gs,||GS,||gs,||gS"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeTerasecondUnit.Instance
                                , desPatterns: "||Ts,||TS,||ts,||tS"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeMillisecondUnit.Instance
                                , desPatterns: "||ms,||mS"));
            // All four case forms of us are microsecond. us and US also appear under microsiemens,
            // where only the dimension differs.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeMicrosecondUnit.Instance
                                , desPatterns: "||us,||uS,||Us,||US"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeNanosecondUnit.Instance
                                , desPatterns: "||ns,||nS,||Ns,||NS"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimePicosecondUnit.Instance
                                , desPatterns: "||ps,||pS,||Ps,||PS"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeFemtosecondUnit.Instance
                                , desPatterns: "||fs,||fS,||Fs,||FS"));
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeMinuteUnit.Instance
                                , desPatterns: "||min,||Min,||MIN"));
            // "H" is listed for hour here and for henry at line 1110. Which one applies depends on
            // the dimension being read.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeHourUnit.Instance
                                , desPatterns: "||h,||H"));
            // d and D are day. This is the only profile that registers day spellings, matching the
            // d entry in its time list.
            profile.Units.Add(new("Standard"
                                , Dimension.Time
                                , TimeDayUnit.Instance
                                , desPatterns: "||d,||D"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyHertzUnit.Instance
                                , desPatterns: "||Hz,||hz,||HZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyKilohertzUnit.Instance
                                , desPatterns: "||kHz,||khz,||kHZ,||KHz,||Khz,||KHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyMegahertzUnit.Instance
                                , desPatterns: "||MHz,||Mhz,||MHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyGigahertzUnit.Instance
                                , desPatterns: "||GHz,||Ghz,||GHZ,||gHz,||ghz,||gHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyTerahertzUnit.Instance
                                , desPatterns: "||THz,||Thz,||THZ,||tHz,||thz,||tHZ"));
            // mhz is millihertz in this profile, so 5 mhz is 0.005 Hz here but 5,000,000 Hz in
            // EDP.
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyMillihertzUnit.Instance
                                , desPatterns: "||mHz,||mhz,||mHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyMicrohertzUnit.Instance
                                , desPatterns: "||uHz,||uhz,||uHZ,||UHz,||Uhz,||UHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyNanohertzUnit.Instance
                                , desPatterns: "||nHz,||nhz,||nHZ,||NHz,||Nhz,||NHZ"));
            // Picohertz is registered only here, matching the pHz entry in this profile's
            // frequency list.
            profile.Units.Add(new("Standard"
                                , Dimension.Frequency
                                , FrequencyPicohertzUnit.Instance
                                , desPatterns: "||pHz,||phz,||pHZ,||PHz,||Phz,||PHZ"));
            profile.Units.Add(new("Standard"
                                , Dimension.Mass
                                , MassKilogramUnit.Instance
                                , desPatterns: "||kg,||kG,||Kg,||KG"));
            // Gram takes "g" and "G". Conductance at line 1550 also uses "g"/"G" for siemens, and
            // gram is grouped with gravity acceleration at line 905 of the design profile.
            profile.Units.Add(new("Standard"
                                , Dimension.Mass
                                , MassGramUnit.Instance
                                , desPatterns: "||g,||G"));
            // Mg and MG are milligram here, and no mega mass unit is registered in this profile.
            profile.Units.Add(new("Standard"
                                , Dimension.Mass
                                , MassMilligramUnit.Instance
                                , desPatterns: "||mg,||mG,||Mg,||MG"));
            profile.Units.Add(new("Standard"
                                , Dimension.Mass
                                , MassMicrogramUnit.Instance
                                , desPatterns: "||ug,||uG,||Ug,||UG"));
            profile.Units.Add(new("Standard"
                                , Dimension.Mass
                                , MassNanogramUnit.Instance
                                , desPatterns: "||ng,||nG,||Ng,||NG"));
            // Metre takes "M" here, unlike in the design profile.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMetreUnit.Instance
                                , desPatterns: "||m,||M"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthKilometreUnit.Instance
                                , desPatterns: "||km,||kM,||Km,||KM"));
            // Mm and MM are megametre, while mm and mM below stay millimetre, so 1 Mm is 10^9
            // times 1 mm.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMegametreUnit.Instance
                                , desPatterns: "||Mm,||MM"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthGigametreUnit.Instance
                                , desPatterns: "||Gm,||GM,||gm,||gM"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthTerametreUnit.Instance
                                , desPatterns: "||Tm,||TM,||tm,||tM"));
            // dm and cm take all four case forms, since D and C have no other length meaning here.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthDecimetreUnit.Instance
                                , desPatterns: "||dm,||dM,||DM,||Dm"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthCentimetreUnit.Instance
                                , desPatterns: "||cm,||cM,||CM,||Cm"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMillimetreUnit.Instance
                                , desPatterns: "||mm,||mM"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMicrometreUnit.Instance
                                , desPatterns: "||um,||uM,||UM,||Um"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthNanometreUnit.Instance
                                , desPatterns: "||nm,||nM,||NM,||Nm"));
            // Picometre is registered only in this profile, matching pm in its length list.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthPicometreUnit.Instance
                                , desPatterns: "||pm,||pM,||PM,||Pm"));
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthMilUnit.Instance
                                , desPatterns: "||mil,||Mil,||MIL"));
            // Inch has only in, In and IN here. The quote-mark spellings EDP gives inch are not in
            // this list.
            profile.Units.Add(new("Standard"
                                , Dimension.Length
                                , LengthInchUnit.Instance
                                , desPatterns: "||in,||In,||IN"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerWattUnit.Instance
                                , desPatterns: "||W,||w"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerKilowattUnit.Instance
                                , desPatterns: "||kW,||kw,||Kw,||KW"));
            // MW and Mw are megawatt here. EDP reads the same two strings as milliwatt.
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerMegawattUnit.Instance
                                , desPatterns: "||MW,||Mw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerGigawattUnit.Instance
                                , desPatterns: "||GW,||Gw,||gw,||gW"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerTerawattUnit.Instance
                                , desPatterns: "||TW,||Tw,||tw,||tW"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerMilliwattUnit.Instance
                                , desPatterns: "||mW,||mw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerMicrowattUnit.Instance
                                , desPatterns: "||uW,||uw,||UW,||Uw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerNanowattUnit.Instance
                                , desPatterns: "||nW,||nw,||NW,||Nw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerPicowattUnit.Instance
                                , desPatterns: "||pW,||pw,||PW,||Pw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Power
                                , PowerFemtowattUnit.Instance
                                , desPatterns: "||fW,||fw,||FW,||Fw"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyJouleUnit.Instance
                                , desPatterns: "||J,||j"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyKilojouleUnit.Instance
                                , desPatterns: "||kJ,||kj,||KJ,||Kj"));
            // MJ is megajoule here: 1 MJ is 1,000,000 J, where EDP reads the same text as 0.001 J.
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyMegajouleUnit.Instance
                                , desPatterns: "||MJ,||Mj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyGigajouleUnit.Instance
                                , desPatterns: "||GJ,||Gj,||gJ,||gj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyTerajouleUnit.Instance
                                , desPatterns: "||TJ,||Tj,||tJ,||tj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyMillijouleUnit.Instance
                                , desPatterns: "||mJ,||mj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyMicrojouleUnit.Instance
                                , desPatterns: "||uJ,||uj,||UJ,||Uj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyNanojouleUnit.Instance
                                , desPatterns: "||nJ,||nj,||NJ,||Nj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyPicojouleUnit.Instance
                                , desPatterns: "||pJ,||pj,||PJ,||Pj"));
            profile.Units.Add(new("Standard"
                                , Dimension.Energy
                                , EnergyFemtojouleUnit.Instance
                                , desPatterns: "||fJ,||fj,||FJ,||Fj"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeCoulombUnit.Instance
                                , desPatterns: "||C,||c"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeKilocoulombUnit.Instance
                                , desPatterns: "||kC,||kc,||KC,||Kc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeMegacoulombUnit.Instance
                                , desPatterns: "||MC,||Mc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeGigacoulombUnit.Instance
                                , desPatterns: "||GC,||Gc,||gC,||gc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeTeracoulombUnit.Instance
                                , desPatterns: "||TC,||Tc,||tC,||tc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeMillicoulombUnit.Instance
                                , desPatterns: "||mC,||mc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeMicrocoulombUnit.Instance
                                , desPatterns: "||uC,||uc,||UC,||Uc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeNanocoulombUnit.Instance
                                , desPatterns: "||nC,||nc,||NC,||Nc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargePicocoulombUnit.Instance
                                , desPatterns: "||pC,||pc,||PC,||Pc"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricCharge
                                , ElectricChargeFemtocoulombUnit.Instance
                                , desPatterns: "||fC,||fc,||FC,||Fc"));
            // Siemens is reached through "S" or "G" in either case. Every prefixed siemens unit
            // below repeats this with both letters.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceSiemensUnit.Instance
                                , desPatterns: "||S,||s,||G,||g"));
            // "kg" and "Kg" appear here as kilosiemens and at line 1358 as kilogram. The dimension
            // separates them.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceKilosiemensUnit.Instance
                                , desPatterns: "||kS,||ks,||KS,||Ks,||kG,||kg,||KG,||Kg"));
            // MS, Ms, MG and Mg are megasiemens. Ms and MS also name megasecond, and Mg and MG
            // also name milligram, so three units share these strings across dimensions.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceMegasiemensUnit.Instance
                                , desPatterns: "||MS,||Ms,||MG,||Mg"));
            // Giga also uses G twice: GG, Gg, gG and gg are gigasiemens, alongside the four S
            // forms.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceGigasiemensUnit.Instance
                                , desPatterns: "||GS,||Gs,||gS,||gs,||GG,||Gg,||gG,||gg"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceTerasiemensUnit.Instance
                                , desPatterns: "||TS,||Ts,||tS,||ts,||TG,||Tg,||tG,||tg"));
            // "ms", "mg" and similar forms also appear under time and mass. Their meaning depends
            // on the dimension.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceMillisiemensUnit.Instance
                                , desPatterns: "||mS,||ms,||mG,||mg"));
            // uG, ug, UG and Ug are microsiemens here, and the same four strings are microgram
            // under mass.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceMicrosiemensUnit.Instance
                                , desPatterns: "||uS,||us,||US,||Us,||uG,||ug,||UG,||Ug"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceNanosiemensUnit.Instance
                                , desPatterns: "||nS,||ns,||NS,||Ns,||nG,||ng,||NG,||Ng"));
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductancePicosiemensUnit.Instance
                                , desPatterns: "||pS,||ps,||PS,||Ps,||pG,||pg,||PG,||Pg"));
            // Femtosiemens shares fs, FS, fS and Fs with femtosecond.
            profile.Units.Add(new("Standard"
                                , Dimension.ElectricConductance
                                , ElectricConductanceFemtosiemensUnit.Instance
                                , desPatterns: "||fS,||fs,||FS,||Fs,||fG,||fg,||FG,||Fg"));
            // The same four temperature-coefficient spellings as in EDP.
            profile.Units.Add(new("Standard"
                                , Dimension.TemperatureCoefficient
                                , TemperatureCoefficientPpmPerCelsiusUnit.Instance
                                , desPatterns: "||PPM/C,||PPM/°C,||ppm/degree C,||PPM/degree C"));
            profile.Units.Add(new("Standard"
                                , Dimension.RotationalSpeed
                                , RotationalSpeedRevolutionPerMinuteUnit.Instance
                                , desPatterns: "||RPM,||rev/min,||r/min"));
            // The memory spellings from bit to terabyte repeat EDP's strings entry for entry.
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityBitUnit.Instance
                                , desPatterns: "||b,||bits"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityKilobitUnit.Instance
                                , desPatterns: "||Kbit,||kb,||Kb,||kbits,||Kbits"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityMegabitUnit.Instance
                                , desPatterns: "||mbit,||Mb,||mb,||Mbits,||mbits"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityGigabitUnit.Instance
                                , desPatterns: "||gbit,||Gb,||gb,||Gbits,||gbits"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityTerabitUnit.Instance
                                , desPatterns: "||tbit,||Tb,||tb,||Tbits,||tbits"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityByteUnit.Instance
                                , desPatterns: "||byte,||Byte,||bytes,||Bytes"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityKilobyteUnit.Instance
                                , desPatterns: "||KB,||KBs,||kbyte,||Kbyte,||kByte,||KByte,||kbytes,||Kbytes,||kBytes,||KBytes"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityMegabyteUnit.Instance
                                , desPatterns: "||mB,||MBs,||Mbyte,||MByte,||Mbytes,||MBytes"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityGigabyteUnit.Instance
                                , desPatterns: "||gB,||GBs,||Gbyte,||GByte,||Gbytes,||GBytes"));
            profile.Units.Add(new("Standard"
                                , Dimension.MemoryCapacity
                                , MemoryCapacityTerabyteUnit.Instance
                                , desPatterns: "||tB,||TBs,||Tbyte,||TByte,||Tbytes,||TBytes"));

            // EDP_RKM
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceOhmUnit.Instance
                                , desPatterns: "R||,|R|,||R,r||,|r|,||r"));
            // The EDP_RKM entries repeat EDP's letter sets unit for unit, so letter codes such as
            // 4K7 and R47 capture the same way in both profiles.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceKiloohmUnit.Instance
                                , desPatterns: "K||,|K|,||K,k||,|k|,||k"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMegaohmUnit.Instance
                                , desPatterns: "M||,|M|,||M"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceGigaohmUnit.Instance
                                , desPatterns: "G||,|G|,||G,g||,|g|,||g"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceTeraohmUnit.Instance
                                , desPatterns: "T||,|T|,||T,t||,|t|,||t"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricResistance
                                , ElectricResistanceMilliohmUnit.Instance
                                , desPatterns: "L||,|L|,||L,l||,|l|,||l,m||,|m|,||m"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceFaradUnit.Instance
                                , desPatterns: "F||,|F|,||F,f||,|f|,||f"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMillifaradUnit.Instance
                                , desPatterns: "L||,|L|,||L,l||,|l|,||l,m||,|m|,||m,M||,|M|,||M"));
            // 2R2 captures intValue 2, desM R and fracValue 2. For capacitance the R entry is
            // microfarad, the same capture that resistance assigns to ohm.
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceMicrofaradUnit.Instance
                                , desPatterns: "U||,|U|,||U,R||,|R|,||R,u||,|u|,||u,r||,|r|,||r"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitanceNanofaradUnit.Instance
                                , desPatterns: "N||,|N|,||N,n||,|n|,||n"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricCapacitance
                                , ElectricCapacitancePicofaradUnit.Instance
                                , desPatterns: "P||,|P|,||P,p||,|p|,||p"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceHenryUnit.Instance
                                , desPatterns: "H||,|H|,||H,h||,|h|,||h"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMillihenryUnit.Instance
                                , desPatterns: "L||,|L|,||L,l||,|l|,||l,m||,|m|,||m,M||,|M|,||M"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceMicrohenryUnit.Instance
                                , desPatterns: "U||,|U|,||U,R||,|R|,||R,u||,|u|,||u,r||,|r|,||r"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductanceNanohenryUnit.Instance
                                , desPatterns: "N||,|N|,||N,n||,|n|,||n"));
            profile.Units.Add(new("EDP_RKM"
                                , Dimension.ElectricInductance
                                , ElectricInductancePicohenryUnit.Instance
                                , desPatterns: "P||,|P|,||P,p||,|p|,||p"));

            {
                // This dimensionless/relative pair is the one ambiguity group all three profiles
                // share.
                var ambiguityGroup = new DimProfileAmbiguityGroup("Standard", null, DimensionlessGeneralUnit.Instance);
                ambiguityGroup.Units.Add(DimensionlessGeneralUnit.Instance.Id);
                ambiguityGroup.Units.Add(RelativeNormalizedUnit.Instance.Id);
                profile.AmbiguityGroups.Add(ambiguityGroup);
            }

            {
                // Millisecond and minute are grouped because a value can be read as either.
                var ambiguityGroup = new DimProfileAmbiguityGroup("Standard", null, TimeMillisecondUnit.Instance);
                ambiguityGroup.Units.Add(TimeMillisecondUnit.Instance.Id);
                ambiguityGroup.Units.Add(TimeMinuteUnit.Instance.Id);
                profile.AmbiguityGroups.Add(ambiguityGroup);
            }

            {
                // Megasecond and minute form a second group, so minute belongs to two groups in
                // this profile.
                var ambiguityGroup = new DimProfileAmbiguityGroup("Standard", null, TimeMegasecondUnit.Instance);
                ambiguityGroup.Units.Add(TimeMegasecondUnit.Instance.Id);
                ambiguityGroup.Units.Add(TimeMinuteUnit.Instance.Id);
                profile.AmbiguityGroups.Add(ambiguityGroup);
            }

            // The parts-library profile is registered under the DimProfile.EDMS key.
            dimProfiles.Add(DimProfile.EDMS, profile);
        }

    }

}
