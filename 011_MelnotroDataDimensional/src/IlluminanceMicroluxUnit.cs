/*
 * Defines microlux as the single shared illuminance unit for a millionth of a lux: BaseUnit lux,
 * Scale 0.000001, zero offset, designator "ulx", and a display designator looked up per culture.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class IlluminanceMicroluxUnit : DimUnit {
    /// <summary>
    /// Private, so Instance below is the only object of this class and references to it can be
    /// compared by identity.
    /// </summary>
    private IlluminanceMicroluxUnit() {}
    
    public override string Name {
        get { return "Microlux"; }
    }
    public override DimUnitId Id { 
        // UnitId -6 equals the power of ten in Scale (0.000001 = 1E-6); a new DimUnitId is made
        // per read.
        get { return new DimUnitId{ Dimension = Dimension.Illuminance, UnitId = -6 }; } 
    }
    public override Type ValueType { 
        get { return typeof(IlluminanceMicroluxValue); } 
    }
    public override UnitSystem System { 
        get { return UnitSystem.SI; } 
    }
    public override Dimension Dimension { 
        get { return Dimension.Illuminance; } 
    }
    public override bool IsStandard { 
        get { return false; } 
    }
    public override string Designator { 
        get { return "ulx"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||ulx" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return IlluminanceLuxUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 0.000001M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 plus UnitId: 100 + (-6) = 94, between millilux 97 and nanolux 91.
        get { return 94; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        // Null is replaced by DimPreferences.ActualCurrentCulture before the lookup.
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Microlux_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Microlux_DisplayDesignator", cultureInfo);
    }
    
    public static readonly IlluminanceMicroluxUnit Instance = new IlluminanceMicroluxUnit();
}
