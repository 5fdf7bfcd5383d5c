/*
 * Defines the electric current units as singleton DimUnit descriptors: the ampere as the standard
 * unit, plus the milliampere, megaampere, gigaampere and teraampere. Each prefixed unit points at
 * the ampere through BaseUnit and gives its size as a decimal Scale. Every class exposes fixed
 * metadata through property overrides: name, identifier, value type, designator, ordering and
 * suggestion flags. Each private constructor makes the static Instance field the only way to reach
 * a unit. GetDisplayDesignator returns the literal designator for the invariant culture and a
 * localized resource string for any other culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional {
    /// <summary>
    /// Reference unit of the dimension: BaseUnit is null, Scale is 1 and Offset is 0, and the other
    /// current units state their Scale relative to it.
    /// </summary>
    internal class ElectricCurrentAmpereUnit : DimUnit {
        /// <summary>
        /// Private constructor keeps Instance as the single object of this type, so every reference
        /// to the ampere is the same object.
        /// </summary>
        private ElectricCurrentAmpereUnit() { }
        public override string          Name      { get { return "Ampere"; } }
        /// <summary>
        /// A new DimUnitId is built on each read. UnitId 0 marks the unprefixed unit, while the
        /// prefixed units in this file use the power of ten of their Scale: 6 for 1000000, 9, 12,
        /// and -3 for 0.001.
        /// </summary>
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.ElectricCurrent, UnitId = 0, }; } }
        public override Type            ValueType { get { return typeof(ElectricCurrentAmpereValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.ElectricCurrent; } }
        public override bool            IsStandard{ get { return true; } }
        public override string          Designator{ get { return "A"; } }
        /// <summary>
        /// A fresh array is created on every read, so a caller that modifies the returned array
        /// does not affect other callers.
        /// </summary>
        public override string[]        DesPatterns{ get { return new[] { @"||A", }; } }
        public override IDimUnit        BaseUnit  { get { return null; } }
        /// <summary>
        /// Hands out the static list through a read-only interface; the list contains only this
        /// unit itself.
        /// </summary>
        public override IReadOnlyList<IDimUnit>  NumeratorUnits { get { return numeratorUnits; } }
        public override decimal         Scale     { get { return 1.0M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override int             DefaultOrdering { get { return 0; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            // This is a reference comparison with the shared InvariantCulture object, so only that
            // instance returns the raw Designator; a null argument does not match and goes on to
            // the resource lookup.
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            // When no culture is passed, the lookup uses DimPreferences.ActualCurrentCulture. The
            // key is specific to this unit, so it has to stay in step with the resource entry.
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricCurrent_Units_Ampere_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly ElectricCurrentAmpereUnit Instance = new ElectricCurrentAmpereUnit();
        /// <summary>
        /// Static initializers run in textual order, so Instance is already assigned when this list
        /// is built; declaring the list above Instance would put null into it.
        /// </summary>
        private static List<IDimUnit>   numeratorUnits = new List<IDimUnit>{ ElectricCurrentAmpereUnit.Instance, };
    }

    /// <summary>
    /// One megaampere is 1000000 amperes, as set by Scale against BaseUnit. For example, 2.5 MA
    /// corresponds to 2500000 A.
    /// </summary>
    internal class ElectricCurrentMegaampereUnit : DimUnit {
        private ElectricCurrentMegaampereUnit() { }
        public override string          Name      { get { return "Megaampere"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.ElectricCurrent, UnitId = 6, }; } }
        public override Type            ValueType { get { return typeof(ElectricCurrentMegaampereValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.ElectricCurrent; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "MA"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||MA", }; } }
        public override IDimUnit        BaseUnit  { get { return ElectricCurrentAmpereUnit.Instance; } }
        public override decimal         Scale     { get { return 1000000M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        /// <summary>
        /// The mega, giga and tera units set both DoNotSuggest and DoNotAutoselect. The milliampere
        /// overrides neither, so it keeps whatever DimUnit provides.
        /// </summary>
        public override bool            DoNotSuggest { get { return true; } }
        public override bool            DoNotAutoselect { get { return true; } }
        /// <summary>
        /// For the large prefixes the ordering is 100 plus the exponent (106, 109, 112), which
        /// places them after the ampere (0) and the milliampere (1).
        /// </summary>
        public override int             DefaultOrdering { get { return 106; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricCurrent_Units_Megaampere_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly ElectricCurrentMegaampereUnit Instance = new ElectricCurrentMegaampereUnit();
    }

    internal class ElectricCurrentGigaampereUnit : DimUnit {
        private ElectricCurrentGigaampereUnit() { }
        public override string          Name      { get { return "Gigaampere"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.ElectricCurrent, UnitId = 9, }; } }
        public override Type            ValueType { get { return typeof(ElectricCurrentGigaampereValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.ElectricCurrent; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "GA"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||GA", }; } }
        public override IDimUnit        BaseUnit  { get { return ElectricCurrentAmpereUnit.Instance; } }
        /// <summary>
        /// 1000000000 amperes per gigaampere, or 1000 megaamperes.
        /// </summary>
        public override decimal         Scale     { get { return 1000000000M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override bool            DoNotSuggest { get { return true; } }
        public override bool            DoNotAutoselect { get { return true; } }
        public override int             DefaultOrdering { get { return 109; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricCurrent_Units_Gigaampere_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly ElectricCurrentGigaampereUnit Instance = new ElectricCurrentGigaampereUnit();
    }

    internal class ElectricCurrentTeraampereUnit : DimUnit {
        private ElectricCurrentTeraampereUnit() { }
        public override string          Name      { get { return "Teraampere"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.ElectricCurrent, UnitId = 12, }; } }
        public override Type            ValueType { get { return typeof(ElectricCurrentTeraampereValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.ElectricCurrent; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "TA"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||TA", }; } }
        public override IDimUnit        BaseUnit  { get { return ElectricCurrentAmpereUnit.Instance; } }
        /// <summary>
        /// 1000000000000 fits easily in decimal's 28–29 significant digits, so the factor is held
        /// exactly.
        /// </summary>
        public override decimal         Scale     { get { return 1000000000000M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        public override bool            DoNotSuggest { get { return true; } }
        public override bool            DoNotAutoselect { get { return true; } }
        public override int             DefaultOrdering { get { return 112; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricCurrent_Units_Teraampere_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly ElectricCurrentTeraampereUnit Instance = new ElectricCurrentTeraampereUnit();
    }

    internal class ElectricCurrentMilliampereUnit : DimUnit {
        private ElectricCurrentMilliampereUnit() { }
        public override string          Name      { get { return "Milliampere"; } }
        public override DimUnitId       Id        { get { return new DimUnitId { Dimension = Dimension.ElectricCurrent, UnitId = -3, }; } }
        public override Type            ValueType { get { return typeof(ElectricCurrentMilliampereValue); } }
        public override UnitSystem      System    { get { return UnitSystem.SI; } }
        public override Dimension       Dimension { get { return Dimension.ElectricCurrent; } }
        public override bool            IsStandard{ get { return false; } }
        public override string          Designator{ get { return "mA"; } }
        public override string[]        DesPatterns{ get { return new[] { @"||mA", }; } }
        public override IDimUnit        BaseUnit  { get { return ElectricCurrentAmpereUnit.Instance; } }
        /// <summary>
        /// A decimal literal stores 0.001 exactly, so the factor carries no binary rounding error;
        /// 250 mA corresponds to 0.25 A.
        /// </summary>
        public override decimal         Scale     { get { return 0.001M; } }
        public override decimal         Offset    { get { return 0.0M; } }
        /// <summary>
        /// Ordered directly after the ampere and before the large prefixes.
        /// </summary>
        public override int             DefaultOrdering { get { return 1; } }

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) {
            if (cultureInfo == CultureInfo.InvariantCulture) return Designator;
            return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricCurrent_Units_Milliampere_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
        public static readonly ElectricCurrentMilliampereUnit Instance = new ElectricCurrentMilliampereUnit();
    }
}
