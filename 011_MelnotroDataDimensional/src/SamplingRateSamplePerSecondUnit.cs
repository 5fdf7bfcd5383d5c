using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Sampling Rate :: Sample per second.
/// </summary>
internal class SamplingRateSamplePerSecondUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly SamplingRateSamplePerSecondUnit Instance = new SamplingRateSamplePerSecondUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    SamplingRateSamplePerSecondUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.SamplingRate, UnitId = 0 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "SamplePerSecond"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(SamplingRateSamplePerSecondValue); } }

    /// <summary>
    /// Unit system.
    /// </summary>
    public override UnitSystem System { get { return UnitSystem.SI; } }

    /// <summary>
    /// Unit dimension.
    /// </summary>
    public override Dimension Dimension { get { return Dimension.SamplingRate; } }

    /// <summary>
    /// True if the unit is a universal standard for SI and/or imperial unit systems.
    /// </summary>
    public override bool IsStandard { get { return true; } }

    /// <summary>
    /// Unit designator.
    /// </summary>
    public override string Designator { get { return "S/s"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so callers cannot alter the patterns seen by later
       // reads. The entry keeps the "||" prefix ahead of the same text as Designator.
       get
           {
           // Only "||S/s" is listed, and the case of the letters matters for kS/s, MS/s, GS/s and
           // TS/s as well.
           return new[]
                      {
                      "||S/s"
                      };
           }
       }

    /// <summary>
    /// Base unit (null if none).
    /// </summary>
    public override IDimUnit  BaseUnit { get { return null; } }

    /// <summary>
    /// Scale.
    /// </summary>
    public override decimal Scale { get { return 1.0M; } }

    /// <summary>
    /// Offset.
    /// </summary>
    public override decimal Offset { get { return 0.0M; } }

    /// <summary>
    /// Default ordering (for comboboxes etc.)
    /// </summary>
    public override int DefaultOrdering { get { return 100; } }

    /// <summary>
    /// Gets unit designator in specified culture.
    /// </summary>
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
        // This is a reference comparison, because CultureInfo does not overload ==. Only the
        // shared InvariantCulture instance returns the fixed "S/s". Any other culture object goes
        // to the resources.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. This unit has no base
        // unit, Scale 1 and Offset 0, and the prefixed sample rates all point to it.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_SamplingRate_Units_SamplePerSecond_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
