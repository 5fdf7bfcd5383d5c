/*
 * Defines the picocoulomb as one shared unit object that is a fraction of the coulomb, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargePicocoulombUnit : DimUnit
    {
        #region Implementation

        /// <summary>
        /// The private constructor leaves Instance as the only object of this class, so every use
        /// shares it.
        /// </summary>
        private ElectricChargePicocoulombUnit()
        {
        }

        public static readonly ElectricChargePicocoulombUnit Instance = new ElectricChargePicocoulombUnit();

        public override string Name => "Picocoulomb";

        /// <summary>
        /// UnitId -12 equals the power of ten in Scale (10^-12).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = -12 };

        public override global::System.Type ValueType => typeof(ElectricChargePicocoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "pC";

        public override string[] DesPatterns => new[] { "||pC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit: 1 pC corresponds to 0.000000000001 C, and Offset stays zero.
        /// </summary>
        public override decimal Scale => 0.000000000001m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 88 is 100 minus 12, following the coulomb's 100 plus the prefix exponent.
        /// </summary>
        public override int DefaultOrdering => 88;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // This is a reference check, so only the InvariantCulture instance returns "pC"
            // without a lookup.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Picocoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Picocoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
