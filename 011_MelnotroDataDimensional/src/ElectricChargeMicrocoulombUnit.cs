/*
 * Defines the microcoulomb as one shared unit object that is a fraction of the coulomb, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeMicrocoulombUnit : DimUnit
    {
        #region Implementation

        private ElectricChargeMicrocoulombUnit()
        {
        }

        public static readonly ElectricChargeMicrocoulombUnit Instance = new ElectricChargeMicrocoulombUnit();

        public override string Name => "Microcoulomb";

        /// <summary>
        /// UnitId -6 equals the power of ten in Scale (10^-6).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = -6 };

        public override global::System.Type ValueType => typeof(ElectricChargeMicrocoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        /// <summary>
        /// Uses the ASCII letter u. The displayed form comes from resources through
        /// GetDisplayDesignator and may differ.
        /// </summary>
        public override string Designator => "uC";

        public override string[] DesPatterns => new[] { "||uC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit: 1 uC corresponds to 0.000001 C, and 500 uC to 0.0005 C.
        /// </summary>
        public override decimal Scale => 0.000001m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 94 is 100 minus 6, following the coulomb's 100 plus the prefix exponent.
        /// </summary>
        public override int DefaultOrdering => 94;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture falls back to DimPreferences.ActualCurrentCulture; any other
            // non-invariant culture is used as given.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Microcoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Microcoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
