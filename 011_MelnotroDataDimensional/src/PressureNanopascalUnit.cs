/*
 * Describes the nanopascal as one fixed, shared unit of the Pressure dimension, at 0.000000001
 * pascal with no offset. Its properties give the name, the "nPa" symbol and pattern, and the SI
 * system. GetDisplayDesignator chooses the fixed symbol or a localized one from the culture
 * argument.
 */
using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Nanopascal unit of the Pressure dimension.
    /// </summary>
    internal class PressureNanopascalUnit : DimUnit
    {
        /// <summary>
        /// Private, so callers share the static Instance rather than making new objects.
        /// </summary>
        private PressureNanopascalUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "Nanopascal";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Pressure,
            UnitId = -9
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			get { return typeof(PressureNanopascalValue); }
		}

		/// <inheritdoc cref="DimUnit.System"/>
		public override Melnotro.Data.Dimensional.UnitSystem System
		{
			get { return UnitSystem.SI; }
		}

		/// <inheritdoc cref="DimUnit.Dimension"/>
		public override Melnotro.Data.Dimensional.Dimension Dimension
		{
			// Keep this equal to the Dimension inside Id, which is also Pressure.
			get { return Melnotro.Data.Dimensional.Dimension.Pressure; }
		}

		/// <inheritdoc cref="DimUnit.IsStandard"/>
		public override bool IsStandard
		{
			get { return false; }
		}

		/// <inheritdoc cref="DimUnit.Designator"/>
		public override string Designator => "nPa";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||nPa" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// Conversions reach the pascal directly. For example, 4 nPa times 0.000000001 gives
			// 0.000000004 Pa.
			get { return PressurePascalUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 0.000000001m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 91;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// CultureInfo compares by reference here, so only the shared InvariantCulture object
			// returns "nPa" without a lookup.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			// No culture means DimPreferences.ActualCurrentCulture decides the language.
			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Nanopascal_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				// Gives the localized designator stored under this unit's key for the given
				// culture.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Nanopascal_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PressureNanopascalUnit Instance = new PressureNanopascalUnit();
    }
}
