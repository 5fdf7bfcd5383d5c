using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Memory Capacity :: Byte
/// </summary>
internal class MemoryCapacityByteUnit : DimUnit
{
    /// <summary>
    /// Singleton instance.
    /// </summary>
    public static readonly MemoryCapacityByteUnit Instance = new MemoryCapacityByteUnit();

    /// <summary>
    /// Constructor.
    /// </summary>
    MemoryCapacityByteUnit()
    {
    }

    /// <summary>
    /// Gets the identifier of this unit (includes the dimension).
    /// </summary>
    public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.MemoryCapacity, UnitId = 100 }; } }

    /// <summary>
    /// Unit name.
    /// </summary>
    public override string Name { get { return "Byte"; } }

    /// <summary>
    /// Value type.
    /// </summary>
    public override Type ValueType { get { return typeof(MemoryCapacityByteValue); } }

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
    public override string Designator { get { return "B"; } }

    /// <summary>
    /// Unit designator patterns:
    /// </summary>
    public override string[] DesPatterns
       {
       // A new array is built on each read, so callers cannot alter the patterns seen by later
       // reads. The entry keeps the "||" prefix ahead of the same text as Designator.
       get
           {
           // Only the single uppercase "||B" is listed. Matching is tied to case here, because the
           // lowercase "bit" is the base unit and is eight times smaller.
           return new[]
                      {
                      "||B"
                      };
           }
       }

    /// <summary>
    /// Base unit (null if none).
    /// </summary>
    public override IDimUnit  BaseUnit { get { return MemoryCapacityBitUnit.Instance; } }

    /// <summary>
    /// Scale.
    /// </summary>
    public override decimal Scale { get { return 8M; } }

    /// <summary>
    /// Offset.
    /// </summary>
    public override decimal Offset { get { return 0.0M; } }

    /// <summary>
    /// Group used when autoselecting common units for different dimension values.
    /// </summary>
    public override int AutoselectGroup { get { return 1; } }

    /// <summary>
    /// True if this unit should be ignored when autoselecting common units for different dimension values.
    /// </summary>
    public override bool AutoselectIntegerOnly { get { return true; } }

    /// <summary>
    /// Default ordering (for comboboxes etc.)
    /// </summary>
    public override int DefaultOrdering { get { return 200; } }

    /// <summary>
    /// Gets unit designator in specified culture.
    /// </summary>
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
        // This is a reference comparison, because CultureInfo does not overload ==. Only the
        // shared InvariantCulture instance returns the fixed "B". Any other culture object,
        // including a new invariant one, goes to the resources.
        if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;

        // A null culture falls back to DimPreferences.ActualCurrentCulture. With Scale 8 and
        // Offset 0, 3 B corresponds to 24 bit. This unit is the only one among these files to set
        // AutoselectGroup to 1, and it also sets AutoselectIntegerOnly to true.
        return ResourceManager.GetString(
               "DimensionalUnits_Dimensions_MemoryCapacity_Units_Byte_DisplayDesignator",
               cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
