using System.Numerics;
using System.Text.RegularExpressions;

namespace Melnotro.Data.Dimensional;

public static partial class DimUnitRepository
{
    #region Private Static Methods

    private static void CollectPatterns(Dictionary<string, DimPatternDescriptor> dimPatterns)
    {
        // The standard pattern requires the value to start with a digit, dot or comma, and allows
        // spaces, dots and commas inside it so grouped numbers like 1 000,5 match; splitting them
        // into integer and decimal parts is left to the separator handling. The optional exponent
        // only matches when e is followed by digits, and any trailing text starting with a
        // non-digit becomes the unit designator desR, so 4.7e3 kOhm gives value 4.7e3 and desR
        // kOhm.
        DimPatternDescriptor pattern = new DimPatternDescriptor(
            name: "Standard",
            regex: new Regex($"^\\s*(?<sign>\\+|\\-)?\\s*(?<value>[\\d\\.\\,][\\d\\.\\,\\s]*(e(?<exponent>(\\+|\\-)?\\d+))?)\\s*(?<desR>[^\\d].*)?\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled),
            decSeparatorValid: true,
            groupSeparatorValid: true,
            formattedPattern: "{sign}{value}{exponent}{desR}");
        // Pattern names are dictionary keys and Add throws on a duplicate, so calling this twice
        // on the same dictionary fails.
        dimPatterns.Add(pattern.Name, pattern);
        // The letter code pattern takes exactly one unit letter, placed left (R47), middle (4K7)
        // or right (47K), and has no exponent or separators, so decimal and group separator
        // options are disabled. Digits after the left or middle letter are the fraction part; the
        // letter stands in for the decimal point.
        pattern = new DimPatternDescriptor(
            name: "EDP_RKM",
            regex: new Regex($"^\\s*(?<sign>\\+|\\-)?\\s*(((?<desL>\\w)\\s*(?<fracValue>\\d+))|((?<intValue>\\d+)\\s*(?<desM>\\w)\\s*(?<fracValue>\\d+))|((?<intValue>\\d+)\\s*(?<desR>\\w)))\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled),
            decSeparatorValid: false,
            groupSeparatorValid: false,
            formattedPattern: "{sign}{desL}{intValue}{desM}{fracValue}{desR}");
        {
            // "R||", "|R|", "||R"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricResistanceOhmUnit.Instance,
                description: "R||,|R|,||R",
                formatProvider: null);
            // Units are keyed by unit Id, so each unit gets one descriptor; assigning by indexer
            // lets a later entry for the same Id replace an earlier one instead of throwing.
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "K||", "|K|", "||K"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricResistanceKiloohmUnit.Instance,
                description: "K||,|K|,||K",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "M||", "|M|", "||M"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricResistanceMegaohmUnit.Instance,
                description: "M||,|M|,||M",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "G||", "|G|", "||G"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricResistanceGigaohmUnit.Instance,
                description: "G||,|G|,||G",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "T||", "|T|", "||T"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricResistanceTeraohmUnit.Instance,
                description: "T||,|T|,||T",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "L||", "|L|", "||L"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricResistanceMilliohmUnit.Instance,
                description: "L||,|L|,||L",
                formatProvider: null);
            // L maps to milliohm here and to millifarad and millihenry below, so the letter alone
            // does not pick a unit; the quantity being parsed must select among descriptors of
            // different dimensions.
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "F||", "|F|", "||F"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricCapacitanceFaradUnit.Instance,
                description: "F||,|F|,||F",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "L||", "|L|", "||L"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricCapacitanceMillifaradUnit.Instance,
                description: "L||,|L|,||L",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "U||", "|U|", "||U","R||", "|R|", "||R"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricCapacitanceMicrofaradUnit.Instance,
                description: "U||,|U|,||U,R||,|R|,||R",
                formatProvider: null);
            // R means microfarad for capacitance while meaning ohm for resistance, so 4R7 reads as
            // 4.7 of the base unit for resistors but 4.7 microfarad for capacitors.
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "N||", "|N|", "||N"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricCapacitanceNanofaradUnit.Instance,
                description: "N||,|N|,||N",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "P||", "|P|", "||P"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricCapacitancePicofaradUnit.Instance,
                description: "P||,|P|,||P",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "H||", "|H|", "||H"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricInductanceHenryUnit.Instance,
                description: "H||,|H|,||H",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "L||", "|L|", "||L"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricInductanceMillihenryUnit.Instance,
                description: "L||,|L|,||L",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "U||", "|U|", "||U","R||", "|R|", "||R"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricInductanceMicrohenryUnit.Instance,
                description: "U||,|U|,||U,R||,|R|,||R",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "N||", "|N|", "||N"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricInductanceNanohenryUnit.Instance,
                description: "N||,|N|,||N",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        {
            // "P||", "|P|", "||P"
            DimPatternUnitDescriptor unitDescriptor = new DimPatternUnitDescriptor(
                unit: ElectricInductancePicohenryUnit.Instance,
                description: "P||,|P|,||P",
                formatProvider: null);
            pattern.Units[unitDescriptor.Unit.Id] = unitDescriptor;
        }
        // Added only after all units are attached, so the registered pattern is complete once it
        // is visible in the dictionary.
        dimPatterns.Add(pattern.Name, pattern);
    }

    #endregion
}
