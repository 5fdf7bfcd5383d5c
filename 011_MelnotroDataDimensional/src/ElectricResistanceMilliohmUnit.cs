using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implementation of the Milliohm unit for electric resistance dimension.
    /// </summary>
    internal class ElectricResistanceMilliohmUnit : DimUnit
    {
        /// <summary>
        /// Instance unique of the Milliohm unit.
        /// </summary>
        public static readonly ElectricResistanceMilliohmUnit Instance = new ElectricResistanceMilliohmUnit();

        /// <summary>
        /// Private constructor to enforce singleton.
        /// </summary>
        private ElectricResistanceMilliohmUnit() { }

        /// <summary>
        /// Name of the unit.
        /// </summary>
        public override string Name => "Milliohm";

        /// <summary>
        /// Unique ID of the unit.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricResistance, UnitId = -3 };

        /// <summary>
        /// Type of the value associated to this unit.
        /// </summary>
        public override Type ValueType => typeof(ElectricResistanceMilliohmValue);

        /// <summary>
        /// Unit system (SI) to which this unit belongs.
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension this unit is measuring (Resistance).
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricResistance;

        /// <summary>
        /// Indicates whether this is a standard unit.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Alias or designator for the unit.
        /// </summary>
        public override string Designator => "mohm";

        /// <summary>
        /// DesPatterns to accept for input as Designation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||mohm" };

        /// <summary>
        /// Base unit is Ohm.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;

        /// <summary>
        /// Conversion scale factor from base unit.
        /// </summary>
        public override decimal Scale => 0.001m;

        /// <summary>
        /// Offset applied after scaling.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Default ordering position for this unit.
        /// </summary>
        public override int DefaultOrdering => 3;

        /// <summary>
        /// Display the designator depending on culture settings.
        /// </summary>
        /// <param name="cultureInfo">Culture to use (optional).</param>
        /// <returns>Displayed designator.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // Only the invariant singleton, compared by reference, returns the raw "mohm". Its
            // lower-case "m" prefix is part of the text matched by "||mohm". Any other culture,
            // including null, reads the resource, with null resolving to
            // DimPreferences.ActualCurrentCulture. Scale 0.001 against the Ohm means 470 mohm is
            // 0.47 ohm. The key must match the resource entry exactly.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricResistance_Units_Milliohm_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
