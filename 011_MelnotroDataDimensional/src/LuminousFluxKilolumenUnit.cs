/*
 * Defines kilolumen as one shared luminous-flux unit: BaseUnit is the lumen unit's Instance, Scale
 * 1000 with zero offset, designator "klm", and a display designator chosen by culture.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class LuminousFluxKilolumenUnit : DimUnit {
    /// <summary>
    /// Private constructor; Instance below is the only object, so identity comparison against it is
    /// meaningful.
    /// </summary>
    private LuminousFluxKilolumenUnit() {}
    
    public override string Name {
        get { return "Kilolumen"; }
    }
    public override DimUnitId Id { 
        // UnitId 3 matches the exponent of Scale 1000 = 10^3.
        get { return new DimUnitId{ Dimension = Dimension.LuminousFlux, UnitId = 3 }; } 
    }
    public override Type ValueType { 
        get { return typeof(LuminousFluxKilolumenValue); } 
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
        get { return "klm"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||klm" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return LuminousFluxLumenUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 1000M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 + UnitId: 100 + 3 = 103.
        get { return 103; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // ReferenceEquals, not Equals: only the InvariantCulture singleton returns Designator; an
        // equal but distinct CultureInfo falls through.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        // No culture given: the lookup uses DimPreferences.ActualCurrentCulture.
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Kilolumen_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousFlux_Units_Kilolumen_DisplayDesignator", cultureInfo);
    }
    
    public static readonly LuminousFluxKilolumenUnit Instance = new LuminousFluxKilolumenUnit();
}
