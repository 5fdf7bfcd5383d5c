using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Pound per Square Inch unit of the Pressure dimension.
    /// </summary>
    internal class PressurePoundPerSquareInchUnit : DimUnit
    {
        /// <summary>
        /// The constructor is private so that the static Instance below stays the only object of
        /// this unit, and other code can compare units by reference.
        /// </summary>
        private PressurePoundPerSquareInchUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "PoundPerSquareInch";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Pressure,
            UnitId = 100
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			get { return typeof(PressurePoundPerSquareInchValue); }
		}

		/// <inheritdoc cref="DimUnit.System"/>
		public override Melnotro.Data.Dimensional.UnitSystem System
		{
			get { return UnitSystem.Imperial; }
		}

		/// <inheritdoc cref="DimUnit.Dimension"/>
		public override Melnotro.Data.Dimensional.Dimension Dimension
		{
			get { return Melnotro.Data.Dimensional.Dimension.Pressure; }
		}

		/// <inheritdoc cref="DimUnit.IsStandard"/>
		public override bool IsStandard
		{
			get { return false; }
		}

		/// <inheritdoc cref="DimUnit.Designator"/>
		public override string Designator => "psi";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||psi" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// Conversions go straight to the pascal. With a Scale of 6894.757293168361, 2 psi gives
			// about 13789.51 Pa.
			get { return PressurePascalUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 6894.757293168361m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 200;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// The invariant culture always gets the fixed designator "psi", so the text stays the
			// same on every machine and the resource lookup is never reached.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			if (cultureInfo == null)
			{
				// With no culture given, the lookup uses the library's preferred culture, not the
				// thread culture.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_PoundPerSquareInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_PoundPerSquareInch_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PressurePoundPerSquareInchUnit Instance = new PressurePoundPerSquareInchUnit();
    }
}
