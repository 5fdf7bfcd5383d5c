/*
 * Sets up the picofarad as a non-standard SI capacitance unit on the farad, with scale 1E-12 and
 * zero offset. Unlike the femtofarad, it sets neither DoNotSuggest nor DoNotAutoselect. Its
 * DefaultOrdering is 2, and Instance is the only object the private constructor permits.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitancePicofaradUnit : DimUnit
	{
		public static readonly ElectricCapacitancePicofaradUnit Instance = new ElectricCapacitancePicofaradUnit();

		private ElectricCapacitancePicofaradUnit()
		{}

		public override string Name => "Picofarad";
		/// <summary>
		/// UnitId -12 matches the exponent of Scale, 1E-12.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = -12 };
		public override Type ValueType => typeof(ElectricCapacitancePicofaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "pF";
		public override string[] DesPatterns => new string[] { "||pF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		public override decimal Scale => 1E-12M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 2;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			// A null culture falls back to DimPreferences.ActualCurrentCulture for the lookup.
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Picofarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
