/*
 * Applies a batch of incremental board component changes to the live Creo assembly.
 * ApplyComponentsChanges keeps only Component, ComponentType and Model items and moves appearance
 * changes to the end of the list. It then sends each item to the handler for its change type. It
 * sets the caller's decal flag for placement, type, add, delete and appearance changes, and never
 * clears a flag that is already set. The handlers share the unsetProperties list and report
 * through out flags whether the assembly needs regenerating, which happens once after all items.
 * Components are found by designator: first through assembly features tagged with the
 * MelnotroMCAD_Component property, then through serialized components in storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.ComponentModel;

using System.Diagnostics;




using System.Linq;
using System.Text;


using System.Windows;

using Melnotro.Designer.Mechatronic.Contracts;



using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;

using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;


using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;

using Melnotro.Designer.Mechatronic.Plugin.Common;


using Melnotro.Designer.Mechatronic.Plugin.Common.Services;

using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;

using CreoApp.CreoHost;

using LinearAlgebra.Matricies;


namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Imports changes from Board to Assembly cad model<br/>
    /// Used for incremental changes
    /// </summary>
    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Applies component changes from board proxy
        /// </summary>
        /// <param name="changes">List of Board component changes</param>
        private void ApplyComponentsChanges(IList<DesignChangeItemsViewModel> changes, ref bool isDecalUpdateRequired)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService, false))
            {
                // Collects the regeneration requests from all handlers, so the assembly is
                // regenerated once at the end rather than after every change.
                bool isRegenerateRequired = false;

                // Filter change items which take part in regeneration and model update
                var boardComponentChanges = changes.SelectMany(c => c.Changes).Where(x => x.ObjectType == DataChangeObjectType.Component || x.ObjectType == DataChangeObjectType.ComponentType || x.ObjectType == DataChangeObjectType.Model).ToList();
                // check if there are new models and remove decal
                isDecalUpdateRequired = isDecalUpdateRequired ? isDecalUpdateRequired :
                    boardComponentChanges.Any(c => c.ChangeType == DataChangeType.ComponentPlacementChanged || c.ChangeType == DataChangeType.ComponentTypeChanged
                            || c.ChangeType == DataChangeType.ComponentAdded || c.ChangeType == DataChangeType.ComponentDeleted || c.ChangeType == DataChangeType.ComponentAppearanceChanged);

                // If the displayed model has been changed, it will be resetted via ApplyComponentAdditionChange
                // Therefore we need to filter out model changes, to avoid applying all the other changes twice. In this case we move the model removal to the beginning.
                var resetModelChanges = boardComponentChanges.Where(item => item.ChangeType == DataChangeType.ComponentAppearanceChanged).ToList();
                // Appearance changes go last, and the other items keep their relative order. For
                // example [Added A, Appearance B, Placement C] becomes [Added A, Placement C,
                // Appearance B]. Except is a set operation, so equal items among the
                // non-appearance changes are also reduced to one.
                var modelChanges = boardComponentChanges.Except(resetModelChanges).Concat(resetModelChanges).ToList();

                // Handlers append the names of properties they could not set. Duplicates are
                // allowed here and removed only when the warning is built.
                List<string> unsetProperties = new List<string>();
                // Lazy, so the BoardAssembly and the component type dictionary are built only when
                // a ComponentType properties change actually occurs, and at most once for the
                // whole batch.
                var deferredCompTypeById = new Lazy<ComponentTypesDictionary>(() =>
                {
                    var assembly = new BoardAssembly(boardContext);
                    return new ComponentTypesDictionary(boardContext, assembly, compositionService, serverSettingsCache, storage);
                });

                RaiseProgressStatusChanged("Applying component changes");

                // Iterates the reordered list, so every appearance change runs after all the other
                // changes of the batch.
                foreach (var change in modelChanges)
                {
                    // Reset for each change, so one change's regeneration request is taken into
                    // account only through the accumulation below.
                    bool needRegenerate = false;
                    try
                    {
                        // Skipped items also bypass the progress increment, because continue jumps
                        // past the code after the try block.
                        if (change.AcceptForbidden)
                        {
                            // skipping every change - this will reload full Assembly
                            continue;
                        }

                        scopesLogger.Debug($"Applying change {change}");

                        switch (change.ChangeType)
                        {
                            case DataChangeType.ComponentAdded:
                                // The DesignChangeItem overload reads BoardObject and ignores the
                                // item unless it holds a BoardComponent.
                                ApplyComponentAdditionChange(change, out needRegenerate, ref unsetProperties);
                                break;
                            case DataChangeType.ComponentDeleted:
                                // Deletion never requests regeneration; needRegenerate stays false
                                // for this item.
                                RemoveBoardComponent(change.ObjectDesignator);
                                break;
                            case DataChangeType.ComponentPlacementChanged:
                                ApplyComponentPlacementChange(change, out needRegenerate);
                                break;
                            case DataChangeType.ComponentPropertiesChanged:
                                // Only ComponentType and Component object types are handled; a
                                // properties change on a Model item does nothing.
                                if (change.ObjectType == DataChangeObjectType.ComponentType)
                                {
                                    // The first access to Value builds the shared dictionary, and
                                    // later ComponentType property changes in the same batch reuse
                                    // it.
                                    ApplyComponentTypePropertiesChange(deferredCompTypeById.Value, change, ref unsetProperties);
                                }
                                else if (change.ObjectType == DataChangeObjectType.Component)
                                {
                                    ApplyComponentPropertiesChange(change);
                                }
                                break;
                            case DataChangeType.ComponentTypeChanged:
                                // A type change whose object type is Component or Model does
                                // nothing here.
                                if (change.ObjectType == DataChangeObjectType.ComponentType)
                                {
                                    // Changes of ComponentType grouped into one change when multiple components are selected
                                    ApplyComponentTypeShapeChanged(change, out needRegenerate, ref unsetProperties);
                                }

                                break;
                            case DataChangeType.ComponentLockStateChanged:
                                ApplyComponentLockedStateChanges(change, out needRegenerate);
                                break;
                            case DataChangeType.ComponentBoardRegionChanged:
                                ApplyComponentBoardRegionChanged(change, out needRegenerate, ref unsetProperties);
                                break;
                            case DataChangeType.ComponentAppearanceChanged:
                                // The appearance change is applied by removing the component and
                                // adding it again. UpdateAppearanceChange receives the whole list,
                                // whose earlier items have already been applied because appearance
                                // items were moved to the end.
                                DesignChangeUtils.UpdateAppearanceChange(change, modelChanges);
                                RemoveBoardComponent(change.ObjectDesignator);
                                ApplyComponentAdditionChange(change, out needRegenerate, ref unsetProperties);
                                break;
                            default:
                                // An unknown change type is logged, and processing continues with
                                // the next item.
                                errorHandlingService.LogError($"Unsupported change type: {change.ChangeType}");
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is caught per item, so a failing change is logged and the
                        // remaining changes are still applied and counted for progress.
                        errorHandlingService.LogError($"Error while applying component change: {change.ChangeType} for component: {change.ObjectDesignator}", e);
                    }

                    // Accumulates with OR: one request from any item is enough to trigger the
                    // final regeneration.
                    if (needRegenerate)
                    {
                        isRegenerateRequired = true;
                    }

                    RaiseProgressIncremented();
                }

                // All collected names go into one warning. For example, [Height, Height, Value]
                // gives "Height, Value".
                if (unsetProperties != null && unsetProperties.Any())
                {
                    var propertyNames = unsetProperties.Distinct().ToArray();
                    var names = string.Join(", ", propertyNames);
                    var message = string.Format(LocalizedStrings.WarningComponentParametersNotSet, names);
                    errorHandlingService.LogWarning(message);
                }

                // Lists in one warning the models whose placement could not be converted with the
                // custom coordinate system.
                if (modelsFailedConvertByCustomCsys.Any())
                {
                    errorHandlingService.LogWarning(string.Format(LocalizedStrings.CustomCsysNotFoundInModels__0_, string.Join(", ", modelsFailedConvertByCustomCsys)));
                }

                if (isRegenerateRequired)
                {
                    // Runs a single regeneration after every change in the batch has been applied.
                    boardContext.Assembly.Regenerate();
                }
            }
        }

        /// <summary>
        /// Applies locked state change to component to cad model
        /// </summary>
        /// <param name="change">Change</param>
        /// <param name="isRegenerateRequired">If true - model need to be regenerated via 'Regenerate' command</param>
        private void ApplyComponentLockedStateChanges(DesignChangeItem change, out bool isRegenerateRequired)
        {
            // Returns without regeneration when the designator matches no assembly feature or
            // stored component, or when NewObject is not a BoardComponent.
            isRegenerateRequired = false;
            var assemblyComponent = FindAssemblyComponentByDesignator(change.ObjectDesignator);
            if (assemblyComponent == null || !(change.NewObject is BoardComponent component))
            {
                return;
            }

            ApplyComponentLockedState(assemblyComponent, component.IsLocked, out isRegenerateRequired);
        }

        /// <summary>
        /// Applies locked state to component
        /// </summary>
        /// <param name="component">Component that has to be updated</param>
        /// <param name="islocked">New state</param>
        /// <param name="isRegenerateRequird">If true - assembly need to be regenerated via 'Regenerate' command</param>
        private void ApplyComponentLockedState(ICreoComponentProxy component, bool islocked, out bool isRegenerateRequird)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                isRegenerateRequird = false;

                // setting component is locked state for detached components
                if (component.Instance == null)
                {
                    component.IsLocked = islocked;
                    return;
                }

                ApplyAssemblyComponentLockedState(component.Instance, islocked, out isRegenerateRequird);
            }
        }

        /// <summary>
        /// Applies locked state to proAsselmbly componenet
        /// </summary>
        /// <param name="assemblyComponent">Component that has to be updated</param>
        /// <param name="islocked">New islocked state</param>
        /// <param name="isRegenerateRequird">If true - assembly need to be regenerated via 'Regenerate' command</param>
        private void ApplyAssemblyComponentLockedState(ProAssemblyComponent assemblyComponent, bool islocked, out bool isRegenerateRequird)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                isRegenerateRequird = false;
                // Locking adds a single FIX constraint, and only when the component has no
                // constraints at all. A component that already has constraints of any type is left
                // unchanged and reports no regeneration.
                if (islocked)
                {
                    if (!assemblyComponent.GetConstraints().Any())
                    {
                        var constraint = new ProComponentConstraint()
                        {
                            ConstraintType = ProComponentConstraint.Constraint.FIX
                        };

                        assemblyComponent.SetConstraints(new List<ProComponentConstraint>() { constraint });
                        isRegenerateRequird = true;
                    }
                }
                else
                {
                    // Unlocking removes every FIX constraint and keeps all others. It requests
                    // regeneration even when no FIX constraint was present.
                    var constraints = assemblyComponent.GetConstraints().Where(constraint => constraint.ConstraintType != ProComponentConstraint.Constraint.FIX).ToList();
                    assemblyComponent.SetConstraints(constraints);
                    isRegenerateRequird = true;
                }
            }
        }

        /// <summary>
        /// Applies ComponentType changes
        /// </summary>
        /// <param name="change">Change</param>
        /// <param name="isRegenerateRequired">If true - model need to be regenerated via 'Regenerate' command</param>
        private void ApplyComponentTypeShapeChanged(DesignChangeItem change, out bool isRegenerateRequired, ref List<string> unsetProperties)
        {
            isRegenerateRequired = false;
            // When the parts library reports that the imported model could not be updated, no
            // component is removed or re-added.
            if (!partsLibrary.UpdateImportedModel(change, serverSettingsCache, storage))
            {
                return;
            }

            // A grouped type change lists several designators joined by
            // ComponentDesignatorSeparator. Each listed component is removed, and the components
            // to add are then taken from the new component type, not from this list.
            var designators = change.AssociatedComponentDesignator.Split(new[] { ComponentDesignatorSeparator }, StringSplitOptions.None);
            foreach (var designator in designators)
            {
                RemoveBoardComponent(designator);
            }

            if (change.NewObject is BoardComponentType newComponentType)
            {
                foreach (var boardComponent in newComponentType.Components)
                {
                    // Regeneration is requested when any component added needs it.
                    ApplyComponentAdditionChange(boardComponent, out var needRegenerate, ref unsetProperties);
                    // For example, if three components are re-added and only the second needs
                    // regeneration, the flag ends up true.
                    isRegenerateRequired |= needRegenerate;
                }
            }
        }

        /// <summary>
        /// Finds appropriated component and creates ComponentChange in proxy
        /// </summary>
        /// <param name="change">Component change</param>
        private void ApplyComponentAdditionChange(DesignChangeItem change, out bool isRegenerateRequired, ref List<string> unsetProperties)
        {
            isRegenerateRequired = false;

            // Uses BoardObject rather than NewObject and ignores items whose board object is not a
            // BoardComponent.
            if (!(change.BoardObject is BoardComponent boardComponent))
            {
                return;
            }

            AddComponent(boardComponent, serverSettingsCache, out isRegenerateRequired, ref unsetProperties);
        }

        /// <summary>
        /// Adds component to Assembly via Instatiate command
        /// </summary>
        /// <param name="boardComponent">Component to create</param>
        private void ApplyComponentAdditionChange(BoardComponent boardComponent, out bool isRegenerateRequired, ref List<string> unsetProperties)
        {
            // Overload used when components come from a BoardComponentType rather than from a
            // change item.
            isRegenerateRequired = false;
            AddComponent(boardComponent, serverSettingsCache, out isRegenerateRequired, ref unsetProperties);
        }

        /// <summary>
        /// Returns the first component feature whose MelnotroMCAD_Component property equals the
        /// designator. On a multi-region board each region rigid assembly is searched first, only
        /// among features of type MinimalInflateOffset, and the region's dictionary key is
        /// returned. When no region matches, or the board is not multi-region, the top-level
        /// component features are searched and regionName stays null.
        /// </summary>
        private ProFeature FindComponentFeatureByDesignator(string designator, out string regionName)
        {
            regionName = null;

            ProFeature componentFeature;

            if (assemblyExplorer.IsMultiregion)
            {
                foreach (var regionAssembly in assemblyExplorer.RegionRigidAssemblies)
                {
                    var innerAssemblyInspector = new AssemblyInspector(regionAssembly.Value);
                    componentFeature = innerAssemblyInspector.GetFeatures().Where(f => f.FeatureType == MinimalInflateOffset)
                        .FirstOrDefault(f => DocumentProperties.GetStringProperty(f, "MelnotroMCAD_Component") == designator);
                    if (componentFeature != null)
                    {
                        regionName = regionAssembly.Key;
                        return componentFeature;
                    }
                }
            }

            // This top-level search is also the fallback when no region assembly contains the
            // designator.
            componentFeature = assemblyExplorer.ComponentFeatures.FirstOrDefault(f => DocumentProperties.GetStringProperty(f, "MelnotroMCAD_Component") == designator);

            return componentFeature;
        }

        /// <summary>
        /// Returns ICreoComponentProxy created to investigate component intance by board designator
        /// </summary>
        /// <param name="designator">Board designator corresponding to Assembly designator</param>
        /// <returns>New cretor</returns>
        private ICreoComponentProxy FindAssemblyComponentByDesignator(string designator)
        {
            var componentFeature = FindComponentFeatureByDesignator(designator, out var regionName);

            // A live assembly feature wins. Only when none is found is the component looked up
            // among the serialized components in storage, and null is returned when storage is
            // null or has no match.
            if (componentFeature != null)
            {
                var divergedComponent = ProAssemblyComponent.FromFeature(componentFeature);
                // The proxy carries the region name, which is null for top-level components.
                return new SimpleCreoComponentProxy(divergedComponent, rootTransformService, regionName);
            }

            return storage?.GetSerializedComponents().FirstOrDefault(component => component.Designator == designator);
        }

        /// <summary>
        /// Gets 3D model placement component belonging to specified <paramref name="mcadBoardZRange"/>
        /// </summary>
        /// <param name="newComponent">Component</param>
        /// <param name="useInnerBodyTransformation">If true - board component transform shuold be modificated via 'BoardGeometryService.GetBoardComponentInnerBodyTransform'</param>
        /// <param name="mcadBoardZRange">Board layers</param>
        /// <returns>Transform matrix</returns>
        private double[] Get3dModelPlacement(BoardComponent newComponent, bool useInnerBodyTransformation, BoardZRange mcadBoardZRange)
        {
            // Chooses the inner-body transform or the plain component transform on the board, both
            // computed against the given Z range.
            var originalTransformation = useInnerBodyTransformation
                ? newComponent.GetInnerBodyTransformationOnBoard(mcadBoardZRange, errorHandlingService)
                : newComponent.GetComponentTransformationOnBoard(mcadBoardZRange);

            // Only the translation row, row 3 with columns 0 to 2, is converted with AdToCreo. The
            // rotation part of the matrix keeps its values.
            originalTransformation[3, 0] = rootTransformService.AdToCreo(originalTransformation[3, 0]);
            originalTransformation[3, 1] = rootTransformService.AdToCreo(originalTransformation[3, 1]);
            originalTransformation[3, 2] = rootTransformService.AdToCreo(originalTransformation[3, 2]);

            // The converted matrix is returned in Creo transform layout for the scaling and
            // coordinate-system steps that follow.
            return GeometryTransformService.ConvertDoubleMatrixToCreoTransform(originalTransformation);
        }

        /// <summary>
        /// Applies component placement change
        /// </summary>
        /// <param name="change">Component change</param>
        /// <param name="isRegenerateRequired">If true - assembly should be regenerated via 'Regenerate' command</param>
        private void ApplyComponentPlacementChange(DesignChangeItem change, out bool isRegenerateRequired)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService, false))
            {
                isRegenerateRequired = false;
                var component = (BoardComponent)change.NewObject;
                var assemblyComponent = FindAssemblyComponentByDesignator(change.ObjectDesignator);
                if (assemblyComponent == null || !(change.NewObject is BoardComponent newComponent))
                {
                    return;
                }

                // On a multi-region board with a named, known region, the Z range is shifted so
                // that the region's top layer becomes zero. For example, with RegionLayerZTop 1.6,
                // a value of 1.6 becomes 0 and 2.0 becomes 0.4.
                var boardZRange = boardContext.BoardData.GetBoardRegionZRange(component.BoardRegionName);
                if (MultiRegionUtilities.IsMultiRegion(boardContext.BoardData) && !string.IsNullOrEmpty(component.BoardRegionName) && boardContext.BoardData.BoardRegions.TryGetValue(component.BoardRegionName, out var region))
                {
                    boardZRange = boardZRange.Convert(d => d - region.RegionLayerZTop);
                }

                scopesLogger.Debug($"Applying placement change for component {newComponent}");
                // The inner-body transformation is used when the geometry service asks for it, or
                // whenever the component's model does not come from the library.
                bool useInnerBodyTransformation = boardGeometryService.IsUseInnerBodyTransformationForBoardComponent(newComponent, true) || !assemblyComponent.GetIsUses3dModelFromAdLibrary();
                var originalTransformation = Get3dModelPlacement(newComponent, useInnerBodyTransformation, boardZRange);
                // The scales are read from the existing assembly component and applied again, so a
                // placement change keeps the component's current scaling.
                GeometryTransformService.GetScalesFromAssemblyComponent(assemblyComponent, out var scaleX, out var scaleY, out var scaleZ);
                var transformation = GeometryTransformService.ScaleCreoTransform(originalTransformation, scaleX, scaleY, scaleZ);

                // Regeneration is requested only for a live instance that carries a FIX
                // constraint.
                isRegenerateRequired = assemblyComponent.Instance != null && assemblyComponent.Instance.GetConstraints().Any(constraint => constraint.ConstraintType == ProComponentConstraint.Constraint.FIX);
                var componentType = boardContext.BoardData.GetComponentTypeById(component.ComponentType.Id);
                var dmsModelPathName = componentType.GetDmsModelPathName(serverSettingsCache);

                // The type ID, DMS path and model hash properties are rewritten only when the
                // component type resolves to a non-empty DMS model path.
                if (!string.IsNullOrEmpty(dmsModelPathName))
                {
                    DocumentProperties.SetLongStringProperty(assemblyComponent, "MelnotroMCAD_ComponentTypeID", componentType.Id);
                    DocumentProperties.SetLongStringProperty(assemblyComponent, serverSettingsCache.DMSComponentName, dmsModelPathName);
                    DocumentProperties.SetModelLongStringProperty(assemblyComponent, "MelnotroMCAD_HashData", componentType.BodyShape.ModelData.ModelFileHash);
                }

                // The custom coordinate system is tried only when one is configured, the component
                // has a live instance, and its model is not from the library.
                if (!string.IsNullOrEmpty(settingsService.CustomCoordinateSystem) &&
                    assemblyComponent.Instance != null &&
                    !assemblyComponent.GetIsUses3dModelFromAdLibrary())
                {
                    scopesLogger.Debug($"Attempting to change placement for component {newComponent}, using custom coordinate system with name {settingsService.CustomCoordinateSystem}");

                    if (GeometryTransformService.TryConvertComponentPositionByCoordinateSystem(
                        transformation,
                        assemblyComponent.Instance.ComponentModel,
                        settingsService.CustomCoordinateSystem,
                        false,
                        out var changedTransformation))
                    {
                        scopesLogger.Debug($"Successfully applied custom coordinate system");
                        transformation = changedTransformation;
                    }
                    else
                    {
                        // On failure the scaled transformation is kept, so the component is still
                        // moved, but without the custom coordinate system offset.
                        errorHandlingService.Logger.Warn($"Failed to apply custom coordinate system");
                    }
                }

                // The placement is written to the component only here, after scaling and the
                // optional coordinate-system conversion, converted back to a double matrix.
                assemblyComponent.Transformation = GeometryTransformService.ConvertCreoTransformToDoubleMatrix(transformation);
            }
        }
    }
}
