using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Specifies the type of unit accuracy.
/// </summary>
public enum DimUnitAutoPrecisionType : int
{
    /// <summary>
    /// Floating precision.
    /// </summary>
    Floating = 0,

    /// <summary>
    /// Fixed precision.
    /// </summary>
    Fixed = 1,
}

/// <summary>
/// Represents automatic precision provider.
/// </summary>
public interface IDimUnitAutoPrecision
{
    /// <summary>
    /// Gets a per-unit autoprecision map.
    /// </summary>
    Dictionary<DimUnitId, int> UnitsAutoPrecisionMap { get; }

    /// <summary>
    /// Gets a type of unit accuracy.
    /// </summary>
    DimUnitAutoPrecisionType Type { get; }

    /// <summary>
    /// Gets a number of decimals to display in <see cref="DimUnitAutoPrecisionType.Fixed" /> mode.
    /// </summary>
    int Decimals { get; }
}
