/*
 * Defines the nanocoulomb as one shared unit object that is a fraction of the coulomb, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeNanocoulombUnit : DimUnit
    {
        #region Implementation

        private ElectricChargeNanocoulombUnit()
        {
        }

        public static readonly ElectricChargeNanocoulombUnit Instance = new ElectricChargeNanocoulombUnit();

        public override string Name => "Nanocoulomb";

        /// <summary>
        /// UnitId -9 equals the power of ten in Scale (10^-9).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = -9 };

        public override global::System.Type ValueType => typeof(ElectricChargeNanocoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "nC";

        public override string[] DesPatterns => new[] { "||nC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit with a zero Offset: 1 nC corresponds to 0.000000001 C.
        /// </summary>
        public override decimal Scale => 0.000000001m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 91 is 100 minus 9, between pico's 88 and micro's 94.
        /// </summary>
        public override int DefaultOrdering => 91;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture is resolved to DimPreferences.ActualCurrentCulture, so callers can
            // omit the argument and still get a localized designator.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Nanocoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Nanocoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
