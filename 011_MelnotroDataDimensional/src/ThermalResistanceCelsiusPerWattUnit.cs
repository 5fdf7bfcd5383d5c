/*
 * Describes the standard thermal-resistance unit, designated C/W, as one shared object with no
 * base unit, scale 1 and offset 0. It also records its makeup in base units as numerator and
 * denominator lists. Display text is the fixed designator for the invariant culture and a
 * localized resource string otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class ThermalResistanceCelsiusPerWattUnit : DimUnit
    {
        /// <summary>
        /// Each entry is one factor. A watt is kg·m²/s³, so temperature per watt becomes K·s³ over
        /// kg·m², which gives one kelvin and three seconds here.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit> {
ThermodynamicTemperatureKelvinUnit.Instance, 
TimeSecondUnit.Instance, 
TimeSecondUnit.Instance, 
TimeSecondUnit.Instance
};

        /// <summary>
        /// The kilogram appears once and the metre twice, for the kg·m² that the watt contributes
        /// to the denominator.
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit> {
MassKilogramUnit.Instance, 
LengthMetreUnit.Instance, 
LengthMetreUnit.Instance
};

        private ThermalResistanceCelsiusPerWattUnit() { }

        /// <summary>
        /// This is built after both static lists by textual initializer order, and only here, since
        /// the constructor is private.
        /// </summary>
        public static readonly ThermalResistanceCelsiusPerWattUnit Instance = new ThermalResistanceCelsiusPerWattUnit();

        public override string Name => "CelsiusPerWatt";

        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.ThermalResistance,
            UnitId = 0
        };

        public override Type ValueType => typeof(ThermalResistanceCelsiusPerWattValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ThermalResistance;

        public override bool IsStandard => true;

        public override string Designator => "C/W";

        public override string[] DesPatterns => new[] { "||C/W" };

        public override IDimUnit BaseUnit => null;

        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 100;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Reference comparison: only the InvariantCulture object itself returns "C/W" without
            // consulting resources.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_ThermalResistance_Units_CelsiusPerWatt_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_ThermalResistance_Units_CelsiusPerWatt_DisplayDesignator", cultureInfo);
        }
    }
}
