/*
 * Defines megalumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance, Scale
 * 1,000,000 with zero offset, designator "Mlm" (capital M, unlike "mlm" for millilumen), and a
 * per-culture display designator.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxMegalumenUnit : DimUnit {
    private LuminousFluxMegalumenUnit() {}
    
    public override string Name {
        get { return "Megalumen"; }
    }
    public override DimUnitId Id { 
        // UnitId 6 is the exponent of Scale 10^6; a new DimUnitId is returned each read.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = 6 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxMegalumenValue); } 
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
        get { return "Mlm"; } 
    }
    public override string[] DesPatterns { 
        // Differs from the millilumen pattern only in the case of its first letter.
        get { return new string[] { @"||Mlm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 1000000M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + 6 = 106, between kilolumen 103 and gigalumen 109.
        get { return 106; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Only the exact InvariantCulture object returns Designator; null is replaced by
        // DimPreferences.ActualCurrentCulture, other cultures go straight to the lookup.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Megalumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Megalumen_DisplayDesignator", cultureInfo);
    }
    
    public static readonly LuminousFluxMegalumenUnit Instance = new LuminousFluxMegalumenUnit();
}
