/*
 * Defines the kilocoulomb as one shared unit object that is a thousandfold multiple of the
 * coulomb, with a culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeKilocoulombUnit : DimUnit
    {
        #region Implementation

        /// <summary>
        /// The private constructor leaves Instance as the only object of this class, so every use
        /// shares it.
        /// </summary>
        private ElectricChargeKilocoulombUnit()
        {
        }

        public static readonly ElectricChargeKilocoulombUnit Instance = new ElectricChargeKilocoulombUnit();

        public override string Name => "Kilocoulomb";

        /// <summary>
        /// UnitId 3 equals the power of ten in Scale (10^3).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = 3 };

        public override global::System.Type ValueType => typeof(ElectricChargeKilocoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "kC";

        public override string[] DesPatterns => new[] { "||kC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit with a zero Offset: 2.5 kC corresponds to 2.5 × 1000 = 2500 C.
        /// </summary>
        public override decimal Scale => 1000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 103 is 100 plus 3, ranking the unit just above the coulomb.
        /// </summary>
        public override int DefaultOrdering => 103;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture is resolved to DimPreferences.ActualCurrentCulture before the lookup.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Kilocoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Kilocoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
