/*
 * Defines the teracoulomb as one shared unit object scaled from the coulomb, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeTeracoulombUnit : DimUnit
    {
        #region Implementation

        private ElectricChargeTeracoulombUnit()
        {
        }

        public static readonly ElectricChargeTeracoulombUnit Instance = new ElectricChargeTeracoulombUnit();

        public override string Name => "Teracoulomb";

        /// <summary>
        /// UnitId 12 equals the power of ten in Scale (10^12), the largest exponent in this charge
        /// set.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = 12 };

        public override global::System.Type ValueType => typeof(ElectricChargeTeracoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "TC";

        /// <summary>
        /// The expression body builds a new array on each read, so a caller that changes it affects
        /// no other caller.
        /// </summary>
        public override string[] DesPatterns => new[] { "||TC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// The integer literal fits decimal exactly: 1 TC corresponds to 1,000,000,000,000 C.
        /// </summary>
        public override decimal Scale => 1000000000000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 112 is 100 plus 12, the highest ordering among the charge units shown.
        /// </summary>
        public override int DefaultOrdering => 112;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture falls back to DimPreferences.ActualCurrentCulture; any other
            // non-invariant culture is passed through.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Teracoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Teracoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
