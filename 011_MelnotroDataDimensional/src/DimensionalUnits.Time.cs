/*
 * Defines time units as singleton DimUnit descriptors whose BaseUnit is TimeSecondUnit.Instance
 * and whose Scale gives the length of one unit in seconds. The set covers SI-prefixed units from
 * the femtosecond to the terasecond, and the minute, hour and day. Each class fixes its metadata
 * through property overrides and is reached only through its static Instance field, because its
 * constructor is private. GetDisplayDesignator returns the literal designator for the invariant
 * culture and otherwise a localized resource string, using DimPreferences.ActualCurrentCulture
 * when no culture is passed. Minute, hour and day share AutoselectGroup 1 and set
 * AutoselectIntegerOnly, whereas the giga- and terasecond set both DoNotSuggest and
 * DoNotAutoselect.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional {
    /// <summary>
    /// One gigasecond is 1000000000 seconds, and its UnitId of 9 equals the exponent of that Scale.
    /// </summary>
    internal class TimeGigasecondUnit : DimUnit {
        private TimeGigasecondUnit() { }
        public override string          Name      { get { return "Gigasecond"; } }
        /// <summary>
        /// A new identifier value is produced on every read; Dimension.Time together with UnitId
        /// distinguishes this unit from the other time units.
        /// </summary>
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = 9, }; } }
        public override Type            ValueType { get { return typeof(TimeGigasecondValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "Gs"; } }
        /// <summary>
        /// A new array is returned per call, so callers cannot alter the pattern seen by others.
        /// </summary>
        public override string[]        DesPatterns{ get { return new[] { @"||Gs", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        public override decimal         Scale     { get { return 1000000000M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        /// <summary>
        /// With both flags set, this unit is excluded from suggestion and autoselection, as the
        /// terasecond is.
        /// </summary>
        public override bool            DoNotSuggest { get { return true; } }
        public override bool            DoNotAutoselect { get { return true; } }
        /// <summary>
        /// Ordering 109 is 100 plus the exponent 9, the same value the gigaampere uses in its own
        /// dimension.
        /// </summary>
        public override int             DefaultOrdering { get { return 109; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            // This is a reference check against the shared InvariantCulture instance; a null
            // culture fails it and falls through to the resource lookup.
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            // The resource key names this specific unit; if no culture is given,
            // DimPreferences.ActualCurrentCulture selects the localized text.
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Gigasecond_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        /// <summary>
        /// Created once during type initialization and reused as the only instance.
        /// </summary>
        public static readonly TimeGigasecondUnit Instance = new TimeGigasecondUnit();
    }

    /// <summary>
    /// One terasecond is 1000000000000 seconds, which is 1000 gigaseconds; UnitId 12 and ordering
    /// 112 follow the same exponent pattern.
    /// </summary>
    internal class TimeTerasecondUnit : DimUnit {
        private TimeTerasecondUnit() { }
        public override string          Name      { get { return "Terasecond"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = 12, }; } }
        public override Type            ValueType { get { return typeof(TimeTerasecondValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "Ts"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||Ts", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        public override decimal         Scale     { get { return 1000000000000M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override bool            DoNotSuggest { get { return true; } }
        public override bool            DoNotAutoselect { get { return true; } }
        public override int             DefaultOrdering { get { return 112; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Terasecond_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeTerasecondUnit Instance = new TimeTerasecondUnit();
    }

    internal class TimeMinuteUnit : DimUnit {
        private TimeMinuteUnit() { }
        public override string          Name      { get { return "Minute"; } }
        /// <summary>
        /// Minute, hour and day use ids 100, 101 and 102, which keeps them apart from the
        /// exponent-based ids (from -15 to 12) of the prefixed time units.
        /// </summary>
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = 100, }; } }
        public override Type            ValueType { get { return typeof(TimeMinuteValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "min"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||min", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// 60 seconds per minute, so 2.5 min corresponds to 150 s.
        /// </summary>
        public override decimal         Scale     { get { return 60M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override bool            DoNotSuggest { get { return true; } }
        /// <summary>
        /// Minute, hour and day share group 1 and set AutoselectIntegerOnly. Unlike the giga- and
        /// terasecond, they set DoNotSuggest but do not set DoNotAutoselect.
        /// </summary>
        public override int             AutoselectGroup { get { return 1; } }
        public override bool            AutoselectIntegerOnly { get { return true; } }
        /// <summary>
        /// Orderings 200, 201 and 202 place minute, hour and day after the prefixed units, in
        /// increasing size.
        /// </summary>
        public override int             DefaultOrdering { get { return 200; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Minute_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeMinuteUnit Instance = new TimeMinuteUnit();
    }

    internal class TimeHourUnit : DimUnit {
        private TimeHourUnit() { }
        public override string          Name      { get { return "Hour"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = 101, }; } }
        public override Type            ValueType { get { return typeof(TimeHourValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "h"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||h", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// 3600 is 60 × 60 seconds, so 1.5 h corresponds to 5400 s.
        /// </summary>
        public override decimal         Scale     { get { return 3600M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override bool            DoNotSuggest { get { return true; } }
        public override int             AutoselectGroup { get { return 1; } }
        public override bool            AutoselectIntegerOnly { get { return true; } }
        public override int             DefaultOrdering { get { return 201; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Hour_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeHourUnit Instance = new TimeHourUnit();
    }

    internal class TimeDayUnit : DimUnit {
        private TimeDayUnit() { }
        public override string          Name      { get { return "Day"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = 102, }; } }
        public override Type            ValueType { get { return typeof(TimeDayValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "d"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||d", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// 86400 is 24 × 3600 seconds, so 2 d corresponds to 172800 s.
        /// </summary>
        public override decimal         Scale     { get { return 86400M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override bool            DoNotSuggest { get { return true; } }
        public override int             AutoselectGroup { get { return 1; } }
        public override bool            AutoselectIntegerOnly { get { return true; } }
        public override int             DefaultOrdering { get { return 202; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Day_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeDayUnit Instance = new TimeDayUnit();
    }

    internal class TimeMillisecondUnit : DimUnit {
        private TimeMillisecondUnit() { }
        public override string          Name      { get { return "Millisecond"; } }
        /// <summary>
        /// UnitId -3 matches the exponent of Scale 0.001, the same value the milliampere uses in
        /// the current dimension.
        /// </summary>
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = -3, }; } }
        public override Type            ValueType { get { return typeof(TimeMillisecondValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "ms"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||ms", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// Decimal stores 0.001 exactly, so 250 ms corresponds to exactly 0.25 s, with no binary
        /// fraction error.
        /// </summary>
        public override decimal         Scale     { get { return 0.001M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        /// <summary>
        /// The small prefixes are ordered 1 to 4 by decreasing size: milli, micro, nano and pico.
        /// </summary>
        public override int             DefaultOrdering { get { return 1; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Millisecond_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeMillisecondUnit Instance = new TimeMillisecondUnit();
    }

    internal class TimeMicrosecondUnit : DimUnit {
        private TimeMicrosecondUnit() { }
        public override string          Name      { get { return "Microsecond"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = -6, }; } }
        public override Type            ValueType { get { return typeof(TimeMicrosecondValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        /// <summary>
        /// The designator uses the ASCII letters "us", and its single pattern uses the same text.
        /// </summary>
        public override string          Designator{ get { return "us"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||us", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// 0.000001 seconds per microsecond, so 1500 µs corresponds to 0.0015 s.
        /// </summary>
        public override decimal         Scale     { get { return 0.000001M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override int             DefaultOrdering { get { return 2; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Microsecond_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeMicrosecondUnit Instance = new TimeMicrosecondUnit();
    }

    internal class TimeNanosecondUnit : DimUnit {
        private TimeNanosecondUnit() { }
        public override string          Name      { get { return "Nanosecond"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = -9, }; } }
        public override Type            ValueType { get { return typeof(TimeNanosecondValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "ns"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||ns", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// Nine decimal places, well within decimal's 28, so the factor is stored without rounding.
        /// </summary>
        public override decimal         Scale     { get { return 0.000000001M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override int             DefaultOrdering { get { return 3; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Nanosecond_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeNanosecondUnit Instance = new TimeNanosecondUnit();
    }

    internal class TimePicosecondUnit : DimUnit {
        private TimePicosecondUnit() { }
        public override string          Name      { get { return "Picosecond"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = -12, }; } }
        public override Type            ValueType { get { return typeof(TimePicosecondValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "ps"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||ps", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// Twelve decimal places, still exact in decimal; 1 ps is 1/1000 of a nanosecond.
        /// </summary>
        public override decimal         Scale     { get { return 0.000000000001M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override int             DefaultOrdering { get { return 4; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Picosecond_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimePicosecondUnit Instance = new TimePicosecondUnit();
    }

    internal class TimeFemtosecondUnit : DimUnit {
        private TimeFemtosecondUnit() { }
        public override string          Name      { get { return "Femtosecond"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.Time, UnitId = -15, }; } }
        public override Type            ValueType { get { return typeof(TimeFemtosecondValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.Time; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "fs"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||fs", }; } }
        public override IDimUnit        BaseUnit  { get { return TimeSecondUnit.Instance; } }
        /// <summary>
        /// Fifteen decimal places, still exact in decimal; UnitId -15 is the smallest exponent in
        /// this file.
        /// </summary>
        public override decimal         Scale     { get { return 0.000000000000001M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        /// <summary>
        /// Ordering 85 departs from the 1–4 used by the other small prefixes; it equals 100 plus
        /// the exponent -15, the scheme the large prefixes follow.
        /// </summary>
        public override int             DefaultOrdering { get { return 85; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            // The unit-specific resource key has to exist for every culture that may be requested
            // other than the invariant one.
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_Time_Units_Femtosecond_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly TimeFemtosecondUnit Instance = new TimeFemtosecondUnit();
    }
}
