/*
 * Defines the femtocoulomb as one shared unit object that is a fixed multiple of the coulomb, with
 * a culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeFemtocoulombUnit : DimUnit
    {
        #region Implementation

        private ElectricChargeFemtocoulombUnit()
        {
        }

        public static readonly ElectricChargeFemtocoulombUnit Instance = new ElectricChargeFemtocoulombUnit();

        public override string Name => "Femtocoulomb";

        /// <summary>
        /// UnitId -15 equals the power of ten in Scale (10^-15), the same exponent scheme the other
        /// charge prefixes in this set use.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = -15 };

        public override global::System.Type ValueType => typeof(ElectricChargeFemtocoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "fC";

        public override string[] DesPatterns => new[] { "||fC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit with a zero Offset: 1 fC corresponds to 0.000000000000001 C.
        /// </summary>
        public override decimal Scale => 0.000000000000001m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 85 is 100 minus 15, following the coulomb's 100 plus the prefix exponent.
        /// </summary>
        public override int DefaultOrdering => 85;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture falls back to DimPreferences.ActualCurrentCulture; any other
            // non-invariant culture goes to the lookup unchanged.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Femtocoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Femtocoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
