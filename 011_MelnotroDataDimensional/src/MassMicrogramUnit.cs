/*
 * Defines the microgram as one shared, non-standard SI mass unit based on MassGramUnit, with
 * MassMicrogramValue as its value type. Designator is the ASCII "ug"; GetDisplayDesignator returns
 * that symbol only for InvariantCulture and otherwise a resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Microgram' of dimension 'Mass'
	/// </summary>
	internal class MassMicrogramUnit : DimUnit
	{
		public static readonly MassMicrogramUnit Instance = new MassMicrogramUnit();
		
		private MassMicrogramUnit() { }

		public override string Name => "Microgram";
		public override DimUnitId Id => new() { Dimension = Dimension.Mass, UnitId = -6 };
		public override Type ValueType => typeof(MassMicrogramValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Mass;
		public override bool IsStandard => false;
		public override string Designator => "ug";
		public override string[] DesPatterns => ["||ug"];
		public override IDimUnit BaseUnit => MassGramUnit.Instance;
		/// <summary>
		/// 10^-6 exactly, matching UnitId -6; Offset 0.0 adds no shift.
		/// </summary>
		public override decimal Scale => 0.000001M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 94;
		
		/// <summary>
		/// Null culture falls back to DimPreferences.ActualCurrentCulture; any other non-invariant
		/// culture is used for the lookup as given.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Microgram_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Microgram_DisplayDesignator", cultureInfo)!);
	}
}
