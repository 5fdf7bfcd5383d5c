using Melnotro.Data.Dimensional;
using System;
using System.Globalization;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represent the Megapound per Square Inch unit of the Pressure dimension.
    /// </summary>
    internal class PressureMegapoundPerSquareInchUnit : DimUnit
    {
        /// <summary>
        /// The constructor is private so that the static Instance below stays the only object of
        /// this unit, and other code can compare units by reference.
        /// </summary>
        private PressureMegapoundPerSquareInchUnit()
        {
        }

		/// <inheritdoc cref="DimUnit.Name"/>
		public override string Name => "MegapoundPerSquareInch";

        /// <inheritdoc cref="DimUnit.Id"/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Pressure,
            UnitId = 106
        };

		/// <inheritdoc cref="DimUnit.ValueType"/>
		public override Type ValueType
		{
			get { return typeof(PressureMegapoundPerSquareInchValue); }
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
		public override string Designator => "Mpsi";
		/// <inheritdoc cref="DimUnit.DesPatterns"/>
		public override string[] DesPatterns => new[] { "||Mpsi" };

		/// <inheritdoc cref="DimUnit.BaseUnit"/>
		public override IDimUnit BaseUnit
		{
			// The base unit is psi, so reaching pascals takes two steps. For example, 1 Mpsi times
			// 1000000 gives 1000000 psi, and times about 6894.757 that gives about 6894757293 Pa.
			get { return PressurePoundPerSquareInchUnit.Instance; }
		}

        /// <inheritdoc cref="DimUnit.Scale"/>
        public override decimal Scale => 1000000m;

        /// <inheritdoc cref="DimUnit.Offset"/>
        public override decimal Offset => 0.0m;
        /// <inheritdoc cref="DimUnit.DefaultOrdering"/>
        public override Int32 DefaultOrdering => 206;

		/// <inheritdoc cref="DimUnit.GetDisplayDesignator"/>
		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// The invariant culture always gets the fixed designator "Mpsi", so the text stays the
			// same on every machine and the resource lookup is never reached.
			if (cultureInfo == CultureInfo.InvariantCulture)
			{
				return Designator;
			}
			if (cultureInfo == null)
			{
				// With no culture given, the lookup uses the library's preferred culture, not the
				// thread culture.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_MegapoundPerSquareInch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
			}
			else
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_MegapoundPerSquareInch_DisplayDesignator", cultureInfo);
			}
		}

        /// <summary>
        /// The contained singleton instance of this unit.
        /// </summary>
        public static readonly PressureMegapoundPerSquareInchUnit Instance = new PressureMegapoundPerSquareInchUnit();
    }
}
