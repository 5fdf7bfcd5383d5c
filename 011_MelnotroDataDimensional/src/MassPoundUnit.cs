/*
 * Defines the pound as one shared Imperial mass unit. Its BaseUnit is MassKilogramUnit, and the
 * ounce builds on it in turn. The UnitId of 100 sits beside the ounce's 101, and
 * GetDisplayDesignator picks "lb" or a localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Pound' of dimension 'Mass'
	/// </summary>
	internal class MassPoundUnit : DimUnit
	{
		public static readonly MassPoundUnit Instance = new MassPoundUnit();
		
		private MassPoundUnit() { }

		public override string Name => "Pound";
		public override DimUnitId Id => new() { Dimension = Dimension.Mass, UnitId = 100 };
		public override Type ValueType => typeof(MassPoundValue);
		public override UnitSystem System => UnitSystem.Imperial;
		public override Dimension Dimension => Dimension.Mass;
		public override bool IsStandard => false;
		public override string Designator => "lb";
		public override string[] DesPatterns => ["||lb"];
		public override IDimUnit BaseUnit => MassKilogramUnit.Instance;
		/// <summary>
		/// 0.45359237 of a kilogram; multiplying on by the kilogram's 1000 gives 453.59237 relative
		/// to the gram.
		/// </summary>
		public override decimal Scale => 0.45359237M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 3;
		
		/// <summary>
		/// Only InvariantCulture returns the raw Designator; the ! operators add no runtime check.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Pound_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Pound_DisplayDesignator", cultureInfo)!);
	}
}
