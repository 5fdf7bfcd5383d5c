/*
 * Describes microfarad per inch as one shared imperial unit object for capacitance per unit
 * length. Its scale is measured against farad per inch rather than directly against farad per
 * metre. GetDisplayDesignator picks the display text by culture: the fixed designator for the
 * invariant culture and a resource string for any other culture.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit() { }

        public override string Name => "MicrofaradPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = 94,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "uF/in" ;
		
        public override String[] DesPatterns => new [] {
			"||uF/in", 
        } ;

        /// <summary>
        /// Reaching farad per metre takes two steps through farad per inch: 1 uF/in = 0.000001 F/in
        /// = 0.000001 × 39.3700787 ≈ 0.0000393701 F/m.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance ;

		public override Decimal Scale => 0.000001M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 194 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Only the InvariantCulture object itself returns "uF/in". A null culture uses the
			// preferred culture, and any other culture goes to the resource lookup unchanged.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_MicrofaradPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_MicrofaradPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit Instance = new ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit() ;

		#endregion
    }
}
