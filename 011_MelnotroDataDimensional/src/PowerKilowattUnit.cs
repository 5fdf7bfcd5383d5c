/*
 * Describes the kilowatt as one fixed, shared unit of the Power dimension. Constant properties
 * give its name, the "kW" symbol and pattern, the SI system, and a size of 1000 against the watt
 * with no offset. GetDisplayDesignator turns a culture into the symbol to show.
 */
using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Kilowatt unit of the Power dimension.
    /// </summary>
    internal class PowerKilowattUnit : DimUnit
    {
        /// <summary>
        /// Private constructor, so the static Instance stays the one shared kilowatt object.
        /// </summary>
        private PowerKilowattUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "Kilowatt";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Power,
            UnitId = 3
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			// Returns the Type of the matching value class, not a value.
			get { return typeof(PowerKilowattValue); }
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
			get { return false; }
		}

		/// <inheritdoc cref="DimUnit.Designator"/>
		public override string Designator => "kW";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||kW" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// BaseUnit and Scale together fix the conversion. For example, 4 kW times 1000 gives
			// 4000 W.
			get { return PowerWattUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 1000m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 2;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// CultureInfo has no == overload, so this matches only the shared InvariantCulture
			// object. Any other invariant instance goes on to the resource lookup.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			// A null culture uses DimPreferences.ActualCurrentCulture instead.
			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Kilowatt_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				// Any other culture reads the localized symbol from this unit's resource key.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Kilowatt_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PowerKilowattUnit Instance = new PowerKilowattUnit();
    }
}
