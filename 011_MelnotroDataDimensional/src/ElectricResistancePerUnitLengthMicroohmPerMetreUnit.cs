/*
 * Defines micro-ohm per metre, an SI unit of electric resistance per unit length, as a single
 * shared DimUnit instance. Every descriptive property returns a constant. GetDisplayDesignator
 * picks between the ASCII Designator and a localised string. BaseUnit points directly at ohm per
 * metre, the standard unit of this dimension, so one Scale step reaches the end of the chain.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthMicroohmPerMetreUnit : DimUnit
    {
    
        private ElectricResistancePerUnitLengthMicroohmPerMetreUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "MicroohmPerMetre";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is paired with the Dimension to identify the unit; this SI micro unit uses
                // -6 and the standard ohm-per-metre unit uses 0.
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = -6 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthMicroohmPerMetreValue);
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
                return "uohm/m";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                // A new array is returned on each call, so a caller that edits it cannot change
                // what later callers receive.
                return new String[]{ "||uohm/m" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                // This is read when the getter runs, not during static setup, so it does not
                // depend on which singleton is created first.
                return ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance;
            }
        }
    
        public static readonly ElectricResistancePerUnitLengthMicroohmPerMetreUnit Instance = new ElectricResistancePerUnitLengthMicroohmPerMetreUnit();
    
        public override decimal Scale
        {
            get
            {
                // With Offset zero, 40 micro-ohm per metre scales to 0.00004 ohm per metre.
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
                return 94;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // Null is tested after the invariant check, and the current preferred culture stands
            // in for it.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MicroohmPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MicroohmPerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
