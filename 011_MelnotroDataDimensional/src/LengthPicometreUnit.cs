/*
 * Defines the picometre as one shared, non-standard SI length unit. LengthMetreUnit is its
 * BaseUnit and LengthPicometreValue the type for its values. The constructor is private, so
 * Instance is the only object outside code can obtain.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Picometre' of dimension 'Length'
	/// </summary>
	internal class LengthPicometreUnit : DimUnit
	{
		public static readonly LengthPicometreUnit Instance = new LengthPicometreUnit();
		
		private LengthPicometreUnit() { }

		public override string Name => "Picometre";
		public override DimUnitId Id => new() { Dimension = Dimension.Length, UnitId = -12 };
		public override Type ValueType => typeof(LengthPicometreValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Length;
		public override bool IsStandard => false;
		public override string Designator => "pm";
		public override string[] DesPatterns => ["||pm"];
		public override IDimUnit BaseUnit => LengthMetreUnit.Instance;
		/// <summary>
		/// 0.000000000001M is exactly 10^-12, in step with UnitId -12.
		/// </summary>
		public override decimal Scale => 0.000000000001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 88;
		
		/// <summary>
		/// A null culture reads the resource for DimPreferences.ActualCurrentCulture; the !
		/// operators add no runtime check on GetString's result.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Picometre_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Picometre_DisplayDesignator", cultureInfo)!);
	}
}
