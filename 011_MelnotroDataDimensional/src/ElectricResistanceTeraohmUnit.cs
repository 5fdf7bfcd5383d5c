/*
 * Declares the teraohm as a non-standard SI resistance unit on ElectricResistanceOhmUnit, scaled
 * by 1000000000000 with zero offset, and sets no suggestion or autoselection flags. Its
 * DefaultOrdering of 112 matches the terafarad's and is the highest of the resistance units here.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricResistanceTeraohmUnit : DimUnit
	{
		public static readonly ElectricResistanceTeraohmUnit Instance = new ElectricResistanceTeraohmUnit();

		private ElectricResistanceTeraohmUnit()
		{}

		public override string Name => "Teraohm";
		/// <summary>
		/// UnitId 12 is the exponent of Scale, 10¹².
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricResistance, UnitId = 12 };
		public override Type ValueType => typeof(ElectricResistanceTeraohmValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricResistance;
		public override bool IsStandard => false;
		public override string Designator => "Tohm";
		public override string[] DesPatterns => new string[] { "||Tohm" };
		public override IDimUnit BaseUnit => ElectricResistanceOhmUnit.Instance;
		
		public override decimal Scale => 1000000000000M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 112;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// ReferenceEquals requires the InvariantCulture object itself, so any other culture
			// instance goes to the resource lookup.
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricResistance_Units_Teraohm_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
