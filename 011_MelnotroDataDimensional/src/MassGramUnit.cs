/*
 * Defines the gram as one shared SI mass unit. Its BaseUnit is null and its Scale is 1.0, so it
 * ends the BaseUnit chain that milligram, microgram, nanogram and kilogram point to. It is not the
 * standard mass unit; kilogram holds that flag.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Gram' of dimension 'Mass'
	/// </summary>
	internal class MassGramUnit : DimUnit
	{
		public static readonly MassGramUnit Instance = new MassGramUnit();
		
		private MassGramUnit() { }

		public override string Name => "Gram";
		public override DimUnitId Id => new() { Dimension = Dimension.Mass, UnitId = 0 };
		public override Type ValueType => typeof(MassGramValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Mass;
		public override bool IsStandard => false;
		public override string Designator => "g";
		public override string[] DesPatterns => ["||g"];
		/// <summary>
		/// Null BaseUnit together with Scale 1.0 and UnitId 0 marks the gram as the root that the
		/// other SI mass units reference.
		/// </summary>
		public override IDimUnit? BaseUnit => null;
		public override decimal Scale => 1.0M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 1;
		
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Gram_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Mass_Units_Gram_DisplayDesignator", cultureInfo)!);
	}
}
