/*
 * A static registry that, on first use, fills dictionaries of dimension descriptors, units,
 * patterns and profiles, then builds lookup indexes and designation-to-unit-info maps from them.
 * The static constructor sets the order: descriptors, then units and their derived indexes, then
 * patterns and profiles, then a culture-neutral pass of CollectUnitInfos. GetDefaultUnit and
 * GetPatterns read the profile data. FindStandardUnit matches a compound unit's numerator and
 * denominator units against the standard units. CollectUnitInfos can be run again for a culture to
 * add localized entries under a lock.
 */
using Melnotro.Data.Dimensional.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Melnotro.Data.Dimensional
{
    public static partial class DimUnitRepository
    {
        /// <summary>
        /// Used by GetDefaultUnit whenever no profile is passed.
        /// </summary>
        public const DimProfile DefaultProfile = DimProfile.EDP;

        #region Descriptors

        static readonly Dictionary<Dimension, IDimDescriptor> descriptorsByDimension = new();
        /// <summary>
        /// Built from descriptorsByDimension in the static constructor; ToDictionary throws if two
        /// descriptors share a ValueType.
        /// </summary>
        static readonly Dictionary<Type, IDimDescriptor> descriptorsByType;

        public static IReadOnlyDictionary<Dimension, IDimDescriptor> DescriptorsByDimension { get => descriptorsByDimension; }

        public static IReadOnlyDictionary<Type, IDimDescriptor> DescriptorsByType { get => descriptorsByType; }

        #endregion

        #region Units

        static readonly Dictionary<DimUnitId, IDimUnit> units = new();
        static readonly Dictionary<Dimension, IReadOnlyList<IDimUnit>> unitsByDimension;
        static readonly Dictionary<Type, IDimUnit> unitsByType;
        /// <summary>
        /// Holds one unit per dimension; building it throws if a dimension has two standard units,
        /// and a dimension with none gets no entry.
        /// </summary>
        static readonly Dictionary<Dimension, IDimUnit> standardUnits;

        public static IReadOnlyDictionary<DimUnitId, IDimUnit> Units { get => units; }

        public static IReadOnlyDictionary<Dimension, IReadOnlyList<IDimUnit>> UnitsByDimension { get => unitsByDimension; }

        /// <summary>
        /// Returns a new empty list rather than null for a dimension with no units.
        /// </summary>
        public static IReadOnlyList<IDimUnit> GetUnitsForDimension(Dimension dimension) =>
            unitsByDimension.GetOrDefault(dimension) ?? new List<IDimUnit>();

        public static IReadOnlyDictionary<Type, IDimUnit> UnitsByType { get => unitsByType; }

        public static IReadOnlyDictionary<Dimension, IDimUnit> StandardUnits { get => standardUnits; }

        /// <summary>
        /// With no system given, uses the system of the dimension's standard unit, which throws
        /// KeyNotFoundException if the dimension has none. Returns null when the profile has no
        /// entry for the dimension, and throws if the profile itself is not registered.
        /// </summary>
        public static IDimUnit? GetDefaultUnit(Dimension dimension, UnitSystem? system = null, DimProfile? profile = null)
        {
            if (system is null)
            {
                system = standardUnits[dimension].System;
            }

            DimProfile profileKey = profile ?? DefaultProfile;
            return ProfilesImpl[profileKey].Dimensions.GetOrDefault(dimension)?.DefaultUnits[system.Value];
        }

        public static IDimUnit FindStandardUnit(
            IEnumerable<IDimUnit> numeratorUnits,
            IEnumerable<IDimUnit> denominatorUnits
        )
        {
            // No units on either side means a dimensionless quantity.
            if (numeratorUnits.Any() == false && denominatorUnits.Any() == false) return DimensionlessGeneralUnit.Instance;

            // Compares the lists as multisets: each l1 element removes one equal element from a
            // copy of l2, and the lists match only if the copy ends empty. For [m, m] against [m,
            // s], the first m removes m, the second m finds nothing, so the result is false.
            Func<IEnumerable<IDimUnit>, IEnumerable<IDimUnit>, bool> dimUnitsAreEqual = (l1, l2) =>
            {
                List<IDimUnit> l2clone = l2.ToList();
                foreach (IDimUnit l1e in l1)
                {
                    int l2i = l2clone.IndexOf(l1e);
                    if (l2i < 0)
                    {
                        return false;
                    }
                    l2clone.RemoveAt(l2i);
                }
                return l2clone.Count == 0;
            };

            // Takes the first matching standard unit in dictionary enumeration order, or null when
            // none matches.
            return StandardUnits.Values.Where(x =>
                    dimUnitsAreEqual(x.NumeratorUnits, numeratorUnits)
                    && dimUnitsAreEqual(x.DenominatorUnits, denominatorUnits)
            ).FirstOrDefault();
        }

        #endregion

        #region Patterns

        static readonly Dictionary<string, DimPatternDescriptor> patterns = new();

        internal static IReadOnlyDictionary<string, DimPatternDescriptor> Patterns { get => patterns; }

        #endregion

        #region Profiles

        static readonly Dictionary<DimProfile, DimProfileDescriptor> profiles = new();

        public static IEnumerable<IDimProfileDescriptor> Profiles { get => profiles.Values; }

        internal static IReadOnlyDictionary<DimProfile, DimProfileDescriptor> ProfilesImpl { get => profiles; }

        #endregion

        #region Unit Info

        /// <summary>
        /// Serializes CollectUnitInfos passes so that two passes never edit the same lists at once.
        /// </summary>
        static readonly object collectUnitInfosLock = new object();
        /// <summary>
        /// Keyed by profile plus an optional dimension; a null dimension caches the result for all
        /// dimensions.
        /// </summary>
        static readonly Dictionary<
            DimPatternInfosKey,
            List<DimPatternDescriptor>
        > patternInfosCache = new();

        /// <summary>
        /// For each unit that a pattern describes, it gathers designation strings. These are the
        /// pattern's own, its default-culture localized ones, any profile-level ones for that
        /// pattern and unit, and, for a non-default culture, the localized ones for that culture.
        /// Union drops duplicates. A null culture writes the neutral UnitInfos maps; a culture
        /// writes LocalizedUnitInfos for that culture.
        /// </summary>
        internal static void CollectUnitInfos(CultureInfo? cultureInfo = null)
        {
            lock (collectUnitInfosLock)
            {
                foreach (DimProfileDescriptor profile in profiles.Values)
                {
                    foreach (DimProfileDimensionDescriptor dimension in profile.Dimensions.Values)
                    {
                        foreach (DimPatternDescriptor pattern in dimension.Patterns.Values)
                        {
                            // Counts every unit in dimension.Units, including ones the pattern
                            // skips, so the index is the unit's position in that list.
                            int patternIndex = 0;
                            foreach (IDimUnit unit in dimension.Units)
                            {
                                if (
                                    pattern.Units.TryGetValue(
                                        unit.Id,
                                        out DimPatternUnitDescriptor? patternDescriptor
                                    )
                                )
                                {
                                    // A profile-level override is matched by pattern name and unit
                                    // id.
                                    DimProfileUnitDescriptor? profileDescriptor = profile.Units.Where(x =>
                                                x.Pattern.Name == pattern.Name && x.Unit.Id == unit.Id)
                                            .FirstOrDefault();

                                    IEnumerable<string> des = patternDescriptor.DesPatterns.Union(patternDescriptor.GetLocalizedDesPatterns(DimPreferences.DefaultCulture));
                                    if (profileDescriptor?.DesPatterns is not null)
                                    {
                                        des = des.Union(profileDescriptor?.DesPatterns);
                                    }

                                    // A null culture or the default culture adds nothing here,
                                    // since the default culture's strings are already included.
                                    if (cultureInfo is not null && cultureInfo != DimPreferences.DefaultCulture)
                                    {
                                        des = des.Union(patternDescriptor.GetLocalizedDesPatterns(cultureInfo));

                                        if (profileDescriptor?.GetLocalizedDesPatterns(cultureInfo) is not null)
                                        {
                                            des = des.Union(profileDescriptor?.GetLocalizedDesPatterns(cultureInfo));
                                        }
                                    }

                                    string[] allDes = des.ToArray();
                                    var profileUnitInfo = new DimProfileUnitInfo(profile, pattern, dimension, unit, patternIndex, allDes);

                                    foreach (string de in allDes)
                                    {
                                        // In a culture pass, a designation already in the
                                        // dimension's neutral map is skipped for both the
                                        // dimension and the profile maps.
                                        if (cultureInfo is null || dimension.UnitInfos.ContainsKey(de) == false)
                                        {
                                            Dictionary<string, List<DimProfileUnitInfo>> unitInfosDict;
                                            if (cultureInfo is null)
                                            {
                                                unitInfosDict = dimension.UnitInfos;
                                            }
                                            else if (!dimension.LocalizedUnitInfos.TryGetValue(cultureInfo, out unitInfosDict!))
                                            {
                                                unitInfosDict = new();
                                                dimension.LocalizedUnitInfos.Add(cultureInfo, unitInfosDict);
                                            }

                                            if (!unitInfosDict.TryGetValue(de, out var unitInfos))
                                            {
                                                unitInfos = new();
                                                unitInfosDict.Add(de, unitInfos);
                                            }
                                            unitInfos.Add(profileUnitInfo);

                                            // The same info is also filed under the profile. A
                                            // designation used by two dimensions of one profile
                                            // therefore ends up with two entries in the profile's
                                            // list.
                                            if (cultureInfo is null)
                                            {
                                                unitInfosDict = profile.UnitInfos;
                                            }
                                            else if (!profile.LocalizedUnitInfos.TryGetValue(cultureInfo, out unitInfosDict!))
                                            {
                                                unitInfosDict = new();
                                                profile.LocalizedUnitInfos.Add(cultureInfo, unitInfosDict);
                                            }

                                            if (!unitInfosDict.TryGetValue(de, out unitInfos))
                                            {
                                                unitInfos = new();
                                                unitInfosDict.Add(de, unitInfos);
                                            }
                                            unitInfos.Add(profileUnitInfo);
                                        }
                                    }
                                }
                                patternIndex++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null dimension takes all dimensions in Ordering order. Patterns are then de-duplicated
        /// by Name, keeping the first, so an earlier-ordered dimension wins. The cached list
        /// instance is returned to every caller, and an unknown profile throws.
        /// </summary>
        internal static IReadOnlyList<DimPatternDescriptor> GetPatterns(DimProfile profile, Dimension? dimension)
        {
            DimPatternInfosKey key = new(profile, dimension);
            // Locks the cache dictionary itself, so a miss builds and stores the list once for
            // concurrent callers.
            lock (patternInfosCache)
            {
                if (patternInfosCache.TryGetValue(key, out List<DimPatternDescriptor>? cache))
                {
                    return cache;
                }

                cache = profiles[profile].Dimensions.Values
                    .Where(x => dimension is not null ? x.Dimension == dimension : true)
                    .OrderBy(x => x.Ordering)
                    .SelectMany(x => x.Patterns.Values)
                    .GroupBy(x => x.Name)
                    .Select(x => x.First())
                    .ToList();

                patternInfosCache.Add(key, cache);

                return cache;
            }
        }

        #endregion

        /// <summary>
        /// The order matters: the type index needs the descriptors, the unit indexes need the
        /// units, and CollectUnitInfos walks the profiles' patterns and units, so it must come
        /// last.
        /// </summary>
        static DimUnitRepository()
        {
            CollectDescriptors(descriptorsByDimension);
            descriptorsByType = descriptorsByDimension.Values.ToDictionary(x => x.ValueType);

            CollectUnits(units);
            unitsByDimension = units.Values.GroupBy(x => x.Dimension).ToDictionary(x => x.Key, x => (IReadOnlyList<IDimUnit>)x.ToList());
            unitsByType = units.Values.ToDictionary(x => x.ValueType);
            standardUnits = units.Values.Where(x => x.IsStandard).ToDictionary(x => x.Dimension);

            CollectPatterns(patterns);
            CollectProfiles(profiles);

            // Runs without a culture, so only the neutral UnitInfos maps are filled here.
            CollectUnitInfos();
        }

        /// <summary>
        /// The body is empty; calling it forces the static constructor to run, so all collection
        /// happens at a chosen point instead of on first lookup.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
