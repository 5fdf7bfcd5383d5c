using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implementation of the Nanoohm unit for Electric Resistance dimension.
    /// </summary>
    internal class ElectricResistanceNanoohmUnit : DimUnit
    {
        /// <summary>
        /// The singleton instance of the Nanoohm unit.
        /// </summary>
        public static readonly ElectricResistanceNanoohmUnit Instance = new ElectricResistanceNanoohmUnit();

        /// <summary>
        /// Private constructor to enforce singleton.
        /// </summary>
        private ElectricResistanceNanoohmUnit() { }

        /// <summary>
        /// Name of the unit.
        /// </summary>
        public override string Name => "Nanoohm";

        /// <summary>
        /// Unique identifier for this unit.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricResistance, UnitId = -9 };

        /// <summary>
        /// Type of the value associated with this unit.
        /// </summary>
        public override Type ValueType => typeof(ElectricResistanceNanoohmValue);

        /// <summary>
        /// Unit system (SI).
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension of which this unit measures (Resistance).
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricResistance;

        /// <summary>
        /// Indicates whether the unit is standard.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Designator used to refer to this unit.
        /// </summary>
        public override string Designator => "nohm";

        /// <summary>
        /// Patterns for input Designations.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||nohm" };

        /// <summary>
        /// The base unit in the system (Ohm).
        /// </summary>
        public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;

        /// <summary>
        /// Conversion scale from base unit.
        /// </summary>
        public override decimal Scale => 0.000000001m;

        /// <summary>
        /// Conversion offset.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Default ordering position for this unit.
        /// </summary>
        public override int DefaultOrdering => 91;

        /// <summary>
        /// Display the designator depending on the culture.
        /// </summary>
        /// <param name="cultureInfo">Culture to use (optional).</param>
        /// <returns>The displayed designator.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // Resources are used for every culture except the InvariantCulture singleton, which
            // gets "nohm". Null means DimPreferences.ActualCurrentCulture. Scale 0.000000001 means
            // 8 nohm is 0.000000008 ohm. Keep Designator and DesPatterns equal so that invariant
            // output still parses.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricResistance_Units_Nanoohm_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
