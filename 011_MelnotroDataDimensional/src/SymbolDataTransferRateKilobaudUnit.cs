using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Symbol Data Transfer Rate :: Kilobaud
/// </summary>
internal class SymbolDataTransferRateKilobaudUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly SymbolDataTransferRateKilobaudUnit Instance = new SymbolDataTransferRateKilobaudUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    SymbolDataTransferRateKilobaudUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.SymbolDataTransferRate, UnitId = 3 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "Kilobaud"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(SymbolDataTransferRateKilobaudValue); } }

    /// <summary>
    /// Unit system.
    /// </summary>
    public override UnitSystem System { get { return UnitSystem.SI; } }

    /// <summary>
    /// Unit dimension.
    /// </summary>
    public override Dimension Dimension { get { return Dimension.SymbolDataTransferRate; } }

    /// <summary>
    /// True if the unit is a universal standard for SI and/or imperial unit systems.
    /// </summary>
    public override bool IsStandard { get { return false; } }

    /// <summary>
    /// Unit designator.
    /// </summary>
    public override string Designator { get { return "kBd"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so callers cannot alter the patterns seen by later
       // reads. The entry keeps the "||" prefix ahead of the same text as Designator.
       get
           {
           // Only "||kBd" is listed, with a lowercase k. An input written "KBd" is not covered by
           // this pattern.
           return new[]
                      {
                      "||kBd"
                      };
           }
       }

    /// <summary>
    /// Base unit (null if none).
    /// </summary>
    public override IDimUnit  BaseUnit { get { return SymbolDataTransferRateBaudUnit.Instance; } }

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
        // shared InvariantCulture instance returns the fixed "kBd". Any other culture object,
        // including a new invariant one, goes to the resources.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. With Scale 1000 and
        // Offset 0, 9.6 kBd corresponds to 9600 Bd in the base unit.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_SymbolDataTransferRate_Units_Kilobaud_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
