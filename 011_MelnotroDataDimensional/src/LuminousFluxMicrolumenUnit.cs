/*
 * Defines microlumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance,
 * Scale 0.000001 with zero offset, designator "ulm", and a display designator looked up per
 * culture.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxMicrolumenUnit : DimUnit {
    /// <summary>
    /// Private; the static Instance is the sole object.
    /// </summary>
    private LuminousFluxMicrolumenUnit() {}
    
    public override string Name {
        get { return "Microlumen"; }
    }
    public override DimUnitId Id { 
        // UnitId -6 equals the exponent of Scale 0.000001; microlux uses the same number in its
        // own dimension.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = -6 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxMicrolumenValue); } 
    }
    public override UnitSystem System { 
        get { return UnitSystem.SI; } 
    }
    public override Dimension Dimension { 
        get { return Dimension.LuminousFlux; } 
    }
    public override bool IsStandard { 
        get { return false; } 
    }
    public override string Designator { 
        get { return "ulm"; } 
    }
    public override string[] DesPatterns { 
        // Rebuilt on each read, so the array a caller gets is its own.
        get { return new string[] { @"||ulm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 0.000001M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + UnitId: 100 - 6 = 94.
        get { return 94; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Identity, not equality, with InvariantCulture decides the plain Designator; a null
        // culture is resolved through DimPreferences.ActualCurrentCulture.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Microlumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Microlumen_DisplayDesignator", cultureInfo);
    }
    
    public static readonly LuminousFluxMicrolumenUnit Instance = new LuminousFluxMicrolumenUnit();
}
