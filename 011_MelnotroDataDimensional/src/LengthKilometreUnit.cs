/*
 * Defines the kilometre as a single static, non-standard SI length unit tied to LengthMetreUnit as
 * BaseUnit and to LengthKilometreValue as its value type. Apart from the culture-dependent
 * GetDisplayDesignator, every member is a constant, so the unit carries no state that changes.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Kilometre' of dimension 'Length'
	/// </summary>
	internal class LengthKilometreUnit : DimUnit
	{
		public static readonly LengthKilometreUnit Instance = new LengthKilometreUnit();
		
		private LengthKilometreUnit() { }

		public override string Name => "Kilometre";
		public override DimUnitId Id => new() { Dimension = Dimension.Length, UnitId = 3 };
		public override Type ValueType => typeof(LengthKilometreValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Length;
		public override bool IsStandard => false;
		public override string Designator => "km";
		public override string[] DesPatterns => ["||km"];
		public override IDimUnit BaseUnit => LengthMetreUnit.Instance;
		/// <summary>
		/// 1000 is 10^3, the same exponent as UnitId 3; Offset stays 0.0, as in every unit shown
		/// here.
		/// </summary>
		public override decimal Scale => 1000;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 103;
		
		/// <summary>
		/// The ! operators only silence nullable warnings and add no runtime check, so GetString's
		/// result is passed on as is.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Kilometre_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Kilometre_DisplayDesignator", cultureInfo)!);
	}
}
