/*
 * Defines nanolumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance, Scale
 * 0.000000001 (10^-9) with zero offset, designator "nlm", and a display designator chosen by
 * culture.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxNanolumenUnit : DimUnit {
    private LuminousFluxNanolumenUnit() {}
    
    public override string Name {
        get { return "Nanolumen"; }
    }
    public override DimUnitId Id { 
        // UnitId -9 is the exponent of Scale; Id and the Dimension property both give
        // LuminousFlux.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = -9 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxNanolumenValue); } 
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
        get { return "nlm"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||nlm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        // Nine decimal places; decimal holds it exactly.
        get { return 0.000000001M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + (-9) = 91.
        get { return 91; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // A reference check, so only CultureInfo.InvariantCulture itself returns Designator; a
        // culture object built separately for the invariant culture uses the lookup.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            // Null culture: DimPreferences.ActualCurrentCulture is used for the lookup.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Nanolumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Nanolumen_DisplayDesignator", cultureInfo);
    }
    
    public static readonly LuminousFluxNanolumenUnit Instance = new LuminousFluxNanolumenUnit();
}
