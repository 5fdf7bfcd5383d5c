/*
 * Describes a number paired with a unit; Value can be set in place, but a different unit comes
 * only from ConvertTo or AutoSelectUnit, which return an IDimValue.
 */
using System;
namespace Melnotro.Data.Dimensional;

public interface IDimValue : IComparable, IFormattable
{
    double Value { get; set; }

    DimUnitId DimUnitId { get; }

    IDimUnit DimUnit { get; }

    IDimValue ConvertTo(DimUnitId dimUnitId);

    bool CanConvertTo(DimUnitId dimUnitId);

    IDimValue AutoSelectUnit(UnitSystem preferredSystem);

    string ToInvariantAsIsString();

    string ToString();

    string ToString(IFormatProvider provider, IDimPreferences? preferences = null);

    string ToString(string format, IFormatProvider provider, IDimPreferences preferences);
}
