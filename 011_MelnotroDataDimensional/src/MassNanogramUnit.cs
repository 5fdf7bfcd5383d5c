/*
 * Defines the nanogram as one shared, non-standard SI mass unit whose BaseUnit is MassGramUnit and
 * whose values use MassNanogramValue. Its DefaultOrdering of 91 equals that of the nanometre shown
 * elsewhere in this group.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Nanogram' of dimension 'Mass'
	/// </summary>
	internal class MassNanogramUnit : DimUnit
	{
		public static readonly MassNanogramUnit Instance = new MassNanogramUnit();
		
		private MassNanogramUnit() { }

		public override string Name => "Nanogram";
		public override DimUnitId Id => new() { Dimension = Dimension.Mass, UnitId = -9 };
		public override Type ValueType => typeof(MassNanogramValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Mass;
		public override bool IsStandard => false;
		public override string Designator => "ng";
		public override string[] DesPatterns => ["||ng"];
		public override IDimUnit BaseUnit => MassGramUnit.Instance;
		/// <summary>
		/// Exactly 10^-9 of a gram, matching UnitId -9.
		/// </summary>
		public override decimal Scale => 0.000000001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 91;
		
		/// <summary>
		/// The InvariantCulture instance gets "ng" directly; null resolves through
		/// DimPreferences.ActualCurrentCulture before the resource lookup.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Nanogram_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Nanogram_DisplayDesignator", cultureInfo)!);
	}
}
