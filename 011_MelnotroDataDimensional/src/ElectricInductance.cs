/*
 * Describes the henry unit of electric inductance and nine prefixed units, from femtohenry to
 * terahenry, as singleton DimUnit subclasses that return fixed metadata from overridden
 * properties. The henry is the standard unit, with a null BaseUnit and a breakdown into SI base
 * units. Every other class names the henry as BaseUnit and differs only in Scale, UnitId,
 * designator, ordering and resource key. Scales of 1000 and above are written as integer literals,
 * and smaller ones as double literals cast to decimal. The megahenry, gigahenry and terahenry
 * classes also override DoNotSuggest and DoNotAutoselect to true.
 */
using System;
using System.Collections.Generic;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Root unit of the inductance dimension. Among this file's classes, only this one has
    /// IsStandard true and BaseUnit null, and only this one supplies NumeratorUnits and
    /// DenominatorUnits.
    /// </summary>
    internal class ElectricInductanceHenryUnit : DimUnit
    {
        private ElectricInductanceHenryUnit() { }
        public override string Name { get { return @"Henry"; } }
        /// <summary>
        /// In every class of this file, UnitId equals the base-10 exponent of Scale, from -15 for
        /// femtohenry to 12 for terahenry, so each Id is distinct within ElectricInductance.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = 0 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceHenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return true; } }
        public override string Designator { get { return @"H"; } }
        public override string[] DesPatterns { get { return new string[] { @"||H" }; } }
        public override IDimUnit BaseUnit { get { return null; } }
        public override IReadOnlyList<IDimUnit> NumeratorUnits { get { return numeratorUnits; } }
        public override IReadOnlyList<IDimUnit> DenominatorUnits { get { return denominatorUnits; } }
        /// <summary>
        /// The henry's own Scale is 1 and its Offset is 0, so it is the reference that the other
        /// classes' Scale values are stated against.
        /// </summary>
        public override decimal Scale { get { return (decimal)1e0; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// 100 is the centre of the ordering values. Kilohenry, megahenry, gigahenry, terahenry,
        /// picohenry and femtohenry sit at 100 plus their exponent, while millihenry, microhenry
        /// and nanohenry use 2, 0 and 1.
        /// </summary>
        public override int DefaultOrdering { get { return 100; } }
        /// <summary>
        /// Returns the plain Designator only when given the InvariantCulture instance itself,
        /// because == compares references here. A null argument falls back to
        /// DimPreferences.ActualCurrentCulture and, like every other culture, reads the resource
        /// entry keyed by this unit.
        /// </summary>
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Henry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        /// <summary>
        /// By textual order this field is initialized before the lists below. The order has no
        /// effect, because neither the constructor nor this field reads them.
        /// </summary>
        public static readonly ElectricInductanceHenryUnit Instance = new ElectricInductanceHenryUnit();
        /// <summary>
        /// kg m^2 on top; the metre appears twice to express its square.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
            {MassKilogramUnit.Instance,
            LengthMetreUnit.Instance,
            LengthMetreUnit.Instance};
        /// <summary>
        /// Seconds and amperes each appear twice, so the unit reads kg m^2 / (s^2 A^2), the SI
        /// base-unit form of the henry. The same list object is returned on every call.
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit>
            {TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            ElectricCurrentAmpereUnit.Instance,
            ElectricCurrentAmpereUnit.Instance};
    }

    internal class ElectricInductanceMegahenryUnit : DimUnit
    {
        /// <summary>
        /// Private, so Instance stays the only megahenry object.
        /// </summary>
        private ElectricInductanceMegahenryUnit() { }
        public override string Name { get { return @"Megahenry"; } }
        /// <summary>
        /// UnitId 6 pairs with the Scale of 1000000, a million henries per megahenry.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = 6 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceMegahenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"MH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||MH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        /// <summary>
        /// The integer literal converts to decimal exactly, giving 1000000 relative to the henry
        /// BaseUnit.
        /// </summary>
        public override decimal Scale { get { return (decimal)1000000; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// Only the megahenry, gigahenry and terahenry classes override DoNotSuggest and
        /// DoNotAutoselect, both to true. The kilohenry and the smaller units leave them alone.
        /// </summary>
        public override bool DoNotSuggest { get { return true; } }
        public override bool DoNotAutoselect { get { return true; } }
        /// <summary>
        /// 106 is 100 plus the exponent 6, the same rule as gigahenry at 109 and terahenry at 112.
        /// </summary>
        public override int DefaultOrdering { get { return 106; } }
        /// <summary>
        /// Same lookup as the henry, keyed by the megahenry resource entry.
        /// </summary>
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Megahenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductanceMegahenryUnit Instance = new ElectricInductanceMegahenryUnit();
    }

    internal class ElectricInductanceGigahenryUnit : DimUnit
    {
        private ElectricInductanceGigahenryUnit() { }
        public override string Name { get { return @"Gigahenry"; } }
        /// <summary>
        /// UnitId 9 with a Scale of 1000000000, one billion henries.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = 9 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceGigahenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"GH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||GH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        /// <summary>
        /// 1000000000 fits in int and converts to decimal exactly.
        /// </summary>
        public override decimal Scale { get { return (decimal)1000000000; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// Same pair of true flags as the megahenry.
        /// </summary>
        public override bool DoNotSuggest { get { return true; } }
        public override bool DoNotAutoselect { get { return true; } }
        public override int DefaultOrdering { get { return 109; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Gigahenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductanceGigahenryUnit Instance = new ElectricInductanceGigahenryUnit();
    }

    internal class ElectricInductanceTerahenryUnit : DimUnit
    {
        private ElectricInductanceTerahenryUnit() { }
        public override string Name { get { return @"Terahenry"; } }
        /// <summary>
        /// UnitId 12 with Scale 1000000000000. That literal exceeds int range, so C# types it as
        /// long, which still converts to decimal exactly.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = 12 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceTerahenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"TH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||TH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        public override decimal Scale { get { return (decimal)1000000000000; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        public override bool DoNotSuggest { get { return true; } }
        public override bool DoNotAutoselect { get { return true; } }
        /// <summary>
        /// 112 = 100 + 12, the highest ordering value in this file.
        /// </summary>
        public override int DefaultOrdering { get { return 112; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Terahenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductanceTerahenryUnit Instance = new ElectricInductanceTerahenryUnit();
    }

    internal class ElectricInductanceMillihenryUnit : DimUnit
    {
        private ElectricInductanceMillihenryUnit() { }
        public override string Name { get { return @"Millihenry"; } }
        /// <summary>
        /// UnitId -3 and Scale 1e-3 make this one thousandth of a henry.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = -3 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceMillihenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"mH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||mH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        /// <summary>
        /// This is a double literal cast to decimal. The conversion rounds to 15 significant
        /// digits, so a single power of ten such as 1e-3 arrives as exactly 0.001.
        /// </summary>
        public override decimal Scale { get { return (decimal)1e-3; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// 2 rather than 97. Millihenry, microhenry and nanohenry carry the three lowest ordering
        /// values, 2, 0 and 1, apart from the 100-plus-exponent scheme the other units follow.
        /// </summary>
        public override int DefaultOrdering { get { return 2; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Millihenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductanceMillihenryUnit Instance = new ElectricInductanceMillihenryUnit();
    }

    internal class ElectricInductanceMicrohenryUnit : DimUnit
    {
        private ElectricInductanceMicrohenryUnit() { }
        public override string Name { get { return @"Microhenry"; } }
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = -6 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceMicrohenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        /// <summary>
        /// ASCII u stands for the micro prefix in both Designator and the DesPatterns entry.
        /// </summary>
        public override string Designator { get { return @"uH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||uH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        public override decimal Scale { get { return (decimal)1e-6; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// 0 is the lowest ordering value in this file, below nanohenry at 1 and millihenry at 2.
        /// </summary>
        public override int DefaultOrdering { get { return 0; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Microhenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductanceMicrohenryUnit Instance = new ElectricInductanceMicrohenryUnit();
    }

    internal class ElectricInductanceNanohenryUnit : DimUnit
    {
        private ElectricInductanceNanohenryUnit() { }
        public override string Name { get { return @"Nanohenry"; } }
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = -9 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceNanohenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"nH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||nH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        public override decimal Scale { get { return (decimal)1e-9; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// 1 sits between microhenry at 0 and millihenry at 2. By ordering value the three
        /// therefore come as micro, nano, milli rather than by size.
        /// </summary>
        public override int DefaultOrdering { get { return 1; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Nanohenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductanceNanohenryUnit Instance = new ElectricInductanceNanohenryUnit();
    }

    internal class ElectricInductancePicohenryUnit : DimUnit
    {
        private ElectricInductancePicohenryUnit() { }
        public override string Name { get { return @"Picohenry"; } }
        /// <summary>
        /// UnitId -12 matches the 1e-12 Scale. This class and femtohenry return to the
        /// 100-plus-exponent ordering.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = -12 }; } }
        public override Type ValueType { get { return typeof(ElectricInductancePicohenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"pH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||pH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        /// <summary>
        /// 1e-12 converts from double to decimal as exactly 0.000000000001, well inside decimal's
        /// 28-digit scale.
        /// </summary>
        public override decimal Scale { get { return (decimal)1e-12; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// 88 = 100 - 12.
        /// </summary>
        public override int DefaultOrdering { get { return 88; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Picohenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductancePicohenryUnit Instance = new ElectricInductancePicohenryUnit();
    }

    internal class ElectricInductanceFemtohenryUnit : DimUnit
    {
        private ElectricInductanceFemtohenryUnit() { }
        public override string Name { get { return @"Femtohenry"; } }
        /// <summary>
        /// UnitId -15, the lowest Id in this dimension.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = -15 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceFemtohenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"fH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||fH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        /// <summary>
        /// 1e-15 is the smallest Scale here and still converts exactly, since it needs only one
        /// significant digit.
        /// </summary>
        public override decimal Scale { get { return (decimal)1e-15; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// 85 = 100 - 15, the lowest value among the units that follow the 100-plus-exponent rule.
        /// </summary>
        public override int DefaultOrdering { get { return 85; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Femtohenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricInductanceFemtohenryUnit Instance = new ElectricInductanceFemtohenryUnit();
    }

    internal class ElectricInductanceKilohenryUnit : DimUnit
    {
        private ElectricInductanceKilohenryUnit() { }
        public override string Name { get { return @"Kilohenry"; } }
        /// <summary>
        /// UnitId 3 with Scale 1000. Kilohenry is the one unit larger than the henry without the
        /// DoNotSuggest and DoNotAutoselect overrides.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricInductance, UnitId = 3 }; } }
        public override Type ValueType { get { return typeof(ElectricInductanceKilohenryValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricInductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"kH"; } }
        public override string[] DesPatterns { get { return new string[] { @"||kH" }; } }
        public override IDimUnit BaseUnit { get { return ElectricInductanceHenryUnit.Instance; } }
        public override decimal Scale { get { return (decimal)1000; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// 103 = 100 + 3, which places it between the henry at 100 and the megahenry at 106.
        /// </summary>
        public override int DefaultOrdering { get { return 103; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricInductance_Units_Kilohenry_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        /// <summary>
        /// Declared last in the file, but like every Instance field it is created when its own
        /// class is first initialized, whatever the order of classes here.
        /// </summary>
        public static readonly ElectricInductanceKilohenryUnit Instance = new ElectricInductanceKilohenryUnit();
    }
}
