/*
 * Defines the micro-ohm per inch unit of electric resistance per unit length as a single shared
 * DimUnit instance. Callers read its identity from Dimension and UnitId, its text from Designator,
 * DesPatterns and a culture-aware resource lookup, and its size from Scale and Offset relative to
 * BaseUnit. BaseUnit is the ohm-per-inch unit, which in turn points to ohm per metre.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthMicroohmPerInchUnit : DimUnit
    {
    
        private ElectricResistancePerUnitLengthMicroohmPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "MicroohmPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // A new DimUnitId is built on each read, and each resistance unit shown uses a
                // different UnitId.
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = 94 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthMicroohmPerInchValue);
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
                return "uohm/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||uohm/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                return ElectricResistancePerUnitLengthOhmPerInchUnit.Instance;
            }
        }
    
        /// <summary>
        /// The constructor is private, so this field holds the only object of this class.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthMicroohmPerInchUnit Instance = new ElectricResistancePerUnitLengthMicroohmPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one millionth against BaseUnit; with Offset zero, 250 micro-ohm per inch
                // scales to 0.00025 ohm per inch.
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
                return 194;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // CultureInfo has no == overload, so this compares references with the
            // InvariantCulture singleton; a match returns the plain Designator text.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            // With no culture given, the resource key is looked up in
            // DimPreferences.ActualCurrentCulture.
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MicroohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MicroohmPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
