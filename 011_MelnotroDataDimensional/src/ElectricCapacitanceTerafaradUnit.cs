/*
 * Defines the terafarad as a non-standard SI capacitance unit on the farad, scaled by
 * 1000000000000 with zero offset, and flags it with both DoNotSuggest and DoNotAutoselect. Its
 * DefaultOrdering of 112 is above the gigafarad's 109. GetDisplayDesignator yields "TF" for the
 * invariant culture object and a localized string otherwise.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceTerafaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceTerafaradUnit Instance = new ElectricCapacitanceTerafaradUnit();

		private ElectricCapacitanceTerafaradUnit()
		{}

		public override string Name => "Terafarad";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = 12 };
		public override Type ValueType => typeof(ElectricCapacitanceTerafaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "TF";
		public override string[] DesPatterns => new string[] { "||TF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		/// <summary>
		/// The decimal literal keeps 10¹² exact, so 0.5 of this scale is exactly 500000000000.
		/// </summary>
		public override decimal Scale => 1000000000000M;
		public override decimal Offset => 0.0M;
		public override bool DoNotSuggest => true;
		public override bool DoNotAutoselect => true;
		public override int DefaultOrdering => 112;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Terafarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
