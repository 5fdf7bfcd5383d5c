/*
 * Defines the kilosecond as a shared, non-standard SI time unit based on TimeSecondUnit, with
 * TimeKilosecondValue as its value type. It and the megasecond are the only units shown that set
 * DoNotSuggest and DoNotAutoselect to true. Every other member, except GetDisplayDesignator, is a
 * constant.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Unit 'Kilosecond' of dimension 'Time'
	/// </summary>
	internal class TimeKilosecondUnit : DimUnit
	{
		public static readonly TimeKilosecondUnit Instance = new TimeKilosecondUnit();
		
		private TimeKilosecondUnit() { }

		public override string Name => "Kilosecond";
		public override DimUnitId Id => new() { Dimension = Dimension.Time, UnitId = 3 };
		public override Type ValueType => typeof(TimeKilosecondValue);
		public override UnitSystem System => UnitSystem.SI;
		public override Dimension Dimension => Dimension.Time;
		public override bool IsStandard => false;
		public override string Designator => "ks";
		public override string[] DesPatterns => ["||ks"];
		public override IDimUnit BaseUnit => TimeSecondUnit.Instance;
		/// <summary>
		/// 1000 is 10^3 of the second, in step with UnitId 3.
		/// </summary>
		public override decimal Scale => 1000;
		public override decimal Offset => 0.0M;
		public override int DefaultOrdering => 103;
		public override bool DoNotSuggest => true;
		public override bool DoNotAutoselect => true;
		
		/// <summary>
		/// Null culture means DimPreferences.ActualCurrentCulture; any other non-invariant culture
		/// is passed to GetString unchanged.
		/// </summary>
		public override string GetDisplayDesignator(CultureInfo? cultureInfo = null) => 
			cultureInfo == CultureInfo.InvariantCulture ? Designator :
			(cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Time_Units_Kilosecond_DisplayDesignator", DimPreferences.ActualCurrentCulture)! :
				ResourceManager.GetString("DimensionalUnits_Dimensions_Time_Units_Kilosecond_DisplayDesignator", cultureInfo)!);
	}
}
