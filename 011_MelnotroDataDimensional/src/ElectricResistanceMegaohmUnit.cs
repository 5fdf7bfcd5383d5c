/*
 * Defines the megaohm as a non-standard SI resistance unit on ElectricResistanceOhmUnit, with
 * scale 1000000, zero offset and a DefaultOrdering of 2 next to the kiloohm's 1. The private
 * constructor leaves Instance as the only object. GetDisplayDesignator chooses between "Mohm" and
 * a localized string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricResistanceMegaohmUnit : DimUnit
	{
		public static readonly ElectricResistanceMegaohmUnit Instance = new ElectricResistanceMegaohmUnit();

		private ElectricResistanceMegaohmUnit()
		{}

		public override string Name => "Megaohm";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricResistance, UnitId = 6 };
		public override Type ValueType => typeof(ElectricResistanceMegaohmValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricResistance;
		public override bool IsStandard => false;
		public override string Designator => "Mohm";
		public override string[] DesPatterns => new string[] { "||Mohm" };
		public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;
		
		/// <summary>
		/// Kept as a decimal, 3.3 times this scale is exactly 3300000.
		/// </summary>
		public override decimal Scale => 1000000M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 2;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			// A null culture uses DimPreferences.ActualCurrentCulture.
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistance_Units_Megaohm_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
