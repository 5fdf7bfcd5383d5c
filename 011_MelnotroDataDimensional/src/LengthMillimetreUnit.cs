/*
 * Defines the millimetre as one shared, non-standard SI length unit whose BaseUnit is
 * LengthMetreUnit and whose values use LengthMillimetreValue. Its DefaultOrdering of 0 is the
 * lowest among the length units listed here, below the micrometre's 1.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Millimetre' of dimension 'Length'
	/// </summary>
	internal class LengthMillimetreUnit : DimUnit
	{
		public static readonly LengthMillimetreUnit Instance = new LengthMillimetreUnit();
		
		private LengthMillimetreUnit() { }

		public override string Name => "Millimetre";
		public override DimUnitId Id => new() { Dimension = Dimension.Length, UnitId = -3 };
		public override Type ValueType => typeof(LengthMillimetreValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Length;
		public override bool IsStandard => false;
		public override string Designator => "mm";
		public override string[] DesPatterns => ["||mm"];
		public override IDimUnit BaseUnit => LengthMetreUnit.Instance;
		/// <summary>
		/// 0.001M is 10^-3, so UnitId -3 and Scale carry the same power of ten.
		/// </summary>
		public override decimal Scale => 0.001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 0;
		
		/// <summary>
		/// The resource key names this unit; null culture means
		/// DimPreferences.ActualCurrentCulture, and the ! operators perform no null check.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Millimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Millimetre_DisplayDesignator", cultureInfo)!);
	}
}
