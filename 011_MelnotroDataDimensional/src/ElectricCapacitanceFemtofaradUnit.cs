/*
 * Declares the femtofarad as a non-standard SI capacitance unit tied to the farad, with a decimal
 * scale of 1E-15 and zero offset, and marks it DoNotAutoselect. Instance is the one object the
 * private constructor permits. GetDisplayDesignator returns the plain "fF" for the invariant
 * culture, or otherwise a localized resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceFemtofaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceFemtofaradUnit Instance = new ElectricCapacitanceFemtofaradUnit();

		private ElectricCapacitanceFemtofaradUnit()
		{}

		public override string Name => "Femtofarad";
		/// <summary>
		/// The UnitId of -15 matches the power of ten in Scale. Id builds a new DimUnitId on each
		/// read.
		/// </summary>
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = -15 };
		public override Type ValueType => typeof(ElectricCapacitanceFemtofaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "fF";
		public override string[] DesPatterns => new string[] { "||fF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		public override decimal Scale => 1E-15M;
		public override decimal Offset => 0.0M;
		public override bool DoNotAutoselect => true;
		public override int DefaultOrdering => 85;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Femtofarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
