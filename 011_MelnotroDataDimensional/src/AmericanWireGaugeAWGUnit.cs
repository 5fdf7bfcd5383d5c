/*
 * Describes the AWG unit of the American wire gauge dimension as one shared object with fixed
 * metadata: identifier, value type, unit system, designator, parse pattern, scale and offset. It
 * also looks up a culture-aware display designator. As the standard unit it has no base unit,
 * scale 1 and offset 0, and uses UnitId 0 with ordering 100.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class AmericanWireGaugeAWGUnit : DimUnit
    {
        private AmericanWireGaugeAWGUnit() { }

        /// <summary>
        /// The private constructor leaves this field as the only instance, so every caller shares
        /// one object.
        /// </summary>
        public static readonly AmericanWireGaugeAWGUnit Instance = new AmericanWireGaugeAWGUnit();

        public override string Name => "AWG";

        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.AmericanWireGauge,
            UnitId = 0
        };

        public override Type ValueType => typeof(AmericanWireGaugeAWGValue);

        public override UnitSystem System => UnitSystem.Imperial;

        public override Dimension Dimension => Dimension.AmericanWireGauge;

        public override bool IsStandard => true;

        public override string Designator => "AWG";

        public override string[] DesPatterns => new[] { "||AWG" };

        public override IDimUnit BaseUnit => null;

        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 100;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Matches only the InvariantCulture object itself; a different CultureInfo equal to it
            // in value still goes on to the resource lookup.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_AmericanWireGauge_Units_AWG_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_AmericanWireGauge_Units_AWG_DisplayDesignator", cultureInfo);
        }
    }
}
