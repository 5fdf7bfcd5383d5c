using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Ohm unit implementation for Resistance dimension.
    /// </summary>
    internal class ElectricResistanceOhmUnit : DimUnit
    {
        /// <summary>
        /// Singleton instance of the Ohm unit.
        /// </summary>
        public static readonly ElectricResistanceOhmUnit Instance = new ElectricResistanceOhmUnit();

        /// <summary>
        /// Private constructor to enforce singleton.
        /// </summary>
        private ElectricResistanceOhmUnit() { }

        /// <summary>
        /// Name of the unit.
        /// </summary>
        public override string Name => "Ohm";

        /// <summary>
        /// Unique ID of the unit.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricResistance, UnitId = 0 };

        /// <summary>
        /// Type of value for this unit.
        /// </summary>
        public override Type ValueType => typeof(ElectricResistanceOhmValue);

        /// <summary>
        /// Unit system (SI) in which this unit is measured.
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension representing Resistance.
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricResistance;

        /// <summary>
        /// Indicates this is a standard unit.
        /// </summary>
        public override bool IsStandard => true;

        /// <summary>
        /// Short designation for Ohm.
        /// </summary>
        public override string Designator => "ohm";

        /// <summary>
        /// Patterns recognized for input Designations.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||ohm" };

        /// <summary>
        /// No base unit for Ohm (compound unit).
        /// </summary>
        public override IDimUnit BaseUnit => null!;

        /// <summary>
        /// Numerator units of Ohm.
        /// </summary>
        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        /// <summary>
        /// Denominator units of Ohm.
        /// </summary>
        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

        /// <summary>
        /// Conversion scale factor.
        /// </summary>
        public override decimal Scale => 1.0m;

        /// <summary>
        /// Conversion offset.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Default ordering position.
        /// </summary>
        public override int DefaultOrdering => 0;

        /// <summary>
        /// Display the designator depending on culture.
        /// </summary>
        /// <param name="cultureInfo">Culture to use (optional).</param>
        /// <returns>Displayed designator.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Only the exact InvariantCulture instance returns the raw "ohm". The designator is
            // ASCII text rather than the omega sign, which keeps invariant output typeable and
            // equal to the "||ohm" pattern.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                // The prefixed resistance units all build on this spelling, as "mohm", "uohm" and
                // so on, so changing it means changing them as well.
                return Designator;
            }

            // Null culture means DimPreferences.ActualCurrentCulture. As the standard unit, Ohm
            // has Scale 1, no BaseUnit, and is defined by the numerator and denominator lists
            // instead.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricResistance_Units_Ohm_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }

        /// <summary>
        /// Numerator units constant definition.
        /// </summary>
        private static readonly List<IDimUnit> numeratorUnits = new List<IDimUnit>
        {
            MassKilogramUnit.Instance,
            LengthMetreUnit.Instance,
            LengthMetreUnit.Instance
        };

        /// <summary>
        /// Denominator units constant definition.
        /// </summary>
        private static readonly List<IDimUnit> denominatorUnits = new List<IDimUnit>
        {
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            ElectricCurrentAmpereUnit.Instance,
            ElectricCurrentAmpereUnit.Instance
        };
    }
}
