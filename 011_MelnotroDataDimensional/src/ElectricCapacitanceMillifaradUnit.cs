/*
 * Defines the millifarad as a non-standard SI capacitance unit on the farad, with scale 0.001,
 * zero offset and a DefaultOrdering of 97, just below the farad's 100. A private constructor
 * leaves Instance as the only object. GetDisplayDesignator chooses between "mF" and a localized
 * resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceMillifaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceMillifaradUnit Instance = new ElectricCapacitanceMillifaradUnit();

		private ElectricCapacitanceMillifaradUnit()
		{}

		public override string Name => "Millifarad";
		/// <summary>
		/// UnitId -3 is the power of ten in Scale, since 0.001 = 10⁻³. Id builds a new DimUnitId on
		/// each read.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = -3 };
		public override Type ValueType => typeof(ElectricCapacitanceMillifaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "mF";
		public override string[] DesPatterns => new string[] { "||mF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		public override decimal Scale => 0.001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 97;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Millifarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
