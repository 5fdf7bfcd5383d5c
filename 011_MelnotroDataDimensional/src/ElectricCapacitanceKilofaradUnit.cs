/*
 * Defines the kilofarad as a non-standard SI capacitance unit on the farad, with scale 1000 and
 * zero offset. Unlike the mega-, giga- and terafarad, it sets neither DoNotSuggest nor
 * DoNotAutoselect. The private constructor leaves Instance as the only object.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceKilofaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceKilofaradUnit Instance = new ElectricCapacitanceKilofaradUnit();

		private ElectricCapacitanceKilofaradUnit()
		{}

		public override string Name => "Kilofarad";
		/// <summary>
		/// UnitId 3 equals the exponent of Scale, since 1000 = 10³.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = 3 };
		public override Type ValueType => typeof(ElectricCapacitanceKilofaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "kF";
		public override string[] DesPatterns => new string[] { "||kF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		public override decimal Scale => 1000M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 103;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// ReferenceEquals matches only the InvariantCulture object. A null culture falls back
			// to DimPreferences.ActualCurrentCulture for the resource lookup.
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Kilofarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
