/*
 * Defines bit per second, the standard unit of data transfer rate. Every other rate unit here
 * reaches it through BaseUnit, either directly or via byte per second.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateBitPerSecondUnit : DimUnit
	{
		private DataTransferRateBitPerSecondUnit() { }

		public override string Name => "BitPerSecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 0
		};

		public override System.Type ValueType => typeof(DataTransferRateBitPerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		/// <summary>
		/// As the standard unit it has no BaseUnit and a Scale of 1, the same pattern the
		/// watt-per-metre-kelvin unit follows.
		/// </summary>
		public override bool IsStandard => true;

		public override string Designator => "bit/s";

		public override string[] DesPatterns => new string[] { "||bit/s" };

		public override IDimUnit BaseUnit => null;

		public override decimal Scale => 1.0M;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 100;

        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_BitPerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_BitPerSecond_DisplayDesignator", cultureInfo);

        /// <summary>
        /// Other units read this field inside their BaseUnit getters, so the reference is taken at
        /// each access rather than when those types load.
        /// </summary>
        public static readonly DataTransferRateBitPerSecondUnit Instance = new DataTransferRateBitPerSecondUnit();
    }
}
