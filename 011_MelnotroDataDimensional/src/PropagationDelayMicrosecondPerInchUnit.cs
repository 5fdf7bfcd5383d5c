/*
 * Defines microsecond per inch, an imperial unit of propagation delay, as a single shared DimUnit
 * instance. BaseUnit is the second-per-inch unit, and Scale with a zero Offset gives this unit's
 * size against it. The remaining members return constant identity, unit-system and text data.
 * GetDisplayDesignator chooses between the ASCII Designator and a localised resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class PropagationDelayMicrosecondPerInchUnit : DimUnit
    {
    
        private PropagationDelayMicrosecondPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "MicrosecondPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // The UnitId 94 matches that of micro-ohm per inch, but the different Dimension
                // keeps the two DimUnitId values apart.
                return new DimUnitId { Dimension = Dimension.PropagationDelay, UnitId = 94 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(PropagationDelayMicrosecondPerInchValue);
            }
        }
    
        public override UnitSystem System
        {
            get
            {
                return UnitSystem.Imperial;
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
                return "us/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||us/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                return PropagationDelaySecondPerInchUnit.Instance;
            }
        }
    
        public static readonly PropagationDelayMicrosecondPerInchUnit Instance = new PropagationDelayMicrosecondPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one millionth against BaseUnit; 750 microseconds per inch scales to
                // 0.00075 seconds per inch.
                return 0.000001m;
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
                // This is the ordering key; the propagation delay units shown use 1 to 3 for the
                // nano and pico units and 194 and 197 for micro and milli.
                return 194;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // This is a reference equality test with the InvariantCulture singleton; a match
            // returns the ASCII Designator without a resource lookup.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // Without a culture, the lookup uses DimPreferences.ActualCurrentCulture.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_MicrosecondPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_MicrosecondPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
