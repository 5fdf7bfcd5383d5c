/*
 * Defines femtolux as a single shared illuminance unit: fixed names and designators, SI system,
 * BaseUnit lux with Scale 1E-15 and no offset, plus a culture-dependent display designator. The
 * private constructor leaves Instance as the only object of this class.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;

internal class IlluminanceFemtoluxUnit : DimUnit {
    private IlluminanceFemtoluxUnit() {}
    
    public override string Name {
        get { return "Femtolux"; }
    }
    public override DimUnitId Id { 
        // Built anew on each read; UnitId -15 matches the exponent of Scale 1E-15.
        get { return new DimUnitId{ Dimension = Dimension.Illuminance, UnitId = -15 }; } 
    }
    public override Type ValueType { 
        get { return typeof(IlluminanceFemtoluxValue); } 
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
        get { return "flx"; } 
    }
    public override string[] DesPatterns { 
        get { return new string[] { @"||flx" }; } 
    }
    public override IDimUnit BaseUnit { 
        get { return IlluminanceLuxUnit.Instance; } 
    }
    public override decimal Scale { 
        get { return 1E-15M; } 
    }
    public override decimal Offset { 
        get { return 0.0M; } 
    }
    public override int DefaultOrdering {
        // In every one of these unit classes DefaultOrdering is 100 plus UnitId, so -15 gives 85.
        get { return 85; }
    }
    
    public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
        // Reference check: only the exact InvariantCulture object returns Designator directly;
        // other cultures, and null, use the resource lookup below.
        if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture)) {
            return Designator;
        }
        
        if (cultureInfo == null)
        {
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Femtolux_DisplayDesignator", DimPreferences.ActualCurrentCulture);
        }
        return ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Femtolux_DisplayDesignator", cultureInfo);
    }
    
    public static readonly IlluminanceFemtoluxUnit Instance = new IlluminanceFemtoluxUnit();
}
