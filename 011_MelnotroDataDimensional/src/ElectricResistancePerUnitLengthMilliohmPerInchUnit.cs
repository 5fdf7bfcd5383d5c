/*
 * Defines milli-ohm per inch, an imperial unit of electric resistance per unit length, as one
 * shared DimUnit instance. Its size is given through BaseUnit, here ohm per inch, together with
 * Scale and a zero Offset; ohm per inch then refers on to ohm per metre. GetDisplayDesignator
 * gives the fixed ASCII Designator for the invariant culture and a resource string otherwise.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthMilliohmPerInchUnit : DimUnit
    {
    
        private ElectricResistancePerUnitLengthMilliohmPerInchUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "MilliohmPerInch";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                // This is combined with Dimension in a fresh DimUnitId on every read; no other
                // resistance unit shown uses 97.
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = 97 };
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthMilliohmPerInchValue);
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
                // This is false here; among the resistance units shown, only ohm per metre reports
                // true.
                return false;
            }
        }
    
        public override String Designator
        {
            get
            {
                return "mohm/in";
            }
        }
    
        public override String[] DesPatterns
        {
            get
            {
                return new String[]{ "||mohm/in" };
            }
        }
    
        public override IDimUnit BaseUnit
        {
            get
            {
                return ElectricResistancePerUnitLengthOhmPerInchUnit.Instance;
            }
        }
    
        public static readonly ElectricResistancePerUnitLengthMilliohmPerInchUnit Instance = new ElectricResistancePerUnitLengthMilliohmPerInchUnit();
    
        public override decimal Scale
        {
            get
            {
                // This is one thousandth against BaseUnit. Multiplying along the BaseUnit chain, 1
                // milli-ohm per inch is 0.001 × 39.370078… ≈ 0.03937 ohm per metre.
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
            // The == test compares references, so only the InvariantCulture singleton itself
            // returns the ASCII Designator.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return Designator;
            }
    
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MilliohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            // Any other culture is passed straight to the resource lookup under this unit's key.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MilliohmPerInch_DisplayDesignator", cultureInfo);
        }
    }
}
