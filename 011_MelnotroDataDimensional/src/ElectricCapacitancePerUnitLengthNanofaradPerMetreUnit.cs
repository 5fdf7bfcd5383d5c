/*
 * Describes nanofarad per metre as one shared SI unit object for capacitance per unit length,
 * scaled directly against farad per metre with no offset. Besides fixed metadata such as name,
 * designator, parse pattern and ordering, it resolves a display designator per culture. The
 * invariant culture yields the raw designator, and every other culture, including null through the
 * preferred culture, yields a resource string.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit() { }

        public override string Name => "NanofaradPerMetre";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = -9,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) ;

        public override UnitSystem System => UnitSystem.SI ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "nF/m" ;
		
        public override String[] DesPatterns => new [] {
			"||nF/m", 
        } ;

        public override IDimUnit BaseUnit => ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance ;

		/// <summary>
		/// Ratio to BaseUnit: 1 nF/m = 0.000000001 F/m, so 470 nF/m = 0.00000047 F/m.
		/// </summary>
		public override Decimal Scale => 0.000000001M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 0 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				// Null resolves to DimPreferences.ActualCurrentCulture at the time of the call.
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_NanofaradPerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_NanofaradPerMetre_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit Instance = new ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit() ;

		#endregion
    }
}
