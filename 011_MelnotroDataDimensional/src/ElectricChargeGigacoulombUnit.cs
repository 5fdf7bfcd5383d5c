/*
 * Defines the gigacoulomb as one shared unit object scaled from the coulomb, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeGigacoulombUnit : DimUnit
    {
        #region Implementation

        private ElectricChargeGigacoulombUnit()
        {
        }

        public static readonly ElectricChargeGigacoulombUnit Instance = new ElectricChargeGigacoulombUnit();

        public override string Name => "Gigacoulomb";

        /// <summary>
        /// UnitId 9 equals the power of ten in Scale (10^9).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = 9 };

        public override global::System.Type ValueType => typeof(ElectricChargeGigacoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "GC";

        /// <summary>
        /// The expression body builds a new array on each read, so a caller that changes its copy
        /// affects no other caller.
        /// </summary>
        public override string[] DesPatterns => new[] { "||GC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// The integer literal converts implicitly to decimal, so no m suffix is needed. For
        /// example, 1 GC corresponds to 1,000,000,000 C.
        /// </summary>
        public override decimal Scale => 1000000000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 109 is 100 plus 9, placing this unit after the coulomb's 100.
        /// </summary>
        public override int DefaultOrdering => 109;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture instance itself skips the resource lookup and returns
            // "GC".
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Gigacoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Gigacoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
