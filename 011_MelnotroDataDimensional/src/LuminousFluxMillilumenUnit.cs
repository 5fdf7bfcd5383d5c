/*
 * Defines millilumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance,
 * Scale 0.001 with zero offset, designator "mlm" (lowercase m, where megalumen uses "Mlm"), and a
 * culture-dependent display designator.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxMillilumenUnit : DimUnit {
    private LuminousFluxMillilumenUnit() {}
    
    public override string Name {
        get { return "Millilumen"; }
    }
    public override DimUnitId Id { 
        // UnitId -3 matches Scale 0.001 = 10^-3.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = -3 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxMillilumenValue); } 
    }
    public override UnitSystem System { 
        get { return UnitSystem.SI; } 
    }
    public override Dimension Dimension { 
        get { return Dimension.LuminousFlux; } 
    }
    public override bool IsStandard { 
        // False for each prefixed unit in these classes; of them only lux returns true.
        get { return false; } 
    }
    public override string Designator { 
        get { return "mlm"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||mlm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 0.001M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 plus UnitId (-3) is 97.
        get { return 97; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Only the exact InvariantCulture instance returns Designator; null becomes
        // DimPreferences.ActualCurrentCulture; any other culture is passed to the resource lookup
        // as is.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Millilumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Millilumen_DisplayDesignator", cultureInfo);
    }
    
    /// <summary>
    /// Built once when the class is initialized; the private constructor allows no other.
    /// </summary>
    public static readonly LuminousFluxMillilumenUnit Instance = new LuminousFluxMillilumenUnit();
}
