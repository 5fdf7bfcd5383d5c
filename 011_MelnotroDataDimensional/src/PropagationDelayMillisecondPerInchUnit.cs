/*
 * Defines millisecond per inch, an imperial unit of propagation delay, as a stateless singleton
 * derived from DimUnit. It names second per inch as BaseUnit and states its size against it
 * through Scale, with Offset zero. Text forms come from the ASCII Designator, the DesPatterns
 * array and a resource string keyed by dimension and unit name.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class PropagationDelayMillisecondPerInchUnit : DimUnit
    {
    
        private PropagationDelayMillisecondPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "MillisecondPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is combined with Dimension.PropagationDelay in a new DimUnitId; 97 is also
                // used by milli-ohm per inch, in a different dimension.
                return new DimUnitId { Dimension = Dimension.PropagationDelay, UnitId = 97 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(PropagationDelayMillisecondPerInchValue);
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
                return "ms/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                // A fresh one-element array is returned on each call, so no caller can alter the
                // pattern seen by others.
                return new String[]{ "||ms/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                return PropagationDelaySecondPerInchUnit.Instance;
            }
        }
    
        /// <summary>
        /// The private constructor makes this the only instance of the class.
        /// </summary>
        public static readonly PropagationDelayMillisecondPerInchUnit Instance = new PropagationDelayMillisecondPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one thousandth against BaseUnit; 4 milliseconds per inch scales to 0.004
                // seconds per inch.
                return 0.001m;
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
                return 197;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture singleton passes this reference test.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_MillisecondPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            // Any explicit culture is used as given for the resource lookup.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_PropagationDelay_Units_MillisecondPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
