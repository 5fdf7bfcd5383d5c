/*
 * Defines the ounce as a shared Imperial mass unit whose BaseUnit is MassPoundUnit rather than the
 * gram. Its UnitId of 101 lies outside the SI power-of-ten exponents. GetDisplayDesignator returns
 * "oz" for the invariant culture and otherwise a localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Ounce' of dimension 'Mass'
	/// </summary>
	internal class MassOunceUnit : DimUnit
	{
		public static readonly MassOunceUnit Instance = new MassOunceUnit();
		
		private MassOunceUnit() { }

		public override string Name => "Ounce";
		public override DimUnitId Id => new() { Dimension = Dimension.Mass, UnitId = 101 };
		public override Type ValueType => typeof(MassOunceValue);
		public override UnitSystem System => UnitSystem.Imperial;
		public override Dimension Dimension => Dimension.Mass;
		public override bool IsStandard => false;
		public override string Designator => "oz";
		public override string[] DesPatterns => ["||oz"];
		public override IDimUnit BaseUnit => MassPoundUnit.Instance;
		/// <summary>
		/// 0.0625 is 1/16 of a pound; multiplying Scale values along the chain to the gram gives
		/// 0.0625 × 0.45359237 × 1000 = 28.349523125.
		/// </summary>
		public override decimal Scale => 0.0625M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 201;
		
		/// <summary>
		/// A null culture reads the resource for DimPreferences.ActualCurrentCulture.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Ounce_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Ounce_DisplayDesignator", cultureInfo)!);
	}
}
