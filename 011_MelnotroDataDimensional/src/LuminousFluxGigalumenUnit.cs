/*
 * Defines gigalumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance, Scale
 * 1,000,000,000 with zero offset, designator "Glm", and a per-culture display designator.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxGigalumenUnit : DimUnit {
    private LuminousFluxGigalumenUnit() {}
    
    public override string Name {
        get { return "Gigalumen"; }
    }
    public override DimUnitId Id { 
        // Positive UnitId 9 for a unit above its base, matching Scale 10^9.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = 9 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxGigalumenValue); } 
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
        get { return "Glm"; } 
    }
    public override string[] DesPatterns { 
        // New array on every read.
        get { return new string[] { @"||Glm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        // Greater than one, unlike the sub-lumen units whose Scale is below one.
        get { return 1000000000M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + 9 = 109, placing it after kilolumen 103 and megalumen 106.
        get { return 109; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Only the exact InvariantCulture instance returns Designator; a null culture is swapped
        // for DimPreferences.ActualCurrentCulture before the resource lookup.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Gigalumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Gigalumen_DisplayDesignator", cultureInfo);
    }
    
    public static readonly LuminousFluxGigalumenUnit Instance = new LuminousFluxGigalumenUnit();
}
