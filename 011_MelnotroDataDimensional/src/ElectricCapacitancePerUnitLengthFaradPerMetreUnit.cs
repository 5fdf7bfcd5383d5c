/*
 * Defines farad per metre, the root of the capacitance-per-length units. Its BaseUnit is null and
 * its Scale is 1, and farad per inch and the micro-, nano- and picofarad-per-metre units point to
 * it directly. Unlike those units, it also spells itself out in SI base units through two static
 * lists, which the NumeratorUnits and DenominatorUnits properties expose. Display designators come
 * from resources, chosen per culture.
 */
using System ;
using System.Collections.Generic ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthFaradPerMetreUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricCapacitancePerUnitLengthFaradPerMetreUnit() { }

        public override string Name => "FaradPerMetre";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = 0,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthFaradPerMetreValue) ;

        public override UnitSystem System => UnitSystem.SI ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => true ;

        public override String Designator => "F/m" ;
		
        public override String[] DesPatterns => new [] {
			"||F/m", 
        } ;

        /// <summary>
        /// Null ends the base-unit chain that the other units' BaseUnit links follow.
        /// </summary>
        public override IDimUnit BaseUnit => null ;

        public override System.Collections.Generic.IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits ;

        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits ;

		public override Decimal Scale => 1.0M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 100 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// Reference comparison: only the InvariantCulture instance returns the literal "F/m"
			// without touching resources.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				// A null culture means the preferred one, read from
				// DimPreferences.ActualCurrentCulture on each call rather than fixed at
				// construction.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_FaradPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_FaradPerMetre_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthFaradPerMetreUnit Instance = new ElectricCapacitancePerUnitLengthFaradPerMetreUnit() ;

		#endregion
		
		/// <summary>
		/// Repeated entries act as exponents: four seconds and two amperes over one kilogram and
		/// three metres give s^4·A^2/(kg·m^3), which is F/m in SI base units. Static initializers
		/// run in text order, so Instance is built before these lists. The properties read the
		/// fields only when they are called.
		/// </summary>
		private static List<IDimUnit>   numeratorUnits      = new List<IDimUnit>
                                            		          {
                                                                TimeSecondUnit.Instance, 
                                                                TimeSecondUnit.Instance, 
                                                                TimeSecondUnit.Instance, 
                                                                TimeSecondUnit.Instance, 
                                                                ElectricCurrentAmpereUnit.Instance, 
                                                                ElectricCurrentAmpereUnit.Instance, 
                                            		          } ;
		private static List<IDimUnit>   denominatorUnits    = new List<IDimUnit> 
                                                              {
                                                                MassKilogramUnit.Instance, 
                                                                LengthMetreUnit.Instance, 
                                                                LengthMetreUnit.Instance, 
                                                                LengthMetreUnit.Instance, 
                                                            } ;
    }
}
