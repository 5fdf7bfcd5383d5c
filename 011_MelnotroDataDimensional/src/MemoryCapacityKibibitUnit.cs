using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Memory Capacity :: Kibibit
/// </summary>
internal class MemoryCapacityKibibitUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly MemoryCapacityKibibitUnit Instance = new MemoryCapacityKibibitUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    MemoryCapacityKibibitUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 203 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "Kibibit"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(MemoryCapacityKibibitValue); } }

    /// <summary>
    /// Unit system.
    /// </summary>
    public override UnitSystem System { get { return UnitSystem.SI; } }

    /// <summary>
    /// Unit dimension.
    /// </summary>
    public override Dimension Dimension { get { return Dimension.MemoryCapacity; } }

    /// <summary>
    /// True if the unit is a universal standard for SI and/or imperial unit systems.
    /// </summary>
    public override bool IsStandard { get { return false; } }

    /// <summary>
    /// Unit designator.
    /// </summary>
    public override string Designator { get { return "Kibit"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so callers cannot alter the patterns seen by later
       // reads. The entry keeps the "||" prefix ahead of the same text as Designator.
       get
           {
           // Only "||Kibit" is listed, with an uppercase K as the binary prefix is written. A
           // lowercase "kibit" is not covered by this pattern.
           return new[]
                      {
                      "||Kibit"
                      };
           }
       }

    /// <summary>
    /// Base unit.
    /// </summary>
    public override IDimUnit  BaseUnit { get { return MemoryCapacityBitUnit.Instance; } }

    /// <summary>
    /// Scale.
    /// </summary>
    public override decimal Scale { get { return 1024M; } }

    /// <summary>
    /// Offset.
    /// </summary>
    public override decimal Offset { get { return 0.0M; } }

    /// <summary>
    /// True if this unit should be ignored when autoselecting common units for different dimension values.
    /// </summary>
    public override bool AutoselectIntegerOnly { get { return true; } }

    /// <summary>
    /// Default ordering (for comboboxes etc.)
    /// </summary>
    public override int DefaultOrdering { get { return 303; } }


    /// <summary>
    /// Gets unit designator in specified culture.
    /// </summary>
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
        // This is a reference comparison, because CultureInfo does not overload ==. Only the
        // shared InvariantCulture instance returns the fixed "Kibit". Any other culture object
        // goes to the resources.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. The scale is binary
        // rather than decimal: with Scale 1024 and Offset 0, 2 Kibit corresponds to 2048 bit, not
        // 2000.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_MemoryCapacity_Units_Kibibit_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
