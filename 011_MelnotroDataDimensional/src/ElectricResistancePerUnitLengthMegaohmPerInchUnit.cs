/*
 * Describes megaohm per inch as one shared imperial unit object for resistance per unit length,
 * scaled against ohm per inch with no offset. Because DoNotSuggest is not overridden, DimUnit's
 * value applies. The display designator is the raw "Mohm/in" for the invariant culture and a
 * localized resource string for any other culture, including null.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricResistancePerUnitLengthMegaohmPerInchUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricResistancePerUnitLengthMegaohmPerInchUnit() { }

        public override string Name => "MegaohmPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricResistancePerUnitLength,
											UnitId      = 106,
                                        } ;

        public override Type ValueType => typeof(ElectricResistancePerUnitLengthMegaohmPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricResistancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "Mohm/in" ;
		
        public override String[] DesPatterns => new [] {
			"||Mohm/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricResistancePerUnitLengthOhmPerInchUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 Mohm/in = 1000000 ohm/in, so 0.25 Mohm/in = 250000 ohm/in.
		/// </summary>
		public override Decimal Scale => 1000000M ;

		public override Decimal Offset => 0.0M ;

        public override Int32 DefaultOrdering => 206 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// CultureInfo has no == overload, so only the InvariantCulture instance itself returns
			// the fixed designator here.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MegaohmPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistancePerUnitLength_Units_MegaohmPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricResistancePerUnitLengthMegaohmPerInchUnit Instance = new ElectricResistancePerUnitLengthMegaohmPerInchUnit() ;

		#endregion
    }
}
