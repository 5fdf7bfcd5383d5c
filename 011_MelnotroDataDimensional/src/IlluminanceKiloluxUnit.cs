/*
 * Defines the kilolux as one shared illuminance unit object scaled from IlluminanceLuxUnit, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class IlluminanceKiloluxUnit : DimUnit
    {
        #region Implementation

        /// <summary>
        /// The private constructor leaves Instance as the only object of this class, so every use
        /// shares it.
        /// </summary>
        private IlluminanceKiloluxUnit()
        {
        }

        public static readonly IlluminanceKiloluxUnit Instance = new IlluminanceKiloluxUnit();

        public override string Name => "Kilolux";

        /// <summary>
        /// UnitId 3 equals the power of ten in Scale (10^3).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Illuminance, UnitId = 3 };

        public override global::System.Type ValueType => typeof(IlluminanceKiloluxValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Illuminance;

        public override bool IsStandard => false;

        public override string Designator => "klx";

        public override string[] DesPatterns => new[] { "||klx" };

        public override IDimUnit BaseUnit => IlluminanceLuxUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit: 4 klx corresponds to 4 × 1000 = 4000 lx.
        /// </summary>
        public override decimal Scale => 1000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 103 is 100 plus 3, matching the kilocoulomb's ordering.
        /// </summary>
        public override int DefaultOrdering => 103;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture falls back to DimPreferences.ActualCurrentCulture before the lookup.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Kilolux_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Kilolux_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
