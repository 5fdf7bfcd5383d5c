/*
 * Describes unit profiles, their dimensions and their units, built from comma-separated strings of
 * names and designators that are resolved against DimUnitRepository. When a profile is based on
 * another, the base profile's parsed contents are joined back into the same string forms and
 * parsed again, so both go through one set of parsing rules. Localized unit info tables are cached
 * per culture. On a cache miss, DimUnitRepository.CollectUnitInfos runs once and the cache is
 * checked again. DimUnit is the abstract base for units; it resolves display designators and
 * localized designator patterns, optionally through a profile's resource-key overrides.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A profile's settings: its dimension descriptors, unit descriptors and ambiguity groups, with
    /// its name and description read from resources by key.
    /// </summary>
    internal class DimProfileDescriptor : IDimProfileDescriptor
    {
        private readonly string nameResourceKey;
        private readonly string descriptionResourceKey;

        public DimProfile Profile { get; }

        public Dictionary<Dimension, DimProfileDimensionDescriptor> Dimensions { get; }
            = new Dictionary<Dimension, DimProfileDimensionDescriptor>();

        public List<DimProfileUnitDescriptor> Units { get; }
            = new List<DimProfileUnitDescriptor>();

        public Dictionary<string, List<DimProfileUnitInfo>> UnitInfos { get; }
            = new Dictionary<string, List<DimProfileUnitInfo>>();

        public List<DimProfileAmbiguityGroup> AmbiguityGroups { get; }
            = new List<DimProfileAmbiguityGroup>();

        /// <summary>
        /// Per-culture cache read by GetLocalizedUnitInfos, which checks it both before and after
        /// calling DimUnitRepository.CollectUnitInfos.
        /// </summary>
        internal Dictionary<CultureInfo, Dictionary<string, List<DimProfileUnitInfo>>> LocalizedUnitInfos { get; }
            = new Dictionary<CultureInfo, Dictionary<string, List<DimProfileUnitInfo>>>();

        /// <summary>
        /// Per-unit resource keys that GetDisplayDesignator uses in place of the unit's own
        /// designator, except for the invariant culture.
        /// </summary>
        public Dictionary<DimUnitId, string> DisplayDesignatorResourceKeys { get; }
            = new Dictionary<DimUnitId, string>();

        internal DimProfileDescriptor(DimProfile profile, DimProfile? basedOnProfile,
            string nameResourceKey, string descriptionResourceKey)
        {
            this.Profile = profile;
            this.nameResourceKey = nameResourceKey;
            this.descriptionResourceKey = descriptionResourceKey;
            // The base profile must already be registered in DimUnitRepository.Profiles exactly
            // once, and it must be a DimProfileDescriptor, or Single or the cast throws.
            if (basedOnProfile != null)
            {
                var basedOnProfileDescriptor = (DimProfileDescriptor)DimUnitRepository.Profiles
                    .Single(p => p.Profile == basedOnProfile.Value);
                foreach (var otherProfileDimDescriptor in basedOnProfileDescriptor.Dimensions.Values)
                {
                    // Builds a new descriptor by joining the base descriptor's patterns, units,
                    // "System:Designator" default pairs and secondary unit designators into
                    // strings. The constructor parses them again, so each designator must match
                    // exactly one unit of the dimension.
                    var dimDescriptor = new DimProfileDimensionDescriptor(
                        otherProfileDimDescriptor.Dimension,
                        otherProfileDimDescriptor.Ordering,
                        string.Join(",", otherProfileDimDescriptor.Patterns.Values.Select(x => x.Name)),
                        string.Join(",", otherProfileDimDescriptor.Units.Select(x => x.Designator)),
                        string.Join(",", otherProfileDimDescriptor.DefaultUnits.Select(x => x.Key + ":" + x.Value.Designator)),
                        string.Join(",", otherProfileDimDescriptor.SecondaryUnits.Select(x =>
                            otherProfileDimDescriptor.Units.Where(u => u.Id == x).First().Designator)));
                    this.Dimensions.Add(dimDescriptor.Dimension, dimDescriptor);
                }
                // Despite its name, the loop variable is a unit descriptor. Its designator
                // patterns are rejoined with commas and normalized again by the constructor.
                foreach (var pattern in basedOnProfileDescriptor.Units)
                {
                    var unit = new DimProfileUnitDescriptor(
                        pattern.Pattern.Name,
                        pattern.Dimension,
                        pattern.Unit,
                        string.Join(",", pattern.DesPatterns),
                        pattern.LocalizedDesPatternsResourceKey);
                    this.Units.Add(unit);
                }
                foreach (var group in basedOnProfileDescriptor.AmbiguityGroups)
                {
                    var other = new DimProfileAmbiguityGroup(
                        group.Pattern.Name,
                        group.System,
                        group.ResolveToUnit);
                    this.AmbiguityGroups.Add(other);
                }
            }
        }

        /// <summary>
        /// A null culture means DimPreferences.ActualCurrentCulture. The result is whatever the
        /// resource manager returns for the name key.
        /// </summary>
        public string GetName(CultureInfo cultureInfo = null)
        {
            return cultureInfo == null 
                ? UnitResources.ResourceManager.GetString(this.nameResourceKey, DimPreferences.ActualCurrentCulture)
                : UnitResources.ResourceManager.GetString(this.nameResourceKey, cultureInfo);
        }

        public string GetDescription(CultureInfo cultureInfo = null)
        {
            return cultureInfo == null 
                ? UnitResources.ResourceManager.GetString(this.descriptionResourceKey, DimPreferences.ActualCurrentCulture)
                : UnitResources.ResourceManager.GetString(this.descriptionResourceKey, cultureInfo);
        }

        /// <summary>
        /// Example: the first call for a culture misses the cache and triggers CollectUnitInfos. If
        /// that still leaves no entry, an empty dictionary is stored, so later calls for that
        /// culture return it without collecting again.
        /// </summary>
        public Dictionary<string, List<DimProfileUnitInfo>> GetLocalizedUnitInfos(CultureInfo culture = null)
        {
            culture = culture ?? DimPreferences.ActualCurrentCulture;
            Dictionary<string, List<DimProfileUnitInfo>> unitInfos;
            if (this.LocalizedUnitInfos.TryGetValue(culture, out unitInfos))
            {
                return unitInfos;
            }
            DimUnitRepository.CollectUnitInfos(culture);
            if (!this.LocalizedUnitInfos.TryGetValue(culture, out unitInfos))
            {
                unitInfos = new Dictionary<string, List<DimProfileUnitInfo>>();
                this.LocalizedUnitInfos.Add(culture, unitInfos);
            }
            return unitInfos;
        }

        /// <summary>
        /// The invariant culture always skips the profile's override keys and goes straight to the
        /// repository unit's own designator. Other cultures use an override key only when one is
        /// registered for this unit.
        /// </summary>
        public string GetDisplayDesignator(DimUnitId dimUnitId, CultureInfo? cultureInfo = null)
        {
            cultureInfo = cultureInfo ?? DimPreferences.ActualCurrentCulture;
            if (cultureInfo != CultureInfo.InvariantCulture
                && this.DisplayDesignatorResourceKeys.TryGetValue(dimUnitId, out var resourceKey))
            {
                return UnitResources.ResourceManager.GetString(resourceKey, cultureInfo);
            }
            return DimUnitRepository.Units[dimUnitId].GetDisplayDesignator(cultureInfo);
        }
    }

    /// <summary>
    /// One dimension within a profile: its patterns, its ordered units, a default unit for every
    /// UnitSystem value, and the units marked as secondary.
    /// </summary>
    internal class DimProfileDimensionDescriptor
    {
        public Dimension Dimension { get; }
        public int Ordering { get; }
        public IReadOnlyDictionary<string, DimPatternDescriptor> Patterns { get; }
        public Dictionary<string, List<DimProfileUnitInfo>> UnitInfos { get; }
            = new Dictionary<string, List<DimProfileUnitInfo>>();
        public Dictionary<UnitSystem, IDimUnit> DefaultUnits { get; } 
            = new Dictionary<UnitSystem, IDimUnit>();
        public IReadOnlyList<IDimUnit> Units { get; }
        public HashSet<DimUnitId> SecondaryUnits { get; }
            = new HashSet<DimUnitId>();
        internal Dictionary<CultureInfo, Dictionary<string, List<DimProfileUnitInfo>>> LocalizedUnitInfos { get; }
            = new Dictionary<CultureInfo, Dictionary<string, List<DimProfileUnitInfo>>>();

        internal DimProfileDimensionDescriptor(Dimension dimension, int ordering,
            string patternNames, string unitDesignators = null,
            string defaultUnits = null, string secondaryUnits = null)
        {
            this.Dimension = dimension;
            this.Ordering = ordering;
            // Each comma-separated name is trimmed and must exist in DimUnitRepository.Patterns.
            // ToDictionary throws if a name is repeated.
            this.Patterns = (patternNames ?? string.Empty).Split(',')
                .Select(x => DimUnitRepository.Patterns[x.Trim()])
                .ToDictionary(x => x.Name);
            // With no designators, every unit of the dimension is used in DefaultOrdering order.
            // Otherwise the listed order is kept, and each designator must match exactly one unit
            // of the dimension.
            if (string.IsNullOrEmpty(unitDesignators))
            {
                this.Units = DimUnitRepository.UnitsByDimension[dimension]
                    .OrderBy(unit => unit.DefaultOrdering).ToList();
            }
            else
            {
                this.Units = (unitDesignators ?? string.Empty).Split(',')
                    .Select(x => x.Trim())
                    .Select(x => DimUnitRepository.UnitsByDimension[dimension].Single(unit => unit.Designator == x))
                    .ToList();
            }

            if (!string.IsNullOrEmpty(defaultUnits))
            {
                var defaultUnitsList = (defaultUnits ?? string.Empty).Split(',')
                    .Select(x => x.Trim())
                    .ToList();
                // A single entry, such as "m", becomes the default for every UnitSystem value.
                // Several entries are read as "System:Designator" pairs. Entries without exactly
                // one colon are skipped, and an unknown system name makes Enum.Parse throw.
                if (defaultUnitsList.Count == 1)
                {
                    // Same default unit for all unit systems
                    var defaultUnit = this.Units.Single(unit => unit.Designator == defaultUnitsList[0]);
                    foreach (UnitSystem unitSystem in Enum.GetValues(typeof(UnitSystem)))
                    {
                        this.DefaultUnits[unitSystem] = defaultUnit;
                    }
                }
                else
                {
                    foreach (var defaultUnitInfo 
                        in defaultUnitsList.Select(x => x.Split(':').Select(x1 => x1.Trim()).ToList()).Where(x => x.Count == 2)
                            .Select(x => new { System = (UnitSystem)Enum.Parse(typeof(UnitSystem), x[0]),
                                Unit = Units.Single(unit => unit.Designator == x[1]) }))
                    {
                        this.DefaultUnits[defaultUnitInfo.System] = defaultUnitInfo.Unit;
                    }
                }
            }

            if (!string.IsNullOrEmpty(secondaryUnits))
            {
                // Blank entries are skipped. Each remaining designator must match exactly one unit
                // in Units, and repeats collapse in the set.
                foreach (var unit in
                     secondaryUnits.Split(',').Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x))
                         .Select(x => Units.Single(unit => unit.Designator == x)).ToList())
                {
                    this.SecondaryUnits.Add(unit.Id);
                }
            }

            // Set defaults if not available for all unit systems
            foreach (UnitSystem unitSystem in Enum.GetValues(typeof(UnitSystem)))
            {
                if (!this.DefaultUnits.ContainsKey(unitSystem))
                {
                    // Sorting by the bool puts false before true, and the sort is stable. This
                    // picks the first unit in Units whose system matches, or else the first unit
                    // overall. Example: for Units [ft, m] and a system that only m belongs to, the
                    // result is m.
                    this.DefaultUnits[unitSystem] = this.Units.OrderBy(unit => unit.System != unitSystem).First();
                }
            }
        }

        /// <summary>
        /// Uses the same two-step cache lookup as the profile-level method, with its own
        /// per-dimension cache.
        /// </summary>
        public Dictionary<string, List<DimProfileUnitInfo>> GetLocalizedUnitInfos(CultureInfo culture = null)
        {
            culture = culture ?? DimPreferences.ActualCurrentCulture;
            Dictionary<string, List<DimProfileUnitInfo>> unitInfos;
            if (this.LocalizedUnitInfos.TryGetValue(culture, out unitInfos))
            {
                return unitInfos;
            }
            DimUnitRepository.CollectUnitInfos(culture);
            if (!this.LocalizedUnitInfos.TryGetValue(culture, out unitInfos))
            {
                unitInfos = new Dictionary<string, List<DimProfileUnitInfo>>();
                this.LocalizedUnitInfos.Add(culture, unitInfos);
            }
            return unitInfos;
        }
    }

    /// <summary>
    /// Ties a unit to a pattern within a dimension, with its designator patterns and an optional
    /// resource key for localized ones.
    /// </summary>
    internal class DimProfileUnitDescriptor
    {
        public DimPatternDescriptor Pattern { get; }
        public Dimension Dimension { get; }
        public IDimUnit Unit { get; }
        public string[] DesPatterns { get; }
        public string LocalizedDesPatternsResourceKey { get; }

        internal DimProfileUnitDescriptor(string patternName, Dimension dimension, IDimUnit unit, string desPatterns, string localizedDesPatternsResourceKey = null)
        {
            this.Pattern = DimUnitRepository.Patterns[patternName];
            this.Dimension = dimension;
            this.Unit = unit;
            // A null string leaves DesPatterns null. Otherwise the entries are trimmed, blanks are
            // dropped and each one is normalized.
            if (desPatterns != null)
            {
                this.DesPatterns = (desPatterns ?? string.Empty).Split(',')
                    .Select(x => x.Trim())
                    .Where(x => !string.IsNullOrEmpty(x))
                    .Select(x => DimValue.NormalizeDesPattern(x))
                    .ToArray();
            }
            this.LocalizedDesPatternsResourceKey = localizedDesPatternsResourceKey;
        }

        /// <summary>
        /// Returns null when there is no resource key. A missing or blank resource string yields an
        /// empty array instead.
        /// </summary>
        public string[] GetLocalizedDesPatterns(CultureInfo cultureInfo = null)
        {
            if (!string.IsNullOrEmpty(this.LocalizedDesPatternsResourceKey))
            {
                cultureInfo = cultureInfo ?? DimPreferences.ActualCurrentCulture;
                return (UnitResources.ResourceManager.GetString(this.LocalizedDesPatternsResourceKey, cultureInfo) ?? string.Empty).Split(',')
                    .Select(x => x.Trim())
                    .Where(x => !string.IsNullOrEmpty(x))
                    .Select(x => DimValue.NormalizeDesPattern(x))
                    .ToArray();
            }
            return null;
        }
    }

    /// <summary>
    /// Immutable record linking a profile, a pattern, a dimension descriptor and a unit with its
    /// ordering and designator patterns.
    /// </summary>
    internal class DimProfileUnitInfo
    {
        public DimProfileDescriptor Profile { get; }
        public DimPatternDescriptor Pattern { get; }
        public DimProfileDimensionDescriptor Dimension { get; }
        public IDimUnit DimUnit { get; }
        public int Ordering { get; }
        public string[] DesPatterns { get; }

        public DimProfileUnitInfo(DimProfileDescriptor profile, DimPatternDescriptor pattern,
            DimProfileDimensionDescriptor dimension, IDimUnit unit, int ordering, string[] desPatterns)
        {
            this.Profile = profile;
            this.Pattern = pattern;
            this.Dimension = dimension;
            this.DimUnit = unit;
            this.Ordering = ordering;
            this.DesPatterns = desPatterns;
        }
    }

    /// <summary>
    /// Base for units. Derived types supply identity, scale, offset and designators, while the
    /// virtual members give defaults: no suggestion or autoselect restrictions, ordering and group
    /// 0, and empty numerator and denominator lists.
    /// </summary>
    internal abstract class DimUnit : IDimUnit
    {
        public abstract string Name { get; }
        public abstract DimUnitId Id { get; }
        public abstract Type ValueType { get; }
        public abstract UnitSystem System { get; }
        public abstract Dimension Dimension { get; }
        public abstract bool IsStandard { get; }
        public abstract string Designator { get; }
        public abstract string GetDisplayDesignator(CultureInfo? cultureInfo = null);

        /// <summary>
        /// Passes a null culture and leaves its meaning to the derived GetDisplayDesignator.
        /// </summary>
        public virtual string DisplayDesignator => this.GetDisplayDesignator(null);
        public abstract string[] DesPatterns { get; }
        public abstract IDimUnit BaseUnit { get; }
        public abstract decimal Scale { get; }
        public abstract decimal Offset { get; }
        public virtual IReadOnlyList<IDimUnit> NumeratorUnits => this.numeratorUnits;
        public virtual IReadOnlyList<IDimUnit> DenominatorUnits => this.denominatorUnits;
        public virtual bool DoNotSuggest => false;
        public virtual bool DoNotAutoselect => false;
        public virtual int DefaultOrdering => 0;
        public virtual int AutoselectGroup => 0;
        public virtual bool AutoselectIntegerOnly => false;

        /// <summary>
        /// These lists start empty and are not changed by any code in this class.
        /// </summary>
        private List<IDimUnit> numeratorUnits = new List<IDimUnit>();
        private List<IDimUnit> denominatorUnits = new List<IDimUnit>();

        public DimUnit()
        {
            this.ResourceManager = UnitResources.ResourceManager;
        }

        protected ResourceManager ResourceManager { get; }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// The default result is "||" followed by the display designator. It contains no comma
        /// unless the designator does, so GetLocalizedDesPatterns normally yields one entry; for
        /// example, "m" gives ["||m"].
        /// </summary>
        protected virtual string GetLocalizedDesPatternsString(CultureInfo cultureInfo = null)
        {
            return "|" + "|" + this.GetDisplayDesignator(cultureInfo);
        }

        /// <summary>
        /// Splits the override's string on commas, trims each entry and drops blanks. A null string
        /// gives an empty array rather than null.
        /// </summary>
        public string[] GetLocalizedDesPatterns(CultureInfo cultureInfo = null)
        {
            return (this.GetLocalizedDesPatternsString(cultureInfo) ?? string.Empty).Split(',')
                .Select(x => x.Trim())
                .Where(x => !string.IsNullOrEmpty(x))
                .ToArray();
        }

        /// <summary>
        /// Looks the profile up in DimUnitRepository.ProfilesImpl, which throws if the profile is
        /// not registered. That profile applies its own override key for this unit's Id, if it has
        /// one, before falling back to the repository unit.
        /// </summary>
        public string GetDisplayDesignator(DimProfile profile, CultureInfo? cultureInfo = null)
        {
            return DimUnitRepository.ProfilesImpl[profile].GetDisplayDesignator(this.Id, cultureInfo);
        }
    }
}
