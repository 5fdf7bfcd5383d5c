/*
 * Defines the milligram as a single static SI mass unit linked to MassGramUnit as BaseUnit and to
 * MassMilligramValue as its value type. All members are constants except the culture-dependent
 * GetDisplayDesignator, so the shared Instance holds no changing state.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Milligram' of dimension 'Mass'
	/// </summary>
	internal class MassMilligramUnit : DimUnit
	{
		public static readonly MassMilligramUnit Instance = new MassMilligramUnit();
		
		private MassMilligramUnit() { }

		public override string Name => "Milligram";
		public override DimUnitId Id => new() { Dimension = Dimension.Mass, UnitId = -3 };
		public override Type ValueType => typeof(MassMilligramValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Mass;
		public override bool IsStandard => false;
		public override string Designator => "mg";
		public override string[] DesPatterns => ["||mg"];
		public override IDimUnit BaseUnit => MassGramUnit.Instance;
		/// <summary>
		/// 0.001M is 10^-3 of the gram BaseUnit, the same exponent as UnitId -3.
		/// </summary>
		public override decimal Scale => 0.001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 2;
		
		/// <summary>
		/// The ! operators only suppress nullable warnings; GetString's result is returned without
		/// any check.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Milligram_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Milligram_DisplayDesignator", cultureInfo)!);
	}
}
