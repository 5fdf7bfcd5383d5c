/*
 * Defines the millicoulomb as one shared unit object that is a thousandth of the coulomb, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeMillicoulombUnit : DimUnit
    {
        #region Implementation

        private ElectricChargeMillicoulombUnit()
        {
        }

        public static readonly ElectricChargeMillicoulombUnit Instance = new ElectricChargeMillicoulombUnit();

        public override string Name => "Millicoulomb";

        /// <summary>
        /// UnitId -3 equals the power of ten in Scale (10^-3).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = -3 };

        public override global::System.Type ValueType => typeof(ElectricChargeMillicoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "mC";

        /// <summary>
        /// The expression body builds a new array on each read, so a caller that changes it affects
        /// no other caller.
        /// </summary>
        public override string[] DesPatterns => new[] { "||mC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit with a zero Offset: 250 mC corresponds to 250 × 0.001 = 0.25 C.
        /// </summary>
        public override decimal Scale => 0.001m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 97 is 100 minus 3, ranking the unit just below the coulomb.
        /// </summary>
        public override int DefaultOrdering => 97;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture instance itself skips the resource lookup and returns
            // "mC".
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Millicoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Millicoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
