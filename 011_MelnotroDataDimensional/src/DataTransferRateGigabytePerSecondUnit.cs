using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Data Transfer Rate :: Gigabyte Per Second
/// </summary>
internal class DataTransferRateGigabytePerSecondUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly DataTransferRateGigabytePerSecondUnit Instance = new DataTransferRateGigabytePerSecondUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    DataTransferRateGigabytePerSecondUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.DataTransferRate, UnitId = 109 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "GigabytePerSecond"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(DataTransferRateGigabytePerSecondValue); } }

    /// <summary>
    /// Unit system.
    /// </summary>
    public override UnitSystem System { get { return UnitSystem.SI; } }

    /// <summary>
    /// Unit dimension.
    /// </summary>
    public override Dimension Dimension { get { return Dimension.DataTransferRate; } }

    /// <summary>
    /// True if the unit is a universal standard for SI and/or imperial unit systems.
    /// </summary>
    public override bool IsStandard { get { return false; } }

    /// <summary>
    /// Unit designator.
    /// </summary>
    public override string Designator { get { return "GB/s"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so a caller that changes the returned patterns does
       // not affect later reads. The entry keeps the "||" prefix ahead of the designator text, and
       // that text matches Designator exactly.
       get
           {
           // Only the one pattern "||GB/s" is listed. Any other spelling of this unit needs
           // another entry here to be recognized.
           return new[]
                      {
                      "||GB/s"
                      };
           }
       }

    /// <summary>
    /// Base unit (null if none).
    /// </summary>
    public override IDimUnit  BaseUnit { get { return DataTransferRateBytePerSecondUnit.Instance; } }

    /// <summary>
    /// Scale.
    /// </summary>
    public override decimal Scale { get { return 1000000000; } }

    /// <summary>
    /// Offset.
    /// </summary>
    public override decimal Offset { get { return 0.0M; } }

    /// <summary>
    /// Default ordering (for comboboxes etc.)
    /// </summary>
    public override int DefaultOrdering { get { return 209; } }

    /// <summary>
    /// Gets unit designator in specified culture.
    /// </summary>
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
        // This is a reference comparison, because CultureInfo does not overload ==. Only the
        // shared InvariantCulture instance returns the fixed "GB/s" text. A separately created
        // invariant culture falls through to the resource lookup.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. The key must match the
        // resource name exactly. With Scale 1000000000 and Offset 0, 2 GB/s corresponds to
        // 2000000000 B/s in the base unit.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_DataTransferRate_Units_GigabytePerSecond_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
