/*
 * Declares fifteen pressure units, each a singleton reached through its static Instance: six SI
 * multiples of the pascal and nine metric multiples of the bar. Each unit names its parent through
 * BaseUnit and gives its size relative to that parent in Scale, with a zero Offset, so every unit
 * is a pure power-of-ten multiple. Ids and default orderings are derived from the prefix exponent.
 * Display designators come from culture-specific resources, except for the invariant culture,
 * which gets the fixed Designator.
 */
using System;
using System.Globalization;
using System.Resources;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A pascal scaled by 10^-12. The private constructor below means Instance is the only object
    /// of this class that outside code can obtain.
    /// </summary>
    internal class PressurePicopascalUnit : DimUnit
    {
        public static readonly PressurePicopascalUnit Instance = new PressurePicopascalUnit();

        private PressurePicopascalUnit() { }


        public override string Name => "Picopascal";


        /// <summary>
        /// For the pascal multiples, UnitId is the prefix's power of ten: pico gives -12, kilo
        /// gives 3 and tera gives 12.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = -12 };


        public override Type ValueType => typeof(PressurePicopascalValue);


        public override UnitSystem System => UnitSystem.SI;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "pPa";


        /// <summary>
        /// A new array is built on every read, so a caller that edits the returned patterns cannot
        /// change what later callers see.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||pPa" };



        public override IDimUnit BaseUnit => PressurePascalUnit.Instance;


        /// <summary>
        /// Relative to the pascal, 1 pPa is 0.000000000001 Pa. Because this is a decimal literal,
        /// the factor is held exactly, with no binary rounding.
        /// </summary>
        public override decimal Scale => 0.000000000001m;



        public override decimal Offset => 0.0m;
        /// <summary>
        /// Orderings for the pascal multiples are 100 plus the prefix exponent, giving 88 here and
        /// 85 for femto. Smaller units therefore get lower numbers.
        /// </summary>
        public override int DefaultOrdering => 88;
        /// <summary>
        /// There are three cases. The invariant culture returns the fixed Designator. A null
        /// culture falls back to DimPreferences.ActualCurrentCulture for the resource lookup. Any
        /// other culture is passed to the lookup unchanged. The invariant test uses ==, which
        /// compares CultureInfo references, so only the CultureInfo.InvariantCulture object itself
        /// takes the first branch.
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Picopascal_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Picopascal_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is the smallest pascal multiple declared here, at 10^-15 of the pascal.
    /// </summary>
    internal class PressureFemtopascalUnit : DimUnit
    {
        public static readonly PressureFemtopascalUnit Instance = new PressureFemtopascalUnit();

        private PressureFemtopascalUnit() { }


        public override string Name => "Femtopascal";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = -15 };


        public override Type ValueType => typeof(PressureFemtopascalValue);


        public override UnitSystem System => UnitSystem.SI;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "fPa";


        public override string[] DesPatterns => new string[] { "||fPa" };



        public override IDimUnit BaseUnit => PressurePascalUnit.Instance;


        /// <summary>
        /// The literal has fifteen decimal places, well within the 28-digit scale of decimal, so
        /// the factor is exact.
        /// </summary>
        public override decimal Scale => 0.000000000000001m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 85;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Femtopascal_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Femtopascal_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is the first pascal multiple larger than the pascal. Its scale is a whole number, but
    /// it is still marked non-standard, like every unit in this file.
    /// </summary>
    internal class PressureKilopascalUnit : DimUnit
    {
        public static readonly PressureKilopascalUnit Instance = new PressureKilopascalUnit();

        private PressureKilopascalUnit() { }


        public override string Name => "Kilopascal";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 3 };


        public override Type ValueType => typeof(PressureKilopascalValue);


        public override UnitSystem System => UnitSystem.SI;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "kPa";


        public override string[] DesPatterns => new string[] { "||kPa" };



        public override IDimUnit BaseUnit => PressurePascalUnit.Instance;


        /// <summary>
        /// 1 kPa is 1000 Pa. With Offset 0 the relation is purely proportional, so 2.5 kPa
        /// corresponds to 2500 Pa.
        /// </summary>
        public override decimal Scale => 1000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 103;
        /// <summary>
        /// The resource key embeds the dimension and unit names as literal text. Changing Name
        /// would not change which resource string is read.
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Kilopascal_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Kilopascal_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This unit is 10^6 pascals. UnitId 6 and ordering 106 follow the same exponent rule as the
    /// other pascal multiples.
    /// </summary>
    internal class PressureMegapascalUnit : DimUnit
    {
        public static readonly PressureMegapascalUnit Instance = new PressureMegapascalUnit();

        private PressureMegapascalUnit() { }


        public override string Name => "Megapascal";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 6 };


        public override Type ValueType => typeof(PressureMegapascalValue);


        public override UnitSystem System => UnitSystem.SI;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "MPa";


        public override string[] DesPatterns => new string[] { "||MPa" };



        public override IDimUnit BaseUnit => PressurePascalUnit.Instance;


        /// <summary>
        /// One megapascal is 1,000,000 Pa, or 1000 kPa when compared with the kilopascal scale
        /// above.
        /// </summary>
        public override decimal Scale => 1000000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 106;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Megapascal_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Megapascal_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This unit is 10^9 pascals, with UnitId 9 and ordering 109.
    /// </summary>
    internal class PressureGigapascalUnit : DimUnit
    {
        public static readonly PressureGigapascalUnit Instance = new PressureGigapascalUnit();

        private PressureGigapascalUnit() { }


        public override string Name => "Gigapascal";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 9 };


        public override Type ValueType => typeof(PressureGigapascalValue);


        public override UnitSystem System => UnitSystem.SI;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "GPa";


        public override string[] DesPatterns => new string[] { "||GPa" };



        public override IDimUnit BaseUnit => PressurePascalUnit.Instance;


        /// <summary>
        /// One gigapascal is 1,000,000,000 Pa.
        /// </summary>
        public override decimal Scale => 1000000000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 109;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Gigapascal_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Gigapascal_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is the largest pascal multiple here. Scale 1000000000000m is 10^12, and UnitId 12 and
    /// ordering 112 keep the exponent pattern.
    /// </summary>
    internal class PressureTerapascalUnit : DimUnit
    {
        public static readonly PressureTerapascalUnit Instance = new PressureTerapascalUnit();

        private PressureTerapascalUnit() { }


        public override string Name => "Terapascal";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 12 };


        public override Type ValueType => typeof(PressureTerapascalValue);


        public override UnitSystem System => UnitSystem.SI;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "TPa";


        public override string[] DesPatterns => new string[] { "||TPa" };



        public override IDimUnit BaseUnit => PressurePascalUnit.Instance;


        public override decimal Scale => 1000000000000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 112;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Terapascal_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Terapascal_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is the first of the bar multiples. Its System is Metric instead of SI, and its BaseUnit
    /// is the bar unit, so its Scale is measured in bars, not pascals.
    /// </summary>
    internal class PressureMillibarUnit : DimUnit
    {
        public static readonly PressureMillibarUnit Instance = new PressureMillibarUnit();

        private PressureMillibarUnit() { }


        public override string Name => "Millibar";


        /// <summary>
        /// Bar multiples use 205 plus the prefix exponent as UnitId. Milli (-3) gives 202, micro
        /// (-6) gives 199, kilo (3) gives 208 and tera (12) gives 217. These values stay clear of
        /// the -15 to 12 range used by the pascal multiples.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 202 };


        public override Type ValueType => typeof(PressureMillibarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "mbar";


        public override string[] DesPatterns => new string[] { "||mbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        /// <summary>
        /// 1 mbar is 0.001 bar. Converting to pascals also depends on how the bar unit relates to
        /// the pascal.
        /// </summary>
        public override decimal Scale => 0.001m;



        public override decimal Offset => 0.0m;
        /// <summary>
        /// Bar orderings are 305 plus the prefix exponent, giving 302 here. Across the nine bar
        /// units they span 290 to 317, all above every pascal ordering in this file.
        /// </summary>
        public override int DefaultOrdering => 302;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Millibar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Millibar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is 10^-6 of the bar.
    /// </summary>
    internal class PressureMicrobarUnit : DimUnit
    {
        public static readonly PressureMicrobarUnit Instance = new PressureMicrobarUnit();

        private PressureMicrobarUnit() { }


        public override string Name => "Microbar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 199 };


        public override Type ValueType => typeof(PressureMicrobarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        /// <summary>
        /// The micro prefix is written with an ASCII u, both here and in the unit's only designator
        /// pattern.
        /// </summary>
        public override string Designator => "ubar";


        public override string[] DesPatterns => new string[] { "||ubar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        public override decimal Scale => 0.000001m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 299;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Microbar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Microbar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is 10^-9 of the bar, with UnitId 196 (205 - 9) and ordering 296 (305 - 9).
    /// </summary>
    internal class PressureNanobarUnit : DimUnit
    {
        public static readonly PressureNanobarUnit Instance = new PressureNanobarUnit();

        private PressureNanobarUnit() { }


        public override string Name => "Nanobar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 196 };


        public override Type ValueType => typeof(PressureNanobarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "nbar";


        public override string[] DesPatterns => new string[] { "||nbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        public override decimal Scale => 0.000000001m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 296;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Nanobar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Nanobar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// Picobar shares its prefix with picopascal, but its scale of 10^-12 applies to the bar. Its
    /// UnitId of 193 keeps it distinct from the picopascal's -12.
    /// </summary>
    internal class PressurePicobarUnit : DimUnit
    {
        public static readonly PressurePicobarUnit Instance = new PressurePicobarUnit();

        private PressurePicobarUnit() { }


        public override string Name => "Picobar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 193 };


        public override Type ValueType => typeof(PressurePicobarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "pbar";


        public override string[] DesPatterns => new string[] { "||pbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        /// <summary>
        /// 1 pbar is 0.000000000001 bar.
        /// </summary>
        public override decimal Scale => 0.000000000001m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 293;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Picobar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Picobar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is the smallest bar multiple declared here, at 10^-15 of the bar, with UnitId 190 and
    /// the lowest bar ordering, 290.
    /// </summary>
    internal class PressureFemtobarUnit : DimUnit
    {
        public static readonly PressureFemtobarUnit Instance = new PressureFemtobarUnit();

        private PressureFemtobarUnit() { }


        public override string Name => "Femtobar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 190 };


        public override Type ValueType => typeof(PressureFemtobarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "fbar";


        public override string[] DesPatterns => new string[] { "||fbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        public override decimal Scale => 0.000000000000001m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 290;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Femtobar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Femtobar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is 1000 bar, the first bar multiple above the bar itself.
    /// </summary>
    internal class PressureKilobarUnit : DimUnit
    {
        public static readonly PressureKilobarUnit Instance = new PressureKilobarUnit();

        private PressureKilobarUnit() { }


        public override string Name => "Kilobar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 208 };


        public override Type ValueType => typeof(PressureKilobarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "kbar";


        public override string[] DesPatterns => new string[] { "||kbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        /// <summary>
        /// 1 kbar is 1000 bar, so 0.5 kbar corresponds to 500 bar.
        /// </summary>
        public override decimal Scale => 1000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 308;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Kilobar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Kilobar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This unit is 10^6 bar.
    /// </summary>
    internal class PressureMegabarUnit : DimUnit
    {
        public static readonly PressureMegabarUnit Instance = new PressureMegabarUnit();

        private PressureMegabarUnit() { }


        public override string Name => "Megabar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 211 };


        public override Type ValueType => typeof(PressureMegabarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        /// <summary>
        /// "Mbar" differs from the millibar's "mbar" only by letter case, so the two designators
        /// are told apart by case alone.
        /// </summary>
        public override string Designator => "Mbar";


        public override string[] DesPatterns => new string[] { "||Mbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        public override decimal Scale => 1000000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 311;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Megabar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Megabar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This unit is 10^9 bar, with UnitId 214 and ordering 314.
    /// </summary>
    internal class PressureGigabarUnit : DimUnit
    {
        public static readonly PressureGigabarUnit Instance = new PressureGigabarUnit();

        private PressureGigabarUnit() { }


        public override string Name => "Gigabar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 214 };


        public override Type ValueType => typeof(PressureGigabarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "Gbar";


        public override string[] DesPatterns => new string[] { "||Gbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        /// <summary>
        /// One gigabar is 1,000,000,000 bar.
        /// </summary>
        public override decimal Scale => 1000000000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 314;
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Gigabar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Gigabar_DisplayDesignator", cultureInfo));
    }

    /// <summary>
    /// This is the largest bar multiple here, at 10^12 bar. It has UnitId 217 and the highest
    /// ordering in the file, 317.
    /// </summary>
    internal class PressureTerabarUnit : DimUnit
    {
        public static readonly PressureTerabarUnit Instance = new PressureTerabarUnit();

        private PressureTerabarUnit() { }


        public override string Name => "Terabar";


        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.Pressure, UnitId = 217 };


        public override Type ValueType => typeof(PressureTerabarValue);


        public override UnitSystem System => UnitSystem.Metric;


        public override Dimension Dimension => Dimension.Pressure;


        public override bool IsStandard => false;


        public override string Designator => "Tbar";


        public override string[] DesPatterns => new string[] { "||Tbar" };



        public override IDimUnit BaseUnit => PressureBarUnit.Instance;


        /// <summary>
        /// Scale 1000000000000m is 10^12 of the bar, matching the terapascal's factor but against a
        /// different base unit.
        /// </summary>
        public override decimal Scale => 1000000000000m;



        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 317;
        /// <summary>
        /// This follows the same three-way culture choice as every other unit, with a resource key
        /// that names the Terabar.
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => (cultureInfo == CultureInfo.InvariantCulture) ? Designator : (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Terabar_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Pressure_Units_Terabar_DisplayDesignator", cultureInfo));
    }
}
