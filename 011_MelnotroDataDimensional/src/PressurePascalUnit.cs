/*
 * Describes the pascal, the reference unit that the other pressure units scale against. It has a
 * Scale of 1, no offset and no BaseUnit, and it is the only pressure unit shown that is marked
 * standard. Beyond the usual name, symbol and culture-aware designator, it also breaks itself down
 * into kilogram over metre, second and second through two static lists.
 */
using Melnotro.Data.Dimensional;
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Pascal unit of the Pressure dimension.
    /// </summary>
    internal class PressurePascalUnit : DimUnit
    {
        /// <summary>
        /// Private, so the static Instance is the pascal object that other units return from
        /// BaseUnit.
        /// </summary>
        private PressurePascalUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "Pascal";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Pressure,
            UnitId = 0
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			get { return typeof(PressurePascalValue); }
		}

		/// <inheritdoc cref="DimUnit.System"/>
		public override Melnotro.Data.Dimensional.UnitSystem System
		{
			get { return UnitSystem.SI; }
		}

		/// <inheritdoc cref="DimUnit.Dimension"/>
		public override Melnotro.Data.Dimensional.Dimension Dimension
		{
			get { return Melnotro.Data.Dimensional.Dimension.Pressure; }
		}

		/// <inheritdoc cref="DimUnit.IsStandard"/>
		public override bool IsStandard
		{
			// True only here among the pressure units shown, and paired with a null BaseUnit.
			get { return true; }
		}

		/// <inheritdoc cref="DimUnit.Designator"/>
		public override string Designator => "Pa";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||Pa" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// Null ends the chain. The bar and the prefixed units name this pascal as their
			// BaseUnit, so a walk through BaseUnit stops here, and the pascal's own Scale of 1.0
			// leaves values unchanged.
			get { return null; }
		}

		/// <inheritdoc cref="DimUnit.NumeratorUnits"/>
		public override IReadOnlyList<IDimUnit> NumeratorUnits
		{
			// Returns the shared static list itself, which holds just the kilogram.
			get { return numeratorUnits; }
		}

        /// <inheritdoc cref="DimUnit.DenominatorUnits"/>
        public override IReadOnlyList<IDimUnit> DenominatorUnits
		{
			// Returns the shared static list of metre, second and second.
			get { return denominatorUnits; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 1.0m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 100;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// A reference comparison, so only the shared InvariantCulture object returns "Pa"
			// directly.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Pascal_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Pascal_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PressurePascalUnit Instance = new PressurePascalUnit();

	    /// <summary>
	    /// The one numerator factor of kg/(m·s²).
	    /// </summary>
	    private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
		{
			MassKilogramUnit.Instance,
		};
		/// <summary>
		/// The second appears twice to square it. Order and duplicates carry meaning here, so
		/// removing one would turn the unit into kg/(m·s).
		/// </summary>
		private static List<IDimUnit> denominatorUnits = new List<IDimUnit>
		{
			LengthMetreUnit.Instance,
			TimeSecondUnit.Instance,
			TimeSecondUnit.Instance,
		};

    }
}
