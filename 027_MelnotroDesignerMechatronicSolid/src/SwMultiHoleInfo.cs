/*
 * Keeps the holes and cutouts of one multi-hole sketch feature in a string-keyed dictionary and
 * carries them to and from two string parameters of a feature attribute. Load reads the id list
 * and the plating list, ParseHoleIds turns them into SwHoleInfo entries, and Load then builds a
 * grouping of those entries by the component designator taken from each ActualDesignator. Save
 * writes the dictionary back into the same two parameters, and creates the attribute when none is
 * found and an outline part is given. Callers add, query and remove entries between these calls,
 * but Load must run before the component-hole queries, which read the grouping it assigns.
 */
using System.Collections.Generic;
using System.Linq;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    internal class SwMultiHoleInfo
    {
        /// <summary>
        /// A deferred GroupBy query over designators, assigned in Load and null before it. Each
        /// lookup enumerates the dictionary again, so holes added or removed after Load are seen.
        /// </summary>
        IEnumerable<IGrouping<string, KeyValuePair<string, SwHoleInfo>>> associatedComponentsHoles;
        /// <summary>
        /// Holes loaded or added from BoardHole are keyed by UniqueKey, and cutouts by designator.
        /// Save reads only the values.
        /// </summary>
        Dictionary<string, SwHoleInfo> designators = new Dictionary<string, SwHoleInfo>();

        public IEnumerable<KeyValuePair<string, SwHoleInfo>> HolesInfo => designators;

        public void Load(Feature feature, Attribute attribute)
        {
            Parameter idsParameter = (Parameter)attribute.GetParameter("MelnotroMechatronic_HoleIDs");
            string holeIds = idsParameter?.GetStringValue();

            Parameter platedParameter = (Parameter)attribute.GetParameter("MelnotroMechatronic_PlatedHoles");
            string platedHoles = platedParameter?.GetStringValue();

            if (!string.IsNullOrEmpty(holeIds))
            {
                ParseHoleIds(holeIds, platedHoles);
            }

            // Designators that start with "Free-" or contain no '-' get a null key.
            associatedComponentsHoles = designators.GroupBy(p => AssociatedComponentDesignator(p.Value.ActualDesignator));
        }

        public void Save(Feature feature, ModelDoc2 outlinePart = null)
        {
            // Takes an attribute of the feature whose definition is not the multi-region cutout
            // sketch definition. A new one is created only when none is found and an outline part
            // is supplied.
            Attribute castle = SwDocFeatures.GetSpecificAttribute(feature, a => a.GetDefinition() != SwHostingService.RegisteredAttributes.MultiRegionBoardCutoutSketchFeatureAttributeDef.UnsafeObject);

            if (castle == null && outlinePart != null)
            {
                var name = feature.Name + "CutAndHolesAttribute";
                castle = SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject.CreateInstance5(outlinePart, feature, name, 0, (int)swInConfigurationOpts_e.swAllConfiguration);
            }

            // Each hole becomes "id holeType FullDesignator,". For example, id 12 with type 1
            // gives "12 1 " followed by the designator. The trailing comma leaves an empty last
            // item, which ParseHoleIds skips.
            var pairs = string.Concat(designators.Select(pair => pair.Value.id.ToString() + " " + (int)pair.Value.holeType + " " + pair.Value.FullDesignator + ","));
            ((Parameter)castle.GetParameter("MelnotroMechatronic_HoleIDs")).SetStringValue(pairs);

            // Each entry is "isPlated key,". The key is UniqueKey when set, else ActualDesignator,
            // so that ParseHoleIds can match it against the keys it rebuilt from the id list.
            var plated = string.Concat(designators.Select(p => p.Value.isPlated + " " + (string.IsNullOrEmpty(p.Value.UniqueKey) ? p.Value.ActualDesignator : p.Value.UniqueKey) + ","));
            ((Parameter)castle.GetParameter("MelnotroMechatronic_PlatedHoles")).SetStringValue(plated);
        }

        public SwHoleInfo GetInfo(string designator, string uniqueID = null)
        {
            SwHoleInfo holeInfo = null;
            // The uniqueID key is tried first. When uniqueID is empty or misses, the plain
            // designator is tried, and null is returned if neither matches.
            if (string.IsNullOrEmpty(uniqueID) || !designators.TryGetValue(uniqueID, out holeInfo))
            {
                designators.TryGetValue(designator, out holeInfo);
            }
            return holeInfo;
        }

        public bool IsContainsEntityId(int id)
        {
            // Scans all values for the sketch entity id, which is not the dictionary key.
            return designators.Values.FirstOrDefault(v => v.id == id) != null;
        }


        public bool IsContains(string designator)
        {
            return designators.ContainsKey(designator);
        }

        public void Remove(string designator)
        {
            if (designators.ContainsKey(designator))
            {
                designators.Remove(designator);
            }
        }

        public void Add(string designator, SwHoleInfo holeInfo)
        {
            // A key already present keeps its first entry, and the new one is dropped without
            // error.
            if (!designators.ContainsKey(designator))
            {
                designators.Add(designator, holeInfo);
            }
        }

        public void Add(IEnumerable<BoardHole> boardHoles)
        {
            foreach (var p in boardHoles)
            {
                // Holes are keyed by UniqueKey, and the plated flag is stored as 1 or 0 to match
                // the saved text format.
                Add(p.UniqueKey, new SwHoleInfo
                {
                    designator = p.Designator,
                    id = p.MultiHoleSketchId,
                    holeType = p.HoleType,
                    isPlated = p.IsPlated ? 1 : 0,
                    originalDesignator = p.OriginalDesignator,
                    uniqueID = p.UniqueID
                });
            }
        }
        
        public void Add(IEnumerable<BoardCutout> boardCutouts)
        {
            foreach(var p in boardCutouts)
            {
                // Cutouts are keyed by designator, and they are always stored as type Cutout and
                // unplated.
                Add(p.Designator, new SwHoleInfo
                {
                    designator = p.Designator,
                    id = p.MultiHoleSketchId,
                    holeType = HoleType.Cutout,
                    isPlated = 0
                });
            }
        }

        public IEnumerable<SwHoleInfo> ComponentHoles(string componentDesignator)
        {
            var holesPair = associatedComponentsHoles.FirstOrDefault(g => g.Key == componentDesignator);
            if(holesPair != null)
            {
                return holesPair.Select(p => p.Value);
            }
            // Returns null rather than an empty sequence when no group has this key.
            return null;
        }

        public bool IsContainsComponentHoles(string componentDesignator)
        {
            return associatedComponentsHoles.FirstOrDefault(g => g.Key == componentDesignator) != null;
        }

        /// <summary>
        /// Reads the id list first, building every entry with plating 1. The plating list then
        /// overrides the flag of each entry whose key it names.
        /// </summary>
        void ParseHoleIds(string holeIds, string holesPlated)
        {
            foreach (var strInfo in holeIds.Split(','))
            {
                if (!string.IsNullOrEmpty(strInfo))
                {

                    int fSpacePos = strInfo.IndexOf(' ');
                    int sSpacePos;
                    // Parses the id before the first space. A missing space (-1) or a leading
                    // space (0) skips the entry. For example, with "12 1 J1-1", the first space is
                    // at 2, giving id 12.
                    if (fSpacePos < 1 || !int.TryParse(strInfo.Substring(0, fSpacePos), out int id))
                    {
                        continue;
                    }

                    sSpacePos = strInfo.IndexOf(' ', fSpacePos + 1);
                    // Parses the type between the first and second spaces. In "12 1 J1-1", the
                    // second space is at 4, so Substring(3, 1) gives "1", and the designator
                    // becomes "J1-1".
                    if (sSpacePos < 1 || !int.TryParse(strInfo.Substring(fSpacePos + 1, sSpacePos - (fSpacePos + 1)), out int holeType))
                    {
                        continue;
                    }

                    string uniqueID = null;
                    string designator = strInfo.Substring(sSpacePos + 1);
                    string originalDesignator = designator;
                    // With three or more '@' parts, these are designator, original designator and
                    // unique id. With two parts, they are designator and unique id, and the
                    // original designator equals the designator.
                    var substrings = designator.Split('@');
                    if (substrings.Count() > 2)
                    {
                        designator = substrings[0];
                        originalDesignator = substrings[1];
                        uniqueID = substrings[2];
                    }
                    else if (substrings.Count() > 1)
                    {
                        uniqueID = substrings[1];
                        designator = substrings[0];
                        originalDesignator = designator;
                    }

                    var holeInfo = new SwHoleInfo
                    {
                        designator = designator,
                        id = id,
                        holeType = (HoleType)holeType,
                        isPlated = 1,
                        uniqueID = uniqueID,
                        originalDesignator = originalDesignator
                    };
                    // Dictionary.Add throws on a repeated UniqueKey, unlike the public Add, which
                    // ignores duplicates.
                    designators.Add(holeInfo.UniqueKey, holeInfo);
                }
            }

            foreach (var strInfo in holesPlated.Split(','))
            {
                if (!string.IsNullOrEmpty(strInfo))
                {
                    var fSpacePos = strInfo.IndexOf(' ');
                    // Each plating entry is "flag key". The text after the first space must equal
                    // a dictionary key exactly, or the entry is ignored.
                    if (fSpacePos < 1 || !int.TryParse(strInfo.Substring(0, fSpacePos), out int isPlated))
                    {
                        continue;
                    }

                    string designator = strInfo.Substring(fSpacePos + 1);
                    if (designators.ContainsKey(designator))
                    {
                        designators[designator].isPlated = isPlated;
                    }
                }
            }
        }

        /// <summary>
        /// Returns associated component designator (if any) for board hole
        /// </summary>
        public static string AssociatedComponentDesignator(string holeDesignator)
        {
            if (holeDesignator.StartsWith("Free-"))
                return null;

            // The component part is everything before the last '-'. For example, "U2-A-1" gives
            // "U2-A", and a designator with no '-' gives null.
            int separatorPos = holeDesignator.LastIndexOf('-');
            string result = null;
            if (separatorPos >= 0)
            {
                result = holeDesignator.Substring(0, separatorPos);
            }
            return result;
        }
    }
}
