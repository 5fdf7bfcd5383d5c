/*
 * Describes microfarad per metre as one shared SI unit object for capacitance per unit length. It
 * is scaled directly against farad per metre with zero offset. It supplies fixed name, designator,
 * pattern and ordering metadata, and GetDisplayDesignator resolves the localized display text by
 * culture, returning the raw designator for the invariant culture.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit() { }

        public override string Name => "MicrofaradPerMetre";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = -6,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) ;

        public override UnitSystem System => UnitSystem.SI ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "uF/m" ;
		
        public override String[] DesPatterns => new [] {
			"||uF/m", 
        } ;

        public override IDimUnit BaseUnit => ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 uF/m = 0.000001 F/m, so 250 uF/m = 0.00025 F/m. With Offset at
		/// zero, a zero value stays zero in either unit.
		/// </summary>
		public override Decimal Scale => 0.000001M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 94 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// CultureInfo has no == overload, so only the InvariantCulture instance itself skips
			// the resource lookup.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_MicrofaradPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_MicrofaradPerMetre_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit Instance = new ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit() ;

		#endregion
    }
}
