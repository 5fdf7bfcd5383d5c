/*
 * Provides the coulomb as one shared unit object for electric charge. It is built from the ampere
 * and the second, and it is the reference unit that the prefixed charge units name as BaseUnit.
 * Every property returns a fixed value, and only the display designator depends on culture,
 * through resources.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeCoulombUnit : DimUnit
    {
        #region Implementation

        private ElectricChargeCoulombUnit()
        {
        }

        public static readonly ElectricChargeCoulombUnit Instance = new ElectricChargeCoulombUnit();

        /// <summary>
        /// Ampere and second each appear once, so the unit reads A·s. Repeating an entry would
        /// raise the power of that factor.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
        {
            ElectricCurrentAmpereUnit.Instance,
            TimeSecondUnit.Instance,
        };

        public override string Name => "Coulomb";

        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = 0 };

        public override global::System.Type ValueType => typeof(ElectricChargeCoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => true;

        public override string Designator => "C";

        public override string[] DesPatterns => new[] { "||C" };

        /// <summary>
        /// Null because the coulomb is the reference unit rather than a multiple of another; this
        /// matches Scale 1 and Offset 0.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 100;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // CultureInfo does not overload ==, so this is a reference check. Only the
            // CultureInfo.InvariantCulture instance itself returns "C" directly; a separately
            // created invariant culture still goes to the resource lookup.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Coulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Coulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
