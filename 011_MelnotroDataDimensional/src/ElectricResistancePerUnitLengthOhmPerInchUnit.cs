/*
 * Defines ohm per inch, the imperial unit that the milli, micro, nano and pico per-inch resistance
 * units shown use as their BaseUnit. It is a non-standard unit whose BaseUnit is ohm per metre, so
 * it links the per-inch family to the SI standard. Like the other units, it is a stateless
 * singleton whose properties return constants.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthOhmPerInchUnit : DimUnit
    {
    
        private ElectricResistancePerUnitLengthOhmPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "OhmPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is combined with the dimension on each read; no other resistance unit shown
                // uses 100.
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = 100 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthOhmPerInchValue);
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
                return "ohm/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||ohm/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                // This is the step that carries every per-inch resistance unit shown over to the
                // SI standard unit.
                return ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance;
            }
        }
    
        public static readonly ElectricResistancePerUnitLengthOhmPerInchUnit Instance = new ElectricResistancePerUnitLengthOhmPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // The value equals 1 / 0.0254, the number of inches in a metre, so 1 ohm per inch
                // matches about 39.37 ohm per metre and 2 ohm per inch about 78.74.
                return 39.370078740157480314960629921m;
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
                // This is the ordering key; the per-inch resistance units shown use 188 to 200,
                // and this unit takes the top value.
                return 200;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Because CultureInfo has no == overload, a separately created invariant instance
            // fails this test and goes to the resource lookup.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_OhmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_OhmPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
