/*
 * Describes the picowatt as one fixed, shared unit of the Power dimension, at 0.000000000001 watt
 * with no offset. Its properties give the name, the "pW" symbol and pattern, and the SI system.
 * GetDisplayDesignator returns the fixed symbol or a localized one, depending on the culture
 * argument.
 */
using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Picowatt unit of the Power dimension.
    /// </summary>
    internal class PowerPicowattUnit : DimUnit
    {
        /// <summary>
        /// Private, so callers share the static Instance.
        /// </summary>
        private PowerPicowattUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "Picowatt";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Power,
            UnitId = -12
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			// Returns the Type of the matching value class, not an instance of it.
			get { return typeof(PowerPicowattValue); }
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
		public override string Designator => "pW";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||pW" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// With the watt as the base, 7 pW times 0.000000000001 gives 0.000000000007 W. The
			// watt is read per call, so static setup order between the two classes does not
			// matter.
			get { return PowerWattUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 0.000000000001m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 88;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// Only the shared InvariantCulture object passes this reference test and skips the
			// resources.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			// A null culture uses DimPreferences.ActualCurrentCulture.
			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Picowatt_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				// Looks up this unit's display designator for the caller's culture.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Power_Units_Picowatt_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PowerPicowattUnit Instance = new PowerPicowattUnit();
    }
}
