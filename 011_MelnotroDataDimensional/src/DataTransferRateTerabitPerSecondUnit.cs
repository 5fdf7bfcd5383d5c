/*
 * Describes terabit per second, the largest bit-based data transfer rate unit here. It is defined
 * as constant overrides on a singleton scaled against bit per second.
 */
namespace Melnotro.Data.Dimensional
{
	internal class DataTransferRateTerabitPerSecondUnit : DimUnit
	{
		private DataTransferRateTerabitPerSecondUnit() { }

		public override string Name => "TerabitPerSecond";

		public override DimUnitId Id => new DimUnitId()
		{
			Dimension = Melnotro.Data.Dimensional.Dimension.DataTransferRate,
			UnitId = 12
		};

		public override System.Type ValueType => typeof(DataTransferRateTerabitPerSecondValue);

		public override UnitSystem System => UnitSystem.SI;

		public override Dimension Dimension => Melnotro.Data.Dimensional.Dimension.DataTransferRate;

		public override bool IsStandard => false;

		public override string Designator => "Tbit/s";

		public override string[] DesPatterns => new string[] { "||Tbit/s" };

		public override IDimUnit BaseUnit => DataTransferRateBitPerSecondUnit.Instance;

		/// <summary>
		/// 1 Tbit/s is 1,000,000,000,000 bit/s; decimal represents this factor exactly, and UnitId
		/// 12 with DefaultOrdering 112 continues the 3, 6, 9 steps.
		/// </summary>
		public override decimal Scale => 1000000000000;

		public override decimal Offset => 0.0M;

		public override int DefaultOrdering => 112;

        /// <summary>
        /// A different CultureInfo object for the invariant culture fails the reference test and
        /// goes to ResourceManager.GetString instead of returning Designator.
        /// </summary>
        public override string GetDisplayDesignator(global::System.Globalization.CultureInfo cultureInfo = null) =>
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ? Designator : cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_TerabitPerSecond_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DataTransferRate_Units_TerabitPerSecond_DisplayDesignator", cultureInfo);

        /// <summary>
        /// Created once when the type initializes; the private constructor prevents any second
        /// instance.
        /// </summary>
        public static readonly DataTransferRateTerabitPerSecondUnit Instance = new DataTransferRateTerabitPerSecondUnit();
    }
}
