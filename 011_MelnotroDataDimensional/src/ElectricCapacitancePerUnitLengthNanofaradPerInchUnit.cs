/*
 * Describes nanofarad per inch as one shared imperial unit object for capacitance per unit length,
 * scaled against farad per inch. Farad per inch in turn scales to farad per metre, so conversions
 * to the SI root go through two factors. Display text comes from a per-culture resource lookup
 * unless the invariant culture is passed, in which case the raw designator is returned.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthNanofaradPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricCapacitancePerUnitLengthNanofaradPerInchUnit() { }

        public override string Name => "NanofaradPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = 91,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthNanofaradPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "nF/in" ;
		
        public override String[] DesPatterns => new [] {
			"||nF/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance ;

		/// <summary>
		/// 1 nF/in = 0.000000001 F/in, and through farad per inch's 39.3700787 that is about
		/// 0.0000000393701 F/m.
		/// </summary>
		public override Decimal Scale => 0.000000001M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 2 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Reference test: only InvariantCulture itself returns "nF/in". A null culture uses
			// the preferred culture, and any other culture is passed on as given.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_NanofaradPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_NanofaradPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthNanofaradPerInchUnit Instance = new ElectricCapacitancePerUnitLengthNanofaradPerInchUnit() ;

		#endregion
    }
}
