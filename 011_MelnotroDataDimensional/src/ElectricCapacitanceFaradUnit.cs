/*
 * Defines the farad as the standard SI capacitance unit, with no base unit, scale 1 and zero
 * offset, and breaks it into SI base units through numerator and denominator lists. The private
 * constructor allows Instance as the only object. GetDisplayDesignator chooses between the fixed
 * designator and a localized string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceFaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceFaradUnit Instance = new ElectricCapacitanceFaradUnit();

		private ElectricCapacitanceFaradUnit()
		{}

		/// <summary>
		/// Each entry is one factor, so four seconds and two amperes over a kilogram and two metres
		/// give s⁴·A²/(kg·m²). Instance is built before these lists, which is harmless because the
		/// constructor reads neither.
		/// </summary>
		static List<IDimUnit> numeratorUnits = new List<IDimUnit>()
		{
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            ElectricCurrentAmpereUnit.Instance,
            ElectricCurrentAmpereUnit.Instance,
		};
		static List<IDimUnit> denominatorUnits = new List<IDimUnit>()
		{
            MassKilogramUnit.Instance,
            LengthMetreUnit.Instance,
            LengthMetreUnit.Instance,
		};
		
		public override string Name => "Farad";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = 0 };
		public override Type ValueType => typeof(ElectricCapacitanceFaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => true;
		public override string Designator => "F";
		public override string[] DesPatterns => new string[] { "||F" };
		public override IDimUnit BaseUnit => null;
		public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
		public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;
		
		public override decimal Scale => 1.0M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 100;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// Only the InvariantCulture object itself skips the resource lookup. A null culture
			// uses the current-culture preference instead.
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Farad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
