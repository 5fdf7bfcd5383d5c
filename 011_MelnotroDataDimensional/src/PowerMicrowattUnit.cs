/*
 * Describes the microwatt as one fixed, shared unit of the Power dimension, sized at 0.000001 watt
 * with no offset. Its properties give the name, the "uW" symbol and pattern, and the SI system.
 * GetDisplayDesignator returns either the fixed symbol or a localized symbol from resources.
 */
using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Microwatt unit of the Power dimension.
    /// </summary>
    internal class PowerMicrowattUnit : DimUnit
    {
        /// <summary>
        /// Private, so every caller goes through the static Instance.
        /// </summary>
        private PowerMicrowattUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "Microwatt";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Power,
            UnitId = -6
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			get { return typeof(PowerMicrowattValue); }
		}

		/// <inheritdoc cref="DimUnit.System"/>
		public override Melnotro.Data.Dimensional.UnitSystem System
		{
			get { return UnitSystem.SI; }
		}

		/// <inheritdoc cref="DimUnit.Dimension"/>
		public override Melnotro.Data.Dimensional.Dimension Dimension
		{
			get { return Melnotro.Data.Dimensional.Dimension.Power; }
		}

		/// <inheritdoc cref="DimUnit.IsStandard"/>
		public override bool IsStandard
		{
			// False here; among the units shown, only the pascal is marked standard.
			get { return false; }
		}

		/// <inheritdoc cref="DimUnit.Designator"/>
		public override string Designator => "uW";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||uW" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// Scale is measured against the watt. For example, 250 uW times 0.000001 gives 0.00025
			// W.
			get { return PowerWattUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 0.000001m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 3;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// CultureInfo compares by reference here, so only the shared invariant object returns
			// "uW" directly.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			// A null culture falls back to DimPreferences.ActualCurrentCulture.
			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Microwatt_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				// Reads this unit's display designator resource for the given culture, which may
				// differ from "uW".
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Microwatt_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PowerMicrowattUnit Instance = new PowerMicrowattUnit();
    }
}
