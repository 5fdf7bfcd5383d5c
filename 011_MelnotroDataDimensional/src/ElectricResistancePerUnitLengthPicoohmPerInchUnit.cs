/*
 * Defines pico-ohm per inch, the smallest per-inch unit of electric resistance per unit length
 * shown, as a single shared DimUnit instance. Its Scale is stated against ohm per inch, which is
 * stated in turn against ohm per metre, so a value here reaches the standard unit in two steps.
 * Culture handling in GetDisplayDesignator matches the other units and differs only in the
 * resource key.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthPicoohmPerInchUnit : DimUnit
    {
    
        private ElectricResistancePerUnitLengthPicoohmPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "PicoohmPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is paired with the dimension; 88 is the lowest UnitId among the per-inch
                // resistance units shown.
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = 88 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthPicoohmPerInchValue);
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
                return "pohm/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||pohm/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                // This is evaluated per call, so no static field refers to ohm per inch at type
                // initialisation.
                return ElectricResistancePerUnitLengthOhmPerInchUnit.Instance;
            }
        }
    
        public static readonly ElectricResistancePerUnitLengthPicoohmPerInchUnit Instance = new ElectricResistancePerUnitLengthPicoohmPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one trillionth against BaseUnit; 5 pico-ohm per inch scales to
                // 0.000000000005 ohm per inch.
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
                // This is the lowest ordering key among the per-inch resistance units shown.
                return 188;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture singleton itself matches, since == on CultureInfo compares
            // references.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // A null culture is replaced by DimPreferences.ActualCurrentCulture before the same
            // key is looked up.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_PicoohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_PicoohmPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
