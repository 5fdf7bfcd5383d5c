using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implements the Microohm unit for electric resistance dimension.
    /// </summary>
    internal class ElectricResistanceMicroohmUnit : DimUnit
    {
        /// <summary>
        /// Singleton instance of the Microohm unit.
        /// </summary>
        public static readonly ElectricResistanceMicroohmUnit Instance = new ElectricResistanceMicroohmUnit();

        /// <summary>
        /// Private constructor to enforce singleton.
        /// </summary>
        private ElectricResistanceMicroohmUnit() { }

        /// <summary>
        /// Name of the unit.
        /// </summary>
        public override string Name => "Microohm";

        /// <summary>
        /// Unique ID for unit identification.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricResistance, UnitId = -6 };

        /// <summary>
        /// Type of the value associated with this unit.
        /// </summary>
        public override Type ValueType => typeof(ElectricResistanceMicroohmValue);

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
        public override string Designator => "uohm";

        /// <summary>
        /// Patterns for input designations.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||uohm" };

        /// <summary>
        /// Base unit against which this unit is measured (Ohm).
        /// </summary>
        public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;

        /// <summary>
        /// Conversion scale factor from base unit.
        /// </summary>
        public override decimal Scale => 0.000001m;

        /// <summary>
        /// Offset applied after applying the scale.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Default ordering position for this unit.
        /// </summary>
        public override int DefaultOrdering => 94;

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

            // The raw "uohm" is used only for the exact InvariantCulture instance. It uses an
            // ASCII "u" to match "||uohm". Null resolves to DimPreferences.ActualCurrentCulture.
            // Scale 0.000001 means 30 uohm is 0.00003 ohm. DefaultOrdering 94 is far from the
            // milliohm's 3.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricResistance_Units_Microohm_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
