/*
 * Declares the read-only shape of display preferences: a profile, an optional unit system and a
 * culture, plus per-dimension settings for unit choice, format, exponent threshold and precision
 * tables keyed by unit system.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;

namespace Melnotro.Data.Dimensional;

public interface IDimPreferences
{
    DimProfile Profile { get; }

    UnitSystem? System { get; }

    CultureInfo Culture { get; }

    /// <summary>
    ///     Per dimension unit preference
    /// </summary>
    IReadOnlyDictionary<Dimension, IDimUnitPreferences> UnitPreferences { get; }
}


public interface IDimUnitPreferences
{
    Dimension Dimension { get; }

    UnitSystem? System { get; }

    bool AutoUnitSelection { get; }

    /// <summary>
    /// Nullable, so a dimension's preferences may name no fixed unit.
    /// </summary>
    DimUnitId? DimUnitId { get; }

    string Format { get; }

    int ExponentialThreshold { get; }

    IReadOnlyDictionary<UnitSystem, DimValue> DisplayPrecisions { get; }


    IReadOnlyDictionary<UnitSystem, IDimUnitAutoPrecision> AutoPrecisions { get; }
}
