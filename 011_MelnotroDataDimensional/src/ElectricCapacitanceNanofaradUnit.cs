/*
 * Declares the nanofarad as a non-standard SI capacitance unit on the farad, with scale 1E-09 and
 * zero offset, and sets no suggestion or autoselection flags. Its DefaultOrdering of 1 lies
 * between the microfarad's 0 and the picofarad's 2.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceNanofaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceNanofaradUnit Instance = new ElectricCapacitanceNanofaradUnit();

		private ElectricCapacitanceNanofaradUnit()
		{}

		public override string Name => "Nanofarad";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = -9 };
		public override Type ValueType => typeof(ElectricCapacitanceNanofaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		public override string Designator => "nF";
		public override string[] DesPatterns => new string[] { "||nF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		/// <summary>
		/// The decimal type holds 1E-09 exactly, so 47 times it gives exactly 0.000000047.
		/// </summary>
		public override decimal Scale => 1E-09M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 1;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			// Only the InvariantCulture object itself returns the raw "nF".
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Nanofarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
