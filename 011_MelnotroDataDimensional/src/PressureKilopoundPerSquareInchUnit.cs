using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Kilopound per Square Inch unit of the Pressure dimension.
    /// </summary>
    internal class PressureKilopoundPerSquareInchUnit : DimUnit
    {
        /// <summary>
        /// The constructor is private so that the static Instance below stays the only object of
        /// this unit, and other code can compare units by reference.
        /// </summary>
        private PressureKilopoundPerSquareInchUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "KilopoundPerSquareInch";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Pressure,
            UnitId = 103
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			get { return typeof(PressureKilopoundPerSquareInchValue); }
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
		public override string Designator => "ksi";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||ksi" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// The base unit is psi, not the pascal, so reaching pascals takes two steps. For
			// example, 1 ksi times 1000 gives 1000 psi, and times about 6894.757 that gives about 6894757 Pa.
			get { return PressurePoundPerSquareInchUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 1000m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 203;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// The invariant culture always gets the fixed designator "ksi", so the text stays the
			// same on every machine and the resource lookup is never reached.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			if (cultureInfo == null)
			{
				// With no culture given, the lookup uses the library's preferred culture, not the
				// thread culture.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_KilopoundPerSquareInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_KilopoundPerSquareInch_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PressureKilopoundPerSquareInchUnit Instance = new PressureKilopoundPerSquareInchUnit();
    }
}
