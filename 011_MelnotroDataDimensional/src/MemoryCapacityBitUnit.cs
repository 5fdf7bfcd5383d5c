using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Memory Capacity :: Bit
/// </summary>
internal class MemoryCapacityBitUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly MemoryCapacityBitUnit Instance = new MemoryCapacityBitUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    MemoryCapacityBitUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 0 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "Bit"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(MemoryCapacityBitValue); } }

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
    public override bool IsStandard { get { return true; } }

    /// <summary>
    /// Unit designator.
    /// </summary>
    public override string Designator { get { return "bit"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so callers cannot alter the patterns seen by later
       // reads. The entry keeps the "||" prefix ahead of the same text as Designator.
       get
           {
           // Only the lowercase "||bit" is listed. It must stay distinct from the "||B" pattern of
           // the byte unit, because B and bit differ by a factor of 8.
           return new[]
                      {
                      "||bit"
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
    /// True if this unit should be ignored when autoselecting common units for different dimension values.
    /// </summary>
    public override bool AutoselectIntegerOnly { get { return true; } }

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
        // shared InvariantCulture instance returns the fixed "bit". Any other culture object goes
        // to the resources.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. This unit has no base
        // unit, Scale 1 and Offset 0. The byte and kibibit units both point to it, and it sets
        // AutoselectIntegerOnly to true.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_MemoryCapacity_Units_Bit_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
