/*
 * Defines the micrometre as one shared SI length unit based on LengthMetreUnit, with
 * LengthMicrometreValue as its value type. Designator is the plain ASCII "um", while any localized
 * form comes only from the resource entry that GetDisplayDesignator reads.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Micrometre' of dimension 'Length'
	/// </summary>
	internal class LengthMicrometreUnit : DimUnit
	{
		public static readonly LengthMicrometreUnit Instance = new LengthMicrometreUnit();
		
		private LengthMicrometreUnit() { }

		public override string Name => "Micrometre";
		public override DimUnitId Id => new() { Dimension = Dimension.Length, UnitId = -6 };
		public override Type ValueType => typeof(LengthMicrometreValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Length;
		public override bool IsStandard => false;
		public override string Designator => "um";
		public override string[] DesPatterns => ["||um"];
		public override IDimUnit BaseUnit => LengthMetreUnit.Instance;
		/// <summary>
		/// The decimal literal holds 10^-6 exactly, matching UnitId -6; a double literal could not
		/// represent this value exactly.
		/// </summary>
		public override decimal Scale => 0.000001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 1;
		
		/// <summary>
		/// Invariant culture gives Designator; null falls back to
		/// DimPreferences.ActualCurrentCulture; any other culture goes to the resource lookup
		/// unchanged.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Micrometre_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Micrometre_DisplayDesignator", cultureInfo)!);
	}
}
