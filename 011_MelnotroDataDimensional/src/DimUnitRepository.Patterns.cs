/*
 * Builds the named parsing patterns for dimensional values and adds them to a caller-supplied
 * dictionary keyed by pattern name. Two patterns are registered. "Standard" is a free-form number
 * followed by an optional unit text, and it imports every unit. "EDP_RKM" is a compact code in
 * which a single letter sits before, inside or after the digits. For "EDP_RKM", a per-unit table
 * records which letters, in which slot, stand for which unit.
 */
using System.Collections.Generic;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Melnotro.Data.Dimensional;

public static partial class DimUnitRepository
{
    #region Private Static Methods

    /// <summary>
    /// The dictionary must be non-null. Dictionary.Add throws ArgumentException if "Standard" or
    /// "EDP_RKM" is already a key, so this can run only once per dictionary.
    /// </summary>
    private static void CollectPatterns(Dictionary<string, DimPatternDescriptor> dimPatterns)
    {
        // For example, "+ 2.2e-3 F" yields sign "+", value "2.2e-3", exponent "-3" and desR "F".
        // The value group may hold digits, dots, commas and inner spaces, and it contains the
        // exponent text. IgnoreCase lets "E" work as the exponent marker. desR must not start with
        // a digit.
        DimPatternDescriptor pattern = new DimPatternDescriptor(
            name: "Standard",
            regex: new Regex($"^\\s*(?<sign>\\+|\\-)?\\s*(?<value>[\\d\\.\\,][\\d\\.\\,\\s]*(e(?<exponent>(\\+|\\-)?\\d+))?)\\s*(?<desR>[^\\d].*)?\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled),
            importAllUnits: true,
            allowSpecialValues: true,
            format: "{sign}{value}{exponent}{desR}");
        // The pattern variable is reused for the second descriptor, so the "Standard" pattern has
        // to be registered here, before that reassignment.
        dimPatterns.Add(pattern.Name, pattern);
        // The three alternatives are tried in order. "K47" gives desL K and fracValue 47. "4K7"
        // gives intValue 4, desM K and fracValue 7. "47K" gives intValue 47 and desR K. The sign
        // is optional and whitespace may appear between the parts.
        pattern = new DimPatternDescriptor(
            name: "EDP_RKM",
            regex: new Regex($"^\\s*(?<sign>\\+|\\-)?\\s*(((?<desL>\\w)\\s*(?<fracValue>\\d+))|((?<intValue>\\d+)\\s*(?<desM>\\w)\\s*(?<fracValue>\\d+))|((?<intValue>\\d+)\\s*(?<desR>\\w)))\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled),
            importAllUnits: false,
            allowSpecialValues: false,
            format: "{sign}{desL}{intValue}{desM}{fracValue}{desR}");
        {
            // "R||", "|R|", "||R"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricResistanceOhmUnit.Instance,
                desPatterns: "R||,|R|,||R");
            // In each comma-separated entry, the three bar-separated slots line up with desL, desM
            // and desR in the format. Units are keyed by DimUnit.Id through the indexer, so a
            // later entry with the same Id would replace this one rather than throw.
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "K||", "|K|", "||K"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricResistanceKiloohmUnit.Instance,
                desPatterns: "K||,|K|,||K");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "M||", "|M|", "||M"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricResistanceMegaohmUnit.Instance,
                desPatterns: "M||,|M|,||M");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "G||", "|G|", "||G"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricResistanceGigaohmUnit.Instance,
                desPatterns: "G||,|G|,||G");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "T||", "|T|", "||T"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricResistanceTeraohmUnit.Instance,
                desPatterns: "T||,|T|,||T");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "L||", "|L|", "||L"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricResistanceMilliohmUnit.Instance,
                desPatterns: "L||,|L|,||L");
            // The letter L also appears for millifarad and millihenry. Those have different unit
            // Ids, so all three entries stay in the table.
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "F||", "|F|", "||F"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricCapacitanceFaradUnit.Instance,
                desPatterns: "F||,|F|,||F");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "L||", "|L|", "||L"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricCapacitanceMillifaradUnit.Instance,
                desPatterns: "L||,|L|,||L");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "U||", "|U|", "||U","R||", "|R|", "||R"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricCapacitanceMicrofaradUnit.Instance,
                desPatterns: "U||,|U|,||U,R||,|R|,||R");
            // R is listed here as well as for ohm, so the letters alone do not single out one unit
            // across dimensions.
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "N||", "|N|", "||N"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricCapacitanceNanofaradUnit.Instance,
                desPatterns: "N||,|N|,||N");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "P||", "|P|", "||P"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricCapacitancePicofaradUnit.Instance,
                desPatterns: "P||,|P|,||P");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "H||", "|H|", "||H"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricInductanceHenryUnit.Instance,
                desPatterns: "H||,|H|,||H");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "L||", "|L|", "||L"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricInductanceMillihenryUnit.Instance,
                desPatterns: "L||,|L|,||L");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "U||", "|U|", "||U","R||", "|R|", "||R"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricInductanceMicrohenryUnit.Instance,
                desPatterns: "U||,|U|,||U,R||,|R|,||R");
            // Microhenry takes the same six letter placements as microfarad.
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "N||", "|N|", "||N"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricInductanceNanohenryUnit.Instance,
                desPatterns: "N||,|N|,||N");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        {
            // "P||", "|P|", "||P"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                dimUnit: ElectricInductancePicohenryUnit.Instance,
                desPatterns: "P||,|P|,||P");
            pattern.Units[unitDescriptor.DimUnit.Id] = unitDescriptor;
        }
        // The descriptor is added only after its unit table has been filled in, under the name
        // "EDP_RKM".
        dimPatterns.Add(pattern.Name, pattern);
    }

    #endregion
}
