/*
 * Defines the second as the shared standard SI time unit. Its BaseUnit is null and its Scale is
 * 1.0, so it ends the chain that kilosecond and megasecond point to. It lists itself as its only
 * numerator unit, and GetDisplayDesignator returns "s" or a localized label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Second' of dimension 'Time'
	/// </summary>
	internal class TimeSecondUnit : DimUnit
	{
		public static readonly TimeSecondUnit Instance = new TimeSecondUnit();
		
		private TimeSecondUnit() { }

		public override string Name => "Second";
		public override DimUnitId Id => new() { Dimension = Dimension.Time, UnitId = 0 };
		public override Type ValueType => typeof(TimeSecondValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Time;
		public override bool IsStandard => true;
		public override string Designator => "s";
		public override string[] DesPatterns => ["||s"];
		public override IDimUnit? BaseUnit => null;
		/// <summary>
		/// Static initializers run top to bottom, so Instance is already built here; placed above
		/// Instance, this list would hold null.
		/// </summary>
		private static List<IDimUnit> numeratorUnits = [Instance];
		/// <summary>
		/// Returns the same shared list object on every call, exposed as read-only.
		/// </summary>
		public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
		public override decimal Scale => 1.0M;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 0;
		
		/// <summary>
		/// InvariantCulture returns "s"; null culture looks up the resource for
		/// DimPreferences.ActualCurrentCulture.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Time_Units_Second_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Time_Units_Second_DisplayDesignator", cultureInfo)!);
	}
}
