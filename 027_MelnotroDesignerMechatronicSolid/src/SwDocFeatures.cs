/*
 * Walks a SolidWorks part's feature tree and each feature's subfeatures to find features tagged
 * with registered attribute definitions, and tags features with new attribute instances. An
 * attribute shows up as a subfeature whose specific feature is an Attribute, and a match compares
 * its GetDefinition() to the registered definition's UnsafeObject. Hole and cutout lookups first
 * keep only "Cut" and "ICE" features, then match an ID parameter against designators. The
 * multi-region helpers read region attributes into BoardRegion objects. The Mark methods write the
 * parameters that those lookups later read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Holds no state; every member is static and works only on the SolidWorks objects passed in.
    /// </summary>
    internal class SwDocFeatures
    {
        /// <summary>
        /// Compared with Feature.GetTypeName2() in IsBoardExtrusionFeature, and with both type-name
        /// calls in IsMultiRegionBoardRegionFeature.
        /// </summary>
        public const string FeatureTypeString_Extrusion = "Extrusion";
        public const string FeatureTypeString_Cut = "Cut";
        /// <summary>
        /// Hole and cutout lookups accept this type name alongside "Cut".
        /// IsMultiRegionBoardRegionFeature accepts it only when GetTypeName() returns "Boss".
        /// </summary>
        public const string FeatureTypeString_Instant3D = "ICE";
        public const string FeatureTypeString_Sketch = "ProfileFeature";
        public const string FeatureTypeString_SheetMetal = "SheetMetal";
        /// <summary>
        /// IsBoardExtrusionFeature matches this against Attribute.GetName(), so an extrusion counts
        /// as a board extrusion even when its attribute has a different definition.
        /// </summary>
        public const string BoardFeatureAttributeName = "Board Extrusion";

        /// <summary>
        /// Lazy iterator: FirstFeature() runs only on the first MoveNext, and a null modelDoc fails
        /// then, not at the call. Each feature is yielded before the next is requested, so a
        /// consumer that stops early (as FirstOrDefault in GetMultiregionBoardSketch does) never
        /// asks SolidWorks for the rest.
        /// </summary>
        public static IEnumerable<global::SolidWorks.Interop.sldworks.Feature> GetDocumentFeatures(global::SolidWorks.Interop.sldworks.ModelDoc2 modelDoc)
        {
            global::SolidWorks.Interop.sldworks.Feature feature = modelDoc.FirstFeature();
            while (feature != null)
            {
                yield return feature;
                try
                {
                    // A failure moving to the next feature is rewrapped with the name of the
                    // feature just yielded, so the message points at where the walk broke.
                    feature = feature.GetNextFeature();
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while retrieve document feature " + feature.Name, ex);
                }
            }
        }

        /// <summary>
        /// Returns the first tagged cut in tree order whose HoleID parameter equals holeDesignator
        /// (ordinal, case-sensitive). The whole tree is scanned and the list is built before any ID
        /// is compared. If nothing matches, including a part with no tagged cuts, it throws a plain
        /// Exception.
        /// </summary>
        public static KeyValuePair<global::SolidWorks.Interop.sldworks.Feature, global::SolidWorks.Interop.sldworks.Attribute> FindBoardHoleFeature(string holeDesignator, SwBoardContext boardContext)
        {
            // The cast through object compiles whatever BoardOutlinePart is declared as. A
            // non-ModelDoc2 object throws InvalidCastException here, while null passes through to
            // the check below.
            var boardOutlinePart = (global::SolidWorks.Interop.sldworks.ModelDoc2)(object)boardContext.BoardOutlinePart;
            if (boardOutlinePart == null)
                throw new InformationMessageException("Board outline part wasn't found");

            var holeWithAttribute = TryFindFeaturesWithAttribute(
                GetDocumentFeatures(boardOutlinePart).Where(x =>
                {
                    string typeString = x.GetTypeName2();
                    return typeString == FeatureTypeString_Instant3D || typeString == FeatureTypeString_Cut;
                }),
                SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject);

            foreach (var pair in holeWithAttribute)
            {
                try
                {
                    var attribute = pair.Value;
                    // Any exception while reading the parameter is rewrapped with the feature
                    // name. A designator that matches nothing simply falls through to the throw
                    // after the loop.
                    if (attribute.GetParameter("MelnotroMechatronic_HoleID").GetStringValue() == holeDesignator)
                        return pair;
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while find hole features: " + pair.Key.Name, ex);
                }
            }
            throw new Exception();
        }

        /// <summary>
        /// The tree walk and attribute matching run at the call, because
        /// TryFindFeaturesWithAttribute fills a list. The HoleID filter and projection are deferred
        /// until the result is enumerated. A null holeDesignators keeps every tagged hole feature.
        /// For example, with tagged holes H1, H2, H3 and designators {"H1","H3"}, the result is the
        /// H1 and H3 cut features in tree order.
        /// </summary>
        public static IEnumerable<global::SolidWorks.Interop.sldworks.Feature> CollectBoardHoleFeatures(global::SolidWorks.Interop.sldworks.ModelDoc2 boardPart, IEnumerable<string> holeDesignators = null)
        {
            return TryFindFeaturesWithAttribute(
                GetDocumentFeatures(boardPart).Where(x =>
                {
                    string typeString = x.GetTypeName2();
                    return typeString == FeatureTypeString_Instant3D || typeString == FeatureTypeString_Cut;
                }),
                SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject).Where(x =>
                {
                    // Errors reading this parameter are not rewrapped here, unlike
                    // FindBoardHoleFeature, and they surface during enumeration.
                    string id = x.Value.GetParameter("MelnotroMechatronic_HoleID").GetStringValue();
                    return (holeDesignators == null) || holeDesignators.Contains(id);
                }).Select(pair => pair.Key);
        }

        /// <summary>
        /// Mirrors FindBoardHoleFeature but uses the cutout attribute definition and the CutoutID
        /// parameter. It returns the first match in tree order and throws a plain Exception when
        /// none matches.
        /// </summary>
        public static KeyValuePair<global::SolidWorks.Interop.sldworks.Feature, global::SolidWorks.Interop.sldworks.Attribute> FindBoardCutoutFeature(string cutoutDesignator, SwBoardContext boardContext)
        {
            var boardOutlinePart = (global::SolidWorks.Interop.sldworks.ModelDoc2)(object)boardContext.BoardOutlinePart;
            if (boardOutlinePart == null)
                throw new InformationMessageException("Board outline part wasn't found");

            var cutoutsWithAttribute = TryFindFeaturesWithAttribute(
                GetDocumentFeatures(boardOutlinePart).Where(x =>
                {
                    string typeString = x.GetTypeName2();
                    return typeString == FeatureTypeString_Instant3D || typeString == FeatureTypeString_Cut;
                }),
                SwHostingService.RegisteredAttributes.CutoutExtrudedCutFeatureAttributeDef.UnsafeObject);

            foreach (var pair in cutoutsWithAttribute)
            {
                try
                {
                    var attribute = pair.Value;
                    if (attribute.GetParameter("MelnotroMechatronic_CutoutID").GetStringValue() == cutoutDesignator)
                        return pair;
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while find cutout features: " + pair.Key.Name, ex);
                }
            }
            throw new Exception();
        }

        /// <summary>
        /// Mirrors CollectBoardHoleFeatures with the cutout definition and CutoutID, but
        /// cutoutDesignators has no null default. A null list fails on the first tagged cutout when
        /// the result is enumerated.
        /// </summary>
        public static IEnumerable<global::SolidWorks.Interop.sldworks.Feature> CollectBoardCutoutFeatures(
            global::SolidWorks.Interop.sldworks.ModelDoc2 boardPart, IEnumerable<string> cutoutDesignators)
        {
            return TryFindFeaturesWithAttribute(
                GetDocumentFeatures(boardPart).Where(x =>
                    {
                        string typeString = x.GetTypeName2();
                        return typeString == FeatureTypeString_Instant3D || typeString == FeatureTypeString_Cut;
                    }),
                SwHostingService.RegisteredAttributes.
                    CutoutExtrudedCutFeatureAttributeDef.
                    UnsafeObject).Where(x =>
                {
                    string id = x.Value.GetParameter("MelnotroMechatronic_CutoutID").GetStringValue();
                    return (cutoutDesignators.Contains(id));
                }).Select(pair => pair.Key);
        }

        /// <summary>
        /// Returns the first attribute subfeature of feature that satisfies predicate, or the first
        /// attribute of any kind when predicate is null. Returns null when there is none; a null
        /// feature also yields null, because GetSubFeatures gives nothing.
        /// </summary>
        public static global::SolidWorks.Interop.sldworks.Attribute GetSpecificAttribute(global::SolidWorks.Interop.sldworks.Feature feature, Func<global::SolidWorks.Interop.sldworks.Attribute, bool> predicate = null)
        {
            foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
            {
                var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                if (attribute != null)
                {
                    if ((predicate == null) || (predicate(attribute)))
                        return attribute;
                }
            }
            return null;
        }

        /// <summary>
        /// Lazy iterator over direct subfeatures, using the same yield-then-advance order as
        /// GetDocumentFeatures. The ?. makes a null parent an empty sequence. A next-subfeature
        /// result that is not a Feature ends the walk, because the as cast gives null.
        /// </summary>
        public static IEnumerable<global::SolidWorks.Interop.sldworks.Feature> GetSubFeatures(global::SolidWorks.Interop.sldworks.Feature parentFeature)
        {
            global::SolidWorks.Interop.sldworks.Feature subFeature = (parentFeature?.GetFirstSubFeature() as global::SolidWorks.Interop.sldworks.Feature);
            while (subFeature != null)
            {
                yield return subFeature;
                try
                {
                    subFeature = (subFeature.GetNextSubFeature() as global::SolidWorks.Interop.sldworks.Feature);
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while retrieve next subfeature " + subFeature.Name, ex);
                }
            }
        }

        /// <summary>
        /// Eagerly builds a list with at most one pair per feature: the break stops after the first
        /// subfeature whose attribute definition matches. On these interface types, == compares
        /// object references. Errors from a feature's subfeature walk are rewrapped with that
        /// feature's name. Errors raised while enumerating features itself, such as a type-name
        /// filter, happen outside the try and pass through unchanged.
        /// </summary>
        public static IEnumerable<KeyValuePair<global::SolidWorks.Interop.sldworks.Feature, global::SolidWorks.Interop.sldworks.Attribute>> TryFindFeaturesWithAttribute(IEnumerable<global::SolidWorks.Interop.sldworks.Feature> features, global::SolidWorks.Interop.sldworks.AttributeDef attributeDef)
        {
            var result = new List<KeyValuePair<global::SolidWorks.Interop.sldworks.Feature, global::SolidWorks.Interop.sldworks.Attribute>>();

            foreach (global::SolidWorks.Interop.sldworks.Feature feature in features)
            {
                try
                {
                    foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
                    {
                        var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                        if (attribute != null)
                        {
                            if (attribute.GetDefinition() == attributeDef)
                            {
                                result.Add(new KeyValuePair<global::SolidWorks.Interop.sldworks.Feature, global::SolidWorks.Interop.sldworks.Attribute>(feature, attribute));
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("Exception while process feature " + feature.Name, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Single-result version of TryFindFeaturesWithAttribute. It stops at the first feature
        /// carrying an attribute of attributeDef and returns only the feature, or null. It does not
        /// rewrap exceptions.
        /// </summary>
        public static global::SolidWorks.Interop.sldworks.Feature TryFindFeatureWithAttribute(IEnumerable<global::SolidWorks.Interop.sldworks.Feature> features, global::SolidWorks.Interop.sldworks.AttributeDef attributeDef)
        {
            foreach (global::SolidWorks.Interop.sldworks.Feature feature in features)
            {
                foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
                {
                    var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                    if (attribute != null)
                    {
                        if (attribute.GetDefinition() == attributeDef)
                            return feature;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first feature, in the order the body reports them, that
        /// IsBoardExtrusionFeature accepts. Returns null if the body reports no features or none
        /// qualifies.
        /// </summary>
        public static global::SolidWorks.Interop.sldworks.Feature GetBodyExtrusionFeature(global::SolidWorks.Interop.sldworks.Body2 body)
        {
            object[] features = body.GetFeatures();
            if (features == null)
                return null;
            foreach (global::SolidWorks.Interop.sldworks.Feature feature in features)
            {
                if (SwDocFeatures.IsBoardExtrusionFeature(feature))
                    return feature;
            }
            return null;
        }

        /// <summary>
        /// A feature qualifies only if its GetTypeName2() is "Extrusion" and one of its attribute
        /// subfeatures either uses the registered board-extrusion definition or has the name in
        /// BoardFeatureAttributeName. Features of other types are rejected before any subfeature is
        /// read.
        /// </summary>
        public static bool IsBoardExtrusionFeature(global::SolidWorks.Interop.sldworks.Feature feature)
        {
            string typeName = feature.GetTypeName2();
            if (typeName != FeatureTypeString_Extrusion)
                return false;

            foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
            {
                var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                if (attribute != null)
                {
                    if (attribute.GetDefinition() == SwHostingService.RegisteredAttributes.BoardExtrusionFeatureAttributeDef.UnsafeObject)
                        return true;

                    // To support foreign outline extrusions
                    if (attribute.GetName().Equals(BoardFeatureAttributeName))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches by GetID() rather than object reference, because each body's GetFeatures()
        /// returns its own feature objects. modelDoc must be a part; any other document type makes
        /// the PartDoc cast throw.
        /// </summary>
        public static global::SolidWorks.Interop.sldworks.Body2 FindBodyWithFeature(global::SolidWorks.Interop.sldworks.ModelDoc2 modelDoc, global::SolidWorks.Interop.sldworks.Feature feature)
        {
            int featureId = feature.GetID();
            // Only solid bodies are searched. The true argument limits GetBodies2 to visible
            // bodies, so a feature that exists only in hidden bodies returns null.
            var bodies = ((global::SolidWorks.Interop.sldworks.PartDoc)modelDoc).GetBodies2((int)global::SolidWorks.Interop.swconst.swBodyType_e.swSolidBody, true);
            if (bodies == null)
                return null;
            foreach (global::SolidWorks.Interop.sldworks.Body2 body in bodies)
            {
                object[] features = body.GetFeatures();
                if (features != null)
                {
                    foreach (global::SolidWorks.Interop.sldworks.Feature x in features)
                    {
                        if (x.GetID() == featureId)
                            return body;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first contour selected in the extrude definition that is a SketchRegion,
        /// skipping other contour types. Returns null when there are no contours or none is a
        /// region.
        /// </summary>
        public static global::SolidWorks.Interop.sldworks.SketchRegion GetExtrusionSketchRegion(global::SolidWorks.Interop.sldworks.ModelDoc2 partModelDoc, global::SolidWorks.Interop.sldworks.ExtrudeFeatureData2 extrudeFeatureData2)
        {
            object[] contours = extrudeFeatureData2.Contours;
            if (contours == null)
                return null;
            foreach (object x in contours)
            {
                if (x is global::SolidWorks.Interop.sldworks.SketchRegion)
                    return x as global::SolidWorks.Interop.sldworks.SketchRegion;
            }
            return null;
        }

        /// <summary>
        /// Reads every feature tagged with the region definition and builds a BoardRegion named
        /// after the feature. Each region goes into the returned dictionary and into exactly one of
        /// the out dictionaries: flexRegions when IsFlex holds, otherwise rigidRegions. Both out
        /// dictionaries are always assigned, and they stay empty when no feature is tagged.
        /// </summary>
        public static Dictionary<BoardRegion, global::SolidWorks.Interop.sldworks.Feature> GetMultiRegionBoardRegions(global::SolidWorks.Interop.sldworks.ModelDoc2 modelDoc, out Dictionary<BoardRegion, global::SolidWorks.Interop.sldworks.Feature> rigidRegions, out Dictionary<BoardRegion, global::SolidWorks.Interop.sldworks.Feature> flexRegions)
        {
            var regionsFeatures = GetAttributedFeatures(modelDoc, SwHostingService.RegisteredAttributes.MultiRegionBoardRegionAttributeDef);
            var boardRegions = new Dictionary<BoardRegion, global::SolidWorks.Interop.sldworks.Feature>();
            rigidRegions = new Dictionary<BoardRegion, global::SolidWorks.Interop.sldworks.Feature>();
            flexRegions = new Dictionary<BoardRegion, global::SolidWorks.Interop.sldworks.Feature>();

            foreach (var pair in regionsFeatures)
            {
                var attribute = pair.Value;
                var regionName = pair.Key.Name;
                // Flags are stored as doubles and read as true when above 0.5, so a stored 1.0
                // reads as true and 0.0 as false.
                var boardRegion = (double?)attribute.GetParameter("MelnotroMechatronic_MultiRegionBoard_Region_IsFlex").GetDoubleValue();
                var layerZTop = (double?)attribute.GetParameter("MelnotroMechatronic_MultiRegionBoard_Region_LayerZTop").GetDoubleValue();
                var layerZBottom = (double?)attribute.GetParameter("MelnotroMechatronic_MultiRegionBoard_Region_LayerZBottom").GetDoubleValue();
                var isLocked3d = (double?)attribute.GetParameter("MelnotroMechatronic_MultiRegionBoard_Region_IsLocked3d").GetDoubleValue();
                var region = new BoardRegion {
                    Name = regionName,
                    IsFlex = boardRegion > 0.5,
                    RegionLayerZTop = (int) (layerZTop + 0.5),
                    RegionLayerZBottom = (int) (layerZBottom + 0.5),
                    IsLocked3d = isLocked3d > 0.5,
                };
                if (region.IsFlex)
                {
                    flexRegions.Add(region, pair.Key);
                    boardRegions.Add(region, pair.Key);
                }
                else
                {
                    rigidRegions.Add(region, pair.Key);
                    boardRegions.Add(region, pair.Key);
                }
            }
            return boardRegions;
        }

        /// <summary>
        /// Returns the sketch of the first feature in tree order that
        /// IsMultiRegionBoardOutlineSketchFeature accepts. Returns null when there is none; the
        /// search stops at that first hit.
        /// </summary>
        public static global::SolidWorks.Interop.sldworks.Sketch GetMultiregionBoardSketch(global::SolidWorks.Interop.sldworks.ModelDoc2 modelDoc)
        {
            global::SolidWorks.Interop.sldworks.Feature feature = GetDocumentFeatures(modelDoc).FirstOrDefault(x => SwDocFeatures.IsMultiRegionBoardOutlineSketchFeature(x));
            if (feature == null)
                return null;

            return ((global::SolidWorks.Interop.sldworks.Sketch)feature.GetSpecificFeature2());
        }

        /// <summary>
        /// Walks every document feature and its subfeatures and maps each feature to its attribute
        /// of attributeDef. Keys are Feature references, so a feature carrying two attributes of
        /// the same definition makes Add throw ArgumentException.
        /// </summary>
        public static Dictionary<global::SolidWorks.Interop.sldworks.Feature, global::SolidWorks.Interop.sldworks.Attribute> GetAttributedFeatures(global::SolidWorks.Interop.sldworks.ModelDoc2 modelDoc, SolidSDK.SolidAttributeDef attributeDef)
        {
            var result = new Dictionary<global::SolidWorks.Interop.sldworks.Feature, global::SolidWorks.Interop.sldworks.Attribute>();

            IEnumerable<global::SolidWorks.Interop.sldworks.Feature> docFeatures = GetDocumentFeatures(modelDoc);
            foreach (global::SolidWorks.Interop.sldworks.Feature feature in docFeatures)
            {
                foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
                {
                    var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                    if (attribute != null)
                    {
                        if (attribute.GetDefinition() == attributeDef.UnsafeObject)
                            result.Add(feature, attribute);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts only sketch features ("ProfileFeature") that carry an attribute of the
        /// registered outline-sketch definition. There is no name fallback, unlike
        /// IsBoardExtrusionFeature.
        /// </summary>
        public static bool IsMultiRegionBoardOutlineSketchFeature(global::SolidWorks.Interop.sldworks.Feature feature)
        {
            string typeName = feature.GetTypeName2();
            if (typeName != FeatureTypeString_Sketch)
                return false;

            foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
            {
                var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                if (attribute != null)
                {
                    if (attribute.GetDefinition() == SwHostingService.RegisteredAttributes.MultiRegionBoardOutlineSketchFeatureAttributeDef.UnsafeObject)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts exactly two type combinations: GetTypeName() and GetTypeName2() both
        /// "Extrusion", or "Boss" with "ICE". It then requires an attribute of the region
        /// definition.
        /// </summary>
        public static bool IsMultiRegionBoardRegionFeature(global::SolidWorks.Interop.sldworks.Feature feature)
        {
            string typeName = feature.GetTypeName();
            string typeName2 = feature.GetTypeName2();
            if (!(typeName == FeatureTypeString_Extrusion && typeName2 == FeatureTypeString_Extrusion) &&
                !(typeName == "Boss" && typeName2 == FeatureTypeString_Instant3D))
                return false;

            foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
            {
                var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                if (attribute != null)
                {
                    if (attribute.GetDefinition() == SwHostingService.RegisteredAttributes.MultiRegionBoardRegionAttributeDef.UnsafeObject)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as IsMultiRegionBoardOutlineSketchFeature, but against the cutout-sketch
        /// attribute definition.
        /// </summary>
        public static bool IsMultiRegionBoardCutoutSketchFeature(global::SolidWorks.Interop.sldworks.Feature feature)
        {
            string typeName = feature.GetTypeName2();
            if (typeName != FeatureTypeString_Sketch)
                return false;

            foreach (global::SolidWorks.Interop.sldworks.Feature subFeature in GetSubFeatures(feature))
            {
                var attribute = subFeature.GetSpecificFeature() as global::SolidWorks.Interop.sldworks.Attribute;
                if (attribute != null)
                {
                    if (attribute.GetDefinition() == SwHostingService.RegisteredAttributes.MultiRegionBoardCutoutSketchFeatureAttributeDef.UnsafeObject)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first face, in the given order, whose attribute of attributeDef is still
        /// attached to a usable entity. Faces without the attribute are skipped. FindAttribute is
        /// asked for instance 0 only, so later instances on the same face are never checked.
        /// </summary>
        public static global::SolidWorks.Interop.sldworks.Face TryFindFaceWithAttribute(IEnumerable<global::SolidWorks.Interop.sldworks.Face> faces, global::SolidWorks.Interop.sldworks.AttributeDef attributeDef)
        {
            foreach (global::SolidWorks.Interop.sldworks.Face face in faces)
            {
                var attribute = ((global::SolidWorks.Interop.sldworks.Entity)face).FindAttribute(attributeDef, 0) as global::SolidWorks.Interop.sldworks.Attribute;
                if (attribute == null)
                    continue;
                // A face is skipped if its attribute reports the associated entity as ambiguous,
                // deleted, invalid or suppressed. Any one of these states is enough.
                if (attribute.GetEntityState((int)global::SolidWorks.Interop.swconst.swAssociatedEntityStates_e.swIsEntityAmbiguous) ||
                    attribute.GetEntityState((int)global::SolidWorks.Interop.swconst.swAssociatedEntityStates_e.swIsEntityDeleted) ||
                    attribute.GetEntityState((int)global::SolidWorks.Interop.swconst.swAssociatedEntityStates_e.swIsEntityInvalid) ||
                    attribute.GetEntityState((int)global::SolidWorks.Interop.swconst.swAssociatedEntityStates_e.swIsEntitySuppressed))
                    continue;
                return face;
            }
            return null;
        }

        /// <summary>
        /// Creates the hole attribute on cutFeature in outlinePart for all configurations. The
        /// attribute is named from the designator, so "H5" gives "Board Hole - H5". The HoleID
        /// written here is what FindBoardHoleFeature and CollectBoardHoleFeatures compare.
        /// </summary>
        public static void MarkHoleFeatureWithCollaborationAttributes(global::SolidWorks.Interop.sldworks.ModelDoc2 outlinePart, global::SolidWorks.Interop.sldworks.Feature cutFeature, string designator, bool isPlated, string associatedComponentDesignator, bool isRectangular, string uniqueID, string originalDesignator)
        {
            var attribute = SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject.CreateInstance5(outlinePart, cutFeature, "Board Hole - " + designator, 0, (int)global::SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration);
            attribute.GetParameter("MelnotroMechatronic_HoleID").SetStringValue(designator);
            // Stored as 1.0 or 0.0, so the same above-0.5 test used for region flags can read it
            // back.
            attribute.GetParameter("MelnotroMechatronic_HolePlated").SetDoubleValue(isPlated ? 1.0 : 0.0);
            attribute.GetParameter("MelnotroMechatronic_HoleAssociatedComponentDesignator").SetStringValue(associatedComponentDesignator);
            // Written only when true. Otherwise the parameter keeps whatever value the attribute
            // instance starts with.
            if (isRectangular)
                attribute.GetParameter("MelnotroMechatronic_HoleIsRectangular").SetDoubleValue(1.0);
        }

        /// <summary>
        /// Uses the hole definition under the fixed name "ComponentsHoles" and writes the HoleIDs
        /// and PlatedHoles strings as given. It does not write the HoleID parameter that the
        /// single-hole lookups compare.
        /// </summary>
        public static void MarkMultiHoleFeatureAttributes(global::SolidWorks.Interop.sldworks.ModelDoc2 outlinePart, global::SolidWorks.Interop.sldworks.Feature cutFeature, string designators, string platedHoles)
        {
            var attribute = SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject.CreateInstance5(outlinePart, cutFeature, "ComponentsHoles", 0, (int)global::SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration);
            attribute.GetParameter("MelnotroMechatronic_HoleIDs").SetStringValue(designators);
            attribute.GetParameter("MelnotroMechatronic_PlatedHoles").SetStringValue(platedHoles);
        }

        /// <summary>
        /// Creates the cutout attribute named "Board Cutout - " plus the designator. It writes the
        /// CutoutID read by FindBoardCutoutFeature and CollectBoardCutoutFeatures.
        /// </summary>
        public static void MarkCutoutFeatureWithCollaborationAttributes(global::SolidWorks.Interop.sldworks.ModelDoc2 outlinePart, global::SolidWorks.Interop.sldworks.Feature cutFeature, string designator)
        {
            var attribute = SwHostingService.RegisteredAttributes.CutoutExtrudedCutFeatureAttributeDef.UnsafeObject.CreateInstance5(outlinePart, cutFeature, "Board Cutout - " + designator, 0, (int)global::SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration);
            attribute.GetParameter("MelnotroMechatronic_CutoutID").SetStringValue(designator);
        }

        /// <summary>
        /// The designator appears only in the attribute name, such as "Component - U1";
        /// componentTypeId is the only parameter written. componentFeature is passed to
        /// CreateInstance5 as an untyped owner object.
        /// </summary>
        public static void MarkComponentWithCollaborationAttributes(global::SolidWorks.Interop.sldworks.ModelDoc2 outlinePart, object componentFeature, string componentDesignator, string componentTypeId)
        {
            var attribute = SwHostingService.RegisteredAttributes.ComponentFeatureAttributeDef.UnsafeObject.CreateInstance5(outlinePart, componentFeature, "Component - " + componentDesignator, 0, (int)global::SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration);
            attribute.GetParameter("MelnotroMechatronic_ComponentTypeId").SetStringValue(componentTypeId);
        }
    }
}
