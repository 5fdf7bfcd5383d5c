/*
 * Defines singleton descriptors for SI units of amount of substance, luminous intensity, angle,
 * solid angle and frequency, each a DimUnit subclass that reports its dimension, numeric id, value
 * type, designator, base unit and conversion scale. Prefixed and derived units point at a root
 * unit through BaseUnit and carry a Scale against it. Root units instead have a null BaseUnit,
 * Scale 1 and a static list of component units: themselves, or seconds in the denominator for
 * hertz. Display designators come from the shared ResourceManager, keyed by dimension and unit
 * name, except for the invariant culture, which gets the fixed Designator. In each class the order
 * of the static fields matters, because the component lists capture Instance or another singleton
 * while the type initializes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the AmountOfSubstance unit of measurement Teramol.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class AmountOfSubstanceTeramolUnit : DimUnit
    {
        /// <summary>
        /// The constructor is private, so the static Instance field is the only object of this
        /// type. Every property returns a constant, so one shared object carries no per-caller
        /// state.
        /// </summary>
        private AmountOfSubstanceTeramolUnit() { }

        public override String Name => "Teramol";

        /// <summary>
        /// Each read builds a fresh DimUnitId. UnitId 12 matches the decimal exponent of Scale
        /// (10^12), the same pairing the prefixed candela units below use.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.AmountOfSubstance, UnitId = 12 };

        /// <summary>
        /// Names the value class that holds quantities expressed in this unit.
        /// </summary>
        public override Type ValueType => typeof(AmountOfSubstanceTeramolValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.AmountOfSubstance;

        public override Boolean IsStandard => false;

        public override String Designator => "Tmol";

        /// <summary>
        /// The expression body allocates a new array on every read, so a caller that edits the
        /// returned array cannot change what later callers see.
        /// </summary>
        public override String[] DesPatterns => new String[] { "||Tmol" };

        /// <summary>
        /// Conversion is anchored to the mole singleton. With Scale 10^12 and Offset 0, which
        /// matches the SI tera prefix, 2 Tmol corresponds to 2000000000000 mol.
        /// </summary>
        public override IDimUnit BaseUnit => AmountOfSubstanceMolUnit.Instance;

        public override Decimal Scale => 1000000000000m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 112 is 100 plus UnitId 12, the rule the candela family also follows (97 for milli, 103
        /// for kilo).
        /// </summary>
        public override Int32 DefaultOrdering => 112;

        /// <summary>
        /// Only the exact InvariantCulture object, compared by reference, returns the fixed "Tmol".
        /// Any other culture, including a separately constructed invariant CultureInfo, goes to the
        /// resource lookup. A null argument uses DimPreferences.ActualCurrentCulture.
        /// </summary>
        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_AmountOfSubstance_Units_Teramol_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of AmountOfSubstanceTeramolUnit.
        /// </summary>
        public static readonly AmountOfSubstanceTeramolUnit Instance = new AmountOfSubstanceTeramolUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Candela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityCandelaUnit : DimUnit
    {
        /// <summary>
        /// Root unit of luminous intensity. The private constructor keeps Instance as the single
        /// object that the prefixed candela units reference.
        /// </summary>
        private LuminousIntensityCandelaUnit() { }

        public override String Name => "Candela";

        /// <summary>
        /// UnitId 0 marks the unprefixed root. The prefixed candela units use the power-of-ten
        /// exponent of their Scale, from -15 up to 12.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = 0 };

        public override Type ValueType => typeof(LuminousIntensityCandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        /// <summary>
        /// In this set, IsStandard is true for the roots candela, radian, steradian and hertz, and
        /// false for every prefixed or derived unit.
        /// </summary>
        public override Boolean IsStandard => true;

        public override String Designator => "cd";

        public override String[] DesPatterns => new String[] { "||cd" };

        /// <summary>
        /// A null BaseUnit marks this as the unit the others convert through. Millicandela through
        /// Teracandela all name this Instance as their base.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        /// <summary>
        /// Returns the shared static list whose single element is this singleton, so the unit is
        /// described as composed of itself alone.
        /// </summary>
        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        /// <summary>
        /// Scale 1 with Offset 0 makes conversion to itself the identity.
        /// </summary>
        public override Decimal Scale => 1.0m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 100 places the root between Millicandela at 97 and Kilocandela at 103.
        /// </summary>
        public override Int32 DefaultOrdering => 100;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Candela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityCandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityCandelaUnit Instance = new LuminousIntensityCandelaUnit();
        /// <summary>
        /// This field must stay declared after Instance. Static initializers run in text order, so
        /// putting it first would store a null element in the list.
        /// </summary>
        private static readonly List<IDimUnit> numeratorUnits = new List<IDimUnit> { Instance };
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Millicandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityMillicandelaUnit : DimUnit
    {
        private LuminousIntensityMillicandelaUnit() { }

        public override String Name => "Millicandela";

        /// <summary>
        /// -3 pairs with Scale 0.001, matching the decimal exponent.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = -3 };

        public override Type ValueType => typeof(LuminousIntensityMillicandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        public override String Designator => "mcd";

        public override String[] DesPatterns => new String[] { "||mcd" };

        /// <summary>
        /// Points at the candela singleton, so conversions go through the root rather than between
        /// prefixed units directly.
        /// </summary>
        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 0.001 means 250 mcd corresponds to 0.25 cd.
        /// </summary>
        public override Decimal Scale => 0.001m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 97 is 100 plus UnitId -3.
        /// </summary>
        public override Int32 DefaultOrdering => 97;

        /// <summary>
        /// The resource key follows the pattern of the other units and differs only by dimension
        /// and unit name.
        /// </summary>
        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Millicandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityMillicandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityMillicandelaUnit Instance = new LuminousIntensityMillicandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Microcandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityMicrocandelaUnit : DimUnit
    {
        private LuminousIntensityMicrocandelaUnit() { }

        public override String Name => "Microcandela";

        /// <summary>
        /// -6 pairs with Scale 0.000001.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = -6 };

        public override Type ValueType => typeof(LuminousIntensityMicrocandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        /// <summary>
        /// The designator uses the ASCII letter "u" in place of the micro sign.
        /// </summary>
        public override String Designator => "ucd";

        public override String[] DesPatterns => new String[] { "||ucd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 0.000001 means 3000000 ucd corresponds to 3 cd.
        /// </summary>
        public override Decimal Scale => 0.000001m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 94 is 100 plus UnitId -6.
        /// </summary>
        public override Int32 DefaultOrdering => 94;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Microcandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityMicrocandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityMicrocandelaUnit Instance = new LuminousIntensityMicrocandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Nanocandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityNanocandelaUnit : DimUnit
    {
        private LuminousIntensityNanocandelaUnit() { }

        public override String Name => "Nanocandela";

        /// <summary>
        /// -9 pairs with Scale 10^-9.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = -9 };

        public override Type ValueType => typeof(LuminousIntensityNanocandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        public override String Designator => "ncd";

        public override String[] DesPatterns => new String[] { "||ncd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// Decimal is base ten, so 10^-9 is stored exactly, with no binary rounding.
        /// </summary>
        public override Decimal Scale => 0.000000001m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 91 is 100 plus UnitId -9.
        /// </summary>
        public override Int32 DefaultOrdering => 91;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Nanocandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityNanocandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityNanocandelaUnit Instance = new LuminousIntensityNanocandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Picocandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityPicocandelaUnit : DimUnit
    {
        private LuminousIntensityPicocandelaUnit() { }

        public override String Name => "Picocandela";

        /// <summary>
        /// -12 pairs with Scale 10^-12.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = -12 };

        public override Type ValueType => typeof(LuminousIntensityPicocandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        public override String Designator => "pcd";

        public override String[] DesPatterns => new String[] { "||pcd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 10^-12 means 5000000000000 pcd corresponds to 5 cd.
        /// </summary>
        public override Decimal Scale => 0.000000000001m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 88 is 100 plus UnitId -12.
        /// </summary>
        public override Int32 DefaultOrdering => 88;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Picocandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityPicocandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityPicocandelaUnit Instance = new LuminousIntensityPicocandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Femtocandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityFemtocandelaUnit : DimUnit
    {
        private LuminousIntensityFemtocandelaUnit() { }

        public override String Name => "Femtocandela";

        /// <summary>
        /// -15 is the smallest UnitId in the candela family.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = -15 };

        public override Type ValueType => typeof(LuminousIntensityFemtocandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        public override String Designator => "fcd";

        public override String[] DesPatterns => new String[] { "||fcd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 10^-15 still fits well inside the 28 significant digits of decimal, so it is exact.
        /// </summary>
        public override Decimal Scale => 0.000000000000001m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 85 is 100 plus UnitId -15, the lowest candela ordering.
        /// </summary>
        public override Int32 DefaultOrdering => 85;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Femtocandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityFemtocandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityFemtocandelaUnit Instance = new LuminousIntensityFemtocandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Kilocandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityKilocandelaUnit : DimUnit
    {
        private LuminousIntensityKilocandelaUnit() { }

        public override String Name => "Kilocandela";

        /// <summary>
        /// 3 pairs with Scale 1000.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = 3 };

        public override Type ValueType => typeof(LuminousIntensityKilocandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        /// <summary>
        /// The lowercase "k" follows the SI symbol for kilo.
        /// </summary>
        public override String Designator => "kcd";

        public override String[] DesPatterns => new String[] { "||kcd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 1000 means 2.5 kcd corresponds to 2500 cd.
        /// </summary>
        public override Decimal Scale => 1000m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 103 is 100 plus UnitId 3.
        /// </summary>
        public override Int32 DefaultOrdering => 103;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Kilocandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityKilocandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityKilocandelaUnit Instance = new LuminousIntensityKilocandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Megacandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityMegacandelaUnit : DimUnit
    {
        private LuminousIntensityMegacandelaUnit() { }

        public override String Name => "Megacandela";

        /// <summary>
        /// 6 pairs with Scale 1000000.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = 6 };

        public override Type ValueType => typeof(LuminousIntensityMegacandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        /// <summary>
        /// "Mcd" differs from the Millicandela designator "mcd" only in letter case.
        /// </summary>
        public override String Designator => "Mcd";

        public override String[] DesPatterns => new String[] { "||Mcd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 1000000 means 0.5 Mcd corresponds to 500000 cd.
        /// </summary>
        public override Decimal Scale => 1000000m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 106 is 100 plus UnitId 6.
        /// </summary>
        public override Int32 DefaultOrdering => 106;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Megacandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityMegacandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityMegacandelaUnit Instance = new LuminousIntensityMegacandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Gigacandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityGigacandelaUnit : DimUnit
    {
        private LuminousIntensityGigacandelaUnit() { }

        public override String Name => "Gigacandela";

        /// <summary>
        /// 9 pairs with Scale 10^9.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = 9 };

        public override Type ValueType => typeof(LuminousIntensityGigacandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        public override String Designator => "Gcd";

        public override String[] DesPatterns => new String[] { "||Gcd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 10^9 means 1 Gcd corresponds to 1000000000 cd.
        /// </summary>
        public override Decimal Scale => 1000000000m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 109 is 100 plus UnitId 9.
        /// </summary>
        public override Int32 DefaultOrdering => 109;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Gigacandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityGigacandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityGigacandelaUnit Instance = new LuminousIntensityGigacandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the LuminousIntensity unit of measurement Teracandela.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class LuminousIntensityTeracandelaUnit : DimUnit
    {
        private LuminousIntensityTeracandelaUnit() { }

        public override String Name => "Teracandela";

        /// <summary>
        /// 12 pairs with Scale 10^12, the same UnitId Teramol uses within its own dimension.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.LuminousIntensity, UnitId = 12 };

        public override Type ValueType => typeof(LuminousIntensityTeracandelaValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.LuminousIntensity;

        public override Boolean IsStandard => false;

        public override String Designator => "Tcd";

        public override String[] DesPatterns => new String[] { "||Tcd" };

        public override IDimUnit BaseUnit => LuminousIntensityCandelaUnit.Instance;

        /// <summary>
        /// 10^12 is the largest candela scale here.
        /// </summary>
        public override Decimal Scale => 1000000000000m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 112 is the highest candela ordering. Teramol shares this value, but it belongs to a
        /// different dimension.
        /// </summary>
        public override Int32 DefaultOrdering => 112;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_LuminousIntensity_Units_Teracandela_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of LuminousIntensityTeracandelaUnit.
        /// </summary>
        public static readonly LuminousIntensityTeracandelaUnit Instance = new LuminousIntensityTeracandelaUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the Angle unit of measurement Radian.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class AngleRadianUnit : DimUnit
    {
        /// <summary>
        /// Root unit of angle. The private constructor keeps Instance as the object that Degree
        /// converts through.
        /// </summary>
        private AngleRadianUnit() { }

        public override String Name => "Radian";

        /// <summary>
        /// UnitId 0 marks the root, as for candela and steradian.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Angle, UnitId = 0 };

        public override Type ValueType => typeof(AngleRadianValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Angle;

        public override Boolean IsStandard => true;

        public override String Designator => "rad";

        public override String[] DesPatterns => new String[] { "||rad" };

        /// <summary>
        /// A null BaseUnit makes the radian the conversion target for the Degree unit.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        /// <summary>
        /// Returns the static list whose only element is this Instance.
        /// </summary>
        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        public override Decimal Scale => 1.0m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// The radian holds 1 and the degree 0, unlike the candela family, where the root sits at
        /// 100.
        /// </summary>
        public override Int32 DefaultOrdering => 1;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_Angle_Units_Radian_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of AngleRadianUnit.
        /// </summary>
        public static readonly AngleRadianUnit Instance = new AngleRadianUnit();
        /// <summary>
        /// This field must follow Instance, because static initializers run in text order and an
        /// earlier position would put null in the list.
        /// </summary>
        private static readonly List<IDimUnit> numeratorUnits = new List<IDimUnit> { Instance };
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the Angle unit of measurement Degree.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class AngleDegreeUnit : DimUnit
    {
        private AngleDegreeUnit() { }

        public override String Name => "Degree";

        /// <summary>
        /// 100 is not a power-of-ten exponent like the prefixed units' ids, because the degree's
        /// Scale is not a decimal multiple of the radian.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Angle, UnitId = 100 };

        public override Type ValueType => typeof(AngleDegreeValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Angle;

        public override Boolean IsStandard => false;

        public override String Designator => "deg";

        public override String[] DesPatterns => new String[] { "||deg" };

        /// <summary>
        /// Degrees convert through the radian singleton.
        /// </summary>
        public override IDimUnit BaseUnit => AngleRadianUnit.Instance;

        /// <summary>
        /// This is pi/180 to decimal precision. Traced through, 180 deg times Scale gives
        /// 3.141592653589793238462643386 rad, which agrees with pi to about 27 digits.
        /// </summary>
        public override Decimal Scale => 0.0174532925199432957692369077m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 0 is lower than the radian's 1.
        /// </summary>
        public override Int32 DefaultOrdering => 0;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_Angle_Units_Degree_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of AngleDegreeUnit.
        /// </summary>
        public static readonly AngleDegreeUnit Instance = new AngleDegreeUnit();
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the SolidAngle unit of measurement Steradian.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class SolidAngleSteradianUnit : DimUnit
    {
        /// <summary>
        /// Root unit of solid angle, with the same singleton pattern as the radian.
        /// </summary>
        private SolidAngleSteradianUnit() { }

        public override String Name => "Steradian";

        /// <summary>
        /// UnitId 0 marks the root of solid angle.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.SolidAngle, UnitId = 0 };

        public override Type ValueType => typeof(SolidAngleSteradianValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.SolidAngle;

        public override Boolean IsStandard => true;

        public override String Designator => "sr";

        public override String[] DesPatterns => new String[] { "||sr" };

        /// <summary>
        /// No BaseUnit, because the steradian is itself the root.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        /// <summary>
        /// Returns the static list that holds only this Instance.
        /// </summary>
        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        public override Decimal Scale => 1.0m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 100 matches the candela root's ordering value.
        /// </summary>
        public override Int32 DefaultOrdering => 100;

        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_SolidAngle_Units_Steradian_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of SolidAngleSteradianUnit.
        /// </summary>
        public static readonly SolidAngleSteradianUnit Instance = new SolidAngleSteradianUnit();
        /// <summary>
        /// Declared after Instance for the same reason as the other root units: an earlier position
        /// would leave a null element.
        /// </summary>
        private static readonly List<IDimUnit> numeratorUnits = new List<IDimUnit> { Instance };
    }
}

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an implementation of the Frequency unit of measurement Hertz.
    /// </summary>
    /// <seealso cref="IDimUnit" />
    internal class FrequencyHertzUnit : DimUnit
    {
        /// <summary>
        /// The root of frequency is described through time rather than through itself.
        /// </summary>
        private FrequencyHertzUnit() { }

        public override String Name => "Hertz";

        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Frequency, UnitId = 0 };

        public override Type ValueType => typeof(FrequencyHertzValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Frequency;

        /// <summary>
        /// Marked standard even though its components are seconds in the denominator.
        /// </summary>
        public override Boolean IsStandard => true;

        public override String Designator => "Hz";

        public override String[] DesPatterns => new String[] { "||Hz" };

        /// <summary>
        /// A null BaseUnit marks hertz as the frequency root.
        /// </summary>
        public override IDimUnit BaseUnit => null;

        /// <summary>
        /// This instance auto-property initializer copies the static list reference when Instance
        /// is constructed. It works only because denominatorUnits is initialized before Instance in
        /// text order. If Instance moved above it, the property would hold null for good.
        /// </summary>
        public override IReadOnlyList<IDimUnit> DenominatorUnits { get; } = denominatorUnits;
        /// <summary>
        /// Reading TimeSecondUnit.Instance here runs that class's static initialization first. The
        /// list describes hertz as one over seconds, and unlike the other roots it sets no
        /// numerator list here.
        /// </summary>
        private static readonly List<IDimUnit> denominatorUnits = new List<IDimUnit> { TimeSecondUnit.Instance };

        /// <summary>
        /// Scale 1 means one hertz is one per second, with no prefix factor.
        /// </summary>
        public override Decimal Scale => 1.0m;

        public override Decimal Offset => 0.0m;

        /// <summary>
        /// 0, like the degree.
        /// </summary>
        public override Int32 DefaultOrdering => 0;

        /// <summary>
        /// Same lookup rule as the other units: the fixed "Hz" only for the exact InvariantCulture
        /// instance, otherwise the resource string for the given culture or
        /// DimPreferences.ActualCurrentCulture.
        /// </summary>
        public override String GetDisplayDesignator(CultureInfo cultureInfo = null) => 
            ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture) ?
            this.Designator :
            this.ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Hertz_DisplayDesignator", cultureInfo ?? DimPreferences.ActualCurrentCulture);

        /// <summary>
        /// The singleton Instance of FrequencyHertzUnit.
        /// </summary>
        public static readonly FrequencyHertzUnit Instance = new FrequencyHertzUnit();
    }
}
