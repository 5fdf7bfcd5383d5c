/*
 * Describes one unit: its identity, dimension and system, its designators and parse patterns with
 * culture- and profile-specific variants, a base unit with decimal Scale and Offset, numerator and
 * denominator unit lists, and the flags and ordering used when suggesting or auto-selecting units.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

public interface IDimUnit
{
    string Name { get; }

    DimUnitId Id { get; }

    Type ValueType { get; }

    UnitSystem System { get; }

    Dimension Dimension { get; }

    bool IsStandard { get; }

    string Designator { get; }

    string DisplayDesignator { get; }

    string GetDisplayDesignator(CultureInfo? cultureInfo = null);

    string GetDisplayDesignator(DimProfile profile, CultureInfo? cultureInfo = null);

    string[] DesPatterns { get; }

    string[] GetLocalizedDesPatterns(CultureInfo? cultureInfo = null);

    IDimUnit BaseUnit { get; }

    IReadOnlyList<IDimUnit> NumeratorUnits { get; }

    IReadOnlyList<IDimUnit> DenominatorUnits { get; }

    decimal Scale { get; }

    decimal Offset { get; }

    bool DoNotSuggest { get; }

    bool DoNotAutoselect { get; }

    int DefaultOrdering { get; }

    int AutoselectGroup { get; }

    bool AutoselectIntegerOnly { get; }
}
