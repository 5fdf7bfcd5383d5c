/*
 * Defines milli-ohm per metre, an SI unit of electric resistance per unit length, as a single
 * shared DimUnit object. All properties return constants, so the object carries no state of its
 * own beyond its identity. Its BaseUnit is ohm per metre, and Scale with a zero Offset states its
 * size against that unit. GetDisplayDesignator adds culture-specific display text.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthMilliohmPerMetreUnit : DimUnit
    {
    
        private ElectricResistancePerUnitLengthMilliohmPerMetreUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "MilliohmPerMetre";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is paired with the dimension; -3 sits between the -6 of micro-ohm per metre
                // and the 0 of ohm per metre among the units shown.
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = -3 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthMilliohmPerMetreValue);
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
                return "mohm/m";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||mohm/m" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                return ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance;
            }
        }
    
        /// <summary>
        /// This is set once by the static field initialiser, and the private constructor blocks any
        /// second instance.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthMilliohmPerMetreUnit Instance = new ElectricResistancePerUnitLengthMilliohmPerMetreUnit();
    
        public override decimal Scale
        {
            get
            {
                // With Offset zero, 12 milli-ohm per metre scales to 0.012 ohm per metre.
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
                // This is the ordering key for this unit; the resistance units shown use values
                // from 94 to 200, with 97 here.
                return 97;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // This is reached only when no culture is given, and the lookup then uses
            // DimPreferences.ActualCurrentCulture.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MilliohmPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MilliohmPerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
