using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implements the Femtoohm unit in the Electric Resistance dimension.
    /// </summary>
    internal class ElectricResistanceFemtoohmUnit : DimUnit
    {
        /// <summary>
        /// Singleton instance of the Femtoohm unit.
        /// </summary>
        public static readonly ElectricResistanceFemtoohmUnit Instance = new ElectricResistanceFemtoohmUnit();

        /// <summary>
        /// Private constructor to enforce singleton.
        /// </summary>
        private ElectricResistanceFemtoohmUnit() { }

        /// <summary>
        /// Name of the unit.
        /// </summary>
        public override string Name => "Femtoohm";

        /// <summary>
        /// Unique ID for unit identification.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricResistance, UnitId = -15 };

        /// <summary>
        /// Type of the value associated with this unit.
        /// </summary>
        public override Type ValueType => typeof(ElectricResistanceFemtoohmValue);

        /// <summary>
        /// Unit system (SI, etc.) this unit belongs to.
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension this unit measures (Resistance).
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricResistance;

        /// <summary>
        /// Indicates whether this is a standard unit.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Designator used to refer to this unit in code.
        /// </summary>
        public override string Designator => "fohm";

        /// <summary>
        /// Patterns for input designations.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||fohm" };

        /// <summary>
        /// Base unit against which this unit is measured (Ohm).
        /// </summary>
        public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;

        /// <summary>
        /// Conversion scale from base unit.
        /// </summary>
        public override decimal Scale => 0.000000000000001m;

        /// <summary>
        /// Offset applied after applying the scale.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Default ordering position for this unit.
        /// </summary>
        public override int DefaultOrdering => 85;

        /// <summary>
        /// Display the designator depending on culture settings.
        /// </summary>
        /// <param name="cultureInfo">Culture to use (optional).</param>
        /// <returns>The displayed designator.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // The localized text comes from this key for every culture other than the invariant
            // singleton. Null means DimPreferences.ActualCurrentCulture. Scale 0.000000000000001
            // is 1e-15, so 9 fohm is 0.000000000000009 ohm, and decimal holds that exactly.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricResistance_Units_Femtoohm_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
