/*
 * Places board components into the Creo assembly and keeps their stored properties in step with
 * later design changes. AddComponent is the main path. It builds one of two things: a live
 * assembly component from a given or library-retrieved part, or, for component types marked
 * hidden, a serialized component that carries only a transform and properties and is handed to
 * storage. It then writes identification, body-shape and recognition properties and applies the
 * lock state. The remaining methods handle removal, component-type property updates,
 * single-component property updates and variant changes. They share the featNames naming counter,
 * the board context's part index and the optional storage.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// When proModel is supplied, that model is used as is: library retrieval is skipped, and
        /// so are the FRONT plane, the ID and body-shape properties and the recognition properties.
        /// isRegenerateRequired comes from ApplyComponentLockedState. unsetProperties collects
        /// whatever property validation reports as missing.
        /// </summary>
        private void AddComponent(BoardComponent boardComponent, ServerSettingsLazyCache serverSettingsCache,
            out bool isRegenerateRequired, ref List<string> unsetProperties,
            ProModel proModel = null)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService, false))
            {
                // An out parameter must be assigned before the early returns below, so on those
                // returns the caller sees false.
                isRegenerateRequired = false;
                // This stays true for hidden components and for given models; it becomes false
                // only when the library hands back a part that was already imported, so that part
                // is not validated again.
                var validateProperties = true;
                var isProModelGiven = proModel != null;

                var componentType = boardComponent.ComponentType;
                var shouldHide =
                    componentType.IsComponentTypeToBeHidden(settingsService, measurementUnitsService);
                ICreoComponentProxy newComponent;

                var boardRegionZRange = boardContext.BoardData.GetBoardRegionZRange(boardComponent.BoardRegionName);
                // On multi-region boards the Z range is made relative to the region's top layer.
                // For example, 1.6..3.0 with RegionLayerZTop 1.6 becomes 0..1.4.
                if (MultiRegionUtilities.IsMultiRegion(boardContext.BoardData) &&
                    !string.IsNullOrEmpty(boardComponent.BoardRegionName) &&
                    boardContext.BoardData.BoardRegions.TryGetValue(boardComponent.BoardRegionName,
                        out var region))
                {
                    boardRegionZRange = boardRegionZRange.Convert(d => d - region.RegionLayerZTop);
                }

                scopesLogger.Debug(boardComponent.GetPlacementInfoString());

                var useInnerBody = boardGeometryService.IsUseInnerBodyTransformationForBoardComponent(boardComponent);

                if (!shouldHide)
                {
                    ProModel model = proModel;
                    if (model == null)
                    {
                        // isNew tells whether the library had to import the part now or reused one
                        // from an earlier call.
                        model = partsLibrary.RetrieveImportedPart(componentType, serverSettingsCache, out var isNew);
                        if (!isNew)
                        {
                            validateProperties = false;
                        }
                    }

                    // If there is no model or no solid, nothing is added, nothing is stored and no
                    // properties are written.
                    if (model == null)
                    {
                        return;
                    }

                    var solid = model.AsSolid();
                    if (solid == null)
                    {
                        return;
                    }

                    // The inner-body placement is used when the geometry service asks for it or
                    // when the part does not use a 3D model from the AD library.
                    var placement = Get3dModelPlacement(boardComponent,
                        useInnerBody || !model.IsUses3dModelFromAdLibrary(), boardRegionZRange);
                    newComponent = new SimpleCreoComponentProxy(
                        new ProAssemblyComponent(GetAssemblyForComponent(boardComponent), solid,
                            placement)
                        {
                            ModelItemName = MakeModelItemName(boardComponent.Designator)
                        }, rootTransformService, boardComponent.BoardRegionName);
                }
                else
                {
                    // A hidden type gets no assembly feature. This object has no Instance, so it
                    // skips the custom-CSYS, FRONT-plane and renaming steps and is later passed to
                    // storage.
                    newComponent = new SerializedCreoComponent
                    {
                        IsLocked = boardComponent.IsLocked, BoardRegion = boardComponent.BoardRegionName
                    };

                    var placement = Get3dModelPlacement(boardComponent, useInnerBody, boardRegionZRange);
                    newComponent.Transformation = GeometryTransformService.ConvertCreoTransformToDoubleMatrix(placement);

                    DocumentProperties.SetModelLongStringProperty(newComponent, "MelnotroMCAD_PartName",
                        boardComponent.ComponentType.BodyShape.ModelData.ModelDisplayName);

                    // Model-data and component-type properties are written here only for hidden
                    // components built without a given model. Live parts carry these properties on
                    // the part itself.
                    if (componentType != null && !isProModelGiven)
                    {
                        PartsLibrary.WriteModelDataProperties(componentType, newComponent);
                        PartsLibrary.WriteComponentTypeProperties(componentType, newComponent);
                    }
                }

                var csysUsageLog = $"{"(using default csys)"}";

                // The custom coordinate system applies only to live components whose part does not
                // use the AD-library model. If conversion fails, the model name is recorded in
                // modelsFailedConvertByCustomCsys and the placement-based transform is kept.
                if (!string.IsNullOrEmpty(settingsService.CustomCoordinateSystem) &&
                    newComponent.Instance != null &&
                    !newComponent.GetIsUses3dModelFromAdLibrary())
                {
                    scopesLogger.Debug(
                        $"Attempting to add component {boardComponent}, using custom coordinate system with name {settingsService.CustomCoordinateSystem}");
                    if (GeometryTransformService.TryConvertComponentPositionByCoordinateSystem(
                            newComponent.Instance.Position, newComponent.Instance.ComponentModel,
                            settingsService.CustomCoordinateSystem, false,
                            out var convPosition))
                    {
                        newComponent.Transformation = GeometryTransformService.ConvertCreoTransformToDoubleMatrix(
                            convPosition);
                        csysUsageLog = $"(using custom CSYS {settingsService.CustomCoordinateSystem})";
                    }
                    else
                    {
                        modelsFailedConvertByCustomCsys.Add(newComponent.Instance.ComponentModel.DisplayName);
                        csysUsageLog =
                            $"(failed to apply custom CSYS {settingsService.CustomCoordinateSystem}, fallback to default)";
                    }
                }


                // The DMS identity properties are written only when the component type resolves to
                // a non-empty DMS path, for live and serialized components alike.
                string dmsModelPathname =
                    BoardComponentTypeUtils.GetDmsModelPathName(componentType, serverSettingsCache);
                if (!string.IsNullOrEmpty(dmsModelPathname))
                {
                    DocumentProperties.SetLongStringProperty(newComponent, "MelnotroMCAD_ComponentTypeID", componentType.Id);
                    DocumentProperties.SetLongStringProperty(newComponent, serverSettingsCache.DMSComponentName,
                        dmsModelPathname);
                    DocumentProperties.SetLongStringProperty(newComponent, "MelnotroMCAD_HashData", componentType.BodyShape.ModelData.ModelFileHash);
                }

                // A FRONT datum plane is created only if the part has no valid surface item with
                // that name, so reusing a part does not add a second one.
                if (newComponent.Instance != null && !isProModelGiven &&
                    !newComponent.Instance.ComponentModel.GetModelItemByName(ProType.PRO_SURFACE, "FRONT").IsValid)
                {
                    DatumPlaneFeatures.CreateFrontPlane(newComponent.Instance.ComponentModel);
                }

                if (!isProModelGiven)
                {
                    // InternalId joins the type's internal ID and the designator. For example,
                    // type "T7" and designator "R12" give "T7_R12".
                    boardComponent.InternalId = componentType.InternalId + "_" + boardComponent.Designator;
                        DocumentProperties.SetStringProperty(newComponent, "MelnotroMCAD_Component",
                        boardComponent.Designator);
                    DocumentProperties.SetStringProperty(newComponent, "MelnotroMCAD_ComponentID",
                        boardComponent.InternalId);

                    // The outline is flattened into numbered pairs. Three points give BodyShape1
                    // through BodyShape6, with X in the odd slots and Y in the even ones.
                    var i = 0;
                    DocumentProperties.SetIntegerProperty(newComponent, "BodyShapeHeight",
                        componentType.BodyShape.Height);
                    foreach (var outlinePoint in
                               boardGeometryService.GetShapeOutlinePoints(componentType.BodyShape.Shape))
                    {
                        DocumentProperties.SetIntegerProperty(newComponent, "BodyShape" + (++i), outlinePoint.X);
                        DocumentProperties.SetIntegerProperty(newComponent, "BodyShape" + (++i), outlinePoint.Y);
                    }
                }

                // Recognition by Model tags every matching component. Recognition by Body tags
                // only those using the AD-library model. The ID goes on the component when a DMS
                // path exists, and on the model otherwise.
                if (!isProModelGiven && serverSettingsCache.EnableComponentsRecognition && componentType.HasCCID &&
                    (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.Model ||
                     (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.Body &&
                      newComponent.GetIsUses3dModelFromAdLibrary())))
                {
                    if (!string.IsNullOrEmpty(dmsModelPathname))
                    {
                        DocumentProperties.SetStringProperty(newComponent, serverSettingsCache.CompanyComponentId,
                            componentType.CompanyComponentId);
                    }
                    else
                    {
                        DocumentProperties.SetModelStringProperty(newComponent, serverSettingsCache.CompanyComponentId,
                            componentType.CompanyComponentId);
                    }
                }

                // The lock state is applied last among the geometry steps and decides whether the
                // caller must regenerate.
                ApplyComponentLockedState(newComponent, boardComponent.IsLocked, out isRegenerateRequired);

                scopesLogger.Debug(
                    $"Adding component {boardComponent} " +
                    $"into {(string.IsNullOrEmpty(boardComponent.BoardRegionName) ? "root assembly" : boardComponent.BoardRegionName + " region")} " +
                    $"{(!boardComponent.IsMcadUsesOwn3dBody ? "(uses AD body) "
                        + (boardComponent.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel == true ? "(applies footprint transform)" : "(ignores footprint transform)")
                        : "(uses own body)")} " +
                    csysUsageLog);

                // Only serialized components go to storage; if there is no storage, they are kept
                // nowhere.
                if (newComponent.Instance == null)
                {
                    this.storage?.AddOrUpdateSerializedComponent(newComponent);
                }

                if (validateProperties)
                {
                    PartsLibrary.ValidateComponentTypeProperties(componentType, newComponent, ref unsetProperties);
                }
            }
        }

        /// <summary>
        /// Returns the cleaned designator the first time it is seen and registers it with count 1.
        /// Repeats of the same cleaned name get the next counter value: "R1", then "R1_1", then
        /// "R1_2". A null or empty designator is returned unchanged and not counted.
        /// </summary>
        private string MakeModelItemName(string designator)
        {
            if (!string.IsNullOrEmpty(designator))
            {
                designator = CorrectModelItemName(designator);

                if (featNames.ContainsKey(designator))
                {
                    designator = $"{designator}_{featNames[designator]++}";
                }
                else
                {
                    featNames.Add(designator, 1);
                }
            }

            return designator;
        }


        /// <summary>
        /// Cuts the designator to FeatNameMaxLength characters, then replaces every character other
        /// than a letter, digit, '_' or '-' with '_'. For example, "U1.A/B" becomes "U1_A_B". The
        /// loop walks a copy, because Replace rewrites all occurrences in the string being
        /// reassigned.
        /// </summary>
        internal static string CorrectModelItemName(string designator)
        {
            if (!string.IsNullOrEmpty(designator))
            {
                if (designator.Length > FeatNameMaxLength)
                {
                    designator = designator.Substring(0, FeatNameMaxLength);
                }

                foreach (var ch in designator.ToList())
                {
                    if (char.IsLetterOrDigit(ch) || (ch.Equals('_') || ch.Equals('-')))
                    {
                        continue;
                    }

                    designator = designator.Replace(ch, '_');
                }
            }

            return designator;
        }


        /// <summary>
        /// An assembly feature found by designator is removed together with the library part of its
        /// component type. If no feature is found, the designator is removed from storage instead,
        /// if storage exists.
        /// </summary>
        private void RemoveBoardComponent(string objectDesignator)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                //first try to find in assembly
                var componentFeature = FindComponentFeatureByDesignator(objectDesignator, out var path);

                if (componentFeature != null)
                {
                    componentFeature.Remove();
                    // The component type is looked up by ID in the current board data, so the
                    // library entry for that type is what gets removed.
                    if (boardContext.BoardData.GetBoardObjectByDesignator(objectDesignator, null) is BoardComponent
                        boardComponent)
                    {
                        var componentType = boardContext?.BoardData
                            .GetComponentTypeById(boardComponent.ComponentType.Id);
                        partsLibrary.RemovePart(componentType);
                    }
                }
                else
                {
                    //suppose this is external (or serialized part) and try to find in storage:
                    this.storage?.RemoveSerializedComponentFromStorage(objectDesignator);
                }
            }
        }

        /// <summary>
        /// Updates type properties on the shared part and then on every serialized component of
        /// that type. A null types dictionary means nothing is done.
        /// </summary>
        private void ApplyComponentTypePropertiesChange(ComponentTypesDictionary boardComponentTypes,
            DesignChangeItem change, ref List<string> unsetProperties)
        {
            using (var logger = new ScopesLogger(errorHandlingService, false))
            {
                if (boardComponentTypes == null)
                {
                    return;
                }

                // The part index is filled lazily from the first types dictionary received and
                // then reused by later calls.
                if (boardContext.ComponentTypePartsIndex == null)
                {
                    boardContext.ComponentTypePartsIndex = boardComponentTypes.ComponentModelsIndex;
                }

                string typeId = null;
                // A type ID missing from the index is resolved through the changed type's
                // components. The first one whose designator exists on the board with a type in a
                // footprint-update relation supplies the ID.
                if (!boardContext.ComponentTypePartsIndex.ContainsKey(change.ComponentTypeId))
                {
                    logger.Debug(
                        "Could not find part model by component type ID " + change.ComponentTypeId +
                        ". Try to resolve component type ID, assuming footprint update was performed.");
                    foreach (var component in change.BoardComponentType.Components)
                    {
                        var resolvedComponent = boardComponentTypes.ComponentTypes
                            .SelectMany(t => t.Components)
                            .FirstOrDefault(c => c.Designator == component.Designator);
                        if (resolvedComponent != null &&
                            BoardComponentTypeUtils.IsFootprintUpdateRelation(change.BoardComponentType,
                                resolvedComponent.ComponentType, errorHandlingService))
                        {
                            logger.Debug("Successfully found type Id = " + resolvedComponent.ComponentType.Id);
                            typeId = resolvedComponent.ComponentType.Id;
                            break;
                        }
                    }
                }
                else
                {
                    typeId = change.ComponentTypeId;
                }

                // If no ID can be resolved, only a warning is logged; neither parts nor serialized
                // components are touched.
                if (string.IsNullOrEmpty(typeId))
                {
                    errorHandlingService.Logger.Warn(
                        "Failed to update properties for component type " + change.ComponentTypeId);
                    return;
                }

                // typeId here is either present in the index or was found through the types, so
                // a resolved ID may have no part entry, in which case no part is used.
                boardContext.ComponentTypePartsIndex.TryGetValue(typeId, out var part);
                // Parts that do not use the AD-library 3D model are left alone here, but
                // serialized components below are still updated.
                if (part != null && part.IsUses3dModelFromAdLibrary())
                {
                    SetPartPropertiesFromComponentType(change.BoardComponentType, part, out var anyPropChanged);
                    PartsLibrary.ValidateComponentTypeProperties(change.BoardComponentType, part, ref unsetProperties);

                    var boardComponentType = boardComponentTypes.ComponentTypes.FirstOrDefault(type => type.Id == typeId);
                    if (boardComponentType != null)
                    {
                        // Update default body height, irrespective of 3D model properties
                        foreach (var partComponent in boardComponentType.Components)
                        {
	                        // Body height is written to every placed component of the type even
	                        // when no type property changed.
	                        DocumentProperties.SetIntegerProperty(partComponent.Component as ICreoComponentProxy,
		                        "BodyShapeHeight", change.BoardComponentType.BodyShape.Height);
                        }
                    }

                    // The part is saved only if SetPartPropertiesFromComponentType wrote or
                    // deleted at least one property.
                    if (anyPropChanged)
                    {
                        part.Save();
                    }
                }

                if (storage != null)
                {
                    // Serialized components are matched by exact type ID, so this uses the
                    // resolved ID and not the one in the change.
                    var componentsToUpdateProperties =
                        storage.GetSerializedComponents().Where(component => component.ComponentTypeId == typeId);
                    foreach (var serializedComponent in componentsToUpdateProperties)
                    {
	                    SetPropertiesFromComponentType(change.BoardComponentType, serializedComponent, out var anyPropertyChanged);
	                    // Update default body height, irrespective of 3D model properties
	                    DocumentProperties.SetIntegerProperty(serializedComponent, "BodyShapeHeight", change.BoardComponentType.BodyShape.Height);
	                    PartsLibrary.ValidateComponentTypeProperties(change.BoardComponentType, serializedComponent,
                            ref unsetProperties);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is done when the designator has no assembly component or the change carries no
        /// new object.
        /// </summary>
        private void ApplyComponentPropertiesChange(DesignChangeItem change)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                var component = FindAssemblyComponentByDesignator(change.ObjectDesignator);
                if (component == null || change.NewObject == null)
                {
                    return;
                }

                if (change.NewObject is BoardObject boardObject)
                {
                    if (component.Instance != null)
                    {
                        // Renaming goes through MakeModelItemName, so the featNames counter
                        // advances here as it does during adding.
                        component.Instance.ModelItemName = MakeModelItemName(boardObject.Designator);
                    }

                    DocumentProperties.SetStringProperty(component, "MelnotroMCAD_Component", boardObject.Designator);

                    // The association flag is set only under the free-3D-body policy with Body
                    // recognition, and only for non-free components not already flagged. It is
                    // never cleared here.
                    if (designChangesPolicy.HandleUnrecognizedModelAsFree3dBody &&
                        serverSettingsCache.EnableComponentsRecognition &&
                        serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.Body)
                    {
                        var isCcidAssociated = DocumentProperties.GetStringProperty(component,
                            "AltuimMCAD_IsAssociatedByCCID") == bool.TrueString;

                        if (change.NewObject is BoardComponent boardComponent)
                        {
                            bool isFree = boardComponent.IsFree3DBody;
                            if (!isCcidAssociated && !isFree)
                            {
                                DocumentProperties.SetStringProperty(component, "AltuimMCAD_IsAssociatedByCCID",
                                    bool.TrueString);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The getter is called once, and every comparison uses that snapshot. A null property list
        /// returns before the getter runs and reports no change.
        /// </summary>
        private void SetPropertiesFromComponentType(BoardComponentType componentType,
            Func<Tuple<string, string>[]> propertiesGetter,
            Action<string, string> propertySetter, Action<string> propertyDeleter, out bool isAnyPropertyChanged)
        {
            var componentTypeProperties = componentType.Properties;
            isAnyPropertyChanged = false;

            if (componentTypeProperties == null)
            {
                return;
            }

            var existingProperties = propertiesGetter.Invoke();
            // Values longer than 63 characters are cut to their first 63 before comparison, so a
            // stored truncated value counts as unchanged.
            int maxPropertyLength = 63;
            foreach (var propertyPair in componentTypeProperties)
            {
                // Type properties with empty values are skipped, not deleted; deletion below only
                // looks at existing entries whose values are empty.
                if (!string.IsNullOrEmpty(propertyPair.Item2))
                {
                    var creoPropertyName = Naming.GetCustomPropertyName(propertyPair.Item1);
                    string propValue = propertyPair.Item2.Length > maxPropertyLength ? propertyPair.Item2.Remove(maxPropertyLength) : propertyPair.Item2;
                    var modelStringProp = existingProperties.FirstOrDefault(tuple =>
                        tuple.Item1.Equals(creoPropertyName, StringComparison.OrdinalIgnoreCase));
                    // Names and values are compared case-insensitively, so a value that differs
                    // only in letter case is not rewritten.
                    if (modelStringProp == null ||
                        !modelStringProp.Item2.Equals(propValue, StringComparison.OrdinalIgnoreCase))
                    {
                        propertySetter.Invoke(creoPropertyName, propValue);
                        isAnyPropertyChanged = true;
                    }
                }
            }

            foreach (var propertyPair in existingProperties.Where(tuple => string.IsNullOrEmpty(tuple.Item2)))
            {
                propertyDeleter.Invoke(propertyPair.Item1.ToUpperInvariant());	//	Creo is case sensitive!
                isAnyPropertyChanged = true;
            }
        }

        /// <summary>
        /// Applies the generic routine to a component proxy's model-level string properties.
        /// </summary>
        private void SetPropertiesFromComponentType(BoardComponentType componentType, ICreoComponentProxy component,
            out bool isAnyPropertyChanged)
        {
            SetPropertiesFromComponentType(componentType,
                () => DocumentProperties.GetModelStringProperties(component),
                (name, val) => DocumentProperties.SetModelStringProperty(component, name, val),
                name => DocumentProperties.DeleteModelProperty(component, name), out isAnyPropertyChanged);
        }

        /// <summary>
        /// Applies the generic routine to a part's own model properties.
        /// </summary>
        private void SetPartPropertiesFromComponentType(BoardComponentType componentType, ProModel part,
            out bool isAnyPropertyChanged)
        {
            SetPropertiesFromComponentType(componentType,
                () => part.GetModelProperties(),
                (name, val) => DocumentProperties.SetModelStringProperty(part, name, val),
                name => DocumentProperties.DeleteModelProperty(part, name), out isAnyPropertyChanged);
        }

        /// <summary>
        /// Each component stores its variants in one property as "typeId#variant" entries joined by
        /// '@'. The progress increment is raised only when there was at least one change to
        /// process.
        /// </summary>
        private void ApplyComponentVariantsChanges(IList<DesignChangeItemsViewModel> changes)
        {
            RaiseProgressStatusChanged("Applying variant changes");

            var componentVariantChanges = GetComponentVariantChanges(changes);

            if (!componentVariantChanges.Any())
            {
                return;
            }

            foreach (var variantChange in componentVariantChanges)
            {
                // The feature is found by its MelnotroMCAD_Component property, and only the first
                // match is updated.
                var componentFeature = assemblyExplorer.ComponentFeatures.FirstOrDefault(f =>
                    DocumentProperties.GetStringProperty(f, "MelnotroMCAD_Component") == variantChange.ObjectDesignator);
                if (componentFeature != null)
                {
                    var typeId = (variantChange.BoardObject as BoardComponent)?.ComponentType?.Id;
                    switch (variantChange.ChangeType)
                    {
                        case DataChangeType.Deleted:
                            var existingProperty =
                                DocumentProperties.GetLongStringProperty(componentFeature,
                                    "MelnotroMCAD_ComponentVariant");
                            // A value with no '@' holds at most one entry, so the whole property
                            // is deleted whatever its type ID.
                            var firstDivider = existingProperty.Contains('@');
                            if (!firstDivider)
                            {
                                DocumentProperties.DeleteLongStringProperty(componentFeature,
                                    "MelnotroMCAD_ComponentVariant");
                            }
                            else
                            {
                                var typeIndex = existingProperty.IndexOf(typeId);
                                if (typeIndex >= 0)
                                {
                                    var divider = existingProperty.IndexOf('@', typeIndex);
                                    // When another '@' follows the entry, the entry and that
                                    // divider are cut out: removing "A" from "A#v1@B#v2" leaves
                                    // "B#v2". Otherwise the entry is last, so everything from the
                                    // preceding '@' onward is cut: removing "B" leaves "A#v1".
                                    var prop = divider >= 0
                                        ? existingProperty.Remove(typeIndex, divider - typeIndex + 1)
                                        : existingProperty.Remove(Math.Max(typeIndex - 1, 0));
                                    DocumentProperties.SetLongStringProperty(componentFeature,
                                        "MelnotroMCAD_ComponentVariant", prop);
                                }
                            }

                            break;
                        // Modified is handled the same way as Added: the new pair is appended, and
                        // any earlier pair for the same type is left in place.
                        case DataChangeType.Modified:
                        case DataChangeType.Added:
                            var value = typeId + "#" + variantChange.VariantName;
                            var existingValue =
                                DocumentProperties.GetLongStringProperty(componentFeature,
                                    "MelnotroMCAD_ComponentVariant");
                            if (string.IsNullOrEmpty(existingValue))
                            {
                                DocumentProperties.SetLongStringProperty(componentFeature,
                                    "MelnotroMCAD_ComponentVariant", value);
                            }
                            else if (!existingValue.Contains(value))
                            {
                                value = existingValue + "@" + value;
                                DocumentProperties.SetLongStringProperty(componentFeature,
                                    "MelnotroMCAD_ComponentVariant", value);
                            }

                            break;
                    }
                }
            }

            RaiseProgressIncremented();
        }

        /// <summary>
        /// Flattens all change groups in order and keeps the items on components or component-type
        /// parts, whatever their change type.
        /// </summary>
        private IEnumerable<DesignChangeItem> GetComponentVariantChanges(
            IList<DesignChangeItemsViewModel> changes)
        {
            var results = new List<DesignChangeItem>();

            foreach (var change in changes)
            {
                var designChangeItems = change.Changes.Where(c =>
                    c.ObjectType == DataChangeObjectType.Component ||
                    c.ObjectType == DataChangeObjectType.ComponentTypePart);

                results.AddRange(designChangeItems);
            }

            return results;
        }
    }
}
