/*
 * Holds the fixed property names, prefixes and length limits used when design data is written to
 * Creo, and builds or repairs names so they fit those limits. The hole and cutout helpers scan
 * existing names for the highest numeric index, and the Make methods build a designator in the
 * same form from a given index. Most name shaping goes through CorrectName
 * (ChangeDetectionHelper.CorrectNameForCreo) or NormalizePartName. Names that are too long are cut
 * and end in a hash of the full name. CorrectDesignators shortens harness connector, wire and
 * cable designators in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
  internal class Naming
  {
    public const string TrueValue = "1";
    public const string FalseValue = "0";
    /// <summary>
    /// Prefix stripped by PropertyNameWithoutPrefix and added by GetCustomPropertyName; its 9
    /// characters count against PropertyNameLengthLimit.
    /// </summary>
    public const string PropertyNamePrefix = "Melnotro_";
    public const string PropertyNameMcadPrefix = "MelnotroMCAD_";
    /// <summary>
    /// Shared 31-character limit used by GetCustomPropertyName, by CreateFileName, and as the
    /// default maxLength of AppendSuffixTruncated.
    /// </summary>
    public const int PropertyNameLengthLimit = 31;
    public const string BoardOriginX = "MelnotroMCAD_BoardOriginX";
    public const string BoardOriginY = "MelnotroMCAD_BoardOriginY";
    public const string BoardOutlineMarker = "BOARDOUTLINE";
    /// <summary>
    /// Cutout designators take the form prefix plus index, e.g. "CutoutCR_7"; complex cutouts may
    /// add "_" parts after the index.
    /// </summary>
    public const string CutoutDesignatorPrefix = "CutoutCR_";
    /// <summary>
    /// Hole designators with no associated component take the form "Free-" plus index, e.g.
    /// "Free-3".
    /// </summary>
    public const string HoleFreeDesignatorPrefix = "Free-";
    public const string HoleDesignator = "MelnotroMCAD_Hole";
    public const string HoleUniqueId = "MelnotroMCAD_HoleUID";
    public const string HoleOriginalDesignator = "MelnotroMCAD_HoleOrig";
    public const string CutoutDesignator = "MelnotroMCAD_Cutout";
    public const string ComponentDesignator = "MelnotroMCAD_Component";
    public const string LayerDesignator = "MelnotroMCAD_Layer";
    public const string LibraryReferenceProperty = "Library Reference";
    public const string LibraryNameProperty = "Library Name";
    public const string FootprintProperty = "Footprint";
    public const string DescriptionProperty = "Description";
    public const string ComponentKindProperty = "Component Kind";
    public const string CommentProperty = "Comment";
    public const string PartName = "MelnotroMCAD_PartName";
    public const string BorderOutline = "MelnotroMCAD_BorderOutline";
    public const string PartType = "MelnotroMCAD_PartType";
    public const string ComponentTypeId = "MelnotroMCAD_ComponentTypeID";
    public const string ComponentId = "MelnotroMCAD_ComponentID";
    public const string ModelDisplayName = "MelnotroMCAD_ModelDisplayName";
    public const string ModelPartName = "MelnotroMCAD_ModelPartName";
    public const string ModelIdOnServer = "MelnotroMCAD_ModelIDonServer";
    public const string ItemGuid = "MelnotroMCAD_ItemGuid";
    public const string RevisionGuid = "MelnotroMCAD_RevisionGuid";
    public const string ModelFileExtension = "MelnotroMCAD_ModelFileExt";

    public class PartTypes
    {
      public const string Component = "Component";
      public const string CopperLayer = "CopperLayer";
      public const string InterLayer = "InterLayer";
    }

    public const string ManagedProjectGuid = "MelnotroMCAD_ProjectGuid";
    public const string ManagedMbProjectGuid = "MelnotroMCAD_MbProjectGuid";
    public const string ManagedProjectType = "MelnotroMCAD_ProjectType";
    public const string ManagedProjectName = "MelnotroMCAD_ProjectName";
    public const string ProjectVariantId = "MelnotroMCAD_ProjectVariantId";
    public const string ProjectVariantName = "MelnotroMCAD_ProjectVariantName";
    public const string EnclosureBodies = "MelnotroMCAD_EnclosureBodies";
    public const string RouteToolPathCutouts = "MelnotroMCAD_RTPCutouts";
    public const string LastAcknoledgement = "MelnotroMCAD_LastAcknoledgement";
    public const string IsFree3dBody = "MelnotroMCAD_IsFree3dBody";
    public const string IsMarkedAsAssociatedByCCID = "JalvinixMCAD_IsAssociatedByCCID";
    public const string ScopeRoot = "MelnotroMCAD_ScopeRoot";
    public const string HashData = "MelnotroMCAD_HashData";
    public const string OutlineThicknessIncludesSolder = "MelnotroMCAD_ContainSolder";
    public const string BoardColor = "BoardColor";
    public const string ConnectionPointsStorage = "MelnotroMCAD_ConnectionPoints";
    public const string BundleSegmentsStorage = "MelnotroMCAD_BundleSegments";
    public const string TwistPairsStorage = "MelnotroMCAD_TwistPairs";
    public const string HolePlated = "MelnotroMCAD_Plated";
    public const string HoleAssociatedComponentDesignator = "MelnotroMCAD_AssociatedComponent";
    public const string HoleIsRectangular = "MelnotroMCAD_IsRectangular";
    public const string CopperLayerThickness = "MelnotroMCAD_CopperThickness";
    public const string CopperLayerName = "MelnotroMCAD_CopperLayerName";
    public const string CopperPlatformLayerId = "MelnotroMCAD_PlatformLayerId";
    public const string CopperRegions = "MelnotroMCAD_CopperRegions";
    public const string CopperLayerZOffset = "MelnotroMCAD_ZOffset";

    public const string DecalImageTopName = "MelnotroMCAD_DecalImageTop";
    public const string DecalImageBottomName = "MelnotroMCAD_DecalImageBottom";
    public const string DecalImageSolderTopName = "MelnotroMCAD_DecalSolderTop";
    public const string DecalImageSolderBottomName = "MelnotroMCAD_DecalSolderBottom";
    public const string DecalLayerTopIds = "MelnotroMCAD_LayerIdsTopList";
    public const string DecalLayerBottomIds = "MelnotroMCAD_LayerIdsBottomList";
    public const string DecalLayerUndefinedIds = "MelnotroMCAD_LayerNonDecalsList";

    public const string MbaPartType = "MelnotroMCAD_MbaPartType";
    public const string MbaDesignator = "MelnotroMCAD_MbaDesignator";
    public const string MbaPartName = "MelnotroMCAD_MbaPartName";
    public const string MbaObjectUID = "MelnotroMCAD_MbaObjectUID";
    public const string MbaPlatformUID = "MelnotroMCAD_MbaPlatformUID";
    public const string MbaParentId = "MelnotroMCAD_MbaParentId";
    public const string MbaManagedProjectGuid = "MelnotroMCAD_MbaProjectGuid";
    public const string MbaProjectRevisionGuid = "MelnotroMCAD_MbaRevisionGuid";
    public const string MbaProjectFolder = "MelnotroMCAD_MbaProjectFolder";
    public const string MbaProjectFileName = "MelnotroMCAD_MbaProjectFileName";
    public const string MbaTitle = "MelnotroMCAD_MbaTitle";

    public class MbaPartTypes
    {
      public const string MbaMbaPart = "MbaMbaPart";
      public const string MbaPcbPart = "MbaPcbPart";
      public const string MbaBodyPart = "MbaBodyPart";
    }

    public const string Region = "Region";
    public const string IsLocked3d = "IsLocked3d";
    public const string True = "true"; //Property value
    public const string RegionLayerZBottom = "RegionLayerZBottom";
    public const string RFColor = "RigidFlexColor";
    public const string RFAssembly = "RigidFlexAssembly";
    public const string RFRegionBoardLayers = "RigidFlexRegionLayers";
    public const string RigiFlexPropertyName = "MelnotroMCAD_RigidFlex_Version";
    public const string RigiFlex2 = "RF2";
    public const string RigiFlex1 = "RF1";
    public const string BendFoldIndex = "BendFoldIndex";
    public const string ComponentVariant = "MelnotroMCAD_ComponentVariant";

    public const string BodyShapeHeight = "BodyShapeHeight";
    public const string BodyShape = "BodyShape";

    public const string DefaultSketchPrefix = "Sketch - ";

    public const string HarnessData = "MelnotroMCAD_Harness";

    public const string LayerModelColor = "MelnotroMCAD_LayerModelColor";
    public const string LayerModelOpacity = "MelnotroMCAD_LayerModelOpacity";
    public const string RepositoryId = "MelnotroMCAD_RepositoryId";
    public const string AreDecalsVisible = "MelnotroMCAD_DecalsVisible";

    /// <summary>
    /// Limit for part and feature names and for connector designators; wires and cables use the
    /// shorter CreoDesignatorMaxLength.
    /// </summary>
    public const int CreoNameMaxLength = 31;
    public const int CreoDesignatorMaxLength = 25;

    public const string BoardSuffix = "_BOARD";
    public const string Separator = "_";
    /// <summary>
    /// Built-in component property names that receive PropertyNamePrefix in GetCustomPropertyName;
    /// they are compared only after CorrectName.
    /// </summary>
    private static readonly IReadOnlyList<string> specialPrefixPropertyNames = new ReadOnlyCollection<string>(new List<string>
    {
      LibraryReferenceProperty,
      LibraryNameProperty,
      FootprintProperty,
      DescriptionProperty,
      ComponentKindProperty,
      CommentProperty
    });

    /// <summary>
    /// The prefix is matched without regard to case but is removed by length, so "melnotro_X" gives
    /// "X".
    /// </summary>
    public static string PropertyNameWithoutPrefix(string propertyName)
    {
      if (propertyName.StartsWith(PropertyNamePrefix, StringComparison.OrdinalIgnoreCase))
        return propertyName.Substring(PropertyNamePrefix.Length);
      return propertyName;
    }

    /// <summary>
    /// Names starting with the prefix ("Free-", or the component designator plus "-") go through
    /// StringUtilities.CutStart with that prefix, and the rest is parsed as an int. A rest that
    /// does not parse, such as "2-1" or "A", is skipped. With designator "J1" the prefix is "J1-".
    /// StartsWith here is case-sensitive.
    /// </summary>
    public static int MaxHoleDesignatorIndex(IEnumerable<string> holeNames, string holeAssotiatedComponentDesignator = null)
    {
      string prefix = string.IsNullOrEmpty(holeAssotiatedComponentDesignator)
        ? HoleFreeDesignatorPrefix
        : holeAssotiatedComponentDesignator + "-";
      var names = holeNames.Where(s => s.StartsWith(prefix))
                     .Select(d => StringUtilities.CutStart(d, prefix));
      // Starting at 0 means an empty sequence, or one with no parseable index, returns 0.
      var max = 0;
      foreach (var name in names)
      {
        int value;
        if (int.TryParse(name, out value))
          max = max > value ? max : value;
      }
      return max;
    }

    /// <summary>
    /// Uses the same prefix rule as MaxHoleDesignatorIndex, so its output is read back by that
    /// method: index 3 with "J2" gives "J2-3", and index 3 with null or "" gives "Free-3".
    /// </summary>
    public static string MakeHoleDesignator(int index, string holeAssotiatedComponentDesignator = null)
    {
      return (string.IsNullOrEmpty(holeAssotiatedComponentDesignator) ? HoleFreeDesignatorPrefix :
        holeAssotiatedComponentDesignator + "-") + index;
    }

    public static string MakePadName(string padDesignator)
    {
      // The "Hole_" text is added after correction, so it never passes through CorrectName.
      return "Hole_" + CorrectName(padDesignator);
    }

    public static string CorrectName(string sourceName)
    {
      return ChangeDetectionHelper.CorrectNameForCreo(sourceName);
    }

    /// <summary>
    /// Delegates to NormalizePartName, not CorrectName, so part names follow the stricter ASCII
    /// rule and are uppercased.
    /// </summary>
    public static string CorrectPartName(string sourceName)
    {
      return NormalizePartName(sourceName);
    }

    public static string NormalizePartName(string sourceName)
    {
      if (sourceName == null)
        return String.Empty;

      // Each run of characters other than ASCII letters, digits and "-" becomes one "_". Leading
      // hyphens are then replaced one for one with "_". The result is uppercased and cut to 31
      // characters. For example, "my part.v2" gives "MY_PART_V2", and "--a b" gives "__A_B".
      string result = Regex.Replace(Regex.Replace(sourceName, "[^0-9A-Za-z-]+", "_"), "^-+", m => new string('_', m.Length)).ToUpperInvariant();
      return result.Substring(0, Math.Min(result.Length, CreoNameMaxLength));
    }

    /// <summary>
    /// Only corrected names longer than 31 minus the hash length are changed. They are cut to fit
    /// and the decimal hash of the whole corrected name is appended. The hash text can start with
    /// "-". With a 10-character hash such as "-123456789", a 25-character name keeps its first 21
    /// characters plus the hash, giving 31. Short names carry no hash.
    /// </summary>
    public static string CorrectFeatureName(string sourceName)
    {
      string result = CorrectName(sourceName);
      var hash = result.GetHashCode().ToString();
      var shorten = result.Substring(0, Math.Min(result.Length, CreoNameMaxLength - hash.Length));
      return shorten == result ? result : (shorten + hash);
    }

    private static bool IsUsePrefixForPropertyName(string propertyName)
    {
      if (string.IsNullOrEmpty(propertyName))
        return false;

      var preparedPropertyName = CorrectName(propertyName);
      // Every list entry is corrected again on each call, so both sides are compared in the same
      // corrected form.
      return specialPrefixPropertyNames.Any(prefixPropertyName => preparedPropertyName.Equals(CorrectName(prefixPropertyName), StringComparison.OrdinalIgnoreCase));
    }

    public static string GetCustomPropertyName(string sourcePropertyName)
    {
      // Only the built-in component properties listed in specialPrefixPropertyNames get the
      // "Melnotro_" prefix. Names are compared after CorrectName and without regard to case, so
      // "library reference" also matches.
      var usePrefix = IsUsePrefixForPropertyName(sourcePropertyName);
      // The source name is cut before the prefix is added, so a prefixed name keeps at most 22
      // source characters (31 − 9). Unprefixed names keep at most 31. CorrectName runs last on the
      // combined string.
      var prefixLength = usePrefix ? PropertyNamePrefix.Length : 0;
      var trunkedPropertyName = sourcePropertyName.Length + prefixLength > PropertyNameLengthLimit
        ? sourcePropertyName.Remove(PropertyNameLengthLimit - prefixLength)
        : sourcePropertyName;
      return CorrectName(usePrefix ? PropertyNamePrefix + trunkedPropertyName : trunkedPropertyName);
    }

    public static int MaxCutoutDesignatorIndex(IEnumerable<string> cutoutNames)
    {
      // Works like MaxHoleDesignatorIndex with the fixed "CutoutCR_" prefix. "CutoutCR_12" counts
      // as 12, but "CutoutCR_3_1" is skipped because "3_1" does not parse.
      var names = cutoutNames.Where(s => s.StartsWith(CutoutDesignatorPrefix))
                     .Select(d => StringUtilities.CutStart(d, CutoutDesignatorPrefix));
      var max = 0;
      foreach (var name in names)
      {
        int value;
        if (int.TryParse(name, out value))
          max = max > value ? max : value;
      }
      return max;
    }

    /// <summary>
    /// Only the text before the first "_" after the prefix is parsed, so "CutoutCR_3_1" counts as
    /// 3. This differs from MaxCutoutDesignatorIndex, which skips that name.
    /// </summary>
    public static int MaxComplexCutoutDesignatorIndex(IEnumerable<string> cutoutNames)
    {
      var names = cutoutNames.Where(s => s.StartsWith(CutoutDesignatorPrefix))
                     .Select(d => StringUtilities.CutStart(d, CutoutDesignatorPrefix));
      var max = 0;
      foreach (var name in names)
      {
        var parts = name.Split("_".ToCharArray());
        if (parts.Any())
        {
          // A failed parse leaves value at 0, which can never raise max, so non-numeric heads add
          // nothing.
          int.TryParse(parts.First(), out var value);
          max = max > value ? max : value;
        }
      }
      return max;
    }

    /// <summary>
    /// Builds the form that both cutout index scanners read, e.g. index 12 gives "CutoutCR_12".
    /// </summary>
    public static string MakeCutoutDesignator(int index)
    {
      return CutoutDesignatorPrefix + index;
    }

    public static string AppendSuffixTruncated(string name, string suffix, int maxLength = PropertyNameLengthLimit)
    {
      // The suffix is always kept whole and the name is cut to make room. A 40-character name with
      // "_BOARD" and the default 31 keeps 25 characters plus the suffix. A suffix longer than
      // maxLength gives a negative length, and Substring throws.
      return name.Substring(0, Math.Min(name.Length, maxLength - suffix.Length)) + suffix;
    }

    private static string CreateFileName(string projectName, string regionName, string type)
    {
      // Region name, type tag and project name are joined in that order. The hash is the uppercase
      // hex form of the string hash, at most 8 characters.
      string name = regionName + type + projectName;
      string stringHash = name.GetHashCode().ToString("X");
      // Unlike CorrectFeatureName, the hash is always appended, even to short names.
      // "Flex1_FBoard" fits within 31 minus the hash length, so it is kept whole and the hash
      // follows. The hash is also passed separately to ValidateCreoFileName.
      return CopperLayersWorkshop.ValidateCreoFileName(
           name.Substring(0, Math.Min(name.Length, (PropertyNameLengthLimit - stringHash.Length)))
         + stringHash, stringHash);
    }

    public static string GetRigidName(string projectName, string regionName)
    {
      // The "_R" tag, versus "_F" in GetFlexName, keeps rigid and flex part names for the same
      // project and region from sharing input text.
      return CreateFileName(projectName, regionName, "_R");
    }

    public static string GetFlexName(string projectName, string regionName)
    {
      return CreateFileName(projectName, regionName, "_F");
    }

    public static string GetPartName(string projectName, BoardRegion region)
    {
      // The flag region.IsFlex alone picks which of the two tags is used.
      return region.IsFlex ? Naming.GetFlexName(projectName, region.Name) : Naming.GetRigidName(projectName, region.Name);
    }

    public static string InflatedSketchNamePrefix => "INFLATED_";
    public static string SplitAreaNamePrefix => "SPLITAREA_";
    public static string RegionNamePrefix => "REGION_";

    /// <summary>
    /// The region name is uppercased before the prefix is added, and CorrectFeatureName then
    /// applies the 31-character limit and hash.
    /// </summary>
    public static string GetRegionInflateSketchName(string regionName)
    {
      return CorrectFeatureName(InflatedSketchNamePrefix + regionName.ToUpper());
    }

    public static string GetRegionSplitAreaName(string regionName)
    {
      return CorrectFeatureName(SplitAreaNamePrefix + regionName.ToUpper());
    }

    public static string GetRegionSketchName(string regionName)
    {
      return CorrectFeatureName(RegionNamePrefix + regionName.ToUpper());
    }

    public static string GetHoleSketchName(string designator)
    {
      // Hole designators are uppercased here; the cutout and board-area sketch names below keep
      // the designator's case.
      return CorrectFeatureName(DefaultSketchPrefix + designator.ToUpper());
    }

    public static string GetCutoutSketchName(string designator)
    {
      return CorrectFeatureName(DefaultSketchPrefix + designator);
    }

    public static string GetBoardAreaSketchName(string designator)
    {
      return CorrectFeatureName(DefaultSketchPrefix + designator);
    }

    /// <summary>
    /// Connectors are cut to 31 characters, and wires and cables to 25. Designators already within
    /// the limit are left as they are. Changes are written back to the harness objects.
    /// </summary>
    internal static void CorrectDesignators(IHarnessDesign harness)
    {
      foreach (var connector in harness.Connectors.Where(c => c.Designator.Length > CreoNameMaxLength))
      {
        DesignatedObject designatedObject = connector;
        designatedObject.Designator = designatedObject.Designator.Substring(0, CreoNameMaxLength);
      }

      foreach (var wire in harness.Wires.Where(w => w.Designator.Length > CreoDesignatorMaxLength))
      {
        DesignatedObject designatedObject = wire;
        designatedObject.Designator = designatedObject.Designator.Substring(0, CreoDesignatorMaxLength);
      }

      foreach (var cable in harness.Cables.Where(c => c.Designator.Length > CreoDesignatorMaxLength))
      {
        DesignatedObject designatedObject = cable;
        designatedObject.Designator = designatedObject.Designator.Substring(0, CreoDesignatorMaxLength);
      }
    }
  }
}
