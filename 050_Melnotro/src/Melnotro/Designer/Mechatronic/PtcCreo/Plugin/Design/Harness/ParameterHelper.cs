/*
 * Converts harness link parameters between a merged form, where thickness, minimum bend radius and
 * mass per unit length carry their unit text after the number, and a split form, where the numbers
 * are bare and separate length-unit and mass-unit parameters hold the units. Separation derives
 * the length unit from thickness, compares the other units against it to collect warning messages,
 * adds the unit parameters and then strips units from the values. Merging reads the unit
 * parameters back and appends them to the same three values. A cable is processed for itself and
 * then for each of its wires.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;

internal static class ParameterHelper
{
    public static IEnumerable<string> SeparateUnitsFromValues(Cable cable)
    {
        var messages = new List<string>();

        messages.AddRange(ProcessSeparation(cable));

        foreach (var wire in cable.Wires)
        {
            messages.AddRange(ProcessSeparation(wire));
        }

        return messages;
    }

    public static IEnumerable<string> SeparateUnitsFromValues(Wire wire)
    {
        return ProcessSeparation(wire);
    }

    internal static void MergeValuesAndUnits(Cable cable, bool unitsMayAlreadyBeMerged = false)
    {
        ProcessMerging(cable, unitsMayAlreadyBeMerged);
        // Merging runs on the cable's own parameters first and then on each inner wire, mirroring
        // the separation order above.
        cable.Wires.ForEach(w => ProcessMerging(w, unitsMayAlreadyBeMerged));
    }

    internal static void MergeValuesAndUnits(Wire wire, bool unitsMayAlreadyBeMerged = false)
    {
        ProcessMerging(wire, unitsMayAlreadyBeMerged);
    }

    private static void ProcessMerging(HarnessLink harnessLink, bool unitsMayAlreadyBeMerged)
    {
        var lengthUnit = harnessLink.Parameters[HarnessUtils.LengthUnitPropertyName];
        AddUnitsTo(HarnessUtils.ThicknessPropertyName, lengthUnit, harnessLink.Parameters, unitsMayAlreadyBeMerged);
        // Thickness and minimum bend radius both get the single length unit; minimum bend radius
        // has no unit of its own here.
        AddUnitsTo(HarnessUtils.MinBendRadiusPropertyName, lengthUnit, harnessLink.Parameters, unitsMayAlreadyBeMerged);

        var massUnit = harnessLink.Parameters[HarnessUtils.MassUnitPropertyName];
        // Without a mass unit, mass per unit length is left untouched.
        if (string.IsNullOrEmpty(massUnit))
        {
            return;
        }

        // The density unit is built as mass unit, separator, length unit, the same shape that
        // ExtractMassPerLengthUnits splits on separation.
        var density = $"{massUnit}{HarnessUtils.UnitSeparator}{lengthUnit}";
        AddUnitsTo(HarnessUtils.MassPerUnitLengthPropertyName, density, harnessLink.Parameters, unitsMayAlreadyBeMerged);
    }

    private static IEnumerable<string> ProcessSeparation(HarnessLink harnessLink)
    {
        var messages = new List<string>();

        // note: thickness always comes from a mandatory parameter, so the unit wil be found always
        var lengthUnit = ExtractUnits(HarnessUtils.ThicknessPropertyName, harnessLink.Parameters);

        var minBendRadiusUnits = ExtractUnits(HarnessUtils.MinBendRadiusPropertyName, harnessLink.Parameters);
        // Units are compared case-insensitively. If minimum bend radius is absent, its unit is
        // empty and a warning is still added whenever the length unit is not empty.
        if (!minBendRadiusUnits.Equals(lengthUnit, System.StringComparison.OrdinalIgnoreCase))
        {
            messages.Add(string.Format(LocalizedStrings.InconstistentUnityParameterIgnoredWarning012,
                HarnessUtils.UserParameterNames[HarnessUtils.MinBendRadiusPropertyName], harnessLink.Designator, lengthUnit));
        }

        var (massUnit, pplUnit) = ExtractMassPerLengthUnits(harnessLink.Parameters);
        // The check runs only when the mass-per-length value carries a length part after the
        // separator.
        if (!string.IsNullOrEmpty(pplUnit) && !pplUnit.Equals(lengthUnit, System.StringComparison.OrdinalIgnoreCase))
        {
            messages.Add(string.Format(LocalizedStrings.InconstistentUnityParameterIgnoredWarning012,
                HarnessUtils.UserParameterNames[HarnessUtils.MassPerUnitLengthPropertyName], harnessLink.Designator, lengthUnit));
        }

        if (!string.IsNullOrEmpty(lengthUnit))
        {
            harnessLink.Parameters.Add(new System.Tuple<string, string>(HarnessUtils.LengthUnitPropertyName, lengthUnit));
        }

        if (!string.IsNullOrEmpty(massUnit))
        {
            harnessLink.Parameters.Add(new System.Tuple<string, string>(HarnessUtils.MassUnitPropertyName, massUnit));
        }

        // Units are removed only after every unit has been read, since removal replaces each value
        // with its bare invariant-culture number.
        RemoveUnitsFrom(HarnessUtils.ThicknessPropertyName, harnessLink.Parameters);
        RemoveUnitsFrom(HarnessUtils.MinBendRadiusPropertyName, harnessLink.Parameters);
        RemoveUnitsFrom(HarnessUtils.MassPerUnitLengthPropertyName, harnessLink.Parameters);

        return messages;
    }

    private static (string massUnit, string pplUnits) ExtractMassPerLengthUnits(Parameters parameters)
    {
        var pplParam = parameters.FirstOrDefault(i => i.Item1.Equals(HarnessUtils.MassPerUnitLengthPropertyName));
        if (pplParam == null)
        {
            return (string.Empty, string.Empty);
        }

        var (decimalValue, mergedUnits) = StringUtilities.SeparateStartingDecimalFromRest(pplParam.Item2);

        var units = mergedUnits.Split(HarnessUtils.UnitSeparator);
        // One part yields only a mass unit. Otherwise the first two parts are mass and length, so
        // "<mass><separator><length>" gives both.
        return units.Length == 1 ? (units[0], string.Empty) : (units[0], units[1]);
    }

    private static string ExtractUnits(string propertyName, Parameters parameters)
    {
        // note: this expects the parsing did ok before
        var param = parameters.FirstOrDefault(i => i.Item1.Equals(propertyName));
        if (param == null)
        {
            return string.Empty;
        }

        // Returns the text following the leading number, which is the unit part despite the
        // variable name.
        var (_, decimalSeparator) = StringUtilities.SeparateStartingDecimalFromRest(param.Item2);
        return decimalSeparator;
    }

    private static void RemoveUnitsFrom(string parameterName, Parameters parameters)
    {
        var param = parameters.FirstOrDefault(i => i.Item1.Equals(parameterName));
        if (param == null)
        {
            return;
        }

        var (decimalValue, _) = StringUtilities.SeparateStartingDecimalFromRest(param.Item2);

        parameters.Remove(param);
        parameters.Add(new(parameterName, decimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
    }

    private static void AddUnitsTo(string parameterName, string units, Parameters parameters, bool unitsMayAlreadyBeMerged)
    {
        var param = parameters.FirstOrDefault(i => i.Item1.Equals(parameterName));
        if (param == null)
        {
            return;
        }

        var (decimalValue, existingUnits) = StringUtilities.SeparateStartingDecimalFromRest(param.Item2);

        // Existing unit text is stripped only when the caller allows already merged values and
        // both new and existing units are non-empty. With that flag, "2" plus existing "MM" and
        // units "MM" gives "2MM"; without it the original text gets the units appended again.
        var valueAlreadyIncludesUnits = unitsMayAlreadyBeMerged && !string.IsNullOrEmpty(units) && !string.IsNullOrEmpty(existingUnits);
        var value = valueAlreadyIncludesUnits ? decimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture) : param.Item2;

        parameters.Remove(param);
        parameters.Add(new(parameterName, value.ToString(System.Globalization.CultureInfo.InvariantCulture) + units));
    }
}
