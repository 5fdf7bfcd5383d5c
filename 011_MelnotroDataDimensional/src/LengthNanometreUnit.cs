/*
 * Defines the nanometre as a single static SI length unit, not the standard one, linked to
 * LengthMetreUnit as BaseUnit and to LengthNanometreValue as its value type. Every member is
 * constant except GetDisplayDesignator, which chooses the invariant symbol or a resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Nanometre' of dimension 'Length'
	/// </summary>
	internal class LengthNanometreUnit : DimUnit
	{
		public static readonly LengthNanometreUnit Instance = new LengthNanometreUnit();
		
		private LengthNanometreUnit() { }

		public override string Name => "Nanometre";
		public override DimUnitId Id => new() { Dimension = Dimension.Length, UnitId = -9 };
		public override Type ValueType => typeof(LengthNanometreValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Length;
		public override bool IsStandard => false;
		public override string Designator => "nm";
		public override string[] DesPatterns => ["||nm"];
		public override IDimUnit BaseUnit => LengthMetreUnit.Instance;
		/// <summary>
		/// Nine places after the point give exactly 10^-9, the exponent that UnitId -9 also
		/// carries.
		/// </summary>
		public override decimal Scale => 0.000000001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 91;
		
		/// <summary>
		/// Only the InvariantCulture instance skips the resources; a null argument resolves through
		/// DimPreferences.ActualCurrentCulture instead.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Nanometre_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Nanometre_DisplayDesignator", cultureInfo)!);
	}
}
