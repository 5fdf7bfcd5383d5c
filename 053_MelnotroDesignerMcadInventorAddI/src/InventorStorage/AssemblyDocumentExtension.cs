/*
 * Extension methods that let the add-in read and change a collaboration assembly in Inventor. They
 * keep project-level string parameters in one named attribute set on the assembly. They also list
 * the collaboration components, which are the live part occurrences that pass a set of filters
 * followed by components held in a serialized storage. The board is the first occurrence whose
 * type attribute marks it as a board. FindBoard finds it, and most board queries then pass the
 * work to PartDocument extensions on its part, returning null or an empty result when there is no
 * board. Other methods control copper layer suppression and via visibility, merge copper layers,
 * switch whether the board thickness includes solder, and store route tool path cutouts as a
 * serialized parameter.
 */
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Utils;
using Inventor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Point = Inventor.Point;
using Attribute = Inventor.Attribute;
using System.Globalization;
namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class AssemblyDocumentExtension
    {
        /// <summary>
        /// Name of the attribute set on the assembly document that holds every project-level
        /// parameter used below; occurrence-level parameters are looked up under
        /// ComponentOccurrenceExtension's storage name instead.
        /// </summary>
        private const string CollaborationStorageNAME = "MelnotroInventorCollaborationAttribSet";

        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        /// <summary>
        /// Both wrappers use the same attribute set, so a key written through SetParameter is the
        /// one read back by IsMultiboardAssembly, IsManagedProject and the route tool path cutout
        /// methods.
        /// </summary>
        public static string GetParameter(this AssemblyDocument doc, string name)
        {
            return doc.GetParameter<AssemblyDocument>(CollaborationStorageNAME, name);
        }

        public static void SetParameter(this AssemblyDocument doc, string name, string value)
        {
            doc.SetParameter<AssemblyDocument>(CollaborationStorageNAME, name, value);
        }

        public static string GetProjectProperty(this AssemblyDocument doc)
        {
            // The managed project GUID wins; the multiboard project id is read only when the GUID
            // is missing or empty.
            string projectGuid = doc.GetParameter<AssemblyDocument>(CollaborationStorageNAME, ParamsStorage.ProjectParameterManagedProjectGuid);
            if (!string.IsNullOrEmpty(projectGuid))
                return projectGuid;
            return doc.GetParameter<AssemblyDocument>(CollaborationStorageNAME, ParamsStorage.ProjectParameterMultiboardProjectId);
        }

        public static void SetProjectProperties(this AssemblyDocument doc, ProjectData project, string projectType)
        {
            // The same project.ID is written under both the multiboard and the managed key, so
            // with a non-empty ID both IsMultiboardAssembly and IsManagedProject return true
            // afterwards.
            doc.SetParameter<AssemblyDocument>(CollaborationStorageNAME, ParamsStorage.ProjectParameterMultiboardProjectId, project.ID);
            doc.SetParameter<AssemblyDocument>(CollaborationStorageNAME, ParamsStorage.ProjectParameterManagedProjectGuid, project.ID);
            doc.SetParameter<AssemblyDocument>(CollaborationStorageNAME, ParamsStorage.ProjectParameterManagedProjectName, project.Name);
            doc.SetParameter<AssemblyDocument>(CollaborationStorageNAME, ParamsStorage.ProjectParameterManagedProjectType, projectType);
        }

        public static bool IsMultiboardAssembly(this AssemblyDocument doc)
        {
            string guid = doc.GetParameter(ParamsStorage.ProjectParameterMultiboardProjectId);
            return !string.IsNullOrEmpty(guid);
        }

        public static bool IsManagedProject(this AssemblyDocument doc)
        {
            string guid = doc.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
            return !string.IsNullOrEmpty(guid);
        }

        public static Dictionary<string, string> GetAllParameters(this AssemblyDocument doc)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // With no attribute set the result is an empty dictionary, never null.
            AttributeSet attributeSet = doc.GetOrCreateAttributeSet(CollaborationStorageNAME);
            if (attributeSet == null)
                return parameters;
            IEnumerator enumerator = attributeSet.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Attribute attribute = enumerator.Current as Attribute;
                // Only string-valued attributes are copied; attributes of any other value type are
                // left out of the result.
                if (attribute.ValueType == ValueTypeEnum.kStringType)
                    parameters.Add(attribute.Name, attribute.Value as string);
            }
            return parameters;
        }

        public static DateTime GetDateTimeParameter(this AssemblyDocument doc, string paramName)
        {
            // Date parameters share the same attribute set as the string parameters.
            return doc.GetDateTimeParameter(CollaborationStorageNAME, paramName);
        }

        public static void SetDateTimeParameter(this AssemblyDocument doc, string paramName, DateTime value)
        {
            doc.SetDateTimeParameter(CollaborationStorageNAME, paramName, value);
        }

        public static IEnumerable<IInventorComponentProxy> GetAllComponents(this AssemblyDocument doc, SerializedInventorComponentStorage storage, TransformService transformService, bool forceSavingModels = false)
        {
            // This method is an iterator, so the error messages, logging and optional saving below
            // run only while the caller enumerates, and run again on each new enumeration.
            IEnumerable<ComponentOccurrence> components = doc.ComponentDefinition.Occurrences.OfType<ComponentOccurrence>();
            Application inventorApp = doc.ComponentDefinition.Application as Application;
            ErrorManager errorMgr = inventorApp.ErrorManager;
            foreach (ComponentOccurrence component in components)
            {
                // Board and layer occurrences are skipped without a message, unlike the rejected
                // kinds below, which are reported to Inventor's error manager.
                if (component.IsBoard() || component.IsLayerComponent())
                    continue;
                if (component.DefinitionDocumentType != DocumentTypeEnum.kPartDocumentObject)
                {
                    errorMgr.AddMessage(component.Name + " is not a part document and will be skipped. "
                        + "Only part documents are supported for MCAD-ECAD Collaboration.", false);
                    continue;
                }
                if (component.HasAssociativeImportedComponent)
                {
                    errorMgr.AddMessage(component.Name + " is Reference Model and will be skipped. "
                        + "Reference models are not supported for MCAD-ECAD Collaboration", false);
                    continue;
                }
                // If reading the definition throws a COMException, the error is logged and
                // partComponentDef stays null, so the occurrence is skipped by the check that
                // follows.
                PartComponentDefinition partComponentDef = null;
                PartDocument compDoc = null;
                try
                {
                    partComponentDef = (PartComponentDefinition)component.Definition;
                    compDoc = (PartDocument)partComponentDef.Document;
                }
                catch (System.Runtime.InteropServices.COMException exc)
                {
                    StandardAddInServer.ErrorHandlingService.Logger.Error("Can't access to ComponentOccurrence definition for: "
                        + component.Name + ". Exeption message: " + exc.Message);
                }
                if (partComponentDef == null)
                    continue;
                if (partComponentDef.IsContentMember)
                {
                    errorMgr.AddMessage(component.Name + " is Content Center part and will be skipped. "
                        + "Convert Content Center part to normal part for using in MCAD-ECAD Collaboration", false);
                    continue;
                }
                // Saving happens only on request and only for parts whose referenced file does not
                // yet exist on disk.
                if (forceSavingModels && compDoc != null)
                {
                    if (!System.IO.File.Exists(component.ReferencedFileDescriptor.FullFileName))
                        compDoc.Save2(true);
                }
                // Each accepted live occurrence is wrapped in a proxy that shares the given
                // transform service.
                yield return new SimpleInventorComponentProxy(component, transformService);                
            }
            // Serialized components are yielded after all live occurrences and go through none of
            // the filters above.
            foreach (SerializedInventorComponent serializedComponent in storage.GetSerializedComponents())
                yield return serializedComponent;
        }

        public static IEnumerable<IInventorComponentProxy> GetComponentsByTypeId(this AssemblyDocument doc, SerializedInventorComponentStorage storage, string componentTypeId, TransformService transformService, ServerSettingsLazyCache serverSettingsCache)
        {
            // An empty type id or an assembly with no component definition yields nothing, not an
            // error.
            if (string.IsNullOrEmpty(componentTypeId))
                yield break;
            if (doc.ComponentDefinition == null)
                yield break;
            // GetAllComponents is called without forceSavingModels, so this search never saves
            // part documents.
            foreach (IInventorComponentProxy component in doc.GetAllComponents(storage, transformService))
            {
                string compTypeId = component.GetComponentTypeId(serverSettingsCache);
                // The match ignores case; a null type id from a component never matches because
                // Equals with a null argument returns false.
                if (componentTypeId.Equals(compTypeId, StringComparison.InvariantCultureIgnoreCase))
                    yield return component;
            }
        }

        public static IEnumerable<IInventorComponentProxy> FindComponentsByCcid(this
            AssemblyDocument doc, SerializedInventorComponentStorage storage, ServerSettingsLazyCache serverSettingsCache, TransformService transformService,
            string ccid)
        {
            // Same contract as GetComponentsByTypeId, keyed on the CCID instead of the component
            // type id.
            if (string.IsNullOrEmpty(ccid))
                yield break;
            if (doc.ComponentDefinition == null)
                yield break;
            var components = doc.GetAllComponents(storage, transformService);
            foreach (IInventorComponentProxy component in components)
            {
                string partCCID = component.GetCCID(serverSettingsCache);
                // The comparison ignores case, and a component with no CCID never matches.
                if (ccid.Equals(partCCID, StringComparison.InvariantCultureIgnoreCase))
                    yield return component;
            }
        }

        public static IInventorComponentProxy FindComponentByDesignator(this AssemblyDocument doc, SerializedInventorComponentStorage storage, TransformService transformService, string designator)
        {
            if (string.IsNullOrEmpty(designator))
                return null;
            // The attribute search returns occurrences whose designator attribute holds the given
            // value; only the first one is used. Unlike GetAllComponents, this applies none of the
            // board, layer or content center filters.
            ComponentOccurrence occurrences = (doc.AttributeManager.FindObjects(ComponentOccurrenceExtension.CollaborationStorageName(), ParamsStorage.ComponentParameterDesignator, designator)
                as ObjectCollection).OfType<ComponentOccurrence>().FirstOrDefault();
            if (occurrences != null)
                return new SimpleInventorComponentProxy(occurrences, transformService);
            // The fallback to serialized components uses the string == operator, so here the
            // designator must match exactly, including case.
            return storage.GetSerializedComponents().FirstOrDefault(proxy => proxy.Designator == designator);
        }

        public static IEnumerable<ComponentOccurrence> FindAllComponentWithVariants(this AssemblyDocument doc)
        {
            // No value is given, so every occurrence that carries the variant attribute is
            // returned, whatever its value.
            ObjectCollection componentOccurrences = doc.AttributeManager.FindObjects(ComponentOccurrenceExtension.CollaborationStorageName(), ParamsStorage.ComponentVariantParameter);
            return componentOccurrences.OfType<ComponentOccurrence>();
        }

        public static IEnumerable<ComponentOccurrence> FindLayerParts(this AssemblyDocument doc)
        {
            AttributeManager attMan = doc.AttributeManager;
            string type = EnumConverter.EnumToString(CollaborationComponentType.Layer);
            // Layers are found by the type attribute value that EnumConverter produces for
            // CollaborationComponentType.Layer.
            ObjectCollection layerObjects = attMan.FindObjects(ComponentOccurrenceExtension.CollaborationStorageName(), ParamsStorage.ComponentParameterType, type);
            return layerObjects.OfType<ComponentOccurrence>();
        }

        public static ComponentOccurrence FindBoard(this AssemblyDocument doc)
        {
            AttributeManager attMan = doc.AttributeManager;
            string type = EnumConverter.EnumToString(CollaborationComponentType.Board);
            ObjectCollection boardObjects = attMan.FindObjects(ComponentOccurrenceExtension.CollaborationStorageName(),
                ParamsStorage.ComponentParameterType, type);
            // Only the first board-tagged occurrence is used; null when none exists, which the
            // board queries below check.
            return boardObjects.OfType<ComponentOccurrence>().FirstOrDefault();
        }

        public static HashSet<Document> GetPartAndAssemblyDocuments(this AssemblyDocument doc)
        {
            // Collects part and assembly documents of the whole occurrence tree, not only the top
            // level.
            HashSet<Document> documents = new HashSet<Document>();
            foreach (ComponentOccurrence component in doc.ComponentDefinition.Occurrences)
            {
                object compDoc = component.Definition.Document;
                PartDocument part = compDoc as PartDocument;
                if (part != null)
                    _ = documents.Add((object)part as Document);
                AssemblyDocument asmDoc = compDoc as AssemblyDocument;
                // HashSet.Add returns false for a subassembly already seen, so each subassembly is
                // descended into once. Example: two occurrences of the same subassembly add it on
                // the first and skip recursion on the second.
                if (asmDoc != null && documents.Add((object)asmDoc as Document))
                {
                    foreach (Document docInAsm in asmDoc.GetPartAndAssemblyDocuments())
                        _ = documents.Add(docInAsm);
                }
            }
            return documents;
        }

        public static ExtrudeFeature GetBoardOutlineFeature(this AssemblyDocument doc)
        {
            // Null when there is no board; the outline lookup itself is done by the PartDocument
            // extension.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetBoardOutlineFeature();
        }

        public static double GetBoardThickness(this AssemblyDocument doc)
        {
            ExtrudeFeature boardExtruding = doc.GetBoardOutlineFeature();
            // Unlike the other board queries, a missing board or outline raises a user-facing
            // InformationMessageException instead of returning null.
            if (boardExtruding == null)
                throw new InformationMessageException(Properties.LocalizedStrings.BoardExtrusionCannotBeFound);
            // The extent is expected to be a distance extent; the value is the raw parameter value
            // in Inventor units, not converted to mils.
            return (double)(boardExtruding.Extent as DistanceExtent).Distance.Value;
        }

        public static IEnumerable<ExtrudeFeature> GetAllBoardFeatures(this AssemblyDocument doc)
        {
            // Returns null rather than an empty sequence when the assembly has no board, so
            // callers must check for null.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetAllBoardFeatures();
        }

        public static IEnumerable<ExtrudeFeature> GetAllBoardHoleExtrudes(this AssemblyDocument doc)
        {
            // Null when there is no board; otherwise the PartDocument extension returns the hole
            // extrudes.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetAllBoardHoles();
        }

        public static IEnumerable<HoleFeature> GetAllBoardHoleFeatures(this AssemblyDocument doc)
        {
            // Null without a board; otherwise the board part's hole features.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetHoleFeatures();
        }

        public static IEnumerable<ExtrudeFeature> GetAllBoardCutouts(this AssemblyDocument doc)
        {
            // Null without a board; otherwise the cutout extrudes found by the PartDocument
            // extension.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetAllBoardCutouts();
        }

        public static List<PointTransformSet> GetAllSupportedTransforms(this AssemblyDocument doc, TransformService transformService, MelnotroInventorShapeConverter shapeConverter)
        {
            // Returns null without a board; the shape converter and transform service are passed
            // through to the board part.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetAllSupportedTransforms(transformService, shapeConverter);
        }

        public static Dictionary<BoardArea, ExtrudeFeature> GetAllBoardAreas(this AssemblyDocument doc,
            MelnotroInventorShapeConverter shapeConverter = null, bool includePotential = false, bool showErrors = false)
        {
            ComponentOccurrence board = doc.FindBoard();
            // Unlike the neighbouring queries, a missing board gives an empty dictionary, not
            // null.
            if (board == null)
                return new Dictionary<BoardArea, ExtrudeFeature>();
            return (board.Definition.Document as PartDocument).GetAllBoardAreas(shapeConverter, includePotential, showErrors);
        }

        public static bool IsAnyViaPresent(this AssemblyDocument doc)
        {
            // False without a board; otherwise true as soon as one extrude of the board part is
            // recognised as a via cut.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return false;
            PartDocument boardDoc = board.Definition.Document as PartDocument;
            foreach (ExtrudeFeature extFeature in boardDoc.ComponentDefinition.Features.ExtrudeFeatures)
            {
                if (extFeature.IsViaCutFeature())
                    return true;
            }
            return false;
        }

        public static IEnumerable<HoleFeature> GetHoleFeaturesBoardCutouts(this AssemblyDocument doc)
        {
            // Calls the same GetHoleFeatures as GetAllBoardHoleFeatures, so both return the same
            // features.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetHoleFeatures();
        }

        public static IEnumerable<DecalFeature> GetDecalImages(this AssemblyDocument doc)
        {
            // Null without a board; otherwise the image decal features of the board part.
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            return (board.Definition.Document as PartDocument).GetImageDecalFeatures();
        }

        /// <param name="includeInterLayer">true - возвращает все слои,false - возвращает все слои кроме интерслоя</param>
        public static IEnumerable<ComponentOccurrence> GetCollaborationCopperLayers(this AssemblyDocument doc, bool includeInterLayer = true)
        {
            // Uses the same type attribute query as FindLayerParts.
            ObjectCollection doclayers = doc.AttributeManager.FindObjects(ComponentOccurrenceExtension.CollaborationStorageName(), ParamsStorage.ComponentParameterType, EnumConverter.EnumToString(Enumerations.CollaborationComponentType.Layer));
            if (!includeInterLayer)
            {
                // Only the first layer whose name parameter starts with the interlayer id
                // (ignoring case) is removed. The loop breaks right after RemoveByObject so it
                // does not keep enumerating the collection it has just changed.
                foreach (ComponentOccurrence i in doclayers)
                {
                    string layerName = i.GetComponentParameter(ParamsStorage.LayerParameterName);
                    if (!string.IsNullOrEmpty(layerName) && layerName.StartsWith(DesignConstants.InterLayerID, StringComparison.OrdinalIgnoreCase))
                    {
                        doclayers.RemoveByObject(i);
                        break;
                    }
                }
            }

            return doclayers.OfType<ComponentOccurrence>();
        }

        public static void SetSuppressionForTrueCopperLayers(this AssemblyDocument doc, bool suppress, IUserActionsService userActionService)
        {
            // The interlayer is included here, so it is suppressed and unsuppressed together with
            // the copper layers.
            List<ComponentOccurrence> layersComponent = doc.GetCollaborationCopperLayers(true).ToList();
            // When unsuppressing and no layer occurrences exist yet, ApplyCopperVisibility is
            // called instead; with layers present it is not called.
            if (!suppress && !layersComponent.Any())
                userActionService.ApplyCopperVisibility();
            foreach (ComponentOccurrence layerOccurence in layersComponent)
            {
                if (suppress)
                {
                    // The current state is checked first so only occurrences that actually change
                    // are suppressed or unsuppressed.
                    if (!layerOccurence.Suppressed)
                        layerOccurence.Suppress(true);
                }
                else
                {
                    if (layerOccurence.Suppressed)
                        layerOccurence.Unsuppress();
                }
            }
        }

        public static bool IsAnyTrueCopperLayerExistsAndNotSuppressed(this AssemblyDocument doc, string assemblyID = "", string partID = "")
        {
            // Multiboard mode needs both ids. The same flag is passed as includeInterLayer, so the
            // interlayer is excluded only in the single-board case.
            bool isMultiboard = !string.IsNullOrEmpty(assemblyID) && !string.IsNullOrEmpty(partID);
            IEnumerable<ComponentOccurrence> variants = doc.GetCollaborationCopperLayers(isMultiboard);

            if (isMultiboard)
            {
                foreach (ComponentOccurrence i in variants)
                {
                    // The outer name match ignores case. Example: with assemblyID "A1" an
                    // occurrence named CopperLayerPrefix + "A1…" qualifies when it is not
                    // suppressed.
                    if (i != null && !i.Suppressed && i.Name.StartsWith(DesignConstants.CopperLayerPrefix + assemblyID, StringComparison.OrdinalIgnoreCase))
                    {
                        AssemblyDocument assemblyDef = i.Definition.Document as AssemblyDocument;
                        if (assemblyDef != null)
                        {
                            // Inventor collections are 1-based, hence j runs from 1 to Count. This
                            // inner StartsWith uses the current culture and is case-sensitive,
                            // unlike the outer match.
                            for (int j = 1; j <= assemblyDef.ComponentDefinition.Occurrences.Count; j++)
                            {
                                if (assemblyDef.ComponentDefinition.Occurrences[j].Name.StartsWith(DesignConstants.CopperLayerPrefix + partID))
                                    return true;
                            }
                        }
                    }
                }
                return false;
            }

            // In the single-board case any unsuppressed layer is enough, whatever its name.
            foreach (ComponentOccurrence i in variants)
            {
                if (!i.Suppressed)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This does not suppress occurrences; it hides or shows the surface bodies of unsuppressed
        /// via occurrences inside the interlayer assembly.
        /// </summary>
        public static void SetSuppressionForVias(this AssemblyDocument doc, bool suppress)
        {
            IEnumerable<ComponentOccurrence> copperLayers = doc.GetCollaborationCopperLayers(true);

            foreach (ComponentOccurrence i in copperLayers)
            {
                // The interlayer is found here by occurrence name, whereas
                // GetCollaborationCopperLayers checks the layer name parameter.
                if (i.Name.StartsWith(DesignConstants.InterLayerID, StringComparison.OrdinalIgnoreCase))
                {
                    AssemblyComponentDefinition layerComponent = (i.Definition.Document as AssemblyDocument).ComponentDefinition;
                    // A null definition returns from the whole method, so copper layers later in
                    // the sequence are not visited.
                    if (layerComponent == null)
                        return;
                    Application inventorApp = layerComponent.Application as Application;
                    for (int j = 1; j <= layerComponent.Occurrences.Count; j++)
                    {
                        ComponentOccurrence via = layerComponent.Occurrences[j];
                        if (via.Name.StartsWith(DesignConstants.ViasID, StringComparison.OrdinalIgnoreCase) && !via.Suppressed)
                        {
                            // Each via's body changes are grouped in their own transaction on the
                            // via's document and ended once all its bodies are updated.
                            Transaction tr = inventorApp.TransactionManager.StartTransaction((_Document)via.Definition.Document, "Update vias view...");
                            for (int h = 1; h <= via.Definition.SurfaceBodies.Count; h++)
                                via.Definition.SurfaceBodies[h].Visible = !suppress;
                            tr.End();
                        }
                    }
                }
            }
        }

        public static string GetVerifiedComponentOccurrenceName(this AssemblyDocument doc, string componentName)
        {
            int verisonNumber = 0;
            // Suffixes build on each other. Example: "Part" taken gives "Part_1"; if that is also
            // taken the next try is "Part_1_2", not "Part_2".
            while (!CheckOccurrenceName(doc.ComponentDefinition, componentName))
            {
                ++verisonNumber;
                componentName += "_" + verisonNumber.ToString();
            }
            return componentName;
        }

        public static PartDocument GetBoardDocument(this AssemblyDocument doc)
        {
            ComponentOccurrence board = doc.FindBoard();
            if (board == null)
                return null;
            // Null when there is no board or its definition document is not a part.
            return board.Definition.Document as PartDocument;
        }

        private static bool CheckOccurrenceName(AssemblyComponentDefinition compDef, string name)
        {
            // Only top-level occurrences are checked, case-insensitively in the current culture;
            // true means the name is free.
            foreach (ComponentOccurrence occurrence in compDef.Occurrences)
            {
                if (occurrence.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                    return false;
            }
            return true;
        }

        public static List<BoardCopperLayer> GetCopperLayersFromAssembly(this AssemblyDocument assembly, MelnotroInventorShapeConverter shapeConverter)
        {
            // Layers come from three sources in order: board decals, non-decal board layers, then
            // layer occurrences when copper collaboration is enabled.
            List<BoardCopperLayer> layers = new List<BoardCopperLayer>();

            IEnumerable<DecalFeature> decalLayers = assembly.GetDecalImages();
            if (decalLayers != null)
            {
                foreach (DecalFeature feature in decalLayers)
                    layers.AddRange(shapeConverter.ConvertDecalFeatureToCopperLayers(feature));
            }

            ComponentOccurrence boardOccurrence = assembly.FindBoard();
            // Called even when FindBoard returns null; a null result from the converter is
            // ignored.
            List<BoardCopperLayer> nonDecalLayers = shapeConverter.ExtractNonDecalLayersFromBoard(boardOccurrence);
            if (nonDecalLayers != null)
                layers.AddRange(nonDecalLayers);

            if (Properties.Settings.Default.EnableCopperCollaboration)
            {
                // The interlayer is excluded from the occurrence-based layers.
                IEnumerable<ComponentOccurrence> copperOccurrences = assembly.GetCollaborationCopperLayers(false);
                if (copperOccurrences != null)
                {
                    foreach (ComponentOccurrence occurrence in copperOccurrences)
                    {
                        BoardCopperLayer layer = shapeConverter.ConvertLayerOccurrenceToCopperLayer(occurrence);
                        if (layer == null)
                            continue;
                        // Names are compared exactly. An occurrence layer whose name already
                        // exists adds its models to that entry instead of adding a duplicate; the
                        // first two sources are added as they are.
                        BoardCopperLayer existedLayer = layers.FirstOrDefault(l => l.Name == layer.Name);
                        if (existedLayer != null)
                            existedLayer.Models.AddRange(layer.Models);
                        else
                            layers.Add(layer);
                    }
                }
            }
            return layers;
        }

        public static Dictionary<string, int> GetCopperLayersZOffsetsFromAssembly(this AssemblyDocument assembly, MelnotroInventorShapeConverter shapeConverter)
        {
            Dictionary<string, int> zOffsetOfLayers = new Dictionary<string, int>();
            // When copper collaboration is disabled the dictionary is empty.
            if (Properties.Settings.Default.EnableCopperCollaboration)
            {
                IEnumerable<ComponentOccurrence> copperOccurrences = assembly.GetCollaborationCopperLayers(false);
                if (copperOccurrences != null)
                {
                    foreach (ComponentOccurrence occurrence in copperOccurrences)
                    {
                        // The layer is converted only to get its name key; occurrences that do not
                        // convert get no entry.
                        BoardCopperLayer layer = shapeConverter.ConvertLayerOccurrenceToCopperLayer(occurrence);
                        if (layer != null)
                        {
                            int? zOffset = occurrence.GetNullableIntParameter(ParamsStorage.LayerParameterZOffset);
                            // A missing Z offset parameter is stored as 0. A later occurrence
                            // whose layer name matches an earlier one overwrites that entry.
                            zOffsetOfLayers[layer.Name] = zOffset.HasValue ? zOffset.Value : 0;
                        }
                    }
                }
            }
            return zOffsetOfLayers;
        }

        /// <summary>
        /// Switches the board between a thickness that includes solder resist and paste and one
        /// that does not, by changing the outline extrude distance and the fixed position of the
        /// board front plane.
        /// </summary>
        public static void ApplyBoardThicknessIncludesSolder(this AssemblyDocument assembly, Application inventorApplication,
           IMeasurementUnitsService measurementUnitsService,
           MelnotroInventorShapeConverter shapeConverter, IErrorHandlingService errorHandlingService, bool includeSolder)
        {
            var boardDoc = assembly.FindBoard().Definition?.Document as PartDocument;
            var boardOutline = boardDoc.GetBoardOutlineFeature();
            var boardFrontPlane = boardDoc?.ComponentDefinition?.FindPlaneByName("BoardFrontPlane");

            // Without the board front plane nothing is changed.
            if (boardFrontPlane == null)
                return;

            // Only a distance extent can be resized; other extent types leave the board untouched.
            if (!(boardOutline.Extent is DistanceExtent boardExtent))
                return;

            // The plane offset and the extrude distance are read in Inventor units and converted
            // to board coordinates so that they can be combined with the integer layer thicknesses.
            double frontPlaneDistance = ((FixedWorkPlaneDef)boardFrontPlane.Definition).OriginPoint.Z;
            double boardThickness = (double)boardExtent.Distance.Value;

            // convert from inventor to internal units
            frontPlaneDistance = measurementUnitsService.ConvertFromInventorUnits(frontPlaneDistance, BoardUnitType.Mil);
            boardThickness = measurementUnitsService.ConvertFromInventorUnits(boardThickness, BoardUnitType.Mil);

            List<BoardCopperLayer> layers = assembly.GetCopperLayersFromAssembly(shapeConverter);
            // Layer thicknesses come out as integers, which is why the plane and thickness are
            // converted to mils first.
            CopperLayerUtils.GetCollaborationLayersThickness(layers, out int topsldrResistThickness, out int botsldrResistThickness,
                    out int topPasteThickness, out int botPasteThickness);

            // A missing or unparsable flag is treated as true, meaning the current thickness
            // already includes solder.
            if (!bool.TryParse(boardOutline.GetParameter(ParamsStorage.BoardContainsSolderThickness), out bool tempIncludeSolder))
            {
                tempIncludeSolder = true;
            }

            // Returning when the stored state already matches makes repeated calls with the same
            // value change nothing, so the adjustment is never applied twice.
            if (tempIncludeSolder == includeSolder)
                return;

            // Both quantities are in board coordinates here. Example: paste 2+2 and resist 1+1 gives thickness
            // 62 -> 68 and the front plane moves down by 4. Only paste shifts the plane; resist
            // changes the thickness only.
            if (includeSolder)
            {
                frontPlaneDistance -= (topPasteThickness + botPasteThickness);
                boardThickness += (topsldrResistThickness + botsldrResistThickness + topPasteThickness + botPasteThickness);
            }
            else
            {
                frontPlaneDistance += (topPasteThickness + botPasteThickness);
                boardThickness -= (topsldrResistThickness + botsldrResistThickness + topPasteThickness + botPasteThickness);
            }

            var assemblyCompDef = assembly.ComponentDefinition;
            // The assembly's front plane gives the axes for the new fixed board front plane;
            // without it the method stops after a warning.
            AssemblyWorkPlaneDef layerFrontPlaneDef = (assemblyCompDef.FindRefPlane(RefPlaneType.FrontPlane)?.Definition as AssemblyWorkPlaneDef);
            if (layerFrontPlaneDef == null)
            { 
                errorHandlingService.Logger.Warn("Could not find Front Plane");
                return;
            }
            // The assembly center point supplies X and Y; only Z is taken from the adjusted front
            // plane distance.
            var layerCenterPoint = assemblyCompDef.FindCenterPoint();
            if (layerCenterPoint == null)
            { 
                errorHandlingService.Logger.Warn("Could not find Center point"); 
                return;
            }
            Point adjustedPoint = inventorApplication.TransientGeometry.CreatePoint(layerCenterPoint.Point.X, layerCenterPoint.Point.Y, measurementUnitsService.ConvertToInventorUnits(frontPlaneDistance, BoardUnitType.Mil));

            // A failure to move the plane is logged, but the thickness and the flag below are
            // still updated.
            try
            {
                boardFrontPlane.SetFixed(adjustedPoint, layerFrontPlaneDef.XAxis, layerFrontPlaneDef.YAxis);
            }
            catch (Exception ex)
            {
                errorHandlingService.LogError(Properties.LocalizedStrings.FailedToUpdatePlacementPlane, ex, LogEntry.LogType.Base);
            }

            // The new thickness is converted back from mils to Inventor units before it is written
            // to the extrude.
            boardExtent.Distance.Value = measurementUnitsService.ConvertToInventorUnits(boardThickness, BoardUnitType.Mil);

            // Written last with the invariant culture, giving "True" or "False", which
            // bool.TryParse reads back on the next call.
            boardOutline.SetParameter(ParamsStorage.BoardContainsSolderThickness, includeSolder.ToString(CultureInfo.InvariantCulture));
        }

        public static void ApplyDecalsVisibility(this AssemblyDocument assembly, bool isVisible)
        {
            var boardOcurence = assembly.FindBoard();
            PartComponentDefinition boardComponentDef = boardOcurence.Definition as PartComponentDefinition;
            // Decal features are copied to a list first, then all of them are suppressed when
            // hiding and unsuppressed when showing.
            List<DecalFeature> list = boardComponentDef.Features.DecalFeatures.OfType<DecalFeature>().ToList();
            foreach (DecalFeature decalFeature in list)
            {
                decalFeature.Suppressed = !isVisible;
            }
        }
        public static IEnumerable<BoardCutout> GetRouteToolPathCutouts(this AssemblyDocument assembly)
        {
            // A null assembly or a missing parameter both give an empty list.
            string parameter = assembly?.GetParameter(ParamsStorage.ProjectParameterRTPCutouts);
            if (parameter == null)
            {
                return new List<BoardCutout>();
            }

            var cutouts = BoardObjectSerialization.Deserialize<BoardCutout>(parameter);
            foreach (BoardCutout cutout in cutouts)
            {
                // Every cutout read back is marked NotApplied, whatever was stored.
                cutout.NotApplied = true;
            }

            return cutouts;
        }

        public static void SetRouteToolPathCutouts(this AssemblyDocument assembly, IEnumerable<BoardCutout> cutouts)
        {
            // The whole set is serialized into one project parameter, replacing the value stored
            // earlier.
            string boardCutoutsString = BoardObjectSerialization.Serialize<BoardCutout>(cutouts.ToList());
            assembly.SetParameter(ParamsStorage.ProjectParameterRTPCutouts, boardCutoutsString);
        }
    }
}
