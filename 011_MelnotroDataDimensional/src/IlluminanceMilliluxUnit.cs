/*
 * Defines millilux as one shared illuminance unit: Scale 0.001 against BaseUnit lux with zero
 * offset, designator "mlx", and a culture-specific display designator taken from resources.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class IlluminanceMilliluxUnit : DimUnit {
    private IlluminanceMilliluxUnit() {}
    
    public override string Name {
        get { return "Millilux"; }
    }
    public override DimUnitId Id { 
        // Fresh DimUnitId per read; UnitId -3 matches Scale 0.001 = 1E-3.
        get { return new DimUnitId{ Dimension = Dimension.Illuminance, UnitId = -3 }; } 
    }
    public override Type ValueType { 
        get { return typeof(IlluminanceMilliluxValue); } 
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
        get { return "mlx"; } 
    }
    public override string[] DesPatterns { 
        // A new array each read, so changes a caller makes to it are not seen by later reads.
        get { return new string[] { @"||mlx" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return IlluminanceLuxUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 0.001M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // 100 plus UnitId (-3) gives 97, the closest of the prefixed illuminance units to lux at
        // 100.
        get { return 97; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Compared by reference: only the InvariantCulture object itself returns Designator; a
        // null argument uses DimPreferences.ActualCurrentCulture, any other culture is passed to
        // the lookup as given.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Millilux_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Millilux_DisplayDesignator", cultureInfo);
    }
    
    public static readonly IlluminanceMilliluxUnit Instance = new IlluminanceMilliluxUnit();
}
