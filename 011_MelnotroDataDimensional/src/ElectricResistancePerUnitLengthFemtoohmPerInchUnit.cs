/*
 * Describes femtoohm per inch as one shared imperial unit object for resistance per unit length.
 * It is scaled against ohm per inch with zero offset. Unlike the capacitance units, it does not
 * override DoNotSuggest and so keeps DimUnit's value. Display text comes from a per-culture
 * resource lookup, except for the invariant culture, which gets the raw designator.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthFemtoohmPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricResistancePerUnitLengthFemtoohmPerInchUnit() { }

        public override string Name => "FemtoohmPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricResistancePerUnitLength,
											UnitId      = 85,
                                        } ;

        public override Type ValueType => typeof(ElectricResistancePerUnitLengthFemtoohmPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricResistancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "fohm/in" ;
		
        public override String[] DesPatterns => new [] {
			"||fohm/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricResistancePerUnitLengthOhmPerInchUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 fohm/in = 0.000000000000001 ohm/in, so 3000 fohm/in =
		/// 0.000000000003 ohm/in.
		/// </summary>
		public override Decimal Scale => 0.000000000000001M ;

		public override Decimal Offset => 0.0M ;

        public override Int32 DefaultOrdering => 185 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Reference comparison: only InvariantCulture itself returns "fohm/in". Null uses the
			// preferred culture, and anything else is looked up as given.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_FemtoohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_FemtoohmPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricResistancePerUnitLengthFemtoohmPerInchUnit Instance = new ElectricResistancePerUnitLengthFemtoohmPerInchUnit() ;

		#endregion
    }
}
