/*
 * Defines the teralux as one shared illuminance unit object scaled from IlluminanceLuxUnit, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class IlluminanceTeraluxUnit : DimUnit
    {
        #region Implementation

        private IlluminanceTeraluxUnit()
        {
        }

        public static readonly IlluminanceTeraluxUnit Instance = new IlluminanceTeraluxUnit();

        public override string Name => "Teralux";

        /// <summary>
        /// UnitId 12 equals the power of ten in Scale (10^12), the largest exponent among the lux
        /// units shown.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Illuminance, UnitId = 12 };

        public override global::System.Type ValueType => typeof(IlluminanceTeraluxValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Illuminance;

        public override bool IsStandard => false;

        public override string Designator => "Tlx";

        public override string[] DesPatterns => new[] { "||Tlx" };

        public override IDimUnit BaseUnit => IlluminanceLuxUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit: 1 Tlx corresponds to 1,000,000,000,000 lx, a value decimal
        /// holds exactly.
        /// </summary>
        public override decimal Scale => 1000000000000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 112 is 100 plus 12, matching the teracoulomb's ordering.
        /// </summary>
        public override int DefaultOrdering => 112;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // This is a reference check, so only the InvariantCulture instance returns "Tlx"
            // directly.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            // A null culture uses DimPreferences.ActualCurrentCulture; any other culture is passed
            // through unchanged.
            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Teralux_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Teralux_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
