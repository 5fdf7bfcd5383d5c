/*
 * Extension methods on Inventor part documents that read and write add-in data held in attributes
 * and user-defined properties, find board features (outline, holes, cutouts, areas, decals, layer
 * work planes) by their attribute tags, and derive identifiers, hashes and unique names. Several
 * lookups also write to the document: untagged cutouts and undesignated holes get tags and
 * designators as they are enumerated. Designator uniqueness comes from one case-insensitive set
 * gathered from every designator attribute in the document, which MakeNewDesignator extends with
 * numeric suffixes. Chamfer and fillet scanning moves the end-of-part marker while it reads edges,
 * then sets it again from the position saved beforehand.
 */
using System.IO;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Contracts;
using ServerSettingsCache = Melnotro.Designer.Mechatronic.Contracts.Settings.Caching.ServerSettingsLazyCache;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using System;
using System.Reflection;
using Attribute = Inventor.Attribute;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class PartDocumentExtension
    {
        #region Fields
        /// <summary>
        /// Attribute set that holds the part document's component-type parameters; the get, set,
        /// is-set and clear methods all target this one set.
        /// </summary>
        private const string CollaborationStorageNAME = "MelnotroInventorComponentTypeAttribSet";
        private const string InventorUserDefinedProps = "Inventor User Defined Properties";

        /// <summary>
        /// Marker that GetComponentTypeParameterIsSet compares against and that
        /// SetComponentTypeParameter writes when no value is given.
        /// </summary>
        public const string ParamIsSetValue = "1";
        /// <summary>
        /// One-based index into the part's WorkPlanes collection used by CreateSketch; Inventor's
        /// third default work plane is the XY plane.
        /// </summary>
        private const int XyPlaneIndex = 3;
        #endregion

        #region Methods

        public static string CollaborationStorageName() => CollaborationStorageNAME;

        public static string UserDefinedProps() => InventorUserDefinedProps;

        public static string GetComponentTypeParameter(this PartDocument doc, string name)
        {
            return ParamsStorage.GetParameter(doc, CollaborationStorageNAME, name);
        }

        /// <summary>
        /// True only when the stored string is exactly "1"; a missing parameter, "0" or "true" all
        /// give false.
        /// </summary>
        public static bool GetComponentTypeParameterIsSet(this PartDocument doc, string name)
        {
            return ParamIsSetValue.Equals(ParamsStorage.GetParameter(doc, CollaborationStorageNAME, name));
        }

        public static void SetComponentTypeParameter(this PartDocument doc, string name, string value = ParamIsSetValue)
        {
            ParamsStorage.SetParameter(doc, CollaborationStorageNAME, name, value);
        }

        /// <summary>
        /// Reads a user-defined iProperty as text. Returns null when the document or property set
        /// is missing, when the lookup throws, or when the value is not a string, such as a numeric
        /// or date property.
        /// </summary>
        public static string GetCustomParam(this PartDocument doc, string name)
        {
            PropertySet propSet = doc?.PropertySets[InventorUserDefinedProps];
            if (propSet == null)
                return null;

            try
            {
                Property property = propSet[name];
                if (property == null)
                    return null;
                return property.Value as string;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Updates an existing user-defined iProperty; when looking it up by name throws, a new
        /// property is added with this value and name instead. A null document or missing property
        /// set makes the call do nothing.
        /// </summary>
        public static void SetCustomParam(this PartDocument doc, string name, string value)
        {
            PropertySet propSet = doc?.PropertySets[InventorUserDefinedProps];
            if (propSet == null)
                return;

            try
            {
                Property property = propSet[name];
                if (property != null)
					property.Value = value;
            }
            catch
            {
                propSet.Add(value, name);
            }
        }

        public static void ClearParameters(this PartDocument doc)
        {
            ParamsStorage.ClearParameters(doc, CollaborationStorageNAME);
        }

        /// <summary>
        /// Searches the extrude-feature attribute set for the BoardOutline type tag; Inventor
        /// collections are one-based, so features[1] is the first match, and null comes back when
        /// nothing matches.
        /// </summary>
        public static ExtrudeFeature GetBoardOutlineFeature(this PartDocument doc)
        {
            AttributeManager attr = doc.AttributeManager;
            string value = EnumConverter.EnumToString(BoardFeatureType.BoardOutline);
            ObjectCollection features = attr.FindObjects(ExtrudeFeatureExtension.CollaborationStorageName(), ParamsStorage.FeatureParameterType, value);
            return features.Count > 0 ? features[1] as ExtrudeFeature : null;
        }


        /// <summary>
        /// Every extrude feature carrying any attribute in the extrude-feature set ("*" as the name
        /// pattern), whatever its board feature type.
        /// </summary>
        public static IEnumerable<ExtrudeFeature> GetAllBoardFeatures(this PartDocument doc)
        {
            AttributeManager attr = doc.AttributeManager;
            return attr.FindObjects(ExtrudeFeatureExtension.CollaborationStorageName(), "*").OfType<ExtrudeFeature>();
        }

        /// <summary>
        /// Same tag search as GetBoardOutlineFeature, with the Hole type and every match returned.
        /// </summary>
        public static IEnumerable<ExtrudeFeature> GetAllBoardHoles(this PartDocument doc)
        {
            AttributeManager attr = doc.AttributeManager;
            string value = EnumConverter.EnumToString(BoardFeatureType.Hole);
            return attr.FindObjects(ExtrudeFeatureExtension.CollaborationStorageName(), ParamsStorage.FeatureParameterType, value).OfType<ExtrudeFeature>();

        }

        /// <summary>
        /// Collects cutout extrudes, skipping via-cut features. Calling it can change the document:
        /// an untyped extrude whose operation is a cut is tagged Cutout and given a designator, so
        /// later calls see it as an ordinary cutout.
        /// </summary>
        public static IEnumerable<ExtrudeFeature> GetAllBoardCutouts(this PartDocument doc)
        {
            ExtrudeFeatures features = doc.ComponentDefinition.Features.ExtrudeFeatures;
            HashSet<string> allDesignators = GetAllFeatureDesignators(doc);

            var res = new List<ExtrudeFeature>();
            foreach (ExtrudeFeature feature in features)
            {
                if (!feature.IsViaCutFeature())
                {
                    BoardFeatureType featureType = feature.GetFeatureType();
                    // Backward compatibility
                    if ((featureType == BoardFeatureType.Undefined) && (feature.Definition.Operation == PartFeatureOperationEnum.kCutOperation))
                    {
                        feature.SetFeatureType(BoardFeatureType.Cutout);
                        // The designator starts from the feature name and gets a numeric suffix if
                        // another designator already uses it, compared without regard to case; the
                        // same value is written as designator and original designator.
                        string designator = MakeNewDesignator(feature as PartFeature, allDesignators);
                        feature.SetParameter(ParamsStorage.FeatureParameterDesignator, designator);
                        feature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, designator);
                        featureType = BoardFeatureType.Cutout;
                    }

                    if (featureType == BoardFeatureType.Cutout)
                    {
                        res.Add(feature);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Builds one transform set for the board outline sketch, listing chamfers and fillets
        /// whose edges map to board points. The board outline must exist, because its profile is
        /// dereferenced. Only distance chamfers and continuous fillets are considered, and each one
        /// is taken whole or not at all.
        /// </summary>
        public static List<PointTransformSet> GetAllSupportedTransforms(this PartDocument doc, TransformService transformService, MelnotroInventorShapeConverter shapeConverter)
        {
            PartComponentDefinition part = doc.ComponentDefinition;
            ExtrudeFeatures extrudeFeatures = part.Features.ExtrudeFeatures;
            ExtrudeFeature boardOutline = doc.GetBoardOutlineFeature();
            PointTransformSet sketch = new PointTransformSet
            {
                RegionName = "",
                SketchChangesApplicator = new SketchChangesApplicator(shapeConverter, transformService, boardOutline, StandardAddInServer.InventorApplication, StandardAddInServer.ErrorHandlingService),
                SketchPart = doc,
                SketchFeature = boardOutline.Profile.Parent as PlanarSketch
            };
            // The loops below move the end-of-part marker onto each feature they inspect, so its
            // current position is saved here and used at the end to place it again.
            part.GetEndOfPartPosition(out var oldEopFeature, out var oldEopFeatureOccurence);
            var transforms = new List<PointBasedTransform>();


            foreach (ChamferFeature chamfer in part.Features.ChamferFeatures)
            {
                if (chamfer.DefinitionType == PartFeatureChamferTypeEnum.kDistanceChamferType)
                {
                    var symmetricTransforms  = new List<ChamferTransform>();
                    bool skipChamfer = false;

                    // Repositions the end-of-part marker at this chamfer before its edges are
                    // read.
                    chamfer.SetEndOfPart(true);

                    if (chamfer.ChamferedEdges != null)
                    {
                        foreach(Edge e in chamfer.ChamferedEdges)
                        {
                            // An edge qualifies only if its start and stop vertices share X and Y
                            // within Inventor's linear tolerance, so it runs along Z; any other
                            // edge discards the whole chamfer, and its partial list is never
                            // added.
                            if (Math.Abs(e.StartVertex.Point.X - e.StopVertex.Point.X) < Precision.InventorLinearTolerance && Math.Abs(e.StartVertex.Point.Y - e.StopVertex.Point.Y) < Precision.InventorLinearTolerance)
                            {
                                BoardPoint boardPoint = transformService.ConvertPointToBoardPoint(e.StartVertex.Point, BoardUnitType.Mils);
                                // The start vertex becomes the board point in mils, and the
                                // chamfer distance is converted to mils as well, so every edge of
                                // one chamfer carries the same distance.
                                symmetricTransforms.Add(new ChamferTransform {OriginalFeature = chamfer, Name = chamfer.Name, Point = boardPoint, Distance = transformService.ConvertInventorToCoord(chamfer.Definition.Distance._Value, BoardUnitType.Mils)});                             
                            }
                            else
                            {
                                skipChamfer = true;
                                break;
                            }
                        }
                    }

                    // skip if higher face is not parallel to lower + cube is not parallel
                    if (!skipChamfer)
                        transforms.AddRange(symmetricTransforms);
                }
            }


            foreach (FilletFeature fillet in part.Features.FilletFeatures)
            {
                // Each edge set of a continuous fillet must be constant-radius, tangent-continuous
                // and not inverted, or the whole fillet is dropped.
                if (fillet.FilletDefinition.FilletType == PartFeatureFilletTypeEnum.kContinuousFilletType)
                {
                    var filletTransforms = new List<FiletTransform>();
                    bool skipFillet = false;
                    for (int i = 1; i <= fillet.FilletDefinition.EdgeSetCount; ++i)
                    {
                        FilletRadiusEdgeSet filletEdgeSet = fillet.FilletDefinition.EdgeSetItem[i];

                        if (filletEdgeSet.Type == ObjectTypeEnum.kFilletConstantRadiusEdgeSetObject)
                        {
                            FilletConstantRadiusEdgeSet edgeSet = filletEdgeSet as FilletConstantRadiusEdgeSet;

                            // skip if is not tangent
                            if (edgeSet.ContinuityType != PartFeatureContinuityEnum.kTangentContinuity)
                            {
                                skipFillet = true;
                                break;
                            }

                            try
                            {
                                // InvertedFillet is read through late binding, so an API without
                                // that property throws; this is logged as a warning and the edge
                                // set is treated as not inverted.
                                if ((bool)filletEdgeSet.GetType().InvokeMember("InvertedFillet",
                                    System.Reflection.BindingFlags.GetProperty, null, filletEdgeSet, new object[0]))
                                {
                                    skipFillet = true;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                StandardAddInServer.ErrorHandlingService.Logger.Warn(ex, "API not supports InvertedFillet");
                            }

                            // The marker is moved only after the edge set passes the tangent and
                            // inverted checks.
                            fillet.SetEndOfPart(true);


                            try
                            {
                                if (edgeSet.Edges != null)
                                {
                                    foreach (Edge e in edgeSet.Edges)
                                    {
                                        if (Math.Abs(e.StartVertex.Point.X - e.StopVertex.Point.X) < Precision.InventorLinearTolerance && Math.Abs(e.StartVertex.Point.Y - e.StopVertex.Point.Y) < Precision.InventorLinearTolerance)
                                        {
                                            BoardPoint boardPoint = transformService.ConvertPointToBoardPoint(e.StartVertex.Point, BoardUnitType.Mils);
                                            filletTransforms.Add(new FiletTransform { OriginalFeature = fillet, Name = fillet.Name, Point = boardPoint, Radius = transformService.ConvertInventorToCoord(edgeSet.Radius._Value, BoardUnitType.Mils) });
                                        }
                                        else
                                        {
                                            skipFillet = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while reading edges drops the fillet and ends its
                                // edge-set loop.
                                skipFillet = true;
                                StandardAddInServer.ErrorHandlingService.Logger.Warn(ex, "Edges of fillet feature cannot be read");
                                break;
                            }
                        }
                        else
                        {
                            // A non-constant-radius edge set marks the fillet skipped, though the
                            // loop still visits the remaining edge sets and their results are
                            // discarded.
                            skipFillet = true;
                        }
                    }

                    // skip if higher face is not parallel to lower + cube is not parallel
                    if (!skipFillet)
                    {
                        // All collected edges must share one radius: radii 10, 10, 10 give one
                        // distinct value and are added; 10 and 20 give two and the fillet is
                        // dropped; no qualifying edges give zero and nothing is added.
                        int count = filletTransforms.Select(t => t.Radius).Distinct().Count();
                        if (count == 1)
                            transforms.AddRange(filletTransforms);
                    }
                }

            }

            // If a feature held the marker and no occurrence was saved,
            // SetEndOfPartToTopOrBottom(false) is used; otherwise the saved feature, called
            // through dynamic, gets SetEndOfPart(true). With no saved feature,
            // SetEndOfPartToTopOrBottom(true) is called.
            if (oldEopFeature != null)
            {
                dynamic dynamicEopFeature = oldEopFeature;

                if (oldEopFeatureOccurence == null)
                {
                    part.SetEndOfPartToTopOrBottom(false);
                }
                else
                {
                    dynamicEopFeature.SetEndOfPart(true);
                }
            }
            else
            {
                // Reset last range
                part.SetEndOfPartToTopOrBottom(true);
            }

            sketch.Transforms = transforms;
            // The list always holds exactly one set, even when no chamfer or fillet qualified.
            return new List<PointTransformSet>
            {
	            sketch
            };
        }

        /// <summary>
        /// Maps board areas to their extrude features. An empty map is returned when there is no
        /// board outline; any exception is logged and whatever was gathered up to then is returned.
        /// </summary>
        public static Dictionary<BoardArea, ExtrudeFeature> GetAllBoardAreas(this PartDocument doc, MelnotroInventorShapeConverter shapeConverter = null, bool includePotential = false, bool showErrors = false)
        {
            var result = new Dictionary<BoardArea, ExtrudeFeature>();
            try
            {
                ExtrudeFeatures features = doc.ComponentDefinition.Features.ExtrudeFeatures;
                HashSet<string> allDesignators = GetAllFeatureDesignators(doc);

                ExtrudeFeature boardOutline = doc.GetBoardOutlineFeature();
                if (boardOutline == null)
                    return result;

                foreach (ExtrudeFeature feature in features)
                {
                    // Candidates are untyped surface extrudes; includePotential also admits those
                    // IsActualBoardArea rejects, and GetKeepoutProperties must succeed in filling
                    // the area or the feature is left out.
                    if (feature.GetFeatureType() == BoardFeatureType.Undefined && feature.Definition.Operation == PartFeatureOperationEnum.kSurfaceOperation)
                    {
                        bool isBoardArea = feature.IsActualBoardArea();
                        if (includePotential || isBoardArea)
                        {
                            var area = new BoardArea();
                            if (feature.GetKeepoutProperties(area, boardOutline))
                            {
                                // Shapes are converted only when a converter is passed; a spline
                                // raises a warning only when showErrors is set.
                                if (shapeConverter != null)
                                {
                                    ComplexShape shape = shapeConverter.ConvertExtrudeFeatureToComplexShape(feature, false, false);
                                    area.Shape = shape;
                                    if (showErrors && ComplexShape.HasSpline(shape))
                                    {
                                        BoardExporter.LogWarning_SplinesAreNotSupportedForObject(string.Format(LocalizedStrings.BoardArea0, area.Designator));
                                    }
                                }

                                // Actual board areas get an empty comment in place of null, so a
                                // null comment can only appear on an area admitted through
                                // includePotential.
                                if (isBoardArea && area.Comment == null)
                                    area.Comment = "";

                                result.Add(area, feature);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Error(ex, "Error obtaining board areas");
            }

            return result;
        }

        /// <summary>
        /// Returns all hole features, first giving a "Free-"-prefixed unique designator to each one
        /// without hole data, so the call writes to the document.
        /// </summary>
        public static IEnumerable<HoleFeature> GetHoleFeatures(this PartDocument doc)
        {
            PartComponentDefinition part = doc.ComponentDefinition;

            // set designators
            HashSet<string> allDesignators = GetAllFeatureDesignators(doc);
            HoleFeatures holeFeatures = part.Features.HoleFeatures;
            foreach (HoleFeature holeFeature in holeFeatures)
            {
                if (!holeFeature.GetHoleData().Any())
                {
                    string designator = MakeNewDesignator(holeFeature as PartFeature, allDesignators);
                    holeFeature.DesignateUndesignatedHoles(designator);
                }
            }

            return holeFeatures.OfType<HoleFeature>();
        }

        /// <summary>
        /// Decals that carry a DecalIsTop attribute in the default decal attribute set.
        /// </summary>
        public static IEnumerable<DecalFeature> GetImageDecalFeatures(this PartDocument doc)
        {
            AttributeManager attr = doc.AttributeManager;
            return attr.FindObjects(DecalFeatureExtension.CollaborationStorageName(), ParamsStorage.DecalIsTop).OfType<DecalFeature>();
        }

        /// <summary>
        /// Each decal image type has its own attribute set, so the sets are tried in enum order and
        /// the first decal whose layer designator matches is returned; a null or empty designator
        /// returns null without searching.
        /// </summary>
        public static DecalFeature GetImageDecalFeatureByLayerDesignator(this PartDocument doc, string designator)
        {
            if (string.IsNullOrEmpty(designator))
                return null;

            foreach (DecalImageType imageType in (DecalImageType[])System.Enum.GetValues(typeof(DecalImageType)))
            {
                ObjectCollection features = doc.AttributeManager.FindObjects(DecalFeatureExtension.CollaborationStorageName(imageType), ParamsStorage.LayerParameterDesignator, designator);
                if (features.Count > 0)
                    return features.OfType<DecalFeature>().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// First work plane whose platform layer id attribute equals the given id, or null.
        /// </summary>
        public static WorkPlane GetWorkPlaneByLayerId(this PartDocument doc, int platformLayerId)
        {
            AttributeManager attr = doc.AttributeManager;
            return attr.FindObjects(WorkPlaneExtension.CollaborationStorageName(), ParamsStorage.LayerParameterPlatformLayerId, platformLayerId).OfType<WorkPlane>().FirstOrDefault();
        }

        /// <summary>
        /// True when GetCCID yields a non-empty id under the current server settings.
        /// </summary>
        public static bool GetComponentTypeHasCCID(this IInventorComponentProxy component, ServerSettingsCache serverSettingsCache)
        {
            return !string.IsNullOrEmpty(component.GetCCID(serverSettingsCache));
        }

        /// <summary>
        /// Tries, in order, the company component id from GetCCID, the stored component-type id
        /// parameter, then the part's display name without extension. In that last form invalid
        /// file-name characters, tabs and spaces become underscores, so "My Board.ipt" gives
        /// "My_Board". Null when none applies.
        /// </summary>
        public static string GetComponentTypeId(this IInventorComponentProxy component, ServerSettingsCache serverSettingsCache)
        {
            string companyComponentId = component.GetCCID(serverSettingsCache);
            if (!string.IsNullOrEmpty(companyComponentId))
            {
                return companyComponentId;
            }

            string id = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterId);
            if (!string.IsNullOrEmpty(id))
            {
                return id;
            }

            if (component.Instance != null && component.TryGetPartDocument(out var doc))
            {
                id = System.IO.Path.GetFileNameWithoutExtension(doc.DisplayName);
                var invalidNameChars = System.IO.Path.GetInvalidFileNameChars().ToList();
                invalidNameChars.Add('\t');
                invalidNameChars.Add(' ');
                foreach (var ch in invalidNameChars)
                {
                    id = id.Replace(ch.ToString(), "_");
                }

                return id;
            }

            return null;
        }

        /// <summary>
        /// Null when recognition is disabled or the type is neither Cid nor IndividualStepFile. Cid
        /// reads the custom property named by the CompanyComponentId setting; IndividualStepFile
        /// uses the part's file name without extension, unless the model comes from the library or
        /// no part document is available, in which case it also reads that custom property.
        /// </summary>
        public static string GetCCID(this IInventorComponentProxy component, ServerSettingsCache serverSettingsCache)
        {
            if (!serverSettingsCache.EnableComponentsRecognition)
            {
                return null;
            }

            string result=null;
            string ccIdName = serverSettingsCache.CompanyComponentId;
            switch (serverSettingsCache.ComponentRecognitionType) 
            {
                case ComponentRecognitionType.Cid:
                    if (!string.IsNullOrEmpty(ccIdName))
                    {
                        result = component.GetCustomParam(ccIdName);
                    }
                    break;
                case ComponentRecognitionType.IndividualStepFile:
                    if (!component.GetIsUses3dModelFromAdLibrary() && component.TryGetPartDocument(out var doc))
                    {
                        result = System.IO.Path.GetFileNameWithoutExtension(doc.FullFileName);
                    }
                    else if (!string.IsNullOrEmpty(ccIdName))
                    {
                        result = component.GetCustomParam(ccIdName);
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// SHA-256 of the saved file's bytes as 64 uppercase hex digits with no separators
        /// (BitConverter gives "0A-FF", which becomes "0AFF"). A document with no file on disk is
        /// saved first so there is something to read; the hash reflects the file, not unsaved
        /// edits.
        /// </summary>
        public static string GetModelHash(this PartDocument doc)
        {
            // save if it is not saved
            if (!System.IO.File.Exists(doc.FullFileName))
				doc.Save2(true, Type.Missing);

            using (SHA256 sha256 = SHA256.Create())
            {
				byte[] bytes = System.IO.File.ReadAllBytes(doc.FullFileName);
                byte[] hashBytes = sha256.ComputeHash(bytes);

                return BitConverter.ToString(hashBytes).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// Recomputes the hash and writes it to the file-hash parameter only when it differs from
        /// the stored value, returning the new hash either way.
        /// </summary>
        public static string UpdateModelHash(this PartDocument doc)
        {
            var hash = doc.GetModelHash();
            var oldHash = doc.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash);

            if (hash != oldHash)
                doc.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash, hash);
            
            return hash;
        }

        /// <summary>
        /// Adds suffixes until no sketch has the name, compared without case in the current
        /// culture. Each suffix goes onto the previous result, so with "Sketch" and "Sketch_1"
        /// taken the result is "Sketch_1_2".
        /// </summary>
        public static string GetVerifiedSketchName(this PartDocument doc, string sketchName)
        {
            int k = 0;
            while (!CheckSketchName(doc.ComponentDefinition, sketchName))
            {
                k++;
                sketchName += "_" + k;
            }
            return sketchName;
        }

        /// <summary>
        /// Same suffixing as GetVerifiedSketchName, checked against the names of all part features.
        /// </summary>
        public static string GetVerifiedFeatureName(this PartDocument doc, string featureName)
        {
            int k = 0;
            while (!CheckFeatureName(doc.ComponentDefinition, featureName))
            {
                k++;
                featureName += "_" + k;
            }
            return featureName;
        }

        /// <summary>
        /// Unlike the name checks, suffixes replace one another on the original text: with "Area"
        /// and "Area_1" used, the result is "Area_2".
        /// </summary>
        public static string GetVerifiedDesignator(this PartDocument doc, string designator)
        {
            HashSet<string> allDesignators = GetAllFeatureDesignators(doc);
            return MakeNewDesignator(designator, allDesignators);
        }

        /// <summary>
        /// Like GetVerifiedDesignator, but the base comes from the feature or defaultName and holes
        /// get the "Free-" prefix.
        /// </summary>
        public static string CreateNewDesignator(this PartDocument doc, PartFeature feature, string defaultName)
        {
            HashSet<string> allDesignators = GetAllFeatureDesignators(doc);
            return MakeNewDesignator(feature, allDesignators, defaultName);
        }

        /// <summary>
        /// Starts from defaultName or, when that is empty, the feature name; hole features get
        /// "Free-" in front before uniqueness is checked, so "Hole1" becomes "Free-Hole1" or
        /// "Free-Hole1_1". The returned designator is not added to uniqueNames.
        /// </summary>
        public static string MakeNewDesignator(PartFeature feature, HashSet<string> uniqueNames, string defaultName = "")
        {
            string designator = String.IsNullOrEmpty(defaultName) ? feature.Name : defaultName;
            if(feature is HoleFeature)
            {
                designator = "Free-" + designator;
            }

            return MakeNewDesignator(designator, uniqueNames);
        }

        /// <summary>
        /// True only when the stored flag is "True" in any letter case; a missing value or "1"
        /// gives false.
        /// </summary>
        public static bool IsMultiBoardPartBody(this PartDocument part)
        {
            var isMbaBodyStr = part.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIsMbaPartBody);
            return !string.IsNullOrEmpty(isMbaBodyStr) && isMbaBodyStr.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Position zero sketches directly on the XY default plane; any other value first adds a
        /// work plane offset by that distance, so each such call creates one more plane. The first
        /// default work axis orients the sketch and the first default work point is its origin.
        /// </summary>
        public static PlanarSketch CreateSketch(this PartDocument part, double position = 0)
        {
			WorkPlane workPlane = position == 0
				? part.ComponentDefinition.WorkPlanes[XyPlaneIndex]
				: part.ComponentDefinition.WorkPlanes.AddByPlaneAndOffset(
					part.ComponentDefinition.WorkPlanes[XyPlaneIndex], position, false
				);

            return part.ComponentDefinition.Sketches.AddWithOrientation(
                workPlane,
                part.ComponentDefinition.WorkAxes[1],
                true, true,
                part.ComponentDefinition.WorkPoints[1],
                false
			);
		}

        /// <summary>
        /// Tries the base text, then base_1, base_2 and so on until the set lacks it; the set's own
        /// comparer decides case handling.
        /// </summary>
        private static string MakeNewDesignator(string featureDesignator, HashSet<string> uniqueNames)
        {
            int k = 0;
            string designator = featureDesignator;
            while (uniqueNames.Contains(designator))
            {
                k++;
                designator = featureDesignator + "_" + k;
            }
            return designator;
        }

        /// <summary>
        /// Every attribute named by the designator key in any attribute set ("*") contributes its
        /// value; the set ignores case, so "Hole" and "hole" count as one designator.
        /// </summary>
        private static HashSet<string> GetAllFeatureDesignators(PartDocument doc)
        {
            HashSet<string> allDesignators = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (Attribute attr in doc.AttributeManager.FindAttributes("*", ParamsStorage.FeatureParameterDesignator))
            {
                allDesignators.Add(attr.Value.ToString());
            }

            return allDesignators;
        }

        /// <summary>
        /// True when no sketch already uses the name, ignoring case under the current culture.
        /// </summary>
        private static bool CheckSketchName(PartComponentDefinition compDef, string sketchName)
        {
            foreach (Sketch sketch in compDef.Sketches)
            {
                if (sketch.Name.Equals(sketchName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when no part feature already uses the name, ignoring case under the current
        /// culture.
        /// </summary>
        private static bool CheckFeatureName(PartComponentDefinition compDef, string featureName)
        {
            foreach (PartFeature feature in compDef.Features)
            {
                if (feature.Name.Equals(featureName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
