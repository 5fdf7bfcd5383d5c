/*
 * Defines nanosecond per inch, an imperial unit of propagation delay, as a single shared DimUnit
 * instance. Its size is given against second per inch through Scale with a zero Offset, and its
 * identity through Dimension plus UnitId. GetDisplayDesignator returns either the fixed Designator
 * or a culture-specific string for display.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class PropagationDelayNanosecondPerInchUnit : DimUnit
    {
    
        private PropagationDelayNanosecondPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "NanosecondPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // UnitId 91 is shared with nano-ohm per inch, and the Dimension field separates
                // the two.
                return new DimUnitId { Dimension = Dimension.PropagationDelay, UnitId = 91 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(PropagationDelayNanosecondPerInchValue);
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
                // This is false, as for every propagation delay unit shown.
                return false;
            }
        }
    
        public override String Designator
        {
            get
            {
                return "ns/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||ns/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                return PropagationDelaySecondPerInchUnit.Instance;
            }
        }
    
        public static readonly PropagationDelayNanosecondPerInchUnit Instance = new PropagationDelayNanosecondPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one billionth against BaseUnit; 20 nanoseconds per inch scales to
                // 0.00000002 seconds per inch.
                return 0.000000001m;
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
                // The ordering key is 2, between picosecond per metre at 1 and picosecond per inch
                // at 3 among the units shown.
                return 2;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // CultureInfo has no == overload, so this is a reference test against the
            // InvariantCulture singleton.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // A null argument is replaced by DimPreferences.ActualCurrentCulture.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_NanosecondPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_NanosecondPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
