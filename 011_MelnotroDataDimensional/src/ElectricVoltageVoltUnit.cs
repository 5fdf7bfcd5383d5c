/*
 * Provides the volt as one shared unit object for electric voltage. It is composed from kilogram,
 * metre, second and ampere units split into a numerator list and a denominator list. As the
 * reference unit it has no BaseUnit, a Scale of 1 and a zero Offset. Only the display designator
 * depends on culture, through resources.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricVoltageVoltUnit : DimUnit
    {
        #region Implementation

        private ElectricVoltageVoltUnit()
        {
        }

        public static readonly ElectricVoltageVoltUnit Instance = new ElectricVoltageVoltUnit();

        /// <summary>
        /// Repetition encodes powers: the kilogram once and the metre twice give kg·m² on top.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
        {
            MassKilogramUnit.Instance,
            LengthMetreUnit.Instance,
            LengthMetreUnit.Instance,
        };
        /// <summary>
        /// The second three times and the ampere once give s³·A below, so the whole unit reads
        /// kg·m²·s⁻³·A⁻¹. Removing one duplicate would change the dimension.
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit>
        {
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            ElectricCurrentAmpereUnit.Instance,
        };

        public override string Name => "Volt";

        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricVoltage, UnitId = 0 };

        public override global::System.Type ValueType => typeof(ElectricVoltageVoltValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricVoltage;

        public override bool IsStandard => true;

        public override string Designator => "V";

        public override string[] DesPatterns => new[] { "||V" };

        /// <summary>
        /// Null because the volt is the reference unit itself, consistent with IsStandard being
        /// true.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        /// <summary>
        /// Unlike the coulomb, which exposes only numerator units, the volt also supplies a
        /// denominator list.
        /// </summary>
        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 0 here, while the coulomb in this set uses 100.
        /// </summary>
        public override int DefaultOrdering => 0;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // CultureInfo has no == overload, so only the CultureInfo.InvariantCulture instance
            // itself returns "V" without a lookup.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture uses DimPreferences.ActualCurrentCulture; any other culture goes to
            // the lookup as given.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricVoltage_Units_Volt_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricVoltage_Units_Volt_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
