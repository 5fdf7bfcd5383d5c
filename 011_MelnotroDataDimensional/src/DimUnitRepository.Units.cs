/*
 * Fills a caller-owned Dictionary<DimUnitId, IDimUnit> with 438 unit objects, one per Add
 * statement. Each unit is keyed by the Id it reports itself, so a later lookup by an id returns
 * the unit that carries that id. The method returns nothing and keeps no reference of its own, so
 * its whole effect is the in-place change to the argument. It is private to the static partial
 * class DimUnitRepository, so only members of that class can call it and decide when the
 * dictionary is filled. The dictionary must not already hold any of these ids, because Add rejects
 * a key that is already present.
 */
using System.Collections.Generic;

namespace Melnotro.Data.Dimensional;

public static partial class DimUnitRepository
{
    /// <summary>
    /// Adds the units in a fixed, hand-written order and stops at the first failure. Dictionary.Add
    /// throws ArgumentException when the key is already present, as judged by the dictionary's own
    /// comparer. That comparer is EqualityComparer&lt;DimUnitId&gt;.Default unless the caller built
    /// the dictionary with another. So calling this twice on one dictionary, or giving two unit
    /// types equal Ids, aborts the fill. Nothing is rolled back: entries added before the failing
    /// statement stay in the dictionary. A null argument fails on the first Add with
    /// NullReferenceException before anything is stored.
    /// </summary>
    private static void CollectUnits(Dictionary<DimUnitId, IDimUnit> units)
    {
        // Entry 1 of 438. Each statement reads Instance twice, once for the key through Id and
        // once for the value. The key therefore comes from the unit object, not from the type
        // name. Renaming a type changes nothing here, while changing a unit's Id changes where it
        // is stored. If Instance were null, the Id access would throw NullReferenceException
        // before Add runs, so no null value can enter the dictionary through these statements.
        units.Add(DimensionlessGeneralUnit.Instance.Id, DimensionlessGeneralUnit.Instance);
        // The three Relative entries, 2 to 4. Insertion order has no effect on lookup by key, so
        // grouping by type-name prefix only keeps the list readable. Order matters only for which
        // statement throws first on a clash. For example, if RelativePpmUnit shared an Id with an
        // earlier unit, the exception would come at entry 4 and leave entries 1 to 3 in the
        // dictionary.
        units.Add(RelativeNormalizedUnit.Instance.Id, RelativeNormalizedUnit.Instance);
        units.Add(RelativePercentUnit.Instance.Id, RelativePercentUnit.Instance);
        units.Add(RelativePpmUnit.Instance.Id, RelativePpmUnit.Instance);
        // Length group, 17 entries, 5 to 21. The statements follow no sort by name, which is
        // harmless because the dictionary is keyed only by Id. A new Length type can go anywhere
        // in this block, provided its Id differs from all the other keys; otherwise Add throws at
        // the new statement and every unit after it is never added.
        units.Add(LengthMetreUnit.Instance.Id, LengthMetreUnit.Instance);
        units.Add(LengthDecimetreUnit.Instance.Id, LengthDecimetreUnit.Instance);
        units.Add(LengthCentimetreUnit.Instance.Id, LengthCentimetreUnit.Instance);
        units.Add(LengthMegametreUnit.Instance.Id, LengthMegametreUnit.Instance);
        units.Add(LengthGigametreUnit.Instance.Id, LengthGigametreUnit.Instance);
        units.Add(LengthTerametreUnit.Instance.Id, LengthTerametreUnit.Instance);
        units.Add(LengthMicroinchUnit.Instance.Id, LengthMicroinchUnit.Instance);
        units.Add(LengthMilUnit.Instance.Id, LengthMilUnit.Instance);
        units.Add(LengthInchUnit.Instance.Id, LengthInchUnit.Instance);
        units.Add(LengthFootUnit.Instance.Id, LengthFootUnit.Instance);
        units.Add(LengthMileUnit.Instance.Id, LengthMileUnit.Instance);
        units.Add(LengthMillimetreUnit.Instance.Id, LengthMillimetreUnit.Instance);
        units.Add(LengthMicrometreUnit.Instance.Id, LengthMicrometreUnit.Instance);
        units.Add(LengthNanometreUnit.Instance.Id, LengthNanometreUnit.Instance);
        units.Add(LengthPicometreUnit.Instance.Id, LengthPicometreUnit.Instance);
        units.Add(LengthFemtometreUnit.Instance.Id, LengthFemtometreUnit.Instance);
        units.Add(LengthKilometreUnit.Instance.Id, LengthKilometreUnit.Instance);
        // Mass group, 7 entries, 22 to 28. A clash at the first of these would leave the 21
        // entries above it in the dictionary: 1 dimensionless, 3 Relative and 17 Length. No step
        // undoes an earlier Add. A caller that caught the exception and called again on the same
        // dictionary would therefore fail at entry 1, not at the original clash.
        units.Add(MassGramUnit.Instance.Id, MassGramUnit.Instance);
        units.Add(MassKilogramUnit.Instance.Id, MassKilogramUnit.Instance);
        units.Add(MassPoundUnit.Instance.Id, MassPoundUnit.Instance);
        units.Add(MassOunceUnit.Instance.Id, MassOunceUnit.Instance);
        units.Add(MassMilligramUnit.Instance.Id, MassMilligramUnit.Instance);
        units.Add(MassMicrogramUnit.Instance.Id, MassMicrogramUnit.Instance);
        units.Add(MassNanogramUnit.Instance.Id, MassNanogramUnit.Instance);
        // Time group, 13 entries, 29 to 41. Each statement must name one type for both the key and
        // the value. Pairing one type's Id with another type's Instance would still compile, since
        // both sides only need to be a DimUnitId and an IDimUnit. It would store a unit under an
        // id it does not report, and the duplicate check in Add would not catch that.
        units.Add(TimeSecondUnit.Instance.Id, TimeSecondUnit.Instance);
        units.Add(TimeKilosecondUnit.Instance.Id, TimeKilosecondUnit.Instance);
        units.Add(TimeMegasecondUnit.Instance.Id, TimeMegasecondUnit.Instance);
        units.Add(TimeGigasecondUnit.Instance.Id, TimeGigasecondUnit.Instance);
        units.Add(TimeTerasecondUnit.Instance.Id, TimeTerasecondUnit.Instance);
        units.Add(TimeMinuteUnit.Instance.Id, TimeMinuteUnit.Instance);
        units.Add(TimeHourUnit.Instance.Id, TimeHourUnit.Instance);
        units.Add(TimeDayUnit.Instance.Id, TimeDayUnit.Instance);
        units.Add(TimeMillisecondUnit.Instance.Id, TimeMillisecondUnit.Instance);
        units.Add(TimeMicrosecondUnit.Instance.Id, TimeMicrosecondUnit.Instance);
        units.Add(TimeNanosecondUnit.Instance.Id, TimeNanosecondUnit.Instance);
        units.Add(TimePicosecondUnit.Instance.Id, TimePicosecondUnit.Instance);
        units.Add(TimeFemtosecondUnit.Instance.Id, TimeFemtosecondUnit.Instance);
        // ElectricCurrent group, 10 entries, 42 to 51. Many of the following groups also hold ten
        // entries: a base name plus Mega, Giga, Tera, Milli, Micro, Nano, Pico, Femto and Kilo
        // variants in the type names. The order of those variants differs from group to group and
        // means nothing for lookup.
        units.Add(ElectricCurrentAmpereUnit.Instance.Id, ElectricCurrentAmpereUnit.Instance);
        units.Add(ElectricCurrentMegaampereUnit.Instance.Id, ElectricCurrentMegaampereUnit.Instance);
        units.Add(ElectricCurrentGigaampereUnit.Instance.Id, ElectricCurrentGigaampereUnit.Instance);
        units.Add(ElectricCurrentTeraampereUnit.Instance.Id, ElectricCurrentTeraampereUnit.Instance);
        units.Add(ElectricCurrentMilliampereUnit.Instance.Id, ElectricCurrentMilliampereUnit.Instance);
        units.Add(ElectricCurrentMicroampereUnit.Instance.Id, ElectricCurrentMicroampereUnit.Instance);
        units.Add(ElectricCurrentNanoampereUnit.Instance.Id, ElectricCurrentNanoampereUnit.Instance);
        units.Add(ElectricCurrentPicoampereUnit.Instance.Id, ElectricCurrentPicoampereUnit.Instance);
        units.Add(ElectricCurrentFemtoampereUnit.Instance.Id, ElectricCurrentFemtoampereUnit.Instance);
        units.Add(ElectricCurrentKiloampereUnit.Instance.Id, ElectricCurrentKiloampereUnit.Instance);
        // Single entry, 52. A one-member group needs the same care as a large one. Its Id must be
        // unique across the whole list, not only among entries sharing its name prefix, because
        // all 438 keys live in one dictionary.
        units.Add(ThermodynamicTemperatureKelvinUnit.Instance.Id, ThermodynamicTemperatureKelvinUnit.Instance);
        // AmountOfSubstance group, 10 entries, 53 to 62. The base type comes first and the
        // prefixed types follow in a different order from the ElectricCurrent block. When this
        // group starts, the dictionary already holds 52 entries from the statements above,
        // assuming it started empty.
        units.Add(AmountOfSubstanceMolUnit.Instance.Id, AmountOfSubstanceMolUnit.Instance);
        units.Add(AmountOfSubstanceMillimolUnit.Instance.Id, AmountOfSubstanceMillimolUnit.Instance);
        units.Add(AmountOfSubstanceMicromolUnit.Instance.Id, AmountOfSubstanceMicromolUnit.Instance);
        units.Add(AmountOfSubstanceNanomolUnit.Instance.Id, AmountOfSubstanceNanomolUnit.Instance);
        units.Add(AmountOfSubstancePicomolUnit.Instance.Id, AmountOfSubstancePicomolUnit.Instance);
        units.Add(AmountOfSubstanceFemtomolUnit.Instance.Id, AmountOfSubstanceFemtomolUnit.Instance);
        units.Add(AmountOfSubstanceKilomolUnit.Instance.Id, AmountOfSubstanceKilomolUnit.Instance);
        units.Add(AmountOfSubstanceMegamolUnit.Instance.Id, AmountOfSubstanceMegamolUnit.Instance);
        units.Add(AmountOfSubstanceGigamolUnit.Instance.Id, AmountOfSubstanceGigamolUnit.Instance);
        units.Add(AmountOfSubstanceTeramolUnit.Instance.Id, AmountOfSubstanceTeramolUnit.Instance);
        // LuminousIntensity group, 10 entries, 63 to 72. The dictionary grows as entries arrive. A
        // caller that creates it with a capacity of at least 438 avoids the regrowth steps that
        // Dictionary performs as it fills, and the result is the same either way.
        units.Add(LuminousIntensityCandelaUnit.Instance.Id, LuminousIntensityCandelaUnit.Instance);
        units.Add(LuminousIntensityMillicandelaUnit.Instance.Id, LuminousIntensityMillicandelaUnit.Instance);
        units.Add(LuminousIntensityMicrocandelaUnit.Instance.Id, LuminousIntensityMicrocandelaUnit.Instance);
        units.Add(LuminousIntensityNanocandelaUnit.Instance.Id, LuminousIntensityNanocandelaUnit.Instance);
        units.Add(LuminousIntensityPicocandelaUnit.Instance.Id, LuminousIntensityPicocandelaUnit.Instance);
        units.Add(LuminousIntensityFemtocandelaUnit.Instance.Id, LuminousIntensityFemtocandelaUnit.Instance);
        units.Add(LuminousIntensityKilocandelaUnit.Instance.Id, LuminousIntensityKilocandelaUnit.Instance);
        units.Add(LuminousIntensityMegacandelaUnit.Instance.Id, LuminousIntensityMegacandelaUnit.Instance);
        units.Add(LuminousIntensityGigacandelaUnit.Instance.Id, LuminousIntensityGigacandelaUnit.Instance);
        units.Add(LuminousIntensityTeracandelaUnit.Instance.Id, LuminousIntensityTeracandelaUnit.Instance);
        // Two Angle entries, then the single SolidAngle entry, positions 73 to 75. Two differently
        // named types, such as AngleRadianUnit and SolidAngleSteradianUnit, are distinct keys only
        // if their Ids differ. Type names play no part in the key comparison.
        units.Add(AngleRadianUnit.Instance.Id, AngleRadianUnit.Instance);
        units.Add(AngleDegreeUnit.Instance.Id, AngleDegreeUnit.Instance);
        units.Add(SolidAngleSteradianUnit.Instance.Id, SolidAngleSteradianUnit.Instance);
        // Frequency group, 10 entries, 76 to 85. These statements only read static Instance
        // members. The first read of a type can run its static initialisation, so a failure there
        // can surface from inside this method as a TypeInitializationException rather than as an
        // error from Add. Units listed earlier would already be stored.
        units.Add(FrequencyHertzUnit.Instance.Id, FrequencyHertzUnit.Instance);
        units.Add(FrequencyMillihertzUnit.Instance.Id, FrequencyMillihertzUnit.Instance);
        units.Add(FrequencyMicrohertzUnit.Instance.Id, FrequencyMicrohertzUnit.Instance);
        units.Add(FrequencyNanohertzUnit.Instance.Id, FrequencyNanohertzUnit.Instance);
        units.Add(FrequencyPicohertzUnit.Instance.Id, FrequencyPicohertzUnit.Instance);
        units.Add(FrequencyFemtohertzUnit.Instance.Id, FrequencyFemtohertzUnit.Instance);
        units.Add(FrequencyKilohertzUnit.Instance.Id, FrequencyKilohertzUnit.Instance);
        units.Add(FrequencyMegahertzUnit.Instance.Id, FrequencyMegahertzUnit.Instance);
        units.Add(FrequencyGigahertzUnit.Instance.Id, FrequencyGigahertzUnit.Instance);
        units.Add(FrequencyTerahertzUnit.Instance.Id, FrequencyTerahertzUnit.Instance);
        // Force group, 10 entries, 86 to 95. Dictionary does not support concurrent writers. No
        // other thread may read or write the argument while this method runs through its 438 Adds,
        // or the dictionary's internal state can be corrupted.
        units.Add(ForceNewtonUnit.Instance.Id, ForceNewtonUnit.Instance);
        units.Add(ForceMillinewtonUnit.Instance.Id, ForceMillinewtonUnit.Instance);
        units.Add(ForceMicronewtonUnit.Instance.Id, ForceMicronewtonUnit.Instance);
        units.Add(ForceNanonewtonUnit.Instance.Id, ForceNanonewtonUnit.Instance);
        units.Add(ForcePiconewtonUnit.Instance.Id, ForcePiconewtonUnit.Instance);
        units.Add(ForceFemtonewtonUnit.Instance.Id, ForceFemtonewtonUnit.Instance);
        units.Add(ForceKilonewtonUnit.Instance.Id, ForceKilonewtonUnit.Instance);
        units.Add(ForceMeganewtonUnit.Instance.Id, ForceMeganewtonUnit.Instance);
        units.Add(ForceGiganewtonUnit.Instance.Id, ForceGiganewtonUnit.Instance);
        units.Add(ForceTeranewtonUnit.Instance.Id, ForceTeranewtonUnit.Instance);
        // Energy group, 10 entries, 96 to 105. On a normal return, a dictionary that started empty
        // holds exactly 438 entries. Checking Count against 438 after the call shows whether the
        // caller passed a fresh dictionary; any extra comes from entries that were present before
        // the call.
        units.Add(EnergyJouleUnit.Instance.Id, EnergyJouleUnit.Instance);
        units.Add(EnergyMillijouleUnit.Instance.Id, EnergyMillijouleUnit.Instance);
        units.Add(EnergyMicrojouleUnit.Instance.Id, EnergyMicrojouleUnit.Instance);
        units.Add(EnergyNanojouleUnit.Instance.Id, EnergyNanojouleUnit.Instance);
        units.Add(EnergyPicojouleUnit.Instance.Id, EnergyPicojouleUnit.Instance);
        units.Add(EnergyFemtojouleUnit.Instance.Id, EnergyFemtojouleUnit.Instance);
        units.Add(EnergyKilojouleUnit.Instance.Id, EnergyKilojouleUnit.Instance);
        units.Add(EnergyMegajouleUnit.Instance.Id, EnergyMegajouleUnit.Instance);
        units.Add(EnergyGigajouleUnit.Instance.Id, EnergyGigajouleUnit.Instance);
        units.Add(EnergyTerajouleUnit.Instance.Id, EnergyTerajouleUnit.Instance);
        // Power group, 10 entries, 106 to 115. Add is used instead of assigning through the
        // indexer. A repeated id therefore throws instead of silently replacing the unit stored
        // earlier, which keeps the first-listed unit from being overwritten by a later one with
        // the same Id.
        units.Add(PowerWattUnit.Instance.Id, PowerWattUnit.Instance);
        units.Add(PowerMilliwattUnit.Instance.Id, PowerMilliwattUnit.Instance);
        units.Add(PowerMicrowattUnit.Instance.Id, PowerMicrowattUnit.Instance);
        units.Add(PowerNanowattUnit.Instance.Id, PowerNanowattUnit.Instance);
        units.Add(PowerPicowattUnit.Instance.Id, PowerPicowattUnit.Instance);
        units.Add(PowerFemtowattUnit.Instance.Id, PowerFemtowattUnit.Instance);
        units.Add(PowerKilowattUnit.Instance.Id, PowerKilowattUnit.Instance);
        units.Add(PowerMegawattUnit.Instance.Id, PowerMegawattUnit.Instance);
        units.Add(PowerGigawattUnit.Instance.Id, PowerGigawattUnit.Instance);
        units.Add(PowerTerawattUnit.Instance.Id, PowerTerawattUnit.Instance);
        // Pressure group, 23 entries, 116 to 138, the largest block in the list. The
        // PoundPerSquareInch types sit between the Pascal and Bar types. Because the key is the Id
        // alone, that placement has no effect on how any of them is found.
        units.Add(PressurePascalUnit.Instance.Id, PressurePascalUnit.Instance);
        units.Add(PressurePoundPerSquareInchUnit.Instance.Id, PressurePoundPerSquareInchUnit.Instance);
        units.Add(PressureKilopoundPerSquareInchUnit.Instance.Id, PressureKilopoundPerSquareInchUnit.Instance);
        units.Add(PressureMegapoundPerSquareInchUnit.Instance.Id, PressureMegapoundPerSquareInchUnit.Instance);
        units.Add(PressureBarUnit.Instance.Id, PressureBarUnit.Instance);
        units.Add(PressureMillipascalUnit.Instance.Id, PressureMillipascalUnit.Instance);
        units.Add(PressureMicropascalUnit.Instance.Id, PressureMicropascalUnit.Instance);
        units.Add(PressureNanopascalUnit.Instance.Id, PressureNanopascalUnit.Instance);
        units.Add(PressurePicopascalUnit.Instance.Id, PressurePicopascalUnit.Instance);
        units.Add(PressureFemtopascalUnit.Instance.Id, PressureFemtopascalUnit.Instance);
        units.Add(PressureKilopascalUnit.Instance.Id, PressureKilopascalUnit.Instance);
        units.Add(PressureMegapascalUnit.Instance.Id, PressureMegapascalUnit.Instance);
        units.Add(PressureGigapascalUnit.Instance.Id, PressureGigapascalUnit.Instance);
        units.Add(PressureTerapascalUnit.Instance.Id, PressureTerapascalUnit.Instance);
        units.Add(PressureMillibarUnit.Instance.Id, PressureMillibarUnit.Instance);
        units.Add(PressureMicrobarUnit.Instance.Id, PressureMicrobarUnit.Instance);
        units.Add(PressureNanobarUnit.Instance.Id, PressureNanobarUnit.Instance);
        units.Add(PressurePicobarUnit.Instance.Id, PressurePicobarUnit.Instance);
        units.Add(PressureFemtobarUnit.Instance.Id, PressureFemtobarUnit.Instance);
        units.Add(PressureKilobarUnit.Instance.Id, PressureKilobarUnit.Instance);
        units.Add(PressureMegabarUnit.Instance.Id, PressureMegabarUnit.Instance);
        units.Add(PressureGigabarUnit.Instance.Id, PressureGigabarUnit.Instance);
        units.Add(PressureTerabarUnit.Instance.Id, PressureTerabarUnit.Instance);
        // LuminousFlux group, 10 entries, 139 to 148. A clash on the first of these would leave
        // 138 entries in place, so a caller inspecting the dictionary after catching the exception
        // sees a partial list, not an empty one.
        units.Add(LuminousFluxLumenUnit.Instance.Id, LuminousFluxLumenUnit.Instance);
        units.Add(LuminousFluxMillilumenUnit.Instance.Id, LuminousFluxMillilumenUnit.Instance);
        units.Add(LuminousFluxMicrolumenUnit.Instance.Id, LuminousFluxMicrolumenUnit.Instance);
        units.Add(LuminousFluxNanolumenUnit.Instance.Id, LuminousFluxNanolumenUnit.Instance);
        units.Add(LuminousFluxPicolumenUnit.Instance.Id, LuminousFluxPicolumenUnit.Instance);
        units.Add(LuminousFluxFemtolumenUnit.Instance.Id, LuminousFluxFemtolumenUnit.Instance);
        units.Add(LuminousFluxKilolumenUnit.Instance.Id, LuminousFluxKilolumenUnit.Instance);
        units.Add(LuminousFluxMegalumenUnit.Instance.Id, LuminousFluxMegalumenUnit.Instance);
        units.Add(LuminousFluxGigalumenUnit.Instance.Id, LuminousFluxGigalumenUnit.Instance);
        units.Add(LuminousFluxTeralumenUnit.Instance.Id, LuminousFluxTeralumenUnit.Instance);
        // Illuminance group, 10 entries, 149 to 158. Removing one of these statements only means
        // that the unit's id is absent from the dictionary. TryGetValue for that id would then
        // return false, and the indexer would throw KeyNotFoundException.
        units.Add(IlluminanceLuxUnit.Instance.Id, IlluminanceLuxUnit.Instance);
        units.Add(IlluminanceMilliluxUnit.Instance.Id, IlluminanceMilliluxUnit.Instance);
        units.Add(IlluminanceMicroluxUnit.Instance.Id, IlluminanceMicroluxUnit.Instance);
        units.Add(IlluminanceNanoluxUnit.Instance.Id, IlluminanceNanoluxUnit.Instance);
        units.Add(IlluminancePicoluxUnit.Instance.Id, IlluminancePicoluxUnit.Instance);
        units.Add(IlluminanceFemtoluxUnit.Instance.Id, IlluminanceFemtoluxUnit.Instance);
        units.Add(IlluminanceKiloluxUnit.Instance.Id, IlluminanceKiloluxUnit.Instance);
        units.Add(IlluminanceMegaluxUnit.Instance.Id, IlluminanceMegaluxUnit.Instance);
        units.Add(IlluminanceGigaluxUnit.Instance.Id, IlluminanceGigaluxUnit.Instance);
        units.Add(IlluminanceTeraluxUnit.Instance.Id, IlluminanceTeraluxUnit.Instance);
        // ElectricCharge group, 10 entries, 159 to 168. These follow the same
        // base-then-Milli-to-Tera order as the LuminousFlux and Illuminance groups, which makes a
        // missing or repeated variant easier to spot when reading the block.
        units.Add(ElectricChargeCoulombUnit.Instance.Id, ElectricChargeCoulombUnit.Instance);
        units.Add(ElectricChargeMillicoulombUnit.Instance.Id, ElectricChargeMillicoulombUnit.Instance);
        units.Add(ElectricChargeMicrocoulombUnit.Instance.Id, ElectricChargeMicrocoulombUnit.Instance);
        units.Add(ElectricChargeNanocoulombUnit.Instance.Id, ElectricChargeNanocoulombUnit.Instance);
        units.Add(ElectricChargePicocoulombUnit.Instance.Id, ElectricChargePicocoulombUnit.Instance);
        units.Add(ElectricChargeFemtocoulombUnit.Instance.Id, ElectricChargeFemtocoulombUnit.Instance);
        units.Add(ElectricChargeKilocoulombUnit.Instance.Id, ElectricChargeKilocoulombUnit.Instance);
        units.Add(ElectricChargeMegacoulombUnit.Instance.Id, ElectricChargeMegacoulombUnit.Instance);
        units.Add(ElectricChargeGigacoulombUnit.Instance.Id, ElectricChargeGigacoulombUnit.Instance);
        units.Add(ElectricChargeTeracoulombUnit.Instance.Id, ElectricChargeTeracoulombUnit.Instance);
        // ElectricVoltage group, 10 entries, 169 to 178. Like the ElectricCurrent block, it lists
        // the Mega, Giga and Tera variants straight after the base type and Kilo last; a new
        // variant may go in any position.
        units.Add(ElectricVoltageVoltUnit.Instance.Id, ElectricVoltageVoltUnit.Instance);
        units.Add(ElectricVoltageMegavoltUnit.Instance.Id, ElectricVoltageMegavoltUnit.Instance);
        units.Add(ElectricVoltageGigavoltUnit.Instance.Id, ElectricVoltageGigavoltUnit.Instance);
        units.Add(ElectricVoltageTeravoltUnit.Instance.Id, ElectricVoltageTeravoltUnit.Instance);
        units.Add(ElectricVoltageMillivoltUnit.Instance.Id, ElectricVoltageMillivoltUnit.Instance);
        units.Add(ElectricVoltageMicrovoltUnit.Instance.Id, ElectricVoltageMicrovoltUnit.Instance);
        units.Add(ElectricVoltageNanovoltUnit.Instance.Id, ElectricVoltageNanovoltUnit.Instance);
        units.Add(ElectricVoltagePicovoltUnit.Instance.Id, ElectricVoltagePicovoltUnit.Instance);
        units.Add(ElectricVoltageFemtovoltUnit.Instance.Id, ElectricVoltageFemtovoltUnit.Instance);
        units.Add(ElectricVoltageKilovoltUnit.Instance.Id, ElectricVoltageKilovoltUnit.Instance);
        // ElectricResistance group, 10 entries, 179 to 188. The later
        // ElectricResistancePerUnitLength types share this name prefix but are separate entries
        // with their own Ids; a matching prefix neither groups nor merges keys.
        units.Add(ElectricResistanceOhmUnit.Instance.Id, ElectricResistanceOhmUnit.Instance);
        units.Add(ElectricResistanceMilliohmUnit.Instance.Id, ElectricResistanceMilliohmUnit.Instance);
        units.Add(ElectricResistanceMicroohmUnit.Instance.Id, ElectricResistanceMicroohmUnit.Instance);
        units.Add(ElectricResistanceNanoohmUnit.Instance.Id, ElectricResistanceNanoohmUnit.Instance);
        units.Add(ElectricResistancePicoohmUnit.Instance.Id, ElectricResistancePicoohmUnit.Instance);
        units.Add(ElectricResistanceFemtoohmUnit.Instance.Id, ElectricResistanceFemtoohmUnit.Instance);
        units.Add(ElectricResistanceKiloohmUnit.Instance.Id, ElectricResistanceKiloohmUnit.Instance);
        units.Add(ElectricResistanceMegaohmUnit.Instance.Id, ElectricResistanceMegaohmUnit.Instance);
        units.Add(ElectricResistanceGigaohmUnit.Instance.Id, ElectricResistanceGigaohmUnit.Instance);
        units.Add(ElectricResistanceTeraohmUnit.Instance.Id, ElectricResistanceTeraohmUnit.Instance);
        // ElectricCapacitance group, 10 entries, 189 to 198. The Femtofarad type is listed second
        // here rather than near the end; as with the other groups, only the uniqueness of each Id
        // matters to the dictionary.
        units.Add(ElectricCapacitanceFaradUnit.Instance.Id, ElectricCapacitanceFaradUnit.Instance);
        units.Add(ElectricCapacitanceFemtofaradUnit.Instance.Id, ElectricCapacitanceFemtofaradUnit.Instance);
        units.Add(ElectricCapacitanceMegafaradUnit.Instance.Id, ElectricCapacitanceMegafaradUnit.Instance);
        units.Add(ElectricCapacitanceGigafaradUnit.Instance.Id, ElectricCapacitanceGigafaradUnit.Instance);
        units.Add(ElectricCapacitanceTerafaradUnit.Instance.Id, ElectricCapacitanceTerafaradUnit.Instance);
        units.Add(ElectricCapacitanceMillifaradUnit.Instance.Id, ElectricCapacitanceMillifaradUnit.Instance);
        units.Add(ElectricCapacitanceMicrofaradUnit.Instance.Id, ElectricCapacitanceMicrofaradUnit.Instance);
        units.Add(ElectricCapacitanceNanofaradUnit.Instance.Id, ElectricCapacitanceNanofaradUnit.Instance);
        units.Add(ElectricCapacitancePicofaradUnit.Instance.Id, ElectricCapacitancePicofaradUnit.Instance);
        units.Add(ElectricCapacitanceKilofaradUnit.Instance.Id, ElectricCapacitanceKilofaradUnit.Instance);
        // ElectricInductance group, 10 entries, 199 to 208, in the same variant order as
        // ElectricVoltage.
        units.Add(ElectricInductanceHenryUnit.Instance.Id, ElectricInductanceHenryUnit.Instance);
        units.Add(ElectricInductanceMegahenryUnit.Instance.Id, ElectricInductanceMegahenryUnit.Instance);
        units.Add(ElectricInductanceGigahenryUnit.Instance.Id, ElectricInductanceGigahenryUnit.Instance);
        units.Add(ElectricInductanceTerahenryUnit.Instance.Id, ElectricInductanceTerahenryUnit.Instance);
        units.Add(ElectricInductanceMillihenryUnit.Instance.Id, ElectricInductanceMillihenryUnit.Instance);
        units.Add(ElectricInductanceMicrohenryUnit.Instance.Id, ElectricInductanceMicrohenryUnit.Instance);
        units.Add(ElectricInductanceNanohenryUnit.Instance.Id, ElectricInductanceNanohenryUnit.Instance);
        units.Add(ElectricInductancePicohenryUnit.Instance.Id, ElectricInductancePicohenryUnit.Instance);
        units.Add(ElectricInductanceFemtohenryUnit.Instance.Id, ElectricInductanceFemtohenryUnit.Instance);
        units.Add(ElectricInductanceKilohenryUnit.Instance.Id, ElectricInductanceKilohenryUnit.Instance);
        // ElectricConductance group, 10 entries, 209 to 218. A duplicate Id anywhere from here to
        // the end would still leave the first 208 entries stored.
        units.Add(ElectricConductanceSiemensUnit.Instance.Id, ElectricConductanceSiemensUnit.Instance);
        units.Add(ElectricConductanceMillisiemensUnit.Instance.Id, ElectricConductanceMillisiemensUnit.Instance);
        units.Add(ElectricConductanceMicrosiemensUnit.Instance.Id, ElectricConductanceMicrosiemensUnit.Instance);
        units.Add(ElectricConductanceNanosiemensUnit.Instance.Id, ElectricConductanceNanosiemensUnit.Instance);
        units.Add(ElectricConductancePicosiemensUnit.Instance.Id, ElectricConductancePicosiemensUnit.Instance);
        units.Add(ElectricConductanceFemtosiemensUnit.Instance.Id, ElectricConductanceFemtosiemensUnit.Instance);
        units.Add(ElectricConductanceKilosiemensUnit.Instance.Id, ElectricConductanceKilosiemensUnit.Instance);
        units.Add(ElectricConductanceMegasiemensUnit.Instance.Id, ElectricConductanceMegasiemensUnit.Instance);
        units.Add(ElectricConductanceGigasiemensUnit.Instance.Id, ElectricConductanceGigasiemensUnit.Instance);
        units.Add(ElectricConductanceTerasiemensUnit.Instance.Id, ElectricConductanceTerasiemensUnit.Instance);
        // MagneticFlux group, 10 entries, 219 to 228.
        units.Add(MagneticFluxWeberUnit.Instance.Id, MagneticFluxWeberUnit.Instance);
        units.Add(MagneticFluxMilliweberUnit.Instance.Id, MagneticFluxMilliweberUnit.Instance);
        units.Add(MagneticFluxMicroweberUnit.Instance.Id, MagneticFluxMicroweberUnit.Instance);
        units.Add(MagneticFluxNanoweberUnit.Instance.Id, MagneticFluxNanoweberUnit.Instance);
        units.Add(MagneticFluxPicoweberUnit.Instance.Id, MagneticFluxPicoweberUnit.Instance);
        units.Add(MagneticFluxFemtoweberUnit.Instance.Id, MagneticFluxFemtoweberUnit.Instance);
        units.Add(MagneticFluxKiloweberUnit.Instance.Id, MagneticFluxKiloweberUnit.Instance);
        units.Add(MagneticFluxMegaweberUnit.Instance.Id, MagneticFluxMegaweberUnit.Instance);
        units.Add(MagneticFluxGigaweberUnit.Instance.Id, MagneticFluxGigaweberUnit.Instance);
        units.Add(MagneticFluxTeraweberUnit.Instance.Id, MagneticFluxTeraweberUnit.Instance);
        // MagneticInduction group, 10 entries, 229 to 238. Both magnetic blocks use the
        // base-then-Milli-to-Tera order.
        units.Add(MagneticInductionTeslaUnit.Instance.Id, MagneticInductionTeslaUnit.Instance);
        units.Add(MagneticInductionMilliteslaUnit.Instance.Id, MagneticInductionMilliteslaUnit.Instance);
        units.Add(MagneticInductionMicroteslaUnit.Instance.Id, MagneticInductionMicroteslaUnit.Instance);
        units.Add(MagneticInductionNanoteslaUnit.Instance.Id, MagneticInductionNanoteslaUnit.Instance);
        units.Add(MagneticInductionPicoteslaUnit.Instance.Id, MagneticInductionPicoteslaUnit.Instance);
        units.Add(MagneticInductionFemtoteslaUnit.Instance.Id, MagneticInductionFemtoteslaUnit.Instance);
        units.Add(MagneticInductionKiloteslaUnit.Instance.Id, MagneticInductionKiloteslaUnit.Instance);
        units.Add(MagneticInductionMegateslaUnit.Instance.Id, MagneticInductionMegateslaUnit.Instance);
        units.Add(MagneticInductionGigateslaUnit.Instance.Id, MagneticInductionGigateslaUnit.Instance);
        units.Add(MagneticInductionTerateslaUnit.Instance.Id, MagneticInductionTerateslaUnit.Instance);
        // Square group, 10 entries, 239 to 248. Type names here repeat the word Square. The names
        // are used as they stand; only the Ids they carry reach the dictionary.
        units.Add(SquareSquareMetreUnit.Instance.Id, SquareSquareMetreUnit.Instance);
        units.Add(SquareSquareDecimetreUnit.Instance.Id, SquareSquareDecimetreUnit.Instance);
        units.Add(SquareSquareCentimetreUnit.Instance.Id, SquareSquareCentimetreUnit.Instance);
        units.Add(SquareSquareMillimetreUnit.Instance.Id, SquareSquareMillimetreUnit.Instance);
        units.Add(SquareSquareMicrometreUnit.Instance.Id, SquareSquareMicrometreUnit.Instance);
        units.Add(SquareSquareKilometreUnit.Instance.Id, SquareSquareKilometreUnit.Instance);
        units.Add(SquareSquareMilUnit.Instance.Id, SquareSquareMilUnit.Instance);
        units.Add(SquareSquareInchUnit.Instance.Id, SquareSquareInchUnit.Instance);
        units.Add(SquareSquareFootUnit.Instance.Id, SquareSquareFootUnit.Instance);
        units.Add(SquareSquareMileUnit.Instance.Id, SquareSquareMileUnit.Instance);
        // Volume group, 7 entries, 249 to 255.
        units.Add(VolumeCubicMetreUnit.Instance.Id, VolumeCubicMetreUnit.Instance);
        units.Add(VolumeCubicDecimetreUnit.Instance.Id, VolumeCubicDecimetreUnit.Instance);
        units.Add(VolumeCubicCentimetreUnit.Instance.Id, VolumeCubicCentimetreUnit.Instance);
        units.Add(VolumeCubicMillimetreUnit.Instance.Id, VolumeCubicMillimetreUnit.Instance);
        units.Add(VolumeCubicMilUnit.Instance.Id, VolumeCubicMilUnit.Instance);
        units.Add(VolumeCubicInchUnit.Instance.Id, VolumeCubicInchUnit.Instance);
        units.Add(VolumeCubicFootUnit.Instance.Id, VolumeCubicFootUnit.Instance);
        // Velocity group, 8 entries, 256 to 263. Unit types whose names combine two quantities are
        // stored like any other: one Id, one object, no link to the Length or Time entries they
        // are named after.
        units.Add(VelocityMetrePerSecondUnit.Instance.Id, VelocityMetrePerSecondUnit.Instance);
        units.Add(VelocityKilometrePerHourUnit.Instance.Id, VelocityKilometrePerHourUnit.Instance);
        units.Add(VelocityInchPerSecondUnit.Instance.Id, VelocityInchPerSecondUnit.Instance);
        units.Add(VelocityMilePerHourUnit.Instance.Id, VelocityMilePerHourUnit.Instance);
        units.Add(VelocityMillimetrePerSecondUnit.Instance.Id, VelocityMillimetrePerSecondUnit.Instance);
        units.Add(VelocityMicrometrePerSecondUnit.Instance.Id, VelocityMicrometrePerSecondUnit.Instance);
        units.Add(VelocityNanometrePerSecondUnit.Instance.Id, VelocityNanometrePerSecondUnit.Instance);
        units.Add(VelocityKilometrePerSecondUnit.Instance.Id, VelocityKilometrePerSecondUnit.Instance);
        // AngularVelocity, position 264, followed by the two Acceleration entries at 265 and 266.
        units.Add(AngularVelocityRadianPerSecondUnit.Instance.Id, AngularVelocityRadianPerSecondUnit.Instance);
        units.Add(AccelerationMetrePerSecond2Unit.Instance.Id, AccelerationMetrePerSecond2Unit.Instance);
        units.Add(AccelerationGravityAccelerationUnit.Instance.Id, AccelerationGravityAccelerationUnit.Instance);
        // PropagationDelay group, 10 entries, 267 to 276: five per-Metre types, then five per-Inch
        // types.
        units.Add(PropagationDelaySecondPerMetreUnit.Instance.Id, PropagationDelaySecondPerMetreUnit.Instance);
        units.Add(PropagationDelaySecondPerInchUnit.Instance.Id, PropagationDelaySecondPerInchUnit.Instance);
        units.Add(PropagationDelayMillisecondPerMetreUnit.Instance.Id, PropagationDelayMillisecondPerMetreUnit.Instance);
        units.Add(PropagationDelayMicrosecondPerMetreUnit.Instance.Id, PropagationDelayMicrosecondPerMetreUnit.Instance);
        units.Add(PropagationDelayNanosecondPerMetreUnit.Instance.Id, PropagationDelayNanosecondPerMetreUnit.Instance);
        units.Add(PropagationDelayPicosecondPerMetreUnit.Instance.Id, PropagationDelayPicosecondPerMetreUnit.Instance);
        units.Add(PropagationDelayMillisecondPerInchUnit.Instance.Id, PropagationDelayMillisecondPerInchUnit.Instance);
        units.Add(PropagationDelayMicrosecondPerInchUnit.Instance.Id, PropagationDelayMicrosecondPerInchUnit.Instance);
        units.Add(PropagationDelayNanosecondPerInchUnit.Instance.Id, PropagationDelayNanosecondPerInchUnit.Instance);
        units.Add(PropagationDelayPicosecondPerInchUnit.Instance.Id, PropagationDelayPicosecondPerInchUnit.Instance);
        // ElectricResistancePerUnitLength group, 13 entries, 277 to 289. The per-Metre and
        // per-Inch types are interleaved and not split into two runs; this has no effect on
        // lookup.
        units.Add(ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance.Id, ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthOhmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthOhmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthMilliohmPerMetreUnit.Instance.Id, ElectricResistancePerUnitLengthMilliohmPerMetreUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthMicroohmPerMetreUnit.Instance.Id, ElectricResistancePerUnitLengthMicroohmPerMetreUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthMilliohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthMilliohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthMicroohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthMicroohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthNanoohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthNanoohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthPicoohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthPicoohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthFemtoohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthFemtoohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthKiloohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthKiloohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthMegaohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthMegaohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthGigaohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthGigaohmPerInchUnit.Instance);
        units.Add(ElectricResistancePerUnitLengthTeraohmPerInchUnit.Instance.Id, ElectricResistancePerUnitLengthTeraohmPerInchUnit.Instance);
        // ElectricCapacitancePerUnitLength group, 8 entries, 290 to 297.
        units.Add(ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance.Id, ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance);
        units.Add(ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance.Id, ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance);
        units.Add(ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit.Instance.Id, ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit.Instance);
        units.Add(ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit.Instance.Id, ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit.Instance);
        units.Add(ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit.Instance.Id, ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit.Instance);
        units.Add(ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit.Instance.Id, ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit.Instance);
        units.Add(ElectricCapacitancePerUnitLengthNanofaradPerInchUnit.Instance.Id, ElectricCapacitancePerUnitLengthNanofaradPerInchUnit.Instance);
        units.Add(ElectricCapacitancePerUnitLengthPicofaradPerInchUnit.Instance.Id, ElectricCapacitancePerUnitLengthPicofaradPerInchUnit.Instance);
        // ElectricInductancePerUnitLength group, 8 entries, 298 to 305. It follows the same
        // per-Metre-then-per-Inch layout as the capacitance block above.
        units.Add(ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance.Id, ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance);
        units.Add(ElectricInductancePerUnitLengthHenryPerInchUnit.Instance.Id, ElectricInductancePerUnitLengthHenryPerInchUnit.Instance);
        units.Add(ElectricInductancePerUnitLengthMicrohenryPerMetreUnit.Instance.Id, ElectricInductancePerUnitLengthMicrohenryPerMetreUnit.Instance);
        units.Add(ElectricInductancePerUnitLengthNanohenryPerMetreUnit.Instance.Id, ElectricInductancePerUnitLengthNanohenryPerMetreUnit.Instance);
        units.Add(ElectricInductancePerUnitLengthPicohenryPerMetreUnit.Instance.Id, ElectricInductancePerUnitLengthPicohenryPerMetreUnit.Instance);
        units.Add(ElectricInductancePerUnitLengthMicrohenryPerInchUnit.Instance.Id, ElectricInductancePerUnitLengthMicrohenryPerInchUnit.Instance);
        units.Add(ElectricInductancePerUnitLengthNanohenryPerInchUnit.Instance.Id, ElectricInductancePerUnitLengthNanohenryPerInchUnit.Instance);
        units.Add(ElectricInductancePerUnitLengthPicohenryPerInchUnit.Instance.Id, ElectricInductancePerUnitLengthPicohenryPerInchUnit.Instance);
        // Density group, 4 entries, 306 to 309.
        units.Add(DensityGramPerCubicMetreUnit.Instance.Id, DensityGramPerCubicMetreUnit.Instance);
        units.Add(DensityKilogramPerCubicMetreUnit.Instance.Id, DensityKilogramPerCubicMetreUnit.Instance);
        units.Add(DensityMilligramPerCubicMetreUnit.Instance.Id, DensityMilligramPerCubicMetreUnit.Instance);
        units.Add(DensityMicrogramPerCubicMetreUnit.Instance.Id, DensityMicrogramPerCubicMetreUnit.Instance);
        // ElectricFieldIntensity group, 10 entries, 310 to 319.
        units.Add(ElectricFieldIntensityVoltPerMetreUnit.Instance.Id, ElectricFieldIntensityVoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityMillivoltPerMetreUnit.Instance.Id, ElectricFieldIntensityMillivoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityMicrovoltPerMetreUnit.Instance.Id, ElectricFieldIntensityMicrovoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityNanovoltPerMetreUnit.Instance.Id, ElectricFieldIntensityNanovoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityPicovoltPerMetreUnit.Instance.Id, ElectricFieldIntensityPicovoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityFemtovoltPerMetreUnit.Instance.Id, ElectricFieldIntensityFemtovoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityKilovoltPerMetreUnit.Instance.Id, ElectricFieldIntensityKilovoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityMegavoltPerMetreUnit.Instance.Id, ElectricFieldIntensityMegavoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityGigavoltPerMetreUnit.Instance.Id, ElectricFieldIntensityGigavoltPerMetreUnit.Instance);
        units.Add(ElectricFieldIntensityTeravoltPerMetreUnit.Instance.Id, ElectricFieldIntensityTeravoltPerMetreUnit.Instance);
        // MagneticFieldIntensity group, 10 entries, 320 to 329.
        units.Add(MagneticFieldIntensityAmperePerMetreUnit.Instance.Id, MagneticFieldIntensityAmperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityMilliamperePerMetreUnit.Instance.Id, MagneticFieldIntensityMilliamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityMicroamperePerMetreUnit.Instance.Id, MagneticFieldIntensityMicroamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityNanoamperePerMetreUnit.Instance.Id, MagneticFieldIntensityNanoamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityPicoamperePerMetreUnit.Instance.Id, MagneticFieldIntensityPicoamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityFemtoamperePerMetreUnit.Instance.Id, MagneticFieldIntensityFemtoamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityKiloamperePerMetreUnit.Instance.Id, MagneticFieldIntensityKiloamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityMegaamperePerMetreUnit.Instance.Id, MagneticFieldIntensityMegaamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityGigaamperePerMetreUnit.Instance.Id, MagneticFieldIntensityGigaamperePerMetreUnit.Instance);
        units.Add(MagneticFieldIntensityTeraamperePerMetreUnit.Instance.Id, MagneticFieldIntensityTeraamperePerMetreUnit.Instance);
        // DecibelDecibel at position 330, then the two Temperature entries at 331 and 332. These
        // are unrelated to the ThermodynamicTemperature and Decibel-prefixed groups elsewhere in
        // the list, except that all of them must carry distinct Ids.
        units.Add(DecibelDecibelUnit.Instance.Id, DecibelDecibelUnit.Instance);
        units.Add(TemperatureCelsiusUnit.Instance.Id, TemperatureCelsiusUnit.Instance);
        units.Add(TemperatureFahrenheitUnit.Instance.Id, TemperatureFahrenheitUnit.Instance);
        // DielectricStrength at 333 and 334, then ElectricalResistivity at 335 and 336.
        units.Add(DielectricStrengthKilovoltPerMillimetreUnit.Instance.Id, DielectricStrengthKilovoltPerMillimetreUnit.Instance);
        units.Add(DielectricStrengthVoltPerMilUnit.Instance.Id, DielectricStrengthVoltPerMilUnit.Instance);
        units.Add(ElectricalResistivityOhmMetreUnit.Instance.Id, ElectricalResistivityOhmMetreUnit.Instance);
        units.Add(ElectricalResistivityOhmCentimetreUnit.Instance.Id, ElectricalResistivityOhmCentimetreUnit.Instance);
        // BatteryCapacity group, 4 entries, 337 to 340.
        units.Add(BatteryCapacityAmpereHourUnit.Instance.Id, BatteryCapacityAmpereHourUnit.Instance);
        units.Add(BatteryCapacityMilliampereHourUnit.Instance.Id, BatteryCapacityMilliampereHourUnit.Instance);
        units.Add(BatteryCapacityMicroampereHourUnit.Instance.Id, BatteryCapacityMicroampereHourUnit.Instance);
        units.Add(BatteryCapacityKiloampereHourUnit.Instance.Id, BatteryCapacityKiloampereHourUnit.Instance);
        // Two single-entry groups, ThermalResistance at 341 and AmericanWireGauge at 342.
        units.Add(ThermalResistanceCelsiusPerWattUnit.Instance.Id, ThermalResistanceCelsiusPerWattUnit.Instance);
        units.Add(AmericanWireGaugeAWGUnit.Instance.Id, AmericanWireGaugeAWGUnit.Instance);
        // Luminance group, 10 entries, 343 to 352.
        units.Add(LuminanceCandelaPerSquareMetreUnit.Instance.Id, LuminanceCandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceMillicandelaPerSquareMetreUnit.Instance.Id, LuminanceMillicandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceMicrocandelaPerSquareMetreUnit.Instance.Id, LuminanceMicrocandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceNanocandelaPerSquareMetreUnit.Instance.Id, LuminanceNanocandelaPerSquareMetreUnit.Instance);
        units.Add(LuminancePicocandelaPerSquareMetreUnit.Instance.Id, LuminancePicocandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceFemtocandelaPerSquareMetreUnit.Instance.Id, LuminanceFemtocandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceKilocandelaPerSquareMetreUnit.Instance.Id, LuminanceKilocandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceMegacandelaPerSquareMetreUnit.Instance.Id, LuminanceMegacandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceGigacandelaPerSquareMetreUnit.Instance.Id, LuminanceGigacandelaPerSquareMetreUnit.Instance);
        units.Add(LuminanceTeracandelaPerSquareMetreUnit.Instance.Id, LuminanceTeracandelaPerSquareMetreUnit.Instance);
        // Four Decibel-prefixed entries, 353 to 356. DecibelWattDecibelMilliwattUnit sits under
        // the DecibelWatt prefix next to DecibelWattDecibelWattUnit. The two are separate keys
        // only as long as their Ids differ.
        units.Add(DecibelVoltDecibelVoltUnit.Instance.Id, DecibelVoltDecibelVoltUnit.Instance);
        units.Add(DecibelAmpereDecibelAmpereUnit.Instance.Id, DecibelAmpereDecibelAmpereUnit.Instance);
        units.Add(DecibelWattDecibelWattUnit.Instance.Id, DecibelWattDecibelWattUnit.Instance);
        units.Add(DecibelWattDecibelMilliwattUnit.Instance.Id, DecibelWattDecibelMilliwattUnit.Instance);
        // GravitationalForce group, 4 entries, 357 to 360. These are kept apart from the Force
        // group by position only; the dictionary has no notion of groups.
        units.Add(GravitationalForceGramForceUnit.Instance.Id, GravitationalForceGramForceUnit.Instance);
        units.Add(GravitationalForcePoundForceUnit.Instance.Id, GravitationalForcePoundForceUnit.Instance);
        units.Add(GravitationalForceMilligramForceUnit.Instance.Id, GravitationalForceMilligramForceUnit.Instance);
        units.Add(GravitationalForceKilogramForceUnit.Instance.Id, GravitationalForceKilogramForceUnit.Instance);
        // NoiseVoltageDensity, 5 entries, 361 to 365, then NoiseCurrentDensity, 5 entries, 366 to
        // 370.
        units.Add(NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance.Id, NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance);
        units.Add(NoiseVoltageDensityMillivoltPerSquareRootHertzUnit.Instance.Id, NoiseVoltageDensityMillivoltPerSquareRootHertzUnit.Instance);
        units.Add(NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit.Instance.Id, NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit.Instance);
        units.Add(NoiseVoltageDensityNanovoltPerSquareRootHertzUnit.Instance.Id, NoiseVoltageDensityNanovoltPerSquareRootHertzUnit.Instance);
        units.Add(NoiseVoltageDensityPicovoltPerSquareRootHertzUnit.Instance.Id, NoiseVoltageDensityPicovoltPerSquareRootHertzUnit.Instance);
        units.Add(NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance.Id, NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance);
        units.Add(NoiseCurrentDensityMilliamperePerSquareRootHertzUnit.Instance.Id, NoiseCurrentDensityMilliamperePerSquareRootHertzUnit.Instance);
        units.Add(NoiseCurrentDensityMicroamperePerSquareRootHertzUnit.Instance.Id, NoiseCurrentDensityMicroamperePerSquareRootHertzUnit.Instance);
        units.Add(NoiseCurrentDensityNanoamperePerSquareRootHertzUnit.Instance.Id, NoiseCurrentDensityNanoamperePerSquareRootHertzUnit.Instance);
        units.Add(NoiseCurrentDensityPicoamperePerSquareRootHertzUnit.Instance.Id, NoiseCurrentDensityPicoamperePerSquareRootHertzUnit.Instance);
        // TemperatureCoefficient at 371 and 372, then RotationalSpeed at 373.
        units.Add(TemperatureCoefficientOnePerCelsiusUnit.Instance.Id, TemperatureCoefficientOnePerCelsiusUnit.Instance);
        units.Add(TemperatureCoefficientPpmPerCelsiusUnit.Instance.Id, TemperatureCoefficientPpmPerCelsiusUnit.Instance);
        units.Add(RotationalSpeedRevolutionPerMinuteUnit.Instance.Id, RotationalSpeedRevolutionPerMinuteUnit.Instance);
        // VoltageSlewRate, 5 entries, 374 to 378, then CurrentSlewRate, 5 entries, 379 to 383,
        // with matching variant order.
        units.Add(VoltageSlewRateVoltPerSecondUnit.Instance.Id, VoltageSlewRateVoltPerSecondUnit.Instance);
        units.Add(VoltageSlewRateVoltPerMillisecondUnit.Instance.Id, VoltageSlewRateVoltPerMillisecondUnit.Instance);
        units.Add(VoltageSlewRateVoltPerMicrosecondUnit.Instance.Id, VoltageSlewRateVoltPerMicrosecondUnit.Instance);
        units.Add(VoltageSlewRateVoltPerNanosecondUnit.Instance.Id, VoltageSlewRateVoltPerNanosecondUnit.Instance);
        units.Add(VoltageSlewRateVoltPerPicosecondUnit.Instance.Id, VoltageSlewRateVoltPerPicosecondUnit.Instance);
        units.Add(CurrentSlewRateAmperePerSecondUnit.Instance.Id, CurrentSlewRateAmperePerSecondUnit.Instance);
        units.Add(CurrentSlewRateAmperePerMillisecondUnit.Instance.Id, CurrentSlewRateAmperePerMillisecondUnit.Instance);
        units.Add(CurrentSlewRateAmperePerMicrosecondUnit.Instance.Id, CurrentSlewRateAmperePerMicrosecondUnit.Instance);
        units.Add(CurrentSlewRateAmperePerNanosecondUnit.Instance.Id, CurrentSlewRateAmperePerNanosecondUnit.Instance);
        units.Add(CurrentSlewRateAmperePerPicosecondUnit.Instance.Id, CurrentSlewRateAmperePerPicosecondUnit.Instance);
        // ThermalConductivity, 2 entries, 384 and 385.
        units.Add(ThermalConductivityWattPerMeterKelvinUnit.Instance.Id, ThermalConductivityWattPerMeterKelvinUnit.Instance);
        units.Add(ThermalConductivityWattPerCentimeterKelvinUnit.Instance.Id, ThermalConductivityWattPerCentimeterKelvinUnit.Instance);
        // DataTransferRate group, 10 entries, 386 to 395: the bit-based types first, then the
        // byte-based ones.
        units.Add(DataTransferRateBitPerSecondUnit.Instance.Id, DataTransferRateBitPerSecondUnit.Instance);
        units.Add(DataTransferRateBytePerSecondUnit.Instance.Id, DataTransferRateBytePerSecondUnit.Instance);
        units.Add(DataTransferRateKilobitPerSecondUnit.Instance.Id, DataTransferRateKilobitPerSecondUnit.Instance);
        units.Add(DataTransferRateMegabitPerSecondUnit.Instance.Id, DataTransferRateMegabitPerSecondUnit.Instance);
        units.Add(DataTransferRateGigabitPerSecondUnit.Instance.Id, DataTransferRateGigabitPerSecondUnit.Instance);
        units.Add(DataTransferRateTerabitPerSecondUnit.Instance.Id, DataTransferRateTerabitPerSecondUnit.Instance);
        units.Add(DataTransferRateKilobytePerSecondUnit.Instance.Id, DataTransferRateKilobytePerSecondUnit.Instance);
        units.Add(DataTransferRateMegabytePerSecondUnit.Instance.Id, DataTransferRateMegabytePerSecondUnit.Instance);
        units.Add(DataTransferRateGigabytePerSecondUnit.Instance.Id, DataTransferRateGigabytePerSecondUnit.Instance);
        units.Add(DataTransferRateTerabytePerSecondUnit.Instance.Id, DataTransferRateTerabytePerSecondUnit.Instance);
        // SymbolDataTransferRate, 5 entries, 396 to 400, then SamplingRate, 5 entries, 401 to 405.
        units.Add(SymbolDataTransferRateBaudUnit.Instance.Id, SymbolDataTransferRateBaudUnit.Instance);
        units.Add(SymbolDataTransferRateKilobaudUnit.Instance.Id, SymbolDataTransferRateKilobaudUnit.Instance);
        units.Add(SymbolDataTransferRateMegabaudUnit.Instance.Id, SymbolDataTransferRateMegabaudUnit.Instance);
        units.Add(SymbolDataTransferRateGigabaudUnit.Instance.Id, SymbolDataTransferRateGigabaudUnit.Instance);
        units.Add(SymbolDataTransferRateTerabaudUnit.Instance.Id, SymbolDataTransferRateTerabaudUnit.Instance);
        units.Add(SamplingRateSamplePerSecondUnit.Instance.Id, SamplingRateSamplePerSecondUnit.Instance);
        units.Add(SamplingRateKilosamplePerSecondUnit.Instance.Id, SamplingRateKilosamplePerSecondUnit.Instance);
        units.Add(SamplingRateMegasamplePerSecondUnit.Instance.Id, SamplingRateMegasamplePerSecondUnit.Instance);
        units.Add(SamplingRateGigasamplePerSecondUnit.Instance.Id, SamplingRateGigasamplePerSecondUnit.Instance);
        units.Add(SamplingRateTerasamplePerSecondUnit.Instance.Id, SamplingRateTerasamplePerSecondUnit.Instance);
        // MemoryCapacity group, 18 entries, 406 to 423. The Kibi-to-Tebi and Kilo-to-Tera types
        // are distinct entries, so each needs its own Id even where the names look alike.
        units.Add(MemoryCapacityBitUnit.Instance.Id, MemoryCapacityBitUnit.Instance);
        units.Add(MemoryCapacityByteUnit.Instance.Id, MemoryCapacityByteUnit.Instance);
        units.Add(MemoryCapacityKibibitUnit.Instance.Id, MemoryCapacityKibibitUnit.Instance);
        units.Add(MemoryCapacityMebibitUnit.Instance.Id, MemoryCapacityMebibitUnit.Instance);
        units.Add(MemoryCapacityGibibitUnit.Instance.Id, MemoryCapacityGibibitUnit.Instance);
        units.Add(MemoryCapacityTebibitUnit.Instance.Id, MemoryCapacityTebibitUnit.Instance);
        units.Add(MemoryCapacityKibibyteUnit.Instance.Id, MemoryCapacityKibibyteUnit.Instance);
        units.Add(MemoryCapacityMebibyteUnit.Instance.Id, MemoryCapacityMebibyteUnit.Instance);
        units.Add(MemoryCapacityGibibyteUnit.Instance.Id, MemoryCapacityGibibyteUnit.Instance);
        units.Add(MemoryCapacityTebibyteUnit.Instance.Id, MemoryCapacityTebibyteUnit.Instance);
        units.Add(MemoryCapacityKilobitUnit.Instance.Id, MemoryCapacityKilobitUnit.Instance);
        units.Add(MemoryCapacityMegabitUnit.Instance.Id, MemoryCapacityMegabitUnit.Instance);
        units.Add(MemoryCapacityGigabitUnit.Instance.Id, MemoryCapacityGigabitUnit.Instance);
        units.Add(MemoryCapacityTerabitUnit.Instance.Id, MemoryCapacityTerabitUnit.Instance);
        units.Add(MemoryCapacityKilobyteUnit.Instance.Id, MemoryCapacityKilobyteUnit.Instance);
        units.Add(MemoryCapacityMegabyteUnit.Instance.Id, MemoryCapacityMegabyteUnit.Instance);
        units.Add(MemoryCapacityGigabyteUnit.Instance.Id, MemoryCapacityGigabyteUnit.Instance);
        units.Add(MemoryCapacityTerabyteUnit.Instance.Id, MemoryCapacityTerabyteUnit.Instance);
        // VoltageToCurrentRatio group, 5 entries, 424 to 428.
        units.Add(VoltageToCurrentRatioVoltPerAmpereUnit.Instance.Id, VoltageToCurrentRatioVoltPerAmpereUnit.Instance);
        units.Add(VoltageToCurrentRatioMillivoltPerAmpereUnit.Instance.Id, VoltageToCurrentRatioMillivoltPerAmpereUnit.Instance);
        units.Add(VoltageToCurrentRatioMicrovoltPerAmpereUnit.Instance.Id, VoltageToCurrentRatioMicrovoltPerAmpereUnit.Instance);
        units.Add(VoltageToCurrentRatioNanovoltPerAmpereUnit.Instance.Id, VoltageToCurrentRatioNanovoltPerAmpereUnit.Instance);
        units.Add(VoltageToCurrentRatioPicovoltPerAmpereUnit.Instance.Id, VoltageToCurrentRatioPicovoltPerAmpereUnit.Instance);
        // VoltageToAccelerationRatio group, 10 entries, 429 to 438: the per-MetrePerSecond2 and
        // per-GravityAcceleration types are interleaved. The last statement in this block is entry
        // 438; once it succeeds, the method returns with all 438 units stored.
        units.Add(VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance.Id, VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance);
        units.Add(VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance.Id, VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance);
        units.Add(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit.Instance.Id, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit.Instance);
        units.Add(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit.Instance.Id, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit.Instance);
        units.Add(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit.Instance.Id, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit.Instance);
        units.Add(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit.Instance.Id, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit.Instance);
        units.Add(VoltageToAccelerationRatioMillivoltPerGravityAccelerationUnit.Instance.Id, VoltageToAccelerationRatioMillivoltPerGravityAccelerationUnit.Instance);
        units.Add(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit.Instance.Id, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit.Instance);
        units.Add(VoltageToAccelerationRatioNanovoltPerGravityAccelerationUnit.Instance.Id, VoltageToAccelerationRatioNanovoltPerGravityAccelerationUnit.Instance);
        units.Add(VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.Instance.Id, VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.Instance);
    }
}
