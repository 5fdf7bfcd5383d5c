/*
 * Defines nano-ohm per inch, an imperial unit of electric resistance per unit length, as a single
 * shared DimUnit instance. Its size is stated in two steps through BaseUnit: from this unit to ohm
 * per inch by Scale, then from ohm per inch to ohm per metre. The other members supply identity,
 * unit system, parsing patterns and a localised display designator.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthNanoohmPerInchUnit : DimUnit
    {
    
        private ElectricResistancePerUnitLengthNanoohmPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "NanoohmPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is combined with Dimension.ElectricResistancePerUnitLength into a new
                // DimUnitId each time it is read.
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = 91 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthNanoohmPerInchValue);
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
                return Dimension.ElectricResistancePerUnitLength;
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
                return "nohm/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                // The array is built anew on each call, so the returned array is never shared
                // between callers.
                return new String[]{ "||nohm/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                return ElectricResistancePerUnitLengthOhmPerInchUnit.Instance;
            }
        }
    
        public static readonly ElectricResistancePerUnitLengthNanoohmPerInchUnit Instance = new ElectricResistancePerUnitLengthNanoohmPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one billionth against BaseUnit; 3 nano-ohm per inch scales to
                // 0.000000003 ohm per inch, about 0.000000118 ohm per metre after the next step.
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
                return 191;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // This is a reference test against the InvariantCulture singleton; a match skips the
            // resource lookup and returns Designator.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // Without a culture, the current preferred culture from DimPreferences is used.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_NanoohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_NanoohmPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
