/*
 * Sets up the microfarad as a non-standard SI capacitance unit on the farad, with scale 0.000001
 * and zero offset, and sets no suggestion or autoselection flags. Its DefaultOrdering of 0 is
 * below the nanofarad's 1 and the picofarad's 2.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	internal class ElectricCapacitanceMicrofaradUnit : DimUnit
	{
		public static readonly ElectricCapacitanceMicrofaradUnit Instance = new ElectricCapacitanceMicrofaradUnit();

		private ElectricCapacitanceMicrofaradUnit()
		{}

		public override string Name => "Microfarad";
		public override DimUnitId Id => new DimUnitId() { Dimension = Dimension.ElectricCapacitance, UnitId = -6 };
		public override Type ValueType => typeof(ElectricCapacitanceMicrofaradValue);
		public override UnitSystem System => UnitSystem.SI; 
		public override Dimension Dimension => Dimension.ElectricCapacitance;
		public override bool IsStandard => false;
		/// <summary>
		/// The designator uses an ASCII "u" for micro. GetDisplayDesignator returns it unchanged
		/// only for the invariant culture.
		/// </summary>
		public override string Designator => "uF";
		public override string[] DesPatterns => new string[] { "||uF" };
		public override IDimUnit BaseUnit => ElectricCapacitanceFaradUnit.Instance;
		
		public override decimal Scale => 0.000001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 0;

		public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
		{
			if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
				return Designator;
			return ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCapacitance_Units_Microfarad_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
		}
	}
}
