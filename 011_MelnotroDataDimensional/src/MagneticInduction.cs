/*
 * Declares the magnetic induction units as singletons deriving from DimUnit: the tesla as the
 * standard unit, plus nine SI-prefixed units from femtotesla to teratesla that point back to it.
 * Each prefixed unit sets BaseUnit to MagneticInductionTeslaUnit.Instance and gives its size as a
 * decimal Scale that is a power of ten, and the exponent of that power is also its UnitId. Only
 * the tesla carries a composition (kilogram over second, second and ampere), and only the tesla
 * has a null BaseUnit and IsStandard true. Display designators come from resources keyed by
 * dimension and unit name, except for the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;


namespace Melnotro.Data.Dimensional
{
    #region MagneticInductionTeslaUnit

    /// <summary>
    /// The reference unit of the dimension, with Scale 1.0, Offset 0 and no base. Its composition
    /// lists describe it as kg·s⁻²·A⁻¹.
    /// </summary>
    internal class MagneticInductionTeslaUnit : DimUnit
    {
        /// <summary>
        /// Numerator factors, here a single kilogram. The list is static and shared, and
        /// NumeratorUnits returns this same object on every read.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
        {
            MassKilogramUnit.Instance,
        };
        /// <summary>
        /// Denominator factors. The second is listed twice to stand for s², followed by the ampere,
        /// so the number of times an entry appears carries its exponent.
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit>
        {
            TimeSecondUnit.Instance,
            TimeSecondUnit.Instance,
            ElectricCurrentAmpereUnit.Instance,
            
        };
        /// <summary>
        /// Private, so the static Instance below is the only tesla object this code creates, and
        /// the prefixed units reach it as their BaseUnit.
        /// </summary>
        private MagneticInductionTeslaUnit()
        {
        }

        public override string Name => "Tesla";

        /// <summary>
        /// A fresh DimUnitId is built on every read. UnitId 0 marks the unprefixed unit, while each
        /// prefixed unit uses the power-of-ten exponent of its Scale.
        /// </summary>
        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = 0,
            };

        /// <summary>
        /// Ties the unit to the value class that holds quantities measured in teslas.
        /// </summary>
        public override System.Type ValueType => typeof(MagneticInductionTeslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => true;

        public override string Designator => "T";

        /// <summary>
        /// One pattern made of a leading || and the designator. A new array is allocated on each
        /// access, so a caller changing it does not alter what later reads return.
        /// </summary>
        public override string[] DesPatterns => new [] { "||T"};

        /// <summary>
        /// Null because the tesla is the root of the dimension, and the prefixed units below refer
        /// to it instead.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        /// <summary>
        /// Both static lists are handed out through the IReadOnlyList interface rather than as
        /// List.
        /// </summary>
        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;
        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;
        
        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// Ordering values step by 3 across the dimension, from femtotesla at 85 to teratesla at
        /// 112. Sorting by DefaultOrdering therefore lists the units by size, with the tesla at
        /// 100.
        /// </summary>
        public override int DefaultOrdering => 100;

        /// <summary>
        /// The == test against CultureInfo.InvariantCulture is a reference comparison, so only that
        /// exact instance yields the plain Designator. A null culture falls back to
        /// DimPreferences.ActualCurrentCulture, and any other culture is passed straight to the
        /// resource lookup.
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Tesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Tesla_DisplayDesignator", cultureInfo));

        /// <summary>
        /// Declared after the two lists, and static initializers run in textual order, so both
        /// lists are filled before this instance is created.
        /// </summary>
        public static readonly MagneticInductionTeslaUnit Instance = new MagneticInductionTeslaUnit();
    }

    #endregion MagneticInductionTeslaUnit

    #region MagneticInductionMilliteslaUnit

    /// <summary>
    /// 1 mT is 0.001 T, so 250 mT corresponds to 250 × 0.001 = 0.25 T.
    /// </summary>
    internal class MagneticInductionMilliteslaUnit : DimUnit
    {
        private MagneticInductionMilliteslaUnit()
        {
        }

        public override string Name => "Millitesla";

        /// <summary>
        /// UnitId -3 matches the exponent of Scale 0.001 = 10^-3.
        /// </summary>
        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = -3,
            };

        public override System.Type ValueType => typeof(MagneticInductionMilliteslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "mT";

        public override string[] DesPatterns => new [] { "||mT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// Decimal holds 0.001 exactly, so repeated scaling does not pick up binary rounding error.
        /// </summary>
        public override decimal Scale => 0.001m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 97 places the millitesla one step of 3 below the tesla's 100.
        /// </summary>
        public override int DefaultOrdering => 97;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Millitesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Millitesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionMilliteslaUnit Instance = new MagneticInductionMilliteslaUnit();
    }

    #endregion MagneticInductionMilliteslaUnit

    #region MagneticInductionMicroteslaUnit

    /// <summary>
    /// The designator uses the ASCII letter u for the micro prefix, and DesPatterns repeats that
    /// form. Any localized display string comes from resources instead.
    /// </summary>
    internal class MagneticInductionMicroteslaUnit : DimUnit
    {
        private MagneticInductionMicroteslaUnit()
        {
        }

        public override string Name => "Microtesla";

        /// <summary>
        /// UnitId -6 for Scale 10^-6.
        /// </summary>
        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = -6,
            };

        public override System.Type ValueType => typeof(MagneticInductionMicroteslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "uT";

        public override string[] DesPatterns => new [] { "||uT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// 3 µT is 3 × 0.000001 = 0.000003 T.
        /// </summary>
        public override decimal Scale => 0.000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 94;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Microtesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Microtesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionMicroteslaUnit Instance = new MagneticInductionMicroteslaUnit();
    }

    #endregion MagneticInductionMicroteslaUnit

    #region MagneticInductionNanoteslaUnit

    /// <summary>
    /// Same shape as the other prefixed units. Only the name, UnitId -9, designator nT, Scale
    /// 10^-9, ordering 91 and resource key differ.
    /// </summary>
    internal class MagneticInductionNanoteslaUnit : DimUnit
    {
        private MagneticInductionNanoteslaUnit()
        {
        }

        public override string Name => "Nanotesla";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = -9,
            };

        public override System.Type ValueType => typeof(MagneticInductionNanoteslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "nT";

        public override string[] DesPatterns => new [] { "||nT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// Nine decimal places, well inside the 28 fractional digits a decimal can hold.
        /// </summary>
        public override decimal Scale => 0.000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 91;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Nanotesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Nanotesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionNanoteslaUnit Instance = new MagneticInductionNanoteslaUnit();
    }

    #endregion MagneticInductionNanoteslaUnit

    #region MagneticInductionPicoteslaUnit

    /// <summary>
    /// Scale 10^-12, UnitId -12 and ordering 88, three below the nanotesla.
    /// </summary>
    internal class MagneticInductionPicoteslaUnit : DimUnit
    {
        private MagneticInductionPicoteslaUnit()
        {
        }

        public override string Name => "Picotesla";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = -12,
            };

        public override System.Type ValueType => typeof(MagneticInductionPicoteslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "pT";

        public override string[] DesPatterns => new [] { "||pT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// 40 pT is 40 × 10^-12 = 0.00000000004 T.
        /// </summary>
        public override decimal Scale => 0.000000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 88;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Picotesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Picotesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionPicoteslaUnit Instance = new MagneticInductionPicoteslaUnit();
    }

    #endregion MagneticInductionPicoteslaUnit

    #region MagneticInductionFemtoteslaUnit

    /// <summary>
    /// The smallest unit of the dimension, with the lowest DefaultOrdering (85) and Scale 10^-15.
    /// </summary>
    internal class MagneticInductionFemtoteslaUnit : DimUnit
    {
        private MagneticInductionFemtoteslaUnit()
        {
        }

        public override string Name => "Femtotesla";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = -15,
            };

        public override System.Type ValueType => typeof(MagneticInductionFemtoteslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "fT";

        public override string[] DesPatterns => new [] { "||fT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// Fifteen fractional digits, still represented exactly as a decimal.
        /// </summary>
        public override decimal Scale => 0.000000000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 85;

        /// <summary>
        /// The resource key is a literal built from dimension and unit name, so changing Name alone
        /// does not change which string is looked up.
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Femtotesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Femtotesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionFemtoteslaUnit Instance = new MagneticInductionFemtoteslaUnit();
    }

    #endregion MagneticInductionFemtoteslaUnit

    #region MagneticInductionKiloteslaUnit

    /// <summary>
    /// The first of the larger units. Scale and UnitId follow exponent 3, and DefaultOrdering
    /// continues upward from 100 to 103.
    /// </summary>
    internal class MagneticInductionKiloteslaUnit : DimUnit
    {
        private MagneticInductionKiloteslaUnit()
        {
        }

        public override string Name => "Kilotesla";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = 3,
            };

        public override System.Type ValueType => typeof(MagneticInductionKiloteslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        /// <summary>
        /// Lowercase k for kilo, whereas the megatesla uses uppercase M. The case of the prefix
        /// letter is what separates mT from MT.
        /// </summary>
        public override string Designator => "kT";

        public override string[] DesPatterns => new [] { "||kT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        public override decimal Scale => 1000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 103;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Kilotesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Kilotesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionKiloteslaUnit Instance = new MagneticInductionKiloteslaUnit();
    }

    #endregion MagneticInductionKiloteslaUnit

    #region MagneticInductionMegateslaUnit

    /// <summary>
    /// The designator MT differs from the millitesla's mT only in case, and the two scales are 10^6
    /// and 10^-3.
    /// </summary>
    internal class MagneticInductionMegateslaUnit : DimUnit
    {
        private MagneticInductionMegateslaUnit()
        {
        }

        public override string Name => "Megatesla";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = 6,
            };

        public override System.Type ValueType => typeof(MagneticInductionMegateslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "MT";

        public override string[] DesPatterns => new [] { "||MT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// 1 MT is 1 000 000 T, and UnitId 6 is the exponent of this value.
        /// </summary>
        public override decimal Scale => 1000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 106;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Megatesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Megatesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionMegateslaUnit Instance = new MagneticInductionMegateslaUnit();
    }

    #endregion MagneticInductionMegateslaUnit

    #region MagneticInductionGigateslaUnit

    /// <summary>
    /// Scale 10^9, UnitId 9, ordering 109.
    /// </summary>
    internal class MagneticInductionGigateslaUnit : DimUnit
    {
        private MagneticInductionGigateslaUnit()
        {
        }

        public override string Name => "Gigatesla";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = 9,
            };

        public override System.Type ValueType => typeof(MagneticInductionGigateslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "GT";

        public override string[] DesPatterns => new [] { "||GT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// 2 GT is 2 × 10^9 = 2 000 000 000 T.
        /// </summary>
        public override decimal Scale => 1000000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 109;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Gigatesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Gigatesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionGigateslaUnit Instance = new MagneticInductionGigateslaUnit();
    }

    #endregion MagneticInductionGigateslaUnit

    #region MagneticInductionTerateslaUnit

    /// <summary>
    /// The largest unit of the dimension. The designator TT uses T both as the prefix and as the
    /// unit symbol.
    /// </summary>
    internal class MagneticInductionTerateslaUnit : DimUnit
    {
        private MagneticInductionTerateslaUnit()
        {
        }

        public override string Name => "Teratesla";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticInduction,
                UnitId = 12,
            };

        public override System.Type ValueType => typeof(MagneticInductionTerateslaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticInduction;

        public override bool IsStandard => false;

        public override string Designator => "TT";

        public override string[] DesPatterns => new [] { "||TT"};

        public override IDimUnit BaseUnit => MagneticInductionTeslaUnit.Instance;

        /// <summary>
        /// 2.5 TT is 2.5 × 10^12 = 2 500 000 000 000 T, which decimal still represents exactly.
        /// </summary>
        public override decimal Scale => 1000000000000m;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 112 is the top of the 3-step sequence and equals the teraweber's ordering in the
        /// magnetic flux dimension.
        /// </summary>
        public override int DefaultOrdering => 112;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Teratesla_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticInduction_Units_Teratesla_DisplayDesignator", cultureInfo));

        public static readonly MagneticInductionTerateslaUnit Instance = new MagneticInductionTerateslaUnit();
    }

    #endregion MagneticInductionTerateslaUnit

}
