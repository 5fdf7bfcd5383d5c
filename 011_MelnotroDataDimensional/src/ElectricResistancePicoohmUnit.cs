using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implement the Picoohm unit in the Electric Resistance dimension.
    /// </summary>
    internal class ElectricResistancePicoohmUnit : DimUnit
    {
        /// <summary>
        /// Singleton instance of the Picoohm unit.
        /// </summary>
        public static readonly ElectricResistancePicoohmUnit Instance = new ElectricResistancePicoohmUnit();

        /// <summary>
        /// Private constructor to enforce singleton.
        /// </summary>
        private ElectricResistancePicoohmUnit() { }

        /// <summary>
        /// Name of the unit.
        /// </summary>
        public override string Name => "Picoohm";

        /// <summary>
        /// Unique ID for unit identification.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricResistance, UnitId = -12 };

        /// <summary>
        /// Type of the value associated to the unit.
        /// </summary>
        public override Type ValueType => typeof(ElectricResistancePicoohmValue);

        /// <summary>
        /// Unit system (SI) the unit belongs to.
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension this unit measures (Resistance).
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricResistance;

        /// <summary>
        /// Indicates whether the unit is a standard unit.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Designator used to refer to this unit in input.
        /// </summary>
        public override string Designator => "pohm";

        /// <summary>
        /// Patterns for accepted input as designators.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||pohm" };

        /// <summary>
        /// Base unit of conversion (Ohm).
        /// </summary>
        public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;

        /// <summary>
        /// Conversion scale from base unit.
        /// </summary>
        public override decimal Scale => 1e-12m;

        /// <summary>
        /// Conversion offset.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Default ordering position for this unit.
        /// </summary>
        public override int DefaultOrdering => 88;

        /// <summary>
        /// Display the designator depending on the culture settings.
        /// </summary>
        /// <param name="cultureInfo">Culture to use (optional).</param>
        /// <returns>Displayed designator.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // Only InvariantCulture, compared by reference, returns "pohm", which matches
            // "||pohm". Null falls back to DimPreferences.ActualCurrentCulture. Scale 1e-12 means
            // 6 pohm is 0.000000000006 ohm. DefaultOrdering 88 is the same value the picovolt
            // uses.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricResistance_Units_Picoohm_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
