/*
 * Sets up the kiloohm as a non-standard SI resistance unit on ElectricResistanceOhmUnit, with
 * scale 1000 and zero offset. Its DefaultOrdering of 1 sits with the megaohm's 2 at the low end,
 * while the gigaohm and teraohm use 109 and 112.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricResistanceKiloohmUnit: DimUnit
	{
		public static readonly ElectricResistanceKiloohmUnit Instance = new ElectricResistanceKiloohmUnit();

		private ElectricResistanceKiloohmUnit()
		{}

		public override string Name => "Kiloohm";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricResistance, UnitId = 3 };
		public override Type ValueType => typeof(ElectricResistanceKiloohmValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricResistance;
		public override bool IsStandard => false;
		public override string Designator => "kohm";
		/// <summary>
		/// A fresh array is returned each time, so changing the result does not affect later reads.
		/// </summary>
		public override string[] DesPatterns => new string[] { "||kohm" };
		public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;
		
		public override decimal Scale => 1000M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 1;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// Only InvariantCulture itself skips the resources.
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistance_Units_Kiloohm_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
