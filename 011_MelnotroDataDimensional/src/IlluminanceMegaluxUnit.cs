/*
 * Defines the megalux as one shared illuminance unit object scaled from IlluminanceLuxUnit, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class IlluminanceMegaluxUnit : DimUnit
    {
        #region Implementation

        private IlluminanceMegaluxUnit()
        {
        }

        public static readonly IlluminanceMegaluxUnit Instance = new IlluminanceMegaluxUnit();

        public override string Name => "Megalux";

        /// <summary>
        /// UnitId 6 equals the power of ten in Scale (10^6).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Illuminance, UnitId = 6 };

        public override global::System.Type ValueType => typeof(IlluminanceMegaluxValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Illuminance;

        public override bool IsStandard => false;

        public override string Designator => "Mlx";

        /// <summary>
        /// The expression body builds a new array on each read, so a caller that changes it affects
        /// no other caller.
        /// </summary>
        public override string[] DesPatterns => new[] { "||Mlx" };

        public override IDimUnit BaseUnit => IlluminanceLuxUnit.Instance;

        /// <summary>
        /// Factor against BaseUnit with a zero Offset: 1 Mlx corresponds to 1,000,000 lx.
        /// </summary>
        public override decimal Scale => 1000000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 106 is 100 plus 6, matching the megacoulomb's ordering.
        /// </summary>
        public override int DefaultOrdering => 106;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture instance itself skips the resource lookup and returns
            // "Mlx".
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Megalux_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_Illuminance_Units_Megalux_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
