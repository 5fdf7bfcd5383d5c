/*
 * Defines the gigalux as one shared illuminance unit object scaled from IlluminanceLuxUnit, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class IlluminanceGigaluxUnit : DimUnit
    {
        #region Implementation

        private IlluminanceGigaluxUnit()
        {
        }

        public static readonly IlluminanceGigaluxUnit Instance = new IlluminanceGigaluxUnit();

        public override string Name => "Gigalux";

        /// <summary>
        /// UnitId 9 equals the power of ten in Scale (10^9), the same scheme the charge prefixes
        /// use.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Illuminance, UnitId = 9 };

        public override global::System.Type ValueType => typeof(IlluminanceGigaluxValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Illuminance;

        public override bool IsStandard => false;

        public override string Designator => "Glx";

        /// <summary>
        /// The expression body builds a new array on each read, so a caller that changes it affects
        /// no other caller.
        /// </summary>
        public override string[] DesPatterns => new[] { "||Glx" };

        public override IDimUnit BaseUnit => IlluminanceLuxUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit with a zero Offset: 1 Glx corresponds to 1,000,000,000 lx.
        /// </summary>
        public override decimal Scale => 1000000000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 109 is 100 plus 9, matching the gigacoulomb's ordering.
        /// </summary>
        public override int DefaultOrdering => 109;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // This is a reference check, so only the InvariantCulture instance returns "Glx"
            // directly.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Gigalux_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Gigalux_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
