/*
 * Describes picofarad per metre as one shared SI unit object for capacitance per unit length. It
 * is scaled directly against farad per metre with zero offset. It provides fixed name, designator,
 * pattern and ordering metadata, and GetDisplayDesignator chooses between the raw designator, for
 * the invariant culture, and a localized resource string for every other culture.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit() { }

        public override string Name => "PicofaradPerMetre";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = -12,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) ;

        public override UnitSystem System => UnitSystem.SI ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "pF/m" ;
		
        public override String[] DesPatterns => new [] {
			"||pF/m", 
        } ;

        public override IDimUnit BaseUnit => ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 pF/m = 0.000000000001 F/m, so 47 pF/m = 0.000000000047 F/m.
		/// </summary>
		public override Decimal Scale => 0.000000000001M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 1 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// CultureInfo does not overload ==, so only the InvariantCulture object itself takes
			// this branch.
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_PicofaradPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_PicofaradPerMetre_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit Instance = new ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit() ;

		#endregion
    }
}
