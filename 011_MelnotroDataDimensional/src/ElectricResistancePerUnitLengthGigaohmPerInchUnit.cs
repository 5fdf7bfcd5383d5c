/*
 * Describes gigaohm per inch as one shared imperial unit object for resistance per unit length. It
 * is scaled upward against ohm per inch with no offset. It does not override DoNotSuggest, so
 * DimUnit's value applies. GetDisplayDesignator yields the raw designator for the invariant
 * culture and a localized resource string for every other culture.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthGigaohmPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricResistancePerUnitLengthGigaohmPerInchUnit() { }

        public override string Name => "GigaohmPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricResistancePerUnitLength,
											UnitId      = 109,
                                        } ;

        public override Type ValueType => typeof(ElectricResistancePerUnitLengthGigaohmPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricResistancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "Gohm/in" ;
		
        public override String[] DesPatterns => new [] {
			"||Gohm/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricResistancePerUnitLengthOhmPerInchUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 Gohm/in = 1000000000 ohm/in, so 0.5 Gohm/in = 500000000 ohm/in.
		/// </summary>
		public override Decimal Scale => 1000000000M ;

		public override Decimal Offset => 0.0M ;

        public override Int32 DefaultOrdering => 209 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Only the InvariantCulture object itself skips the resource lookup, because == on
			// CultureInfo compares references.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				// Null means the preferred culture, read from DimPreferences.ActualCurrentCulture
				// on each call.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_GigaohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_GigaohmPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricResistancePerUnitLengthGigaohmPerInchUnit Instance = new ElectricResistancePerUnitLengthGigaohmPerInchUnit() ;

		#endregion
    }
}
