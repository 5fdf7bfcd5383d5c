/*
 * Defines femtolumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance,
 * Scale is 10^-15 with zero offset, designator "flm", and a display designator looked up per
 * culture.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxFemtolumenUnit : DimUnit {
    private LuminousFluxFemtolumenUnit() {}
    
    public override string Name {
        get { return "Femtolumen"; }
    }
    public override DimUnitId Id { 
        // UnitId -15 equals the exponent of Scale and matches femtolux; only the Dimension part of
        // the Id differs.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = -15 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxFemtolumenValue); } 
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
        get { return "flm"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||flm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        // Written out in full, this literal has the same value as the 1E-15M used by femtolux.
        get { return 0.000000000000001M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + UnitId = 85, the same rule as the other unit classes here.
        get { return 85; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Reference equality with InvariantCulture returns Designator; a null culture becomes
        // DimPreferences.ActualCurrentCulture first.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Femtolumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Femtolumen_DisplayDesignator", cultureInfo);
    }
    
    public static readonly LuminousFluxFemtolumenUnit Instance = new LuminousFluxFemtolumenUnit();
}
