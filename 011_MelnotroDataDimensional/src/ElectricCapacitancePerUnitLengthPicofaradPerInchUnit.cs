/*
 * Describes picofarad per inch as one shared imperial unit object for capacitance per unit length.
 * It is scaled against farad per inch rather than farad per metre, so converting to the SI root
 * applies this factor and then farad per inch's own. GetDisplayDesignator returns the fixed
 * designator for the invariant culture and a localized resource string otherwise.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthPicofaradPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricCapacitancePerUnitLengthPicofaradPerInchUnit() { }

        public override string Name => "PicofaradPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = 88,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthPicofaradPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "pF/in" ;
		
        public override String[] DesPatterns => new [] {
			"||pF/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance ;

		/// <summary>
		/// 1 pF/in = 0.000000000001 F/in, and times 39.3700787 that is about 0.0000000000393701
		/// F/m.
		/// </summary>
		public override Decimal Scale => 0.000000000001M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 3 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Only the InvariantCulture instance itself gets "pF/in". A null culture falls back to
			// the preferred culture, and other cultures go to the resources unchanged.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_PicofaradPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_PicofaradPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthPicofaradPerInchUnit Instance = new ElectricCapacitancePerUnitLengthPicofaradPerInchUnit() ;

		#endregion
    }
}
