using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Sampling Rate :: Kilo-sample per second
/// </summary>
internal class SamplingRateKilosamplePerSecondUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly SamplingRateKilosamplePerSecondUnit Instance = new SamplingRateKilosamplePerSecondUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    SamplingRateKilosamplePerSecondUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.SamplingRate, UnitId = 3 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "KilosamplePerSecond"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(SamplingRateKilosamplePerSecondValue); } }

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
    public override string Designator { get { return "kS/s"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so callers cannot alter the patterns seen by later
       // reads. The entry keeps the "||" prefix ahead of the same text as Designator.
       get
           {
           // Only "||kS/s" is listed, with a lowercase k. An input written "KS/s" is not covered
           // by this pattern.
           return new[]
                      {
                      "||kS/s"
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
    public override decimal Scale { get { return 1000M; } }

    /// <summary>
    /// Offset.
    /// </summary>
    public override decimal Offset { get { return 0.0M; } }

    /// <summary>
    /// Default ordering (for comboboxes etc.)
    /// </summary>
    public override int DefaultOrdering { get { return 103; } }

    /// <summary>
    /// Gets unit designator in specified culture.
    /// </summary>
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
        // This is a reference comparison, because CultureInfo does not overload ==. Only the
        // shared InvariantCulture instance returns the fixed "kS/s". Any other culture object,
        // including a new invariant one, goes to the resources.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. With Scale 1000 and
        // Offset 0, 44.1 kS/s corresponds to 44100 S/s in the base unit.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_SamplingRate_Units_KilosamplePerSecond_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
