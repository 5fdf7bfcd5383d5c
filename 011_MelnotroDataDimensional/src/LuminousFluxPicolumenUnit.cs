/*
 * Defines picolumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance, Scale
 * 1E-12 with zero offset, designator "plm", and a per-culture display designator.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxPicolumenUnit : DimUnit {
    private LuminousFluxPicolumenUnit() {}
    
    public override string Name {
        get { return "Picolumen"; }
    }
    public override DimUnitId Id { 
        // UnitId -12 matches the exponent of Scale 1E-12, as with picolux in the illuminance
        // dimension.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = -12 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxPicolumenValue); } 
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
        get { return "plm"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||plm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        // Same value as 0.000000000001M; written in exponent form like picolux.
        get { return 1E-12M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + UnitId = 88, three below nanolumen at 91.
        get { return 88; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Identity comparison: only the InvariantCulture singleton returns Designator directly;
        // null is replaced by DimPreferences.ActualCurrentCulture, other cultures are passed
        // through.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Picolumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Picolumen_DisplayDesignator", cultureInfo);
    }
    
    /// <summary>
    /// The only object of this class; the private constructor permits no other.
    /// </summary>
    public static readonly LuminousFluxPicolumenUnit Instance = new LuminousFluxPicolumenUnit();
}
