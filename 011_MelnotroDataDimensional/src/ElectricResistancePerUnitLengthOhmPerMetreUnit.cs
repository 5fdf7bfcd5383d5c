/*
 * Defines ohm per metre, the standard unit of electric resistance per unit length and the end of
 * the BaseUnit chain for this dimension. Unlike the other units shown, it reports IsStandard true,
 * has a null BaseUnit and a Scale of one. It also lists its make-up in base units through
 * NumeratorUnits and DenominatorUnits. Those two lists are static and are filled during type
 * initialisation from the Instance fields of the kilogram, metre, second and ampere units.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthOhmPerMetreUnit : DimUnit
    {
        /// <summary>
        /// Kilogram and metre go above the line: ohm per metre is kg·m²·s⁻³·A⁻² divided by one
        /// metre, which leaves kg·m.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>() { MassKilogramUnit.Instance, LengthMetreUnit.Instance };
        /// <summary>
        /// A repeated entry stands for a power, so three seconds and two amperes give s³·A².
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit>() { TimeSecondUnit.Instance, TimeSecondUnit.Instance, TimeSecondUnit.Instance, ElectricCurrentAmpereUnit.Instance, ElectricCurrentAmpereUnit.Instance };
    
        private ElectricResistancePerUnitLengthOhmPerMetreUnit()
        {
        }
    
        public override string Name
        {
            get
            {
                return "OhmPerMetre";
            }
        }
    
        public override DimUnitId Id
        {
            get
            {
                return new DimUnitId { Dimension = Dimension.ElectricResistancePerUnitLength, UnitId = 0 };
            }
        }
    
        public override Type ValueType
        {
            get
            {
                return typeof(ElectricResistancePerUnitLengthOhmPerMetreValue);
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
                return true;
            }
        }
    
        public override string Designator
        {
            get
            {
                return "ohm/m";
            }
        }

        public override String[] DesPatterns
        {
            get
            {
                return new String[] { "||ohm/m" };
            }
        }
        public override IDimUnit BaseUnit
        {
            get
            {
                // Null ends the chain, so code walking BaseUnit upward from any resistance unit
                // shown stops here.
                return null;
            }
        }

        public override IReadOnlyList<IDimUnit> NumeratorUnits
        {
            get
            {
                // This returns the shared static list itself, typed as IReadOnlyList so callers
                // see it without Add or Remove.
                return numeratorUnits;
            }
        }

        public override IReadOnlyList<IDimUnit> DenominatorUnits
        {
            get
            {
                return denominatorUnits;
            }
        }

        public static readonly ElectricResistancePerUnitLengthOhmPerMetreUnit Instance = new ElectricResistancePerUnitLengthOhmPerMetreUnit();
    
        public override decimal Scale
        {
            get
            {
                // The factor is one against itself, since nothing lies further up the chain.
                return 1.0m;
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
                return 100;
            }
        }
    
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Reference equality with the InvariantCulture singleton selects the fixed ASCII text.
            if ((cultureInfo == CultureInfo.InvariantCulture))
            {
                return this.Designator;
            }
    
            if ((cultureInfo == null))
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_OhmPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
    
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_OhmPerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
