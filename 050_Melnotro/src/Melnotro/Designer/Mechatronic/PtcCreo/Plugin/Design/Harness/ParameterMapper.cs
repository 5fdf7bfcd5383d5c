/*
 * Translates the mass-per-unit-length and mass-unit property names to the Creo names DENSITY and
 * MASS_UNITS and back. Any other name passes through unchanged in either direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;

internal static class ParameterMapper
{
    private static readonly Dictionary<string, string> parameterNames = new()
    {
        { HarnessUtils.MassPerUnitLengthPropertyName, "DENSITY" },
        { HarnessUtils.MassUnitPropertyName, "MASS_UNITS" },
    };

    internal static string MapParameterNameToCreo(string parameterName)
    {
        return parameterNames.ContainsKey(parameterName) ? parameterNames[parameterName] : parameterName;
    }

    internal static string MapParameterNameFromCreo(string parameterName)
    {
        // The reverse lookup scans the values with an exact, case-sensitive match, so "density" is
        // not mapped back.
        return parameterNames.ContainsValue(parameterName) ? parameterNames.FirstOrDefault(name => name.Value.Equals(parameterName)).Key : parameterName;
    }
}
