/*
 * Defines picosecond per inch, an imperial unit of propagation delay, as a single shared DimUnit
 * instance. Second per inch serves as BaseUnit, and Scale states the factor to it with no Offset.
 * The other properties return constants used to identify, parse and display the unit, and
 * GetDisplayDesignator reads localised text from resources.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class PropagationDelayPicosecondPerInchUnit : DimUnit
    {
    
        private PropagationDelayPicosecondPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "PicosecondPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is paired with the dimension; the per-inch delay units shown use 88, 91, 94
                // and 97, each different.
                return new DimUnitId { Dimension = Dimension.PropagationDelay, UnitId = 88 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(PropagationDelayPicosecondPerInchValue);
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
                return "ps/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                // This holds the designator text after a "||" prefix and is returned in a new
                // array on every call.
                return new String[]{ "||ps/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                // This is resolved at call time, so the static Instance fields of the two classes
                // need no set start-up order.
                return PropagationDelaySecondPerInchUnit.Instance;
            }
        }
    
        public static readonly PropagationDelayPicosecondPerInchUnit Instance = new PropagationDelayPicosecondPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one trillionth against BaseUnit; 600 picoseconds per inch scales to
                // 0.0000000006 seconds per inch.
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
                return 3;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // With no culture, the current preferred culture from DimPreferences is used for the
            // same key.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_PicosecondPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_PicosecondPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
