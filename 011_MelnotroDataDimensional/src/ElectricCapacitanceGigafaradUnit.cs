/*
 * Sets up the gigafarad as a non-standard SI capacitance unit based on the farad, scaled by
 * 1000000000 with zero offset. It sets both DoNotSuggest and DoNotAutoselect, and its
 * DefaultOrdering of 109 falls between the megafarad's 106 and the terafarad's 112.
 * GetDisplayDesignator returns "GF" only for the invariant culture object and otherwise reads a
 * localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceGigafaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceGigafaradUnit Instance = new ElectricCapacitanceGigafaradUnit();

		private ElectricCapacitanceGigafaradUnit()
		{}

		public override string Name => "Gigafarad";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = 9 };
		public override Type ValueType => typeof(ElectricCapacitanceGigafaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "GF";
		/// <summary>
		/// A new array is returned on each read, so a caller that changes it does not alter the
		/// unit.
		/// </summary>
		public override string[] DesPatterns => new string[] { "||GF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		public override decimal Scale => 1000000000M;
		public override decimal Offset => 0.0M;
		public override bool DoNotSuggest => true;
		public override bool DoNotAutoselect => true;
		public override int DefaultOrdering => 109;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Gigafarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
