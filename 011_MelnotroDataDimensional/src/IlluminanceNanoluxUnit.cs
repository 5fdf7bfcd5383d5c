/*
 * Defines nanolux as a single shared illuminance unit: lux as BaseUnit, Scale 0.000000001 (1E-9),
 * zero offset, designator "nlx", and a display designator that depends on the culture asked for.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class IlluminanceNanoluxUnit : DimUnit {
    private IlluminanceNanoluxUnit() {}
    
    public override string Name {
        get { return "Nanolux"; }
    }
    public override DimUnitId Id { 
        // UnitId -9 is the exponent of Scale; the pair stays in step across these prefixed units.
        get { return new DimUnitId{ Dimension = Dimension.Illuminance, UnitId = -9 }; } 
    }
    public override Type ValueType { 
        get { return typeof(IlluminanceNanoluxValue); } 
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
        get { return "nlx"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||nlx" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return IlluminanceLuxUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 0.000000001M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // Equals 100 + UnitId: 100 - 9 = 91.
        get { return 91; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Identity test, not culture equality: a separately created invariant CultureInfo is not
        // this object and falls through to the resource lookup.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            // With no culture given, the lookup uses DimPreferences.ActualCurrentCulture.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Nanolux_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Nanolux_DisplayDesignator", cultureInfo);
    }
    
    public static readonly IlluminanceNanoluxUnit Instance = new IlluminanceNanoluxUnit();
}
