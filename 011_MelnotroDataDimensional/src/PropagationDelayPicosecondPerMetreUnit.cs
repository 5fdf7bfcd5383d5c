/*
 * Defines picosecond per metre, the one SI unit of propagation delay shown, as a single shared
 * DimUnit instance. Unlike the per-inch delay units, it uses second per metre as BaseUnit, and its
 * Scale with a zero Offset gives its size against that unit. Text forms come from the ASCII
 * Designator, the DesPatterns array and a culture-aware resource lookup.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class PropagationDelayPicosecondPerMetreUnit : DimUnit
    {
    
        private PropagationDelayPicosecondPerMetreUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "PicosecondPerMetre";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is paired with Dimension.PropagationDelay; -12 differs from each per-inch
                // delay unit shown.
                return new DimUnitId { Dimension = Dimension.PropagationDelay, UnitId = -12 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(PropagationDelayPicosecondPerMetreValue);
            }
        }
    
        public override UnitSystem System
        {
            get
            {
                return UnitSystem.SI;
            }
        }
    
        public override Dimension Dimension
        {
            get
            {
                return Dimension.PropagationDelay;
            }
        }
    
        public override bool IsStandard
        {
            get
            {
                return false;
            }
        }
    
        public override String Designator
        {
            get
            {
                return "ps/m";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||ps/m" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                // The base is second per metre, not second per inch as for the per-inch delay
                // units shown.
                return PropagationDelaySecondPerMetreUnit.Instance;
            }
        }
    
        public static readonly PropagationDelayPicosecondPerMetreUnit Instance = new PropagationDelayPicosecondPerMetreUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one trillionth against BaseUnit; 5000 picoseconds per metre scales to
                // 0.000000005 seconds per metre.
                return 0.000000000001m;
            }
        }
    
        public override decimal Offset
        {
            get
            {
                return 0.0m;
            }
        }
    
        public override int DefaultOrdering
        {
            get
            {
                // This is the lowest ordering key among the propagation delay units shown.
                return 1;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // This is a reference test against the InvariantCulture singleton, which returns the
            // ASCII Designator on a match.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // Null falls back to DimPreferences.ActualCurrentCulture for the lookup.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_PicosecondPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_PicosecondPerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
