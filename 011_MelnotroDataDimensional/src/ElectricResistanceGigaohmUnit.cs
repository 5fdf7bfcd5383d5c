/*
 * Declares the gigaohm as a non-standard SI resistance unit whose base unit is
 * ElectricResistanceOhmUnit, scaled by 1000000000 with zero offset. Unlike the gigafarad, it sets
 * no DoNotSuggest or DoNotAutoselect flag. GetDisplayDesignator returns the ASCII "Gohm" only for
 * the invariant culture object, and otherwise a localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricResistanceGigaohmUnit : DimUnit
	{
		public static readonly ElectricResistanceGigaohmUnit Instance = new ElectricResistanceGigaohmUnit();

		private ElectricResistanceGigaohmUnit()
		{}

		public override string Name => "Gigaohm";
		/// <summary>
		/// UnitId 9 matches the power of ten in Scale. A new DimUnitId is built on each read.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricResistance, UnitId = 9 };
		public override Type ValueType => typeof(ElectricResistanceGigaohmValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricResistance;
		public override bool IsStandard => false;
		public override string Designator => "Gohm";
		public override string[] DesPatterns => new string[] { "||Gohm" };
		public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;
		
		public override decimal Scale => 1000000000M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 109;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistance_Units_Gigaohm_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
