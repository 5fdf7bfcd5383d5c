/*
 * Defines the kilogram as a shared SI mass unit, the only mass unit shown with IsStandard true.
 * Its BaseUnit is MassGramUnit, and it also lists itself as its single numerator unit.
 * GetDisplayDesignator chooses between the fixed "kg" and a localized resource string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Kilogram' of dimension 'Mass'
	/// </summary>
	internal class MassKilogramUnit : DimUnit
	{
		public static readonly MassKilogramUnit Instance = new MassKilogramUnit();
		
		private MassKilogramUnit() { }

		public override string Name => "Kilogram";
		public override DimUnitId Id => new() { Dimension = Dimension.Mass, UnitId = 3 };
		public override Type ValueType => typeof(MassKilogramValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Mass;
		public override bool IsStandard => true;
		public override string Designator => "kg";
		public override string[] DesPatterns => ["||kg"];
		/// <summary>
		/// Scale 1000 below is relative to this gram BaseUnit, 10^3 in step with UnitId 3.
		/// </summary>
		public override IDimUnit BaseUnit => MassGramUnit.Instance;
		/// <summary>
		/// Static initializers run in textual order, so Instance already exists here; moving this
		/// field above Instance would store null in the list.
		/// </summary>
		private static List<IDimUnit> numeratorUnits = [Instance];
		/// <summary>
		/// Each call returns the same shared list object, typed as read-only.
		/// </summary>
		public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
		public override decimal Scale => 1000;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 0;
		
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Kilogram_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Kilogram_DisplayDesignator", cultureInfo)!);
	}
}
