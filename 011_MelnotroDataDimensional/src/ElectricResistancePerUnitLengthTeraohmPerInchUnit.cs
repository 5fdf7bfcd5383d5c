/*
 * Describes teraohm per inch as one shared imperial unit object for resistance per unit length. It
 * is scaled against ohm per inch with zero offset. It does not override DoNotSuggest and so
 * inherits DimUnit's value. GetDisplayDesignator returns the raw designator for the invariant
 * culture and a localized resource string for every other culture.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthTeraohmPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricResistancePerUnitLengthTeraohmPerInchUnit() { }

        public override string Name => "TeraohmPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricResistancePerUnitLength,
											UnitId      = 112,
                                        } ;

        public override Type ValueType => typeof(ElectricResistancePerUnitLengthTeraohmPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricResistancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "Tohm/in" ;
		
        public override String[] DesPatterns => new [] {
			"||Tohm/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricResistancePerUnitLengthOhmPerInchUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 Tohm/in = 1000000000000 ohm/in, so 3 Tohm/in = 3000000000000
		/// ohm/in.
		/// </summary>
		public override Decimal Scale => 1000000000000M ;

		public override Decimal Offset => 0.0M ;

        public override Int32 DefaultOrdering => 212 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Reference comparison: only InvariantCulture itself gets "Tohm/in". A null culture
			// uses the preferred culture, and any other culture goes to the resources as given.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_TeraohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_TeraohmPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricResistancePerUnitLengthTeraohmPerInchUnit Instance = new ElectricResistancePerUnitLengthTeraohmPerInchUnit() ;

		#endregion
    }
}
