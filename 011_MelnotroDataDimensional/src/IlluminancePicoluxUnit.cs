/*
 * Defines picolux as one shared illuminance unit: BaseUnit lux, Scale 1E-12 with zero offset,
 * designator "plx", and a per-culture display designator read from resources.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class IlluminancePicoluxUnit : DimUnit {
    /// <summary>
    /// Private, leaving Instance as the sole object of this class.
    /// </summary>
    private IlluminancePicoluxUnit() {}
    
    public override string Name {
        get { return "Picolux"; }
    }
    public override DimUnitId Id { 
        // UnitId -12 matches Scale 1E-12; Dimension here equals the Dimension property below.
        get { return new DimUnitId{ Dimension = Dimension.Illuminance, UnitId = -12 }; } 
    }
    public override Type ValueType { 
        get { return typeof(IlluminancePicoluxValue); } 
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
        get { return "plx"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||plx" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return IlluminanceLuxUnit.Instance; } 
    }
    public override decimal Scale { 
        // Exact in decimal: 1E-12M holds the value 10^-12 with no binary rounding.
        get { return 1E-12M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 plus UnitId: 100 - 12 = 88, three below nanolux at 91.
        get { return 88; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Only the identical InvariantCulture object returns Designator unchanged; null uses
        // DimPreferences.ActualCurrentCulture.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Picolux_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Picolux_DisplayDesignator", cultureInfo);
    }
    
    public static readonly IlluminancePicoluxUnit Instance = new IlluminancePicoluxUnit();
}
