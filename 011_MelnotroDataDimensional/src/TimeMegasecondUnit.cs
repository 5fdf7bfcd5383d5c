/*
 * Defines the megasecond as a single static SI time unit tied to TimeSecondUnit as BaseUnit and to
 * TimeMegasecondValue as its value type. Like the kilosecond, it sets DoNotSuggest and
 * DoNotAutoselect to true. GetDisplayDesignator chooses between "Ms" and a resource string.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Megasecond' of dimension 'Time'
	/// </summary>
	internal class TimeMegasecondUnit : DimUnit
	{
		public static readonly TimeMegasecondUnit Instance = new TimeMegasecondUnit();
		
		private TimeMegasecondUnit() { }

		public override string Name => "Megasecond";
		public override DimUnitId Id => new() { Dimension = Dimension.Time, UnitId = 6 };
		public override Type ValueType => typeof(TimeMegasecondValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Time;
		public override bool IsStandard => false;
		/// <summary>
		/// Uppercase M here; the case of the letter is all that separates this string from "ms".
		/// </summary>
		public override string Designator => "Ms";
		public override string[] DesPatterns => ["||Ms"];
		public override IDimUnit BaseUnit => TimeSecondUnit.Instance;
		/// <summary>
		/// 1000000 is 10^6 seconds, the exponent that UnitId 6 also holds.
		/// </summary>
		public override decimal Scale => 1000000;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 106;
		public override bool DoNotSuggest => true;
		public override bool DoNotAutoselect => true;
		
		/// <summary>
		/// The ! operators only suppress nullable warnings and do not check the resource result.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Time_Units_Megasecond_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Time_Units_Megasecond_DisplayDesignator", cultureInfo)!);
	}
}
