using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Sampling Rate :: Giga-sample per second.
/// </summary>
internal class SamplingRateGigasamplePerSecondUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly SamplingRateGigasamplePerSecondUnit Instance = new SamplingRateGigasamplePerSecondUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    SamplingRateGigasamplePerSecondUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.SamplingRate, UnitId = 9 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "GigasamplePerSecond"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(SamplingRateGigasamplePerSecondValue); } }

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
    public override bool IsStandard { get { return false; } }

    /// <summary>
    /// Unit designator.
    /// </summary>
    public override string Designator { get { return "GS/s"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so callers cannot alter the patterns seen by later
       // reads. The entry keeps the "||" prefix ahead of the same text as Designator.
       get
           {
           // Only "||GS/s" is listed. Other spellings of gigasamples per second need their own
           // entries to be recognized.
           return new[]
                      {
                      "||GS/s"
                      };
           }
       }

    /// <summary>
    /// Base unit (null if none).
    /// </summary>
    public override IDimUnit  BaseUnit { get { return SamplingRateSamplePerSecondUnit.Instance; } }

    /// <summary>
    /// Scale.
    /// </summary>
    public override decimal Scale { get { return 1000000000M; } }

    /// <summary>
    /// Offset.
    /// </summary>
    public override decimal Offset { get { return 0.0M; } }

    /// <summary>
    /// Default ordering (for comboboxes etc.)
    /// </summary>
    public override int DefaultOrdering { get { return 109; } }


    /// <summary>
    /// Gets unit designator in specified culture.
    /// </summary>
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
        // This is a reference comparison, because CultureInfo does not overload ==. Only the
        // shared InvariantCulture instance returns the fixed "GS/s". Any other culture object,
        // including a new invariant one, goes to the resources.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. With Scale 1000000000
        // and Offset 0, 1.25 GS/s corresponds to 1250000000 S/s in the base unit.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_SamplingRate_Units_GigasamplePerSecond_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
