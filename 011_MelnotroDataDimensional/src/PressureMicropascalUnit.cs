/*
 * Describes the micropascal as one fixed, shared unit of the Pressure dimension, at 0.000001
 * pascal with no offset. Its properties give the name, the "uPa" symbol and pattern, and the SI
 * system. GetDisplayDesignator returns the fixed symbol for the invariant culture and a localized
 * resource string for any other.
 */
using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Micropascal unit of the Pressure dimension.
    /// </summary>
    internal class PressureMicropascalUnit : DimUnit
    {
        /// <summary>
        /// Private, so the shown code builds only the static Instance.
        /// </summary>
        private PressureMicropascalUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "Micropascal";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Pressure,
            UnitId = -6
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			get { return typeof(PressureMicropascalValue); }
		}

		/// <inheritdoc cref="DimUnit.System"/>
		public override Melnotro.Data.Dimensional.UnitSystem System
		{
			get { return UnitSystem.SI; }
		}

		/// <inheritdoc cref="DimUnit.Dimension"/>
		public override Melnotro.Data.Dimensional.Dimension Dimension
		{
			// Must match the Dimension set in Id; both are Pressure.
			get { return Melnotro.Data.Dimensional.Dimension.Pressure; }
		}

		/// <inheritdoc cref="DimUnit.IsStandard"/>
		public override bool IsStandard
		{
			// False here; among the pressure units shown, only the pascal returns true.
			get { return false; }
		}

		/// <inheritdoc cref="DimUnit.Designator"/>
		public override string Designator => "uPa";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||uPa" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// Scale is measured against the pascal. For example, 2 uPa times 0.000001 gives
			// 0.000002 Pa.
			get { return PressurePascalUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 0.000001m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 94;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// CultureInfo does not overload ==, so only the shared InvariantCulture object reaches
			// the fixed "uPa".
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			// With no culture, DimPreferences.ActualCurrentCulture selects the resource language.
			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Micropascal_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				// Uses the same key as the null branch, with the culture the caller passed.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Micropascal_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PressureMicropascalUnit Instance = new PressureMicropascalUnit();
    }
}
