/*
 * Describes kiloohm per inch as one shared imperial unit object for resistance per unit length,
 * scaled against ohm per inch with zero offset. DoNotSuggest is not overridden here, so it comes
 * from DimUnit. GetDisplayDesignator returns the fixed designator for the invariant culture and
 * otherwise fetches a culture-specific resource string.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthKiloohmPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricResistancePerUnitLengthKiloohmPerInchUnit() { }

        public override string Name => "KiloohmPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricResistancePerUnitLength,
											UnitId      = 103,
                                        } ;

        public override Type ValueType => typeof(ElectricResistancePerUnitLengthKiloohmPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricResistancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "kohm/in" ;
		
        public override String[] DesPatterns => new [] {
			"||kohm/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricResistancePerUnitLengthOhmPerInchUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 kohm/in = 1000 ohm/in, so 2.5 kohm/in = 2500 ohm/in.
		/// </summary>
		public override Decimal Scale => 1000M ;

		public override Decimal Offset => 0.0M ;

        public override Int32 DefaultOrdering => 203 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Reference test: only InvariantCulture itself returns "kohm/in". A null culture goes
			// to the preferred culture, and other cultures are passed on unchanged.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_KiloohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_KiloohmPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricResistancePerUnitLengthKiloohmPerInchUnit Instance = new ElectricResistancePerUnitLengthKiloohmPerInchUnit() ;

		#endregion
    }
}
