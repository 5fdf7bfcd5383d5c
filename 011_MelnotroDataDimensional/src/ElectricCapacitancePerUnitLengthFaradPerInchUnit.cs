/*
 * Describes farad per inch as one shared unit object for capacitance per unit length in the
 * imperial system. It carries fixed metadata (name, designator, parse pattern, value type,
 * ordering) and links to farad per metre as its base unit through a scale factor with zero offset.
 * GetDisplayDesignator returns the raw designator for the invariant culture and a localized
 * resource string for every other culture.
 */
using System ;


namespace Melnotro.Data.Dimensional
{
    internal class ElectricCapacitancePerUnitLengthFaradPerInchUnit : DimUnit
    {
        private ElectricCapacitancePerUnitLengthFaradPerInchUnit() { }

        public override string Name => "FaradPerInch";

        public override DimUnitId Id => new DimUnitId()
                                        {
                                            Dimension   = Dimension.ElectricCapacitancePerUnitLength,
											UnitId      = 100,
                                        } ;

        public override Type ValueType => typeof(ElectricCapacitancePerUnitLengthFaradPerInchValue) ;

        public override UnitSystem System => UnitSystem.Imperial ;

        public override Dimension Dimension => Dimension.ElectricCapacitancePerUnitLength ;

        public override Boolean IsStandard => false ;

        public override String Designator => "F/in" ;
		
        public override String[] DesPatterns => new [] {
			"||F/in", 
        } ;

        public override IDimUnit BaseUnit => ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance ;

		/// <summary>
		/// Scale is stated against BaseUnit. One inch is 0.0254 m, so 1 F/in = 1 / 0.0254 ≈
		/// 39.3700787 F/m, and 2 F/in ≈ 78.74 F/m.
		/// </summary>
		public override Decimal Scale => 39.370078740157480314960629921M ;

		public override Decimal Offset => 0.0M ;

        public override Boolean DoNotSuggest => true ;

        public override Int32 DefaultOrdering => 200 ;

        public override String GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
		{
			// CultureInfo does not overload ==, so this is a reference test: only the
			// InvariantCulture object itself gets the fixed "F/in".
			if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
			{
				return Designator ;
			}

			if (cultureInfo == null)
			{
				return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_FaradPerInch_DisplayDesignator", DimPreferences.ActualCurrentCulture) ;
			}

			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitancePerUnitLength_Units_FaradPerInch_DisplayDesignator", cultureInfo) ;
		}

		#region Singleton

        public static readonly ElectricCapacitancePerUnitLengthFaradPerInchUnit Instance = new ElectricCapacitancePerUnitLengthFaradPerInchUnit() ;

		#endregion
    }
}
