/*
 * Declares one fixed unit descriptor per class for decibel voltage, current and power,
 * gravitational force, and noise voltage and current density, each overriding the same DimUnit
 * members with constant data. Each class has a private constructor and a static readonly Instance,
 * so code outside the class reaches the unit only through that field, as the BaseUnit links here
 * do. Those links form chains: dBm points to dBW, milligram-force and kilogram-force point to
 * gram-force, and gram-force and pound-force point to ForceNewtonUnit. A unit with a null
 * BaseUnit, Scale 1 and Offset 0 is the root of its chain, and derived units give a Scale and, for
 * dBm, an Offset against their base. GetDisplayDesignator returns the fixed Designator for the
 * invariant culture and otherwise looks up a localized string by a key built from dimension and
 * unit name. In every class DefaultOrdering equals 100 plus Id.UnitId.
 */
using System;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Root unit of the DecibelVolt dimension: BaseUnit is null, Scale is 1 and Offset is 0, and no
    /// unit in this file names it as a base.
    /// </summary>
    internal class DecibelVoltDecibelVoltUnit : DimUnit
    {
        private DecibelVoltDecibelVoltUnit()
        {
        }

        /// <summary>
        /// Built once during type initialization. The private constructor above prevents ordinary
        /// code from creating a second object, so references to this unit all point to this field.
        /// </summary>
        public static readonly DecibelVoltDecibelVoltUnit Instance = new DecibelVoltDecibelVoltUnit();
        public override string Name => "DecibelVolt";
        /// <summary>
        /// The expression body builds a new DimUnitId on every read. UnitId 0 marks the root unit
        /// of the dimension, which fits DefaultOrdering 100 = 100 + 0.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.DecibelVolt, UnitId = 0 };
        public override Type ValueType => typeof(DecibelVoltDecibelVoltValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.DecibelVolt;
        public override bool IsStandard => true;
        public override string Designator => "dBV";
        /// <summary>
        /// Holds a single entry: the designator after a "||" prefix. Every class in this file uses
        /// the same shape.
        /// </summary>
        public override string[] DesPatterns => ["||dBV"];
        public override IDimUnit BaseUnit => null;
        public override decimal Scale => 1.0m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 100;
        /// <summary>
        /// CultureInfo does not overload ==, so the test compares references, and only the
        /// InvariantCulture singleton returns Designator directly. A null argument is replaced by
        /// DimPreferences.ActualCurrentCulture before the resource lookup, not by the invariant
        /// culture, so omitting the argument yields the localized form.
        /// </summary>
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            // The key is the literal
            // "DimensionalUnits_Dimensions_<Dimension>_Units_<Name>_DisplayDesignator". Renaming
            // the unit or dimension means renaming the resource entry too, because nothing derives
            // the key from Name at run time.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_DecibelVolt_Units_DecibelVolt_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Root unit of the DecibelAmpere dimension, with the same shape as the DecibelVolt unit: null
    /// BaseUnit, Scale 1, Offset 0, UnitId 0, ordering 100.
    /// </summary>
    internal class DecibelAmpereDecibelAmpereUnit : DimUnit
    {
        private DecibelAmpereDecibelAmpereUnit()
        {
        }

        public static readonly DecibelAmpereDecibelAmpereUnit Instance = new DecibelAmpereDecibelAmpereUnit();
        public override string Name => "DecibelAmpere";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.DecibelAmpere, UnitId = 0 };
        public override Type ValueType => typeof(DecibelAmpereDecibelAmpereValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.DecibelAmpere;
        public override bool IsStandard => true;
        public override string Designator => "dBA";
        public override string[] DesPatterns => ["||dBA"];
        public override IDimUnit BaseUnit => null;
        public override decimal Scale => 1.0m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 100;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            // Uses the same reference test on the invariant culture and the same null fallback as
            // the other classes. Only the key literal differs.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_DecibelAmpere_Units_DecibelAmpere_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Root unit of the DecibelWatt dimension. The dBm unit below names this Instance as its
    /// BaseUnit, so dBW is the reference point for that chain.
    /// </summary>
    internal class DecibelWattDecibelWattUnit : DimUnit
    {
        private DecibelWattDecibelWattUnit()
        {
        }

        public static readonly DecibelWattDecibelWattUnit Instance = new DecibelWattDecibelWattUnit();
        public override string Name => "DecibelWatt";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.DecibelWatt, UnitId = 0 };
        public override Type ValueType => typeof(DecibelWattDecibelWattValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.DecibelWatt;
        public override bool IsStandard => true;
        public override string Designator => "dBW";
        public override string[] DesPatterns => ["||dBW"];
        public override IDimUnit BaseUnit => null;
        public override decimal Scale => 1.0m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 100;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            // The key follows the same pattern as the other classes, with DecibelWatt as both
            // dimension and unit name.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_DecibelWatt_Units_DecibelWatt_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Derived unit in the DecibelWatt dimension: it is not standard, and it sits one link below
    /// the dBW root.
    /// </summary>
    internal class DecibelWattDecibelMilliwattUnit : DimUnit
    {
        private DecibelWattDecibelMilliwattUnit()
        {
        }

        public static readonly DecibelWattDecibelMilliwattUnit Instance = new DecibelWattDecibelMilliwattUnit();
        public override string Name => "DecibelMilliwatt";
        /// <summary>
        /// UnitId -3 mirrors the milli prefix, and DefaultOrdering 97 = 100 + (-3) keeps to the
        /// ordering pattern of the file.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.DecibelWatt, UnitId = -3 };
        public override Type ValueType => typeof(DecibelWattDecibelMilliwattValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.DecibelWatt;
        public override bool IsStandard => false;
        public override string Designator => "dBm";
        public override string[] DesPatterns => ["||dBm"];
        /// <summary>
        /// The expression body reads DecibelWattDecibelWattUnit.Instance only when the property is
        /// called. Because of that, the static initializers of the two classes do not depend on
        /// each other's order.
        /// </summary>
        public override IDimUnit BaseUnit => DecibelWattDecibelWattUnit.Instance;
        /// <summary>
        /// Scale stays 1 because a step of one decibel is the same size in dBm and dBW. Only the
        /// zero point moves.
        /// </summary>
        public override decimal Scale => 1.0m;
        /// <summary>
        /// 1 mW is 10^-3 W, and 10·log10(10^-3) = -30. So 0 dBm equals -30 dBW, and 30 dBm equals 0
        /// dBW. That shift between the two scales is the -30 held here.
        /// </summary>
        public override decimal Offset => -30.0m;
        public override int DefaultOrdering => 97;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_DecibelWatt_Units_DecibelMilliwatt_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Unit in the GravitationalForce dimension whose BaseUnit lies outside that dimension, in
    /// ForceNewtonUnit. It has UnitId 0 yet is not standard; kilogram-force is the standard unit
    /// here.
    /// </summary>
    internal class GravitationalForceGramForceUnit : DimUnit
    {
        private GravitationalForceGramForceUnit()
        {
        }

        public static readonly GravitationalForceGramForceUnit Instance = new GravitationalForceGramForceUnit();
        public override string Name => "GramForce";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.GravitationalForce, UnitId = 0 };
        public override Type ValueType => typeof(GravitationalForceGramForceValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.GravitationalForce;
        public override bool IsStandard => false;
        public override string Designator => "gf";
        public override string[] DesPatterns => ["||gf"];
        public override IDimUnit BaseUnit => ForceNewtonUnit.Instance;
        /// <summary>
        /// Newtons per gram-force: 0.001 kg × 9.80665 m/s² = 0.00980665 N. The milligram- and
        /// kilogram-force units both scale against this value through their BaseUnit.
        /// </summary>
        public override decimal Scale => 0.00980665m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 100;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_GravitationalForce_Units_GramForce_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// The only Imperial unit in the file. It links straight to the newton unit rather than through
    /// gram-force.
    /// </summary>
    internal class GravitationalForcePoundForceUnit : DimUnit
    {
        private GravitationalForcePoundForceUnit()
        {
        }

        public static readonly GravitationalForcePoundForceUnit Instance = new GravitationalForcePoundForceUnit();
        public override string Name => "PoundForce";
        /// <summary>
        /// UnitId 100 is not a decimal exponent like the SI ids. DefaultOrdering 200 still follows
        /// 100 + UnitId.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.GravitationalForce, UnitId = 100 };
        public override Type ValueType => typeof(GravitationalForcePoundForceValue);
        public override UnitSystem System => UnitSystem.Imperial;
        public override Dimension Dimension => Dimension.GravitationalForce;
        public override bool IsStandard => false;
        public override string Designator => "lbf";
        public override string[] DesPatterns => ["||lbf"];
        public override IDimUnit BaseUnit => ForceNewtonUnit.Instance;
        /// <summary>
        /// Newtons per pound-force, held as a decimal literal so the digits are kept exactly rather
        /// than rounded to a binary double.
        /// </summary>
        public override decimal Scale => 4.4482216152605m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 200;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_GravitationalForce_Units_PoundForce_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Its BaseUnit is gram-force, not newton, so reaching newtons takes two links: 0.001 ×
    /// 0.00980665 = 0.00000980665 N per milligram-force.
    /// </summary>
    internal class GravitationalForceMilligramForceUnit : DimUnit
    {
        private GravitationalForceMilligramForceUnit()
        {
        }

        public static readonly GravitationalForceMilligramForceUnit Instance = new GravitationalForceMilligramForceUnit();
        public override string Name => "MilligramForce";
        /// <summary>
        /// UnitId -3 and DefaultOrdering 97 match the milli pattern used by dBm and the noise
        /// density units.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.GravitationalForce, UnitId = -3 };
        public override Type ValueType => typeof(GravitationalForceMilligramForceValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.GravitationalForce;
        public override bool IsStandard => false;
        public override string Designator => "mgf";
        public override string[] DesPatterns => ["||mgf"];
        public override IDimUnit BaseUnit => GravitationalForceGramForceUnit.Instance;
        public override decimal Scale => 0.001m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 97;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_GravitationalForce_Units_MilligramForce_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// The standard unit of GravitationalForce, even though its chain runs through the non-standard
    /// gram-force unit to reach newtons.
    /// </summary>
    internal class GravitationalForceKilogramForceUnit : DimUnit
    {
        private GravitationalForceKilogramForceUnit()
        {
        }

        public static readonly GravitationalForceKilogramForceUnit Instance = new GravitationalForceKilogramForceUnit();
        public override string Name => "KilogramForce";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.GravitationalForce, UnitId = 3 };
        public override Type ValueType => typeof(GravitationalForceKilogramForceValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.GravitationalForce;
        public override bool IsStandard => true;
        public override string Designator => "kgf";
        public override string[] DesPatterns => ["||kgf"];
        public override IDimUnit BaseUnit => GravitationalForceGramForceUnit.Instance;
        /// <summary>
        /// 1 kgf = 1000 gf. Following the chain gives 1000 × 0.00980665 = 9.80665 N. UnitId 3 gives
        /// DefaultOrdering 103.
        /// </summary>
        public override decimal Scale => 1000m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 103;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_GravitationalForce_Units_KilogramForce_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Root unit of NoiseVoltageDensity. The milli, micro, nano and pico units below each link
    /// directly to this Instance, not to one another.
    /// </summary>
    internal class NoiseVoltageDensityVoltPerSquareRootHertzUnit : DimUnit
    {
        private NoiseVoltageDensityVoltPerSquareRootHertzUnit()
        {
        }

        public static readonly NoiseVoltageDensityVoltPerSquareRootHertzUnit Instance = new NoiseVoltageDensityVoltPerSquareRootHertzUnit();
        public override string Name => "VoltPerSquareRootHertz";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseVoltageDensity, UnitId = 0 };
        public override Type ValueType => typeof(NoiseVoltageDensityVoltPerSquareRootHertzValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.NoiseVoltageDensity;
        public override bool IsStandard => true;
        /// <summary>
        /// Written in plain ASCII with "sqrt(Hz)". The same text appears in DesPatterns, so the
        /// invariant display form and the pattern match.
        /// </summary>
        public override string Designator => "V/sqrt(Hz)";
        public override string[] DesPatterns => ["||V/sqrt(Hz)"];
        public override IDimUnit BaseUnit => null;
        public override decimal Scale => 1.0m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 100;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseVoltageDensity_Units_VoltPerSquareRootHertz_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Scale 0.001 = 10^-3 and UnitId -3 agree, so 5 mV/sqrt(Hz) corresponds to 0.005 V/sqrt(Hz)
    /// against the root.
    /// </summary>
    internal class NoiseVoltageDensityMillivoltPerSquareRootHertzUnit : DimUnit
    {
        private NoiseVoltageDensityMillivoltPerSquareRootHertzUnit()
        {
        }

        public static readonly NoiseVoltageDensityMillivoltPerSquareRootHertzUnit Instance = new NoiseVoltageDensityMillivoltPerSquareRootHertzUnit();
        public override string Name => "MillivoltPerSquareRootHertz";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseVoltageDensity, UnitId = -3 };
        public override Type ValueType => typeof(NoiseVoltageDensityMillivoltPerSquareRootHertzValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.NoiseVoltageDensity;
        public override bool IsStandard => false;
        public override string Designator => "mV/sqrt(Hz)";
        public override string[] DesPatterns => ["||mV/sqrt(Hz)"];
        public override IDimUnit BaseUnit => NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance;
        public override decimal Scale => 0.001m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 97;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseVoltageDensity_Units_MillivoltPerSquareRootHertz_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Scale 10^-6 pairs with UnitId -6 and DefaultOrdering 94, so each step down a prefix lowers
    /// the ordering by 3.
    /// </summary>
    internal class NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit : DimUnit
    {
        private NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit()
        {
        }

        public static readonly NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit Instance = new NoiseVoltageDensityMicrovoltPerSquareRootHertzUnit();
        public override string Name => "MicrovoltPerSquareRootHertz";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseVoltageDensity, UnitId = -6 };
        public override Type ValueType => typeof(NoiseVoltageDensityMicrovoltPerSquareRootHertzValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.NoiseVoltageDensity;
        public override bool IsStandard => false;
        /// <summary>
        /// Uses ASCII "u" for the micro prefix, and DesPatterns matches that spelling.
        /// </summary>
        public override string Designator => "uV/sqrt(Hz)";
        public override string[] DesPatterns => ["||uV/sqrt(Hz)"];
        public override IDimUnit BaseUnit => NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance;
        public override decimal Scale => 0.000001m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 94;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseVoltageDensity_Units_MicrovoltPerSquareRootHertz_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Scale 10^-9 with UnitId -9 and DefaultOrdering 91. For example, 20 nV/sqrt(Hz) corresponds
    /// to 0.00000002 V/sqrt(Hz).
    /// </summary>
    internal class NoiseVoltageDensityNanovoltPerSquareRootHertzUnit : DimUnit
    {
        private NoiseVoltageDensityNanovoltPerSquareRootHertzUnit()
        {
        }

        public static readonly NoiseVoltageDensityNanovoltPerSquareRootHertzUnit Instance = new NoiseVoltageDensityNanovoltPerSquareRootHertzUnit();
        public override string Name => "NanovoltPerSquareRootHertz";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseVoltageDensity, UnitId = -9 };
        public override Type ValueType => typeof(NoiseVoltageDensityNanovoltPerSquareRootHertzValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.NoiseVoltageDensity;
        public override bool IsStandard => false;
        public override string Designator => "nV/sqrt(Hz)";
        public override string[] DesPatterns => ["||nV/sqrt(Hz)"];
        public override IDimUnit BaseUnit => NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance;
        public override decimal Scale => 0.000000001m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 91;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseVoltageDensity_Units_NanovoltPerSquareRootHertz_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// The smallest unit in the chain: 1 pV/sqrt(Hz) = 0.000000000001 V/sqrt(Hz). The decimal
    /// literal stores this power of ten exactly, and UnitId -12 gives ordering 88.
    /// </summary>
    internal class NoiseVoltageDensityPicovoltPerSquareRootHertzUnit : DimUnit
    {
        private NoiseVoltageDensityPicovoltPerSquareRootHertzUnit()
        {
        }

        public static readonly NoiseVoltageDensityPicovoltPerSquareRootHertzUnit Instance = new NoiseVoltageDensityPicovoltPerSquareRootHertzUnit();
        public override string Name => "PicovoltPerSquareRootHertz";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseVoltageDensity, UnitId = -12 };
        public override Type ValueType => typeof(NoiseVoltageDensityPicovoltPerSquareRootHertzValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.NoiseVoltageDensity;
        public override bool IsStandard => false;
        public override string Designator => "pV/sqrt(Hz)";
        public override string[] DesPatterns => ["||pV/sqrt(Hz)"];
        public override IDimUnit BaseUnit => NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance;
        public override decimal Scale => 0.000000000001m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 88;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            return ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseVoltageDensity_Units_PicovoltPerSquareRootHertz_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }

    /// <summary>
    /// Root unit of NoiseCurrentDensity, shaped like the volt-based root: null BaseUnit, Scale 1,
    /// Offset 0, standard, and ordering 100.
    /// </summary>
    internal class NoiseCurrentDensityAmperePerSquareRootHertzUnit : DimUnit
    {
        private NoiseCurrentDensityAmperePerSquareRootHertzUnit()
        {
        }

        public static readonly NoiseCurrentDensityAmperePerSquareRootHertzUnit Instance = new NoiseCurrentDensityAmperePerSquareRootHertzUnit();
        public override string Name => "AmperePerSquareRootHertz";
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.NoiseCurrentDensity, UnitId = 0 };
        public override Type ValueType => typeof(NoiseCurrentDensityAmperePerSquareRootHertzValue);
        public override UnitSystem System => UnitSystem.SI;
        public override Dimension Dimension => Dimension.NoiseCurrentDensity;
        public override bool IsStandard => true;
        public override string Designator => "A/sqrt(Hz)";
        public override string[] DesPatterns => ["||A/sqrt(Hz)"];
        public override IDimUnit BaseUnit => null;
        public override decimal Scale => 1.0m;
        public override decimal Offset => 0.0m;
        public override int DefaultOrdering => 100;
        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            if (cultureInfo == global::System.Globalization.CultureInfo.InvariantCulture)
                return Designator;
            // Same key pattern. Without a matching resource entry, the localized branch cannot
            // return the designator text.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_NoiseCurrentDensity_Units_AmperePerSquareRootHertz_DisplayDesignator",
            cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
