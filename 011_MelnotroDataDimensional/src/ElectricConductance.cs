/*
 * Describes the siemens unit of electric conductance and three smaller prefixed units as singleton
 * DimUnit subclasses whose overridden properties return fixed metadata. The siemens is the
 * standard unit. Its BaseUnit is null, and its numerator and denominator lists spell it out in SI
 * base units. Millisiemens, microsiemens and nanosiemens each name the siemens as BaseUnit, with a
 * power-of-ten Scale and zero Offset. Every class looks up its display designator in resources,
 * except for the invariant culture, which gets the plain Designator.
 */
using System;
using System.Collections.Generic;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricConductanceSiemensUnit : DimUnit
    {
        /// <summary>
        /// The private constructor leaves the static Instance field as the only object of this
        /// class. The prefixed units below reach the siemens through that field.
        /// </summary>
        private ElectricConductanceSiemensUnit() { }
        public override string Name { get { return @"Siemens"; } }
        /// <summary>
        /// In every unit of this file, UnitId is the base-10 exponent of Scale (0, -3, -6, -9).
        /// This keeps the four Ids distinct within the ElectricConductance dimension.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricConductance, UnitId = 0 }; } }
        public override Type ValueType { get { return typeof(ElectricConductanceSiemensValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricConductance; } }
        public override bool IsStandard { get { return true; } }
        public override string Designator { get { return @"S"; } }
        public override string[] DesPatterns { get { return new string[] { @"||S" }; } }
        /// <summary>
        /// A null BaseUnit marks this class as the root of the dimension. The prefixed classes
        /// point here instead and do not override the numerator and denominator lists.
        /// </summary>
        public override IDimUnit BaseUnit { get { return null; } }
        public override IReadOnlyList<IDimUnit> NumeratorUnits { get { return numeratorUnits; } }
        public override IReadOnlyList<IDimUnit> DenominatorUnits { get { return denominatorUnits; } }
        public override decimal Scale { get { return (decimal)1e0; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        public override int DefaultOrdering { get { return 100; } }
        /// <summary>
        /// The == test compares against the InvariantCulture object itself, so only that instance
        /// returns the ASCII Designator. Any other culture goes to the resource lookup by this
        /// unit's key, and a null argument is replaced by DimPreferences.ActualCurrentCulture
        /// first.
        /// </summary>
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricConductance_Units_Siemens_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        /// <summary>
        /// Static initializers run in textual order, so Instance is built before the two lists
        /// below. That order has no effect here, because the constructor reads neither list and the
        /// getters fetch them only when called.
        /// </summary>
        public static readonly ElectricConductanceSiemensUnit Instance = new ElectricConductanceSiemensUnit();
        /// <summary>
        /// A repeated entry stands for a power: three seconds and two amperes give s^3 A^2 on top.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
            {TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            ElectricCurrentAmpereUnit.Instance,
            ElectricCurrentAmpereUnit.Instance};
        /// <summary>
        /// With the numerator this gives s^3 A^2 / (kg m^2), the SI base-unit form of the siemens.
        /// The same list object is returned on every call.
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit>
            {MassKilogramUnit.Instance,
            LengthMetreUnit.Instance,
            LengthMetreUnit.Instance};
    }

    internal class ElectricConductanceMillisiemensUnit : DimUnit
    {
        private ElectricConductanceMillisiemensUnit() { }
        public override string Name { get { return @"Millisiemens"; } }
        /// <summary>
        /// UnitId -3 pairs with the 1e-3 Scale, keeping the exponent rule of the siemens.
        /// </summary>
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricConductance, UnitId = -3 }; } }
        public override Type ValueType { get { return typeof(ElectricConductanceMillisiemensValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricConductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"mS"; } }
        public override string[] DesPatterns { get { return new string[] { @"||mS" }; } }
        public override IDimUnit BaseUnit { get { return ElectricConductanceSiemensUnit.Instance; } }
        /// <summary>
        /// (decimal)1e-3 converts a double literal. The conversion keeps up to 15 significant
        /// digits, which holds a single power of ten exactly, so Scale is 0.001 against the siemens
        /// BaseUnit.
        /// </summary>
        public override decimal Scale { get { return (decimal)1e-3; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        /// <summary>
        /// DefaultOrdering here is 100 plus the UnitId exponent: 100 for siemens, and 97, 94 and 91
        /// for milli, micro and nano.
        /// </summary>
        public override int DefaultOrdering { get { return 97; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricConductance_Units_Millisiemens_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricConductanceMillisiemensUnit Instance = new ElectricConductanceMillisiemensUnit();
    }

    internal class ElectricConductanceMicrosiemensUnit : DimUnit
    {
        private ElectricConductanceMicrosiemensUnit() { }
        public override string Name { get { return @"Microsiemens"; } }
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricConductance, UnitId = -6 }; } }
        public override Type ValueType { get { return typeof(ElectricConductanceMicrosiemensValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricConductance; } }
        public override bool IsStandard { get { return false; } }
        /// <summary>
        /// The designator uses an ASCII u for micro. Any localized form comes only through
        /// GetDisplayDesignator.
        /// </summary>
        public override string Designator { get { return @"uS"; } }
        public override string[] DesPatterns { get { return new string[] { @"||uS" }; } }
        public override IDimUnit BaseUnit { get { return ElectricConductanceSiemensUnit.Instance; } }
        public override decimal Scale { get { return (decimal)1e-6; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        public override int DefaultOrdering { get { return 94; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricConductance_Units_Microsiemens_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricConductanceMicrosiemensUnit Instance = new ElectricConductanceMicrosiemensUnit();
    }

    internal class ElectricConductanceNanosiemensUnit : DimUnit
    {
        private ElectricConductanceNanosiemensUnit() { }
        public override string Name { get { return @"Nanosiemens"; } }
        public override DimUnitId Id { get { return new DimUnitId { Dimension = Dimension.ElectricConductance, UnitId = -9 }; } }
        public override Type ValueType { get { return typeof(ElectricConductanceNanosiemensValue); } }
        public override UnitSystem System { get { return UnitSystem.SI; } }
        public override Dimension Dimension { get { return Dimension.ElectricConductance; } }
        public override bool IsStandard { get { return false; } }
        public override string Designator { get { return @"nS"; } }
        public override string[] DesPatterns { get { return new string[] { @"||nS" }; } }
        public override IDimUnit BaseUnit { get { return ElectricConductanceSiemensUnit.Instance; } }
        /// <summary>
        /// 1e-9 converts from double to decimal as exactly 0.000000001, and UnitId -9 matches that
        /// exponent.
        /// </summary>
        public override decimal Scale { get { return (decimal)1e-9; } }
        public override decimal Offset { get { return (decimal)0e0; } }
        public override int DefaultOrdering { get { return 91; } }
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null) { if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture) { return Designator; } return ResourceManager.GetString(@"DimensionalUnits_Dimensions_ElectricConductance_Units_Nanosiemens_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture); }
        public static readonly ElectricConductanceNanosiemensUnit Instance = new ElectricConductanceNanosiemensUnit();
    }
}
