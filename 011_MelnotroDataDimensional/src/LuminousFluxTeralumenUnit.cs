/*
 * Defines teralumen, the largest luminous-flux unit among these classes, as one shared instance:
 * BaseUnit is the lumen unit's Instance, Scale 10^12 with zero offset, designator "Tlm", and a
 * per-culture display designator.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxTeralumenUnit : DimUnit {
    private LuminousFluxTeralumenUnit() {}
    
    public override string Name {
        get { return "Teralumen"; }
    }
    public override DimUnitId Id { 
        // UnitId 12 matches the exponent of Scale 1000000000000.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = 12 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxTeralumenValue); } 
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
        get { return "Tlm"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||Tlm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        // Thirteen digits, well within decimal range (about 7.9 × 10^28).
        get { return 1000000000000M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + 12 = 112, the highest DefaultOrdering among these unit classes.
        get { return 112; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Only the exact InvariantCulture object returns Designator; null becomes
        // DimPreferences.ActualCurrentCulture; any other culture goes to the lookup unchanged.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Teralumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Teralumen_DisplayDesignator", cultureInfo);
    }
    
    /// <summary>
    /// Sole instance; the private constructor allows no other.
    /// </summary>
    public static readonly LuminousFluxTeralumenUnit Instance = new LuminousFluxTeralumenUnit();
}
