/*
 * Defines lux, the standard illuminance unit, as one shared instance: Scale 1 with no offset and
 * no BaseUnit, while the prefixed illuminance units name it as their BaseUnit. It also lists its
 * makeup as candela and steradian over metre and metre, and resolves a display designator per
 * culture.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Collections.Generic;
using System.Globalization;

internal class IlluminanceLuxUnit : DimUnit {
    private IlluminanceLuxUnit() {}
    
    public override string Name {
        get { return "Lux"; }
    }
    public override DimUnitId Id { 
        get { return new DimUnitId{ Dimension = Dimension.Illuminance, UnitId = 0 }; } 
    }
    public override Type ValueType { 
        get { return typeof(IlluminanceLuxValue); } 
    }
    public override UnitSystem System { 
        get { return UnitSystem.SI; } 
    }
    public override Dimension Dimension { 
        get { return Dimension.Illuminance; } 
    }
    public override bool IsStandard { 
        get { return true; } 
    }
    public override string Designator { 
        get { return "lx"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||lx" }; } 
    }
    public override IDimUnit BaseUnit { 
        // Null: unlike the prefixed illuminance units, which return this class's Instance, lux has
        // no unit above it.
        get { return null; } 
    }
    public override IReadOnlyList<IDimUnit> NumeratorUnits { 
        get { return numeratorUnits; } 
    }
    public override IReadOnlyList<IDimUnit> DenominatorUnits { 
        get { return denominatorUnits; } 
    }
    public override decimal Scale { 
        get { return 1.0M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // Reference point for ordering: the prefixed units beside it sit at 100 plus their UnitId.
        get { return 100; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Only the very InvariantCulture object skips the resource lookup; null uses
        // DimPreferences.ActualCurrentCulture.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Lux_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Lux_DisplayDesignator", cultureInfo);
    }
    
    public static readonly IlluminanceLuxUnit Instance = new IlluminanceLuxUnit();
    
    private static List<IDimUnit> numeratorUnits = new List<IDimUnit>() { LuminousIntensityCandelaUnit.Instance, SolidAngleSteradianUnit.Instance };
    /// <summary>
    /// Metre appears twice so the denominator carries two metre factors, matching lx = cd·sr/m².
    /// </summary>
    private static List<IDimUnit> denominatorUnits = new List<IDimUnit>() { LengthMetreUnit.Instance, LengthMetreUnit.Instance };
}
