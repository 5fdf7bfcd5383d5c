/*
 * Declares the megafarad as a non-standard SI capacitance unit on the farad, with scale 1000000
 * and zero offset, and sets both DoNotSuggest and DoNotAutoselect. Its DefaultOrdering of 106 sits
 * between the kilofarad's 103 and the gigafarad's 109. A single Instance, guarded by the private
 * constructor, answers every property.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceMegafaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceMegafaradUnit Instance = new ElectricCapacitanceMegafaradUnit();

		private ElectricCapacitanceMegafaradUnit()
		{}

		public override string Name => "Megafarad";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = 6 };
		public override Type ValueType => typeof(ElectricCapacitanceMegafaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "MF";
		public override string[] DesPatterns => new string[] { "||MF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		/// <summary>
		/// The decimal literal keeps 1000000 exact, so 2.5 times this scale is exactly 2500000.
		/// </summary>
		public override decimal Scale => 1000000M;
		public override decimal Offset => 0.0M;
		public override bool DoNotSuggest => true;
		public override bool DoNotAutoselect => true;
		public override int DefaultOrdering => 106;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// Only the InvariantCulture object bypasses the resources.
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Megafarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
