/*
 * Defines the femtometre as one shared, non-standard SI length unit. LengthMetreUnit is its
 * BaseUnit and LengthFemtometreValue its value type. Every member returns a fixed value except
 * GetDisplayDesignator, which picks a label by culture. The private constructor leaves Instance as
 * the only object outside code can reach.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Femtometre' of dimension 'Length'
	/// </summary>
	internal class LengthFemtometreUnit : DimUnit
	{
		public static readonly LengthFemtometreUnit Instance = new LengthFemtometreUnit();
		
		private LengthFemtometreUnit() { }

		public override string Name => "Femtometre";
		/// <summary>
		/// Each read builds a new DimUnitId; UnitId -15 equals the power of ten in Scale, 10^-15.
		/// </summary>
		public override DimUnitId Id => new() { Dimension = Dimension.Length, UnitId = -15 };
		public override Type ValueType => typeof(LengthFemtometreValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Length;
		public override bool IsStandard => false;
		public override string Designator => "fm";
		public override string[] DesPatterns => ["||fm"];
		public override IDimUnit BaseUnit => LengthMetreUnit.Instance;
		public override decimal Scale => 0.000000000000001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 85;
		
		/// <summary>
		/// Only the InvariantCulture object itself yields the raw "fm"; null reads the
		/// DimPreferences.ActualCurrentCulture resource.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Femtometre_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Femtometre_DisplayDesignator", cultureInfo)!);
	}
}
