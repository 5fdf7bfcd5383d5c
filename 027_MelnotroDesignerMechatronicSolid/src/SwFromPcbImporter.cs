/*
 * Synchronizes a SolidWorks board assembly with a set of PCB design changes. ApplyChanges picks a
 * process type from whether the stored and current designs have split lines, rebuilds the board
 * outline part first, and only then lets SortChanges spread the change items over per-kind lists
 * held in fields: removed, added, relocated, shape, property, variant, locked-state, and added
 * components keyed by component type id. The later steps read those lists in a fixed order: copper
 * models, decals and parametric copper layers, removal, fix state, placement, shape and property
 * updates, component and hole additions, and finally variant configurations. Multi-region boards
 * take extra steps through MultiregionHelper, such as region assemblies, mates and bends. The
 * lists are filled during one ApplyChanges call and never cleared, so an instance serves one
 * import.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Plugin;
using Melnotro.Designer.Mechatronic.SolidSDK;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design;
using Microsoft.Win32;
using Newtonsoft.Json;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Media;
using static Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.MultiregionHelper;
using AssemblyDoc = SolidWorks.Interop.sldworks.AssemblyDoc;
using Color = System.Drawing.Color;
using Component2 = SolidWorks.Interop.sldworks.Component2;
using Configuration = SolidWorks.Interop.sldworks.Configuration;
using Double = System.Double;
using Feature = SolidWorks.Interop.sldworks.Feature;
using Font = System.Drawing.Font;
using ModelDoc = SolidWorks.Interop.sldworks.ModelDoc;
using ModelDoc2 = SolidWorks.Interop.sldworks.ModelDoc2;
using PartDoc = SolidWorks.Interop.sldworks.PartDoc;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{   
    /// <summary>
    /// Class to synchronize SolidWorks board assembly with design data.
    /// </summary>
    internal class SwFromPcbImporter
    {
        #region Imports

        /// <summary>
        /// Filled by compositionService.SatisfyImportsOnce in the constructor, so this service and
        /// the four below are null until that call has run and must not be used by field
        /// initializers.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private ISwSettingsService _settingsService;

        [System.ComponentModel.Composition.Import]
        private ISwBoardDesignService _designService;

        [System.ComponentModel.Composition.Import]
        private IBoardGeometryService _boardGeometryService;
        
        [System.ComponentModel.Composition.Import]
        private IErrorHandlingService _errorHandlingService;

        [System.ComponentModel.Composition.Import]
        private IDesignChangeDetectionService _designChangeDetectionService;

        #endregion
        
        #region Fields and properties
        /// <summary>
        /// First ShapeChanged3D item of the applied changes, set in ApplyChanges and overwritten by
        /// SortChanges. When it is null, ProcessBoardOutlineChange only recomputes the bounding box
        /// and leaves the outline part alone.
        /// </summary>
        private DesignChangeItem boardOutlineChangeItem;

        private SwBoardContext _boardContext;

        /// <summary>
        /// True only when the electrical component setting is All; AddComponentsToAssembly then
        /// constrains every newly inserted component to the board.
        /// </summary>
        private bool _fixAddedComponent;

        /// <summary>
        /// When set, newly inserted components that are locked on the board are also fixed in the
        /// assembly after insertion.
        /// </summary>
        private bool fixComponentsOnBoard;

        /// <summary>
        /// Set when an existing outline was modified in a way that reports a change.
        /// UpdateCopperLayers then rebuilds the parametric copper layers even when no copper object
        /// was added, because their Z offsets depend on the layer stack.
        /// </summary>
        private bool boardThicknessChanged;

        // Objects with shape change.
        private List<DesignChangeItem> shapeChanges = new List<DesignChangeItem>();

        // Objects with placement change.
        private List<DesignChangeItem> relocatedObjects = new List<DesignChangeItem>();

        // Removed objects.
        private List<DesignChangeItem> removedObjects = new List<DesignChangeItem>();

        // Objects with changed attributes.
        private List<DesignChangeItem> propertiesChanged = new List<DesignChangeItem>();

        // Objects that need to be added to board.
        private List<DesignChangeItem> addedObjects = new List<DesignChangeItem>();

        /// <summary>
        /// ComponentType id to added component instances. Key = ComponentType.Id, value = instance.
        /// </summary>
        private Dictionary<string, List<DesignChangeItem>> addedConmponents = new Dictionary<string, List<DesignChangeItem>>();

        /// <summary>
        /// Variant and variation items of any change type; ProcessComponentVariants later splits
        /// them by ChangeType and ObjectType.
        /// </summary>
        private List<DesignChangeItem> modifiedVariants = new List<DesignChangeItem>();

        /// <summary>
        /// StateChanged items only; ApplyComponentLockedStateChanges reads the current IsLocked
        /// value of each one rather than anything stored in the item.
        /// </summary>
        private List<DesignChangeItem> lockedStateChanges = new List<DesignChangeItem>();

        /// <summary>
        /// May be null; every use goes through the null-conditional operator, so progress reporting
        /// is optional.
        /// </summary>
        private UiProgressData progressData;

        /// <summary>
        /// Bounding box of the board outline in PCB units, recomputed on every ApplyChanges call by
        /// ProcessBoardOutlineChange before any decal is applied. ApplyLayerDecalModel uses it to
        /// size and centre each decal.
        /// </summary>
        private BoardRect boardOutlineBBox;

        /// <summary>
        /// Outline extents converted to SolidWorks units with PcbToSw.
        /// </summary>
        private double boardOutlineWidth;
        private double boardOutlineHeight;
        /// <summary>
        /// Chosen once per ApplyChanges call from whether a stored design exists and whether the
        /// old and new designs have split lines; ApplyBoardOutlineChange switches on it to decide
        /// between modifying, clearing or recreating the board part.
        /// </summary>
        private enum ProcessType
        {
            CheckoutOneRegional,
            CheckoutMultiRegional,
            UpdateOneRegional,
            UpdateMultiregional,
            UpdateOneToMultiRegional,
            UpdateMultiToOneRegional,
        }

        /// <summary>
        /// Computed in the constructor from the board data and the current outline part, so it can
        /// differ from nowMultiregional. SortChanges uses it to queue every hole and cutout again
        /// when the outline changes.
        /// </summary>
        private bool isMultiRegion;
        /// <summary>
        /// Set only when MultiregionHelper.CreateMultiregionBoard runs during outline processing; a
        /// non-null value makes ApplyChanges insert bends, the unfold and component mates.
        /// </summary>
        private List<RegionObjectInfo> regionObjects;
        private ProcessType processType;
        /// <summary>
        /// Both flags mean "has at least one split line". wasMultiregional is for the stored design
        /// and nowMultiregional is for the incoming one; a stored design that is missing counts as
        /// not multi-regional.
        /// </summary>
        private bool wasMultiregional;
        private bool nowMultiregional;

        #endregion

        /// <summary>
        /// Builds the importer for one board context. Imports are satisfied first, because the
        /// settings service is read right after; reading it before SatisfyImportsOnce would
        /// dereference a null field.
        /// </summary>
        public SwFromPcbImporter(SwBoardContext boardContext, Contracts.Composition.IComponentCompositionService compositionService)
        {
            compositionService.SatisfyImportsOnce(this);

            _boardContext = boardContext;
            
            // check if board is multi-region
            isMultiRegion = MultiregionHelper.IsMultiRegionBoard(boardContext.BoardData, (ModelDoc2)boardContext.BoardOutlinePart);
            // Only the All setting fixes added components; any other value leaves
            // _fixAddedComponent false.
            _fixAddedComponent = _settingsService.ElectricalComponentBehavior == SwElectricalComponentFixing.All;
            fixComponentsOnBoard = _settingsService.FixComponentsOnBoard;
        }

        #region Public methods

        /// <summary>
        /// Entry point. Items with AcceptForbidden are dropped, the Default configuration is shown,
        /// and the process type is derived. The outline change is applied before sorting,
        /// multi-region bends are added, then the copper, object and variant phases run inside
        /// ProcessBeforeBends on the outline part. The assembly is rebuilt and zoomed at the end.
        /// </summary>
        public void ApplyChanges(IEnumerable<DesignChangeItem> changes, UiProgressData progressData)
        {
            // A lazy filter: FirstOrDefault, SortChanges and the MultiregionHelper calls each
            // enumerate it again over the same source.
            IEnumerable<DesignChangeItem> changesToApply = changes.Where(c => !c.AcceptForbidden);
            this.progressData = progressData;
            ((ModelDoc2)_boardContext.Assembly).ShowConfiguration2("Default");

            // load design to be imported
            progressData?.Update("Applying Changes: Preprocessing...", canCancel: true);

            // try to restore previous design
            var oldDesignData = _boardContext.Configuration?.CurrentDesign?.Clone() as BoardDesignData;

            // Example: a stored design with two split lines and an incoming one with none gives
            // wasMultiregional true and nowMultiregional false, which selects
            // UpdateMultiToOneRegional below.
            wasMultiregional = oldDesignData != null && oldDesignData.BoardSplitLines != null && oldDesignData.BoardSplitLines.Count != 0;
            nowMultiregional = _boardContext.BoardData.BoardSplitLines != null && _boardContext.BoardData.BoardSplitLines.Count != 0;
            // With no stored design this counts as a first checkout, whatever the outline part
            // already holds.
            if (oldDesignData == null)
            {
                // first checkout
                processType = nowMultiregional ? ProcessType.CheckoutMultiRegional : ProcessType.CheckoutOneRegional;
            }
            else if (wasMultiregional == nowMultiregional)
            {
                // no switch between one and multiregion
                processType = nowMultiregional ? ProcessType.UpdateMultiregional : ProcessType.UpdateOneRegional;
            }
            else
            {
                // switched between one and multiregion
                processType = nowMultiregional ? ProcessType.UpdateOneToMultiRegional : ProcessType.UpdateMultiToOneRegional;
            }

            // find change of board outline.
            boardOutlineChangeItem = changesToApply.FirstOrDefault(c => c.ChangeType == DataChangeType.ShapeChanged3D);

            // When the old board had regions and the outline changes, component mates and then the
            // component sub-assemblies are removed before the board part is cleared and rebuilt.
            // Mates go first so they are gone before the assemblies they reference.
            if (wasMultiregional && boardOutlineChangeItem != null)
            {
                // Remove assembly mates of components
                MultiregionHelper.ProcessRemoveComponentAssemblyMates(_boardContext, changesToApply);

                // Remove components assemblies
                MultiregionHelper.ProcessRemoveComponentAssemblies(_boardContext, changesToApply);
            }

            // Apply board outline change if any.
            ProcessBoardOutlineChange();

            // After the new outline exists, split-line vertices are collected and component
            // sub-assemblies are added per region. The vertices are deleted again inside the bend
            // action below.
            if (nowMultiregional && boardOutlineChangeItem != null)
            {
                MultiregionHelper.CollectSplitLineVertices(_boardContext);
                MultiregionHelper.ProcessAddComponentAssemblies(_boardContext, changesToApply);
            }

            // Sorting runs after the outline step on purpose. It may replace
            // boardOutlineChangeItem, and its multi-region branch uses SwBoard.HoleCollector,
            // which ApplyBoardOutlineChange creates when it is missing.
            SortChanges(changesToApply, oldDesignData);

            // Hole features are suppressed while bends are built and unsuppressed as the last step
            // of the same hosted action.
            if (nowMultiregional && regionObjects != null)
            {
                // Add component assembly mates for split board.
                _boardContext.SwBoard.HoleCollector.ExecuteSupress(true);
                progressData?.Update("Process bending lines...", canCancel: true);
                // Bends, then the unfold anchored at the first region locked in 3D (or null if
                // none is), then component assembly mates, then removal of the temporary
                // split-line vertices; later steps depend on the geometry earlier steps create.
                SwHostingService.ExecuteAction(() =>
                {
                    MultiregionHelper.AddBends(_boardContext.BoardData, regionObjects, _errorHandlingService);
                    MultiregionHelper.InsertUnfold(_boardContext, regionObjects.FirstOrDefault(x => x.BoardRegion.IsLocked3d), true);
                    MultiregionHelper.ProcessAddComponentAssemblyMates(_boardContext, changesToApply);
                    MultiregionHelper.DeleteSplitLineVertices(_boardContext);
                    _boardContext.SwBoard.HoleCollector.ExecuteSupress(false);
                }, (ModelDoc2)_boardContext.Assembly);
            }
            
            // Copper comes first, then removal, placement and additions in ProcessObjectChanges.
            // Variants come last so their suppression and alternate components act on the
            // components inserted in the same call.
            MultiregionHelper.ProcessBeforeBends(() =>
            {
                // Phase 1 - Synchronize SolidWorks and board assembly states:
                // - Create missing parts
                // - Update changed parts
                // - Remove components
                ProcessCopperChanges();
                ProcessLayerStackChanges();
                ProcessObjectChanges();

                // process component variants
                ProcessComponentVariants();
            }, (ModelDoc2)_boardContext.BoardOutlinePart);
            // A final rebuild picks up everything inserted or modified above; the zoom only
            // adjusts the view.
            AssemblyDoc assembly = _boardContext.Assembly;
            if (assembly != null)
            {
                assembly.ForceRebuild();

                ((ModelDoc2)assembly).ViewZoomtofit2();
            }

        }

        /// <summary>
        /// Routes each change into the lists held in fields by ChangeType. Any failure is rethrown
        /// with the change type, object type and designator so the user can see which item broke.
        /// For a multi-region board with a stored design and an outline change, every hole and
        /// cutout is then queued again, because the board body they cut was rebuilt.
        /// </summary>
        private void SortChanges(IEnumerable<DesignChangeItem> changes, BoardDesignData oldDesignData)
        {
            // Organize changes to different lists to process it.
            foreach (var change in changes)
            {
                try
                {
                    // Both StateChanged and ShapeChanged3D bypass the sort helpers. The last
                    // ShapeChanged3D item wins here, although the outline was already processed
                    // with the first one.
                    switch (change.ChangeType)
                    {
                        case DataChangeType.PlacementChanged:
                            
                            SortPlacementChange(change);

                            break;

                        case DataChangeType.ShapeChanged:

                            SortShapeChange(change);

                            break;

                        case DataChangeType.PropertiesChanged:

                            SortPropertyChange(change);

                            break;

                        case DataChangeType.Added:

                            SortAddingChange(change);

                            break;

                        case DataChangeType.Removed:

                            SortRemovingChange(change);

                            break;

                        case DataChangeType.ShapeChanged3D:

                            boardOutlineChangeItem = change;

                            break;


                        case DataChangeType.StateChanged:

                            lockedStateChanges.Add(change);


                            break;

                        case DataChangeType.ComponentMove:

                            // ComponentMove is a move between board regions and is handled as
                            // removal plus re-insertion.
                            SortBoardRegionChange(change);
                            break;

                    }

                }
                catch (Exception e)
                {
                    // The original exception is kept as the inner exception.
                    throw new InformationMessageException("Exception preprocess design change: " + change.ChangeType.ToString() + " for " + change.ObjectType + " : " + change.ObjectDesignator, e);
                }
            }

            // Uses isMultiRegion from construction, not nowMultiregional, so this branch follows
            // the state of the board when the importer was created.
            if (oldDesignData != null && isMultiRegion)
            {
                // check if BoardOutline is changed
                bool boardOutlineChanged = changes.Any(x => x.ChangeType == DataChangeType.ShapeChanged3D);

                // Diffing the current board against an empty design makes every hole and cutout of
                // the current board show up as a change; only those two object types are kept.
                if (boardOutlineChanged)
                {
                    // add all splitter holes
                    var allChanges = _designChangeDetectionService.DetectDesignChanges(_boardContext.BoardData, new BoardDesignData(new List<BoardComponentType>(), new List<BoardHole>(), new List<BoardCutout>(), false, false))
                        .SelectMany(x => x.Changes)
                        .Where(x => x.ObjectType == DataChangeObjectType.BoardHole || x.ObjectType == DataChangeObjectType.BoardCutout);

                    // The hole collector is reset before the full set is queued, so
                    // AddAndUpdateHolesAndCutouts sees them as fresh additions on the rebuilt
                    // body.
                    _boardContext.SwBoard.HoleCollector.Reset(true);

                    // These items are appended to whatever SortAddingChange already queued, so one
                    // hole can appear twice in addedObjects.
                    foreach (var change in allChanges)
                    {
                        addedObjects.Add(change);
                    }
                }

            }
        }

        /// <summary>
        /// Property changes are kept regardless of object type; ApplyComponentTypePropertiesChange
        /// later ignores items without a BoardComponentType.
        /// </summary>
        private void SortPropertyChange(DesignChangeItem item)
        {
            this.propertiesChanged.Add(item);
        }
        
        /// <summary>
        /// For a component type shape change, every instance listed in
        /// AssociatedComponentDesignator is queued for removal and re-insertion. The change itself
        /// goes to shapeChanges so the part file is re-imported before the instances are added
        /// back. Variation and variant items are sent to modifiedVariants instead.
        /// </summary>
        private void SortComponentShapeChange(DesignChangeItem item)
        {
            // Check if variation is applied to component to modify corresponding configuration.
            if (item.ObjectType == DataChangeObjectType.ComponentVariation || item.ObjectType == DataChangeObjectType.BoardVariant)
            {
                // Variations are handled per configuration in ProcessComponentVariants, not by
                // re-importing instances here.
                modifiedVariants.Add(item);

                return;
            }
            
            // Find corresponding model and create or remove components
            string componentTypeId = item.ComponentId;
            // The type is looked up in the incoming design, so its Id keys addedConmponents the
            // same way SortAddingChange does.
            BoardComponentType componentType = _boardContext.BoardData.GetComponentTypeById(componentTypeId);

            // initialize container if not yet initialized
            if (!addedConmponents.ContainsKey(componentType.Id))
            {
                addedConmponents.Add(componentType.Id, new List<DesignChangeItem>());
            }

            // The list is shared with SortAddingChange and SortBoardRegionChange, so one
            // designator can be queued more than once; AddComponentsForComponentType skips
            // repeats.
            var changesList = addedConmponents[componentType.Id];

            // Remove and re-add each associated component.
            foreach (string removedDesignator in item.AssociatedComponentDesignator.Split(new[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Separators are semicolon and space with empty parts dropped, e.g. "R1;R2 R3"
                // yields R1, R2 and R3. A designator not found as a BoardComponent in the incoming
                // design is skipped.
                BoardComponent comp = _boardContext.BoardData.GetBoardObjectByDesignator(removedDesignator) as BoardComponent;

                if (comp == null)
                {
                    continue;
                }

                // A synthetic Removed item; ProcessRemoving matches it by ObjectDesignator and
                // ObjectType Component.
                this.removedObjects.Add(
                    new DesignChangeItem
                    {
                        ComponentId = comp.Id,
                        ObjectDesignator = removedDesignator,
                        BoardObject = comp,
                        ChangeType = DataChangeType.Removed,
                        ObjectType = DataChangeObjectType.Component,
                    });

                // A matching synthetic Added item; ApplyComponentAdditionChanges resolves the
                // designator again and inserts the instance with the new model.
                changesList.Add(new DesignChangeItem
                {
                    ComponentId = comp.Id,
                    ObjectType = DataChangeObjectType.Component,
                    BoardObject = comp,
                    ObjectDesignator = removedDesignator,
                    ChangeType = DataChangeType.Added,
                });
            }

            // The shape change goes in only after its instances are queued.
            this.shapeChanges.Add(item);
        }

        /// <summary>
        /// Splits a shape change by object type. Holes, cutouts and copper objects are replaced:
        /// queued for both removal and addition, with removal processed first. Board region,
        /// outline, electrical component and any unknown types are ignored here.
        /// </summary>
        private void SortShapeChange(DesignChangeItem item)
        {
            switch (item.ObjectType)
            {
                case DataChangeObjectType.ComponentType:
                case DataChangeObjectType.ComponentVariation:

                    SortComponentShapeChange(item);

                    break;

                case DataChangeObjectType.BoardHole:
                case DataChangeObjectType.BoardCutout:

                    // The item gets the object from the incoming design, matched by designator and
                    // UniqueID, so the re-added feature uses the new geometry.
                    item.BoardObject = _boardContext.BoardData.GetBoardObjectByDesignator(item.ObjectDesignator, item.UniqueID);

                    // Holes and cutouts go to both lists; ProcessRemoving drops the old feature
                    // before AddAndUpdateHolesAndCutouts creates the new one.
                    SortAddingChange(item);
                    SortRemovingChange(item);

                    break;

                case DataChangeObjectType.CopperLayer:
                case DataChangeObjectType.CopperModel:
                case DataChangeObjectType.CopperModelDecal:

                    // Copper items bypass the sort helpers but land in the same two lists;
                    // UpdateCopper3DModelsAndDecals filters them back out by type.
                    removedObjects.Add(item);
                    addedObjects.Add(item);

                    break;

                case DataChangeObjectType.BoardRegion:
                case DataChangeObjectType.BoardOutline:
                case DataChangeObjectType.ElectricalComponent:
                default:
                    break;
            }
        }

        /// <summary>
        /// Queues deletions. Components, holes, cutouts and copper objects go to removedObjects and
        /// variant items to modifiedVariants. Removed component types, regions and outlines are
        /// ignored here; component type removal reaches the assembly only through the component
        /// items of its instances.
        /// </summary>
        private void SortRemovingChange(DesignChangeItem item)
        {
            switch (item.ObjectType)
            {
                case DataChangeObjectType.Component:
                case DataChangeObjectType.BoardHole:
                case DataChangeObjectType.BoardCutout:
                case DataChangeObjectType.CopperLayer:
                case DataChangeObjectType.CopperModel:
                case DataChangeObjectType.CopperModelDecal:
                    
                    removedObjects.Add(item);
                    break;

                case DataChangeObjectType.ComponentVariation:
                case DataChangeObjectType.BoardVariant:

                    modifiedVariants.Add(item);

                    break;

                case DataChangeObjectType.BoardRegion:
                case DataChangeObjectType.BoardOutline:
                case DataChangeObjectType.ElectricalComponent:
                case DataChangeObjectType.ComponentType:
                default:

                    break;
            }
        }

        /// <summary>
        /// Queues insertions. Components are grouped under their component type id from the
        /// incoming design, and a designator that no longer resolves is dropped. Holes, cutouts and
        /// copper objects go to addedObjects and variant items to modifiedVariants.
        /// </summary>
        private void SortAddingChange(DesignChangeItem item)
        {
            switch (item.ObjectType)
            {
                case DataChangeObjectType.Component:

                    // Looked up by designator only, without UniqueID, unlike holes and cutouts in
                    // SortShapeChange.
                    var comp = _boardContext.BoardData.GetBoardObjectByDesignator(item.ObjectDesignator) as BoardComponent;

                    if (comp == null)
                    {
                        break;
                    }

                    // initialize container if not yet initialized
                    if (addedConmponents.ContainsKey(comp.ComponentType.Id))
                    {
                        // Appending to an existing key keeps all instances of a type in one batch,
                        // so the part file is checked and imported once per type.
                        addedConmponents[comp.ComponentType.Id].Add(item);
                    }
                    else
                    {
                        addedConmponents.Add(comp.ComponentType.Id, new List<DesignChangeItem> { item });
                    }

                    break;

                case DataChangeObjectType.ComponentVariation:
                case DataChangeObjectType.BoardVariant:

                    modifiedVariants.Add(item);

                    break;

                // These are consumed later by the hole collector and by the copper update steps.
                case DataChangeObjectType.BoardHole:
                case DataChangeObjectType.BoardCutout:
                case DataChangeObjectType.CopperLayer:
                case DataChangeObjectType.CopperModel:
                case DataChangeObjectType.CopperModelDecal:

                    addedObjects.Add(item);
                    break;

                case DataChangeObjectType.BoardRegion:
                case DataChangeObjectType.BoardOutline:
                case DataChangeObjectType.ElectricalComponent:
                case DataChangeObjectType.ComponentType:
                default:

                    break;
            }
        }

        /// <summary>
        /// Queues moves. Component moves go to relocatedObjects and are applied as transforms. A
        /// hole is re-fetched from the incoming design but keeps the MultiHoleSketchId of the
        /// object the item carried. Cutouts and copper layers are replaced rather than moved, and
        /// copper model or decal moves are ignored.
        /// </summary>
        private void SortPlacementChange(DesignChangeItem item)
        {
            switch (item.ObjectType)
            {
                case DataChangeObjectType.Component:

                    relocatedObjects.Add(item);

                    break;

                case DataChangeObjectType.ComponentVariation:
                case DataChangeObjectType.BoardVariant:

                    modifiedVariants.Add(item);

                    break;

                case DataChangeObjectType.BoardHole:

                    // Keeps the object the item held before it is replaced, so its sketch id can
                    // be carried over.
                    var hole = item.BoardObject as BoardHole;

                    // The object is matched by designator and UniqueID, which is how several holes
                    // sharing a designator are told apart.
                    item.BoardObject = _boardContext.BoardData.GetBoardObjectByDesignator(item.ObjectDesignator, item.UniqueID);

                    ((BoardHole)item.BoardObject).MultiHoleSketchId = hole.MultiHoleSketchId;

                    relocatedObjects.Add(item);

                    break;

                case DataChangeObjectType.BoardCutout:
                case DataChangeObjectType.CopperLayer:

                    // Cutouts and copper layers are matched by designator only and then re-created
                    // through the add and remove lists.
                    item.BoardObject = _boardContext.BoardData.GetBoardObjectByDesignator(item.ObjectDesignator);
                    
                    SortAddingChange(item);
                    SortRemovingChange(item);
                    break;

                case DataChangeObjectType.BoardRegion:
                case DataChangeObjectType.BoardOutline:
                case DataChangeObjectType.ElectricalComponent:
                case DataChangeObjectType.ComponentType:
                case DataChangeObjectType.CopperModel:
                case DataChangeObjectType.CopperModelDecal:
                default:

                    break;
            }
        }

        /// <summary>
        /// Handles a component moving to another board region: it is removed and queued for
        /// insertion under its component type, so it lands in the assembly of its new region. Items
        /// for the same designator that were already sorted are dropped, because the re-insertion
        /// uses current data anyway. Items for it that come later in the sequence are still queued,
        /// and other object types are ignored.
        /// </summary>
        private void SortBoardRegionChange(DesignChangeItem item)
        {
            switch (item.ObjectType)
            {
                case DataChangeObjectType.Component:

                    // Queued for removal even when the designator no longer resolves, in which
                    // case it is not re-added.
                    removedObjects.Add(item);

                    // Resolved in the incoming design, whose BoardRegionName decides the target
                    // assembly at insertion.
                    BoardComponent comp = _boardContext.BoardData.GetBoardObjectByDesignator(item.ObjectDesignator) as BoardComponent;

                    if (comp != null)
                    {
                        // initialize container if not yet initialized
                        if (addedConmponents.ContainsKey(comp.ComponentType.Id))
                        {
                            addedConmponents[comp.ComponentType.Id].Add(item);
                        }
                        else
                        {
                            addedConmponents.Add(comp.ComponentType.Id, new List<DesignChangeItem> { item });
                        }
                    }

                    // delete all changes for these components
                    shapeChanges.RemoveAll(x => x.ObjectDesignator == item.ObjectDesignator);
                    // RemoveAll matches by designator only, so shape changes for a component type
                    // with the same designator string would also be dropped.
                    relocatedObjects.RemoveAll(x => x.ObjectDesignator == item.ObjectDesignator);
                    propertiesChanged.RemoveAll(x => x.ObjectDesignator == item.ObjectDesignator);


                    break;
            }
        }

        #endregion

        #region Apply changes

        /// <summary>
        /// Runs the copper update between two progress messages; the progress count is advanced
        /// even when the update throws.
        /// </summary>
        private void ProcessCopperChanges()
        {
            progressData?.Update("Applying Changes: Process copper change...", canCancel: true);

            try
            {
                UpdateCopperLayers();
            }
            finally
            {
                progressData?.IncProgress();
            }
        }

        /// <summary>
        /// The name comes from the model display name with illegal path characters removed, e.g. a
        /// model named "L1" gives "L1.sldprt". Decals pass their own extension instead.
        /// </summary>
        private string GetCopperLayerModelFileName(Board3dBodyModelData model, string ext = ".sldprt")
        {
            string baseFilename = model.ModelDisplayName;
            return SwDesignUtils.RemoveIllegalPathChars(baseFilename) + ext;
        }

        /// <summary>
        /// A lazy iterator that does nothing until the caller enumerates it. Decal models on the
        /// top or bottom layer are copied into the parts folder and projected onto the board faces
        /// as decals. Any other model is imported into a part, and its path is yielded for
        /// insertion into the assembly. The layer entry in the outline part storage is written only
        /// after the last model has been enumerated.
        /// </summary>
        private IEnumerable<string> AddCopperLayerDecals(BoardCopperLayer layer, List<DesignChangeItem> addedObjects, bool final, bool anyRemoved)
        {
            // decal_count counts every decal model of the layer, so the final rebuild flag is
            // passed only with the last one.
            var models = layer.Models.Where(x => x.IsDecalModel()).ToList();
            int decal_count = models.Count();
            int decal_model_index = 1;
            // Iterates all models, decal and non-decal, in layer order; decal_model_index advances
            // only for decal models.
            foreach (Board3dBodyModelData model in layer.Models)
            {
                if (model.IsDecalModel())
                {
                    // Decal models on inner layers are neither applied nor yielded; they only
                    // advance the index.
                    if (layer.IsTopLayer() || layer.IsBottomLayer())
                    {
                        var decal_added = addedObjects.FirstOrDefault(x => x.ObjectDesignator == model.ModelDisplayName && x.ObjectType == DataChangeObjectType.CopperModel);

                        string decal_filepath = Path.Combine(_boardContext.PartsFolderPath, GetCopperLayerModelFileName(model, model.ModelFileExtension));

                        // A decal counts as added when the model itself or its whole layer was
                        // added; either way it is copied and placed on every board face found.
                        bool decalModelAdded = decal_added != null || addedObjects.Any(x => x.ObjectType == DataChangeObjectType.CopperLayer && x.ObjectDesignator == layer.Name); // model added, place on all beds.
                        // Decals are re-applied only when something was added or when
                        // RemoveCopperLayerDecalModels deleted the existing decals; otherwise the
                        // ones already on the part stay. A decal skipped here also skips the index
                        // increment at the end of this branch.
                        if (!anyRemoved && !decalModelAdded)
                            continue;

                        // find decal bind 
                        int start = 10;
                        int end = 90;
                        int bindex = -1;
                        string folder = Path.GetDirectoryName(decal_filepath);
                        string filename = Path.GetFileName(decal_filepath);
                        // Probes indices 10 through 89, replacing the first eight characters of
                        // the file name with "DECAL_<n>". Example: DECAL_10 and DECAL_11 variants
                        // exist. If the model was added, both files and their PNGs are deleted and
                        // bindex becomes 12. If it was not added, nothing is deleted and bindex is
                        // 11, so the existing file is reused.
                        for (; start < end; start += 1)
                        {
                            decal_filepath = Path.Combine(folder, "DECAL_" + start.ToString() + filename.Remove(0, 8));
                            if (File.Exists(decal_filepath))
                            {
                                if (decalModelAdded)
                                {
                                    File.Delete(decal_filepath);
                                    string decal_filepath_png = Path.ChangeExtension(decal_filepath, "png");
                                    if (File.Exists(decal_filepath_png))
                                    {
                                        File.Delete(decal_filepath_png);
                                    }
                                }
                                // bindex keeps only the last index found, so the new copy goes one
                                // past the highest existing slot.
                                bindex = start + (decalModelAdded ? 1 : 0);
                            }
                        }

                        // With no existing file in the probed range, slot 40 is used.
                        if (bindex < 0)
                        {
                            bindex = 40;
                        }
                        // The final target path, built with the same prefix scheme as the probe.
                        decal_filepath = Path.Combine(folder, "DECAL_" + bindex.ToString() + filename.Remove(0, 8));

                        if (decalModelAdded)
                        {
                            // Only an added model overwrites the target; a re-applied decal uses
                            // the file already in the parts folder.
                            File.Copy(model.ModelFilePath, decal_filepath, overwrite: true);
                        }

                        // The rebuild flag is true only for the last decal model of the last layer
                        // that has decals, so all decals are in place before the single rebuild.
                        ApplyLayerDecalModel(model, decal_filepath, layer, final && decal_model_index == decal_count);

                        if (decalModelAdded)
                        {
                            // store info in doc
                            AddModelToDocStorage(_boardContext.BoardOutlinePart as ModelDoc2, layer, model, "png");
                        }
                    }

                    // Kept in step with decal_count so the final flag lines up with the last decal
                    // model.
                    decal_model_index++;
                }
                else
                {
                    // Non-decal models go to the parts folder under the file name from
                    // GetCopperLayerModelFileName.
                    string component_model_filepath = Path.Combine(_boardContext.PartsFolderPath, GetCopperLayerModelFileName(model));

                    // verify 3d model file is open (e.g. from previous import which timed out)
                    if (File.Exists(component_model_filepath))
                    {
                        // A document with that file name still open in SolidWorks is closed first,
                        // so the file can be inspected and, if needed, overwritten.
                        SwHostingService.SwHostApp.CloseDoc(Path.GetFileName(component_model_filepath));
                    }

                    // Despite the name, at this point the flag only means the file exists; the
                    // property check below decides whether it is usable.
                    bool exists_and_nonempty = File.Exists(component_model_filepath);
                    if (exists_and_nonempty)
                    {
                        // check for meaningful content (avoid us failing to open SOLIDWORKS doc handle that is reserved from before during closing)
                        using (ISolidDMDocument document = SolidDocManager.DMApp.GetDocument(component_model_filepath))
                        {
                            // A file whose Document Manager properties are empty is treated as
                            // unusable and imported again.
                            if (1 > document.GetProperties().Length)
                            {
                                exists_and_nonempty = false; // we can reimport
                            }
                        }
                    }

                    if (!exists_and_nonempty)
                    {
                        // If the import returns no part, the model is skipped and no path is
                        // yielded for it.
                        PartDoc outPart = SwParts.Import3dModelIntoPart(model, component_model_filepath, swSaveAsmAsPartOptions_e.swSaveAsmAsPart_AllComponents, null, 0);

                        if (outPart == null)
                        {
                            continue;
                        }

                        // set a custom meta data field
                        ModelDoc2 partModelDoc = (ModelDoc2) outPart;
                        // Tags the part so it can be recognised as a copper layer part by its
                        // custom property.
                        SwDocumentService.SetDocumentCustomProperty(partModelDoc, "Mechatronic Part Type", "CopperLayer");

                        // save
                        partModelDoc.SaveAs(component_model_filepath);
                    }

                    // Both reused and newly imported files are yielded, so the caller inserts a
                    // component for every non-decal model of the layer.
                    yield return component_model_filepath;
                }
            }

            // Called with a null model, this only creates the layer entry or updates its thickness
            // in the outline part storage.
            AddModelToDocStorage(_boardContext.BoardOutlinePart as ModelDoc2, layer, null, "");
        }
        
        /// <summary>
        /// Copper objects that feed the parametric copper path; plain CopperModel items are left to
        /// the 3D model and decal path.
        /// </summary>
        private static bool IsCopperObj(DataChangeObjectType objType)
        {
            return objType == DataChangeObjectType.CopperLayer || objType == DataChangeObjectType.CopperModelDecal;
        }

        //Now we only modify copper layers.
        private void RemoveCopperParametricLayers(List<BoardCopperLayer> oldCopperLayers, ModelDoc2 rootAssembly, string mainAsmTitle)
        {
            // For each layer of the stored design that has a removal item for its first model (as
            // a decal) or for the layer itself, every Copper_Layer_<name> component in the root
            // assembly is deleted. Layers without models are skipped.
            foreach (var layer in oldCopperLayers)
            {
                var layerModel = layer.Models.FirstOrDefault();
                if (layerModel == null)
                {
                    continue;
                }
                // A layer matches on either its first model's display name with type
                // CopperModelDecal or its own name with type CopperLayer.
                var item = removedObjects.FirstOrDefault(x => (x.ObjectDesignator == layerModel.ModelDisplayName && x.ObjectType == DataChangeObjectType.CopperModelDecal) || (x.ObjectDesignator == layer.Name && x.ObjectType == DataChangeObjectType.CopperLayer));
                if (item == null)
                {
                    continue;
                }
                // Components are found by the file name prefix set in AddCopperGeometryLayer, not
                // by stored references.
                IEnumerable<Component2> copperComps = AllCopperComponents(_boardContext.Assembly, layer.Name);
                foreach (var comp in copperComps)
                {
                    ModelDoc2 partModel = comp.GetModelDoc2() as ModelDoc2;
                    // The part is saved before deletion so its pending edits are written before
                    // the document is closed below.
                    partModel.Save2(true);
                    string partPath = partModel.GetPathName();
                    // Selection strings have the form "<component name>@<assembly title>", which
                    // SelectByID2 expects for top-level components.
                    string comp_reference = comp.Name + "@" + mainAsmTitle;
                    if (rootAssembly.Extension.SelectByID2(comp_reference, "COMPONENT", 0, 0, 0, false, 0, null, 0))
                        rootAssembly.Extension.DeleteSelection2((int)(swDeleteSelectionOptions_e.swDelete_Absorbed | swDeleteSelectionOptions_e.swDelete_Children));
                    SwHostingService.SwHostApp.CloseDoc(partPath);
                }
            }
        }

        /// <summary>
        /// True when the layer was added as a whole, or when its model display name was added as a
        /// copper decal; an empty display name only allows the first check.
        /// </summary>
        private bool IsExistAddCopperChangeItemForLayer(string copperLayerName, string layerModelDisplayName)
        {
            var item = addedObjects.FirstOrDefault(x => x.ObjectDesignator == copperLayerName && x.ObjectType == DataChangeObjectType.CopperLayer);
            if (item != null)
            {
                return true;
            }
            if (string.IsNullOrEmpty(layerModelDisplayName))
            {
                return false;
            }
            item = addedObjects.FirstOrDefault(x => x.ObjectDesignator == layerModelDisplayName && x.ObjectType == DataChangeObjectType.CopperModelDecal);
            return item != null;
        }

        // if exist return AssemblyDoc, else create a new one
        private AssemblyDoc RetrieveCopperLayerSubAssembly(string asmFileName)
        {
            // A sub-assembly already in the session is reopened silently if it has no live
            // document, then emptied of all components so it can be refilled. Otherwise a new
            // assembly is created and saved under the given path. Either failure to create or save
            // throws.
            AssemblyDoc subAssembly = (AssemblyDoc)SwHostingService.FindDocumentInSessionDocuments(asmFileName);
            if (subAssembly != null)
            {
                // A session entry without a live document handle is reopened before its components
                // are read.
                if (SwHostingService.SwHostApp.DocumentByName(asmFileName)?.UnsafeObject == null)
                {
                    _ = SwHostingService.SwHostApp.OpenDoc(asmFileName, (int)swDocumentTypes_e.swDocASSEMBLY, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "");
                }
                
                // Every top-level component is removed, so rebuilt layers never keep parts from
                // the previous run.
                SwComponents.RemoveSwComponentsFromAssembly(subAssembly, (subAssembly.GetComponents(true) as object[]).Select(c => (Component2)c).ToArray());
            }
            else
            {
                // New sub-assemblies are created with feature tree and graphics updates turned
                // off.
                subAssembly = CreateAssembly();
                if (subAssembly == null)
                {
                    throw new InformationMessageException("Can't create copper layer subassembly");
                }
                if (!(subAssembly as ModelDoc2).SaveAs(asmFileName))
                {
                    throw new InformationMessageException("Can't create copper layer subassembly with name: " + asmFileName);
                }
            }
            return subAssembly;
        }

        // if exist return PartDoc, else create a new one
        private PartDoc RetrieveCopperLayerPart(string partFileName)
        {
            // A part already in the session is opened if needed, activated, and stripped of all
            // its "Extrusion" features, then saved silently, so AddCopperLayerPart3 extrudes into
            // a clean part. Otherwise a hidden new part is created and saved, and failure throws.
            PartDoc partModel = (PartDoc)SwHostingService.FindDocumentInSessionDocuments(partFileName);
            if (partModel != null)
            {
                ModelDoc2 modelDoc = SwHostingService.SwHostApp.DocumentByName(partFileName)?.UnsafeObject;
                if (modelDoc == null)
                {
                    modelDoc = (ModelDoc2)SwHostingService.SwHostApp.OpenDoc(partFileName, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "");
                }
                // The part is activated because feature selection and deletion act on the active
                // document.
                SwHostingService.SwHostApp.ActivateDoc(partFileName);
                modelDoc.FeatureManager.EnableFeatureTreeWindow = true;
                modelDoc.FeatureManager.EnableFeatureTree = true;
                // Only features whose type name is exactly "Extrusion" are deleted, together with
                // their absorbed and child features.
                IEnumerable<Feature> extrusionFeat = SwDocFeatures.GetDocumentFeatures(modelDoc).Where(x => x.GetTypeName2() == "Extrusion");
                modelDoc.ClearSelection2(true);
                foreach (var feat in extrusionFeat)
                {
                    _ = feat.Select2(true, -1);
                }
                // Deletes every selected extrusion together with the sketches it absorbs.
                modelDoc.Extension.DeleteSelection2((int)(swDeleteSelectionOptions_e.swDelete_Absorbed | swDeleteSelectionOptions_e.swDelete_Children));
                int err = 0, war = 0;
                modelDoc.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref war);//save
            }
            else
            {
                // New parts come from CreatePart, hidden and with sketch auto-solve off.
                partModel = CreatePart();
                if (partModel == null)
                {
                    throw new InformationMessageException("Can't create copper layer sub part");
                }
                if (!(partModel as ModelDoc2).SaveAs(partFileName))
                {
                    throw new InformationMessageException("Can't create copper layer sub part with name: " + partFileName);
                }
            }
            return partModel;
        }

        // Make a copper parametric geometry part.
        private string MakeCopperLayerGeometryPart(List<GeometryDrawing> body, BoardCopperLayer copperLayer, string projName, int modelIndex)//Along with a definition of material
        {
            // Example: layer "L1", project "P", index 2 gives "L1_P_2.sldprt" in the board folder;
            // the index keeps each SVG body in its own part.
            string partName = string.Format("{0}_{1}_{2}", copperLayer.Name, projName, modelIndex);
            string copperPartPath = Path.Combine(_boardContext.BoardFolderPath, partName + ".sldprt");
            // Reuses and clears an existing part of that name, or creates one.
            PartDoc partModel = RetrieveCopperLayerPart(copperPartPath);
            AddCopperLayerPart3(partName, partModel, body, 0, copperLayer.Thickness);
            // The fixed copper appearance, turned into SolidWorks material property values on the
            // next line.
            var color = SwMaterialUtil.GetColorFromRGB(0x50C0E0);//Color RGB value of sw
            double[] materialsProps = SwMaterialUtil.MaterialPropertyValuesToArray(color.R, color.G, color.B, 1, 1, 0.01, 0.01, 0, 0);//Material attributes mapping of Sw
            partModel.MaterialPropertyValues = materialsProps;

            ModelDoc2 modelDoc = partModel as ModelDoc2;
            modelDoc.FeatureManager.EnableFeatureTreeWindow = true;
            modelDoc.FeatureManager.EnableFeatureTree = true;
            int err = 0, war = 0;
            modelDoc.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref war);
            return copperPartPath;
        }

        /// <summary>
        /// Builds one suppressed sub-assembly per true copper layer that has an SVG first model and
        /// an add item. Each SVG body becomes its own extruded part inside the sub-assembly. The
        /// sub-assembly is added to the main assembly, named after the layer, offset by the
        /// negative design coordinate translation and raised by layerZOffset. Any failed
        /// precondition returns without changes.
        /// </summary>
        private void AddCopperGeometryLayer(BoardLayer layer, List<BoardCopperLayer> newCopperLayers, int layerZOffset, string projName)
        {
            // Stack layers and copper layers are matched by PlatformLayerID; a stack layer without
            // a true copper counterpart is skipped.
            BoardCopperLayer copperLayer = newCopperLayers.Where(cl => cl.PlatformLayerID == layer.PlatformLayerID).FirstOrDefault();
            if (copperLayer == null || !copperLayer.IsTrueCopper())
            {
                return;
            }
            Board3dBodyModelData copperModel = copperLayer.Models.FirstOrDefault();
            if (copperModel == null || BoardBodyModelType.SVG != copperModel.ModelType())
            {
                return;
            }
            // Layers with nothing added are left as they are, even though the loop visits every
            // stack layer.
            if (!IsExistAddCopperChangeItemForLayer(copperLayer.Name, copperModel.ModelDisplayName))
            {
                return;
            }

            var svgModel = SVGModelFactory.LoadSVGModel(copperModel.ModelFilePath);
            if (svgModel == null || !svgModel.Geometry.Any())
            {
                return;
            }

            // The file name starts with "Copper_Layer_", which is the prefix AllCopperComponents
            // and RemoveCopperParametricLayers search for.
            string copperAsmPath = Path.Combine(this._boardContext.BoardFolderPath, $"Copper_Layer_{copperLayer.Name}{projName}.sldasm");//Create a sub assembly.
            AssemblyDoc copperAsmPart = RetrieveCopperLayerSubAssembly(copperAsmPath);

            int modelIndex = 0;
            // ToArray forces the Select at once, so modelIndex runs 0, 1, 2 in geometry order and
            // each body gets a distinct part name.
            string[] copperPartPathes = svgModel.Geometry.Select(body => MakeCopperLayerGeometryPart(body, copperLayer, projName, modelIndex++)).ToArray();

            SwHostingService.SwHostApp.ActivateDoc(copperAsmPath);
            (copperAsmPart as ModelDoc2).FeatureManager.EnableFeatureTreeWindow = true;
            (copperAsmPart as ModelDoc2).FeatureManager.EnableFeatureTree = true;
            foreach (string path in copperPartPathes)
            {
                // Parts are placed at the sub-assembly origin with an identity translation, then
                // closed.
                Component2 ext = copperAsmPart.AddComponent5(path, 0, "", false, "", 0, 0, 0);//Add part to sub assembly.
                ext.Transform2 = SwTransform.GetTransformMatrix(new SwWorldTransform { TranslationX = 0d, TranslationY = 0d, TranslationZ = 0d });
                SwHostingService.SwHostApp.CloseDoc(path);
            }

            // store layer info to sub-assembly
            AddModelToDocStorage(copperAsmPart as ModelDoc2, copperLayer, copperModel, "svg");

            ModelDoc2 assemblyModel = copperAsmPart as ModelDoc2;
            int err = 0, war = 0;
            assemblyModel.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref err, ref war);

            // The sub-assembly is added to the main assembly only after it has been saved.
            Component2 assemblyComponent = _boardContext.Assembly.AddComponent5(copperAsmPath, 0, "", false, "", 0, 0, 0);//Add sub assembly to main assembly.
            assemblyComponent.Select4(false, null, false);
            assemblyComponent.Name2 = copperLayer.Name;
            // Converted from PCB units; the negation below moves the layer back from the design
            // coordinate translation.
            double tx = SwUnitConverter.PcbToSw.Invoke(_boardContext.BoardData.CoordinateSystemTranslation.X);
            double ty = SwUnitConverter.PcbToSw.Invoke(_boardContext.BoardData.CoordinateSystemTranslation.Y);
            double tz = SwUnitConverter.PcbToSw.Invoke(_boardContext.BoardData.CoordinateSystemTranslation.Z);
            // Z is the negative design translation plus this layer's offset, so layers stack in
            // board order.
            assemblyComponent.Transform2 = SwTransform.GetTransformMatrix(new SwWorldTransform { TranslationX = -tx, TranslationY = -ty, TranslationZ = -tz + SwUnitConverter.PcbToSw.Invoke(layerZOffset) });
            // Left suppressed here; UpdateCopperParametricShapes unsuppresses every copper
            // sub-assembly after all layers are built.
            assemblyComponent.SetSuppression((int)swComponentSuppressionState_e.swComponentSuppressed);
            SwHostingService.SwHostApp.CloseDoc(copperAsmPath);
        }
        
        /// <summary>
        /// Walks the layer stack from the top, computing each layer's Z offset as the total
        /// thickness of the layers below it. Every layer with added copper is rebuilt, then all
        /// copper sub-assemblies are unsuppressed.
        /// </summary>
        private void UpdateCopperParametricShapes()
        {
            ModelDoc2 rootAssembly = _boardContext.Assembly as ModelDoc2;
            Path.GetFileNameWithoutExtension(rootAssembly.GetTitle());

            List<BoardLayer> boardLayers = _boardContext.BoardData.BoardLayers;
            List<BoardCopperLayer> newCopperLayers = _boardContext.BoardData.CopperLayers;
            string projName = _boardContext.Configuration.Project.Name;
            // Example: thicknesses 35, 1500, 35 sum to 1570; the loop gives offsets 1535, 35 and 0
            // in that order.
            int totalHeight = boardLayers.Sum(x => x.Thickness);
            int i = 0;
            foreach (BoardLayer lay in boardLayers)
            {
                // Indexing boardLayers[i] alongside the foreach reads the same layer as lay.
                totalHeight -= boardLayers[i].Thickness;
                i++;
                AddCopperGeometryLayer(lay, newCopperLayers, totalHeight, projName);
            }

            // Unsuppressing comes last, after all copper sub-assemblies exist.
            ChangeSuppressionStatus(AllCopperComponents(_boardContext.Assembly), /*suppress=*/false, rootAssembly);
        }

        /// <summary>
        /// Matches top-level components whose file name starts with "Copper_Layer_" plus the given
        /// layer name, ignoring case. With the default empty name, every copper sub-assembly
        /// matches.
        /// </summary>
        private static IEnumerable<Component2> AllCopperComponents(AssemblyDoc assembly, string layerName = "")
        {
            return (assembly.GetComponents(true) as object[]).Select(o => o as Component2).Where(
                c => Path.GetFileName(c.GetPathName()).StartsWith("Copper_Layer_" + layerName, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Sets each component to suppressed or fully resolved and skips those already in the
        /// target state. Envelope components also get their configuration properties set through a
        /// selection on the given assembly.
        /// </summary>
        private static void ChangeSuppressionStatus(IEnumerable<Component2> comps, bool suppress, ModelDoc2 assembly)
        {
            foreach (var comp in comps)
            {
                // The XOR is true when the current state differs from the target. Example: a
                // suppressed component with suppress false gives true ^ false, so it is resolved;
                // with suppress true it gives false and is skipped.
                if (comp.GetSuppression() == (int)swComponentSuppressionState_e.swComponentSuppressed
                    ^  suppress)//This is an XOR operation. The component needs to be resolved or suppressed.
                {
                    int msg = suppress ? (int)swComponentSuppressionState_e.swComponentSuppressed : (int)swComponentSuppressionState_e.swComponentFullyResolved;
                    comp.SetSuppression(msg);
                    // Envelopes are selected as "<name>@<assembly title without extension>" before
                    // their properties are applied.
                    if (comp.IsEnvelope())
                    {
                        string comp_envelope_str = Path.GetFileNameWithoutExtension(assembly.GetTitle());//envelope
                        string comp_reference = comp.Name + "@" + comp_envelope_str;
                        if (assembly.Extension.SelectByID2(comp_reference, "COMPONENT", 0, 0, 0, false, 0, null, 0))
                            (assembly as AssemblyDoc).CompConfigProperties4(msg, (int)swComponentSolvingOption_e.swComponentRigidSolving, true, false, "", false);
                    }

                }
            }
        }

        /// <summary>
        /// Copper 3D models and decals are always updated. The parametric copper layers are rebuilt
        /// only when copper collaboration is enabled: first removed layers, then added ones or all
        /// when the thickness changed.
        /// </summary>
        private void UpdateCopperLayers()
        {
            UpdateCopper3DModelsAndDecals();

            // The parametric path runs only with this setting; decals and imported copper models
            // above run either way.
            if (_settingsService.EnableCopperCollaboration)
            {
                ModelDoc2 assemblyModel = (_boardContext.Assembly) as ModelDoc2;
                string mainAsmTitle = Path.GetFileNameWithoutExtension(assemblyModel.GetTitle());

                // CopperModel removals are handled by the decal path and are excluded here.
                IEnumerable<DesignChangeItem> removedShape = removedObjects.Where(x => IsCopperObj(x.ObjectType));
                List<BoardCopperLayer> oldCopperLayers = _boardContext.Configuration.CurrentDesign?.CopperLayers;
                if (oldCopperLayers != null && removedShape.Any())
                {
                    RemoveCopperParametricLayers(oldCopperLayers, assemblyModel, mainAsmTitle);
                }

                IEnumerable<DesignChangeItem> addedShape = addedObjects.Where(x => IsCopperObj(x.ObjectType));
                // A thickness change rebuilds every parametric layer, even with no copper item
                // added.
                if (boardThicknessChanged || addedShape.Any())
                {
                    SwHostingService.ExecuteAction(UpdateCopperParametricShapes, assemblyModel);
                }
            }
        }

        /// <summary>
        /// Updates imported copper models and decals. Decals of stored layers with removed models
        /// are deleted first, then every layer of the incoming design is walked to apply decals and
        /// collect model part paths. Those parts are inserted in one AddComponents3 call at the
        /// board origin, each tagged with its layer name. It returns at once when no copper item
        /// was added or removed.
        /// </summary>
        private void UpdateCopper3DModelsAndDecals()
        {
            // only cache changes which could affect the copper and skip the rest
            // which saves a lot of time with massive finer grain data changes
            List<DesignChangeItem> copperAdded = addedObjects.Where(x => new HashSet<DataChangeObjectType> { DataChangeObjectType.CopperLayer, DataChangeObjectType.CopperModel, DataChangeObjectType.CopperModelDecal }.Contains(x.ObjectType)).ToList();
            List<DesignChangeItem> copperRemoved = removedObjects.Where(x => new HashSet<DataChangeObjectType> { DataChangeObjectType.CopperLayer, DataChangeObjectType.CopperModel, DataChangeObjectType.CopperModelDecal }.Contains(x.ObjectType)).ToList();

            // Without copper items in either list, the whole copper pass is skipped.
            if (copperRemoved.Count < 1 && copperAdded.Count < 1)
            {
                return; // entirely unrelated to copper, skip all copper post processing
            }

            List<Tuple<string, double[], string>> layerModelSet = new List<Tuple<string, double[], string>>();
            // Stored layers are used for removal and incoming layers for addition; either may be
            // null.
            List<BoardCopperLayer> oldCopperLayers = _boardContext.Configuration?.CurrentDesign?.CopperLayers;
            List<BoardCopperLayer> newCopperLayers = _boardContext.BoardData?.CopperLayers;
            bool anyRemoved = false;
            if (oldCopperLayers != null)
            {
                foreach (var layer in oldCopperLayers)
                {
                    // The call sits on the left of || so every stored layer is processed; with the
                    // flag first, layers after the first hit would be skipped.
                    anyRemoved = RemoveCopperLayerDecalModels(layer, copperRemoved) || anyRemoved;
                }
            }

            if (newCopperLayers == null)
                return;

            // filter unnecessary iterations for copper decal addition if we only add or remove other objects, or a layer between decal layers
            int lastCopperDecalLayer = -1;
            // A 1-based position of the last incoming layer with a decal model. Example: top
            // decal, inner without, bottom decal gives 3. It stays -1 when no layer has one.
            int layerIndex = 1;
            foreach (BoardCopperLayer layer in newCopperLayers)
            {
                if (layer.Models.Any(x => x.IsDecalModel()))
                {
                    lastCopperDecalLayer = layerIndex;
                }
                layerIndex++;
            }

            // Counting restarts at 1 so it matches the positions set above.
            layerIndex = 1;
            foreach (BoardCopperLayer layer in newCopperLayers)
            {
                // retrieve decals from layer (if any)
                IEnumerable<string> dependentModelPathes = AddCopperLayerDecals(layer, addedObjects, layerIndex == lastCopperDecalLayer, anyRemoved);
                // Enumerating here runs the lazy AddCopperLayerDecals body, including its file
                // copies and decal creation.
                foreach (string dependentModelPath in dependentModelPathes)
                {
                    // create transform
                    double[] transform = SwTransform.GetTransformMatrixAsArray(new SwWorldTransform
                    {
                        TranslationX = SwUnitConverter.PcbToSw.Invoke(_boardContext.BoardData.BoardOrigin.X),
                        TranslationY = SwUnitConverter.PcbToSw.Invoke(_boardContext.BoardData.BoardOrigin.Y),
                        TranslationZ = SwUnitConverter.PcbToSw.Invoke(_boardContext.BoardData.BoardOrigin.Z)
                    });

                    // Each yielded path is paired with the board-origin transform and the layer
                    // name, which becomes its component reference later.
                    layerModelSet.Add(new Tuple<string, double[], string>(dependentModelPath, transform, layer.Name));
                }
                layerIndex ++;
            }

            // With only decals, nothing is yielded and no component is inserted.
            if (layerModelSet.Any())
            {
                string[] names = layerModelSet.Select(x => x.Item1).OfType<string>().ToArray();

                // Transforms are concatenated in the same order as the names, so component i takes
                // the i-th block.
                List<double> transforms = new List<double>();
                foreach (var tuple in layerModelSet)
                {
                    foreach (double val in tuple.Item2)
                    {
                        transforms.Add(val);
                    }
                }

                // One empty coordinate system name per component, so each is placed by its
                // transform alone.
                List<string> copperCoordinateSystemNames = new List<string>();
                for (int i = 0; i < names.Length; i++)
                {
                    copperCoordinateSystemNames.Add("");
                }

                string[] coordinateSystemNames = copperCoordinateSystemNames.ToArray();

                AssemblyDoc currentAssembly = _boardContext.Assembly;
                object[] comps = AddComponentsToAssembly(currentAssembly, names, transforms.ToArray(), coordinateSystemNames);

                // associate copper components with copper layers
                for (int i = 0; i < comps.Length; i++)
                {
                    // Returned components are taken to follow the order of the names, so index i
                    // gets layer name i as its ComponentReference.
                    Component2 comp = comps[i] as Component2;
                    comp.ComponentReference =  layerModelSet[i].Item3;
                }
            }

        }
        
        // remove one layer model from doc storage
        private void RemoveModelFromDocStorage(ModelDoc2 doc, BoardCopperLayer layer, Func<CopperLayerDM_Model, bool> predicate)
        {
            // Layer state is JSON in the custom property "Mechatronic CopperLayer Storage". A
            // missing property, unparsable content or missing layer leaves the document unchanged.
            string docJson = SwDocumentService.GetDocumentCustomProperty(doc, "Mechatronic CopperLayer Storage");
            if (string.IsNullOrEmpty(docJson))
            {
                return;
            }

            // Unlike AddModelToDocStorage, a missing storage is not created here.
            CopperLayerDM_Storage copperStorage = JsonConvert.DeserializeObject<CopperLayerDM_Storage>(docJson);
            if (copperStorage == null)
            {
                return;
            }

            // Layers are matched by name, so a renamed layer is not found.
            CopperLayerDM_Layer copperLayer = copperStorage.Layers.FirstOrDefault(l => l.Name == layer.Name);
            if (copperLayer == null)
            {
                return;
            }

            // Models matching the predicate are dropped; RemoveCopperLayerDecalModels passes one
            // that removes every decal entry of the layer.
            copperLayer.Models = copperLayer.Models.Where(x => !predicate(x)).ToArray();

            // serialize and store as doc property
            docJson = JsonConvert.SerializeObject(copperStorage);
            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic CopperLayer Storage", docJson);
        }

        // add one layer model to doc storage
        private void AddModelToDocStorage(ModelDoc2 doc, BoardCopperLayer layer, Board3dBodyModelData model, string ext)
        {
            // Upserts the layer and optionally one model in the document storage. A missing
            // storage or layer is created, the layer thickness is refreshed, and a model is
            // matched by name and extension so only its hash is updated on repeats.
            if (doc == null)
            {
                return;
            }

            string docJson = SwDocumentService.GetDocumentCustomProperty(doc, "Mechatronic CopperLayer Storage");
            if (string.IsNullOrEmpty(docJson))
            {
                docJson = "";
            }

            // When deserialization yields null, as for an absent property, a storage with no
            // layers is started.
            CopperLayerDM_Storage copperStorage = JsonConvert.DeserializeObject<CopperLayerDM_Storage>(docJson);
            if (copperStorage == null)
            {
                copperStorage = new CopperLayerDM_Storage() { Layers = new CopperLayerDM_Layer[0] };
            }

            // Layers are keyed by name; a new layer starts with no models and its current
            // thickness.
            CopperLayerDM_Layer copperLayer = copperStorage.Layers.FirstOrDefault(l => l.Name == layer.Name);
            if (copperLayer == null)
            {
                List<CopperLayerDM_Layer> layers2 = copperStorage.Layers.ToList();
                copperLayer = new CopperLayerDM_Layer() { Thickness = layer.Thickness, Name = layer.Name, Models = new CopperLayerDM_Model[0] };
                layers2.Add(copperLayer);
                copperStorage.Layers = layers2.ToArray();
            }
            else
            {
                // Existing layers keep their models and only get the new thickness.
                copperLayer.Thickness = layer.Thickness;
            }

            // A null model only touches the layer entry, which is how the end of
            // AddCopperLayerDecals records a layer without decals.
            if (model != null)
            {
                List<CopperLayerDM_Model> models = copperLayer.Models.ToList();
                // Name and extension together form the key, so a model stored as "svg" and as
                // "png" gives two entries.
                CopperLayerDM_Model copperLayerModel = models.Where(m => m.Name == model.ModelDisplayName && m.FileExt == ext).FirstOrDefault();
                if (copperLayerModel == null)
                {
                    models.Add(new CopperLayerDM_Model{ Name = model.ModelDisplayName, Hash = model.ModelFileHash, FileExt = ext });
                }
                else
                {
                    copperLayerModel.Hash = model.ModelFileHash;
                }

                copperLayer.Models = models.ToArray();
            }

            // serialize and store as doc property
            docJson = JsonConvert.SerializeObject(copperStorage);

            SwDocumentService.SetDocumentCustomProperty(doc, "Mechatronic CopperLayer Storage", docJson);
        }

        /// <summary>
        /// Returns true at the first decal model of the layer that has a CopperModel removal item,
        /// after deleting every decal on the outline part and every decal entry of the layer in
        /// storage. Returns false when nothing matches or the outline part has no extension.
        /// </summary>
        private bool RemoveCopperLayerDecalModels(BoardCopperLayer layer, List<DesignChangeItem> removedObjects)
        {
            foreach (var model in layer.Models)
            {
                // Removal items are matched by model display name with type CopperModel; the decal
                // check follows.
                var existingModel = removedObjects.FirstOrDefault(x => x.ObjectDesignator == model.ModelDisplayName && x.ObjectType == DataChangeObjectType.CopperModel);
                if (existingModel != null && model.IsDecalModel())
                {
                    // remove all decals for now
                    ModelDoc2 doc = _boardContext.BoardOutlinePart as ModelDoc2;
                    ModelDocExtension extension = doc?.Extension;

                    if (extension == null)
                    {
                        return false;
                    }

                    // All decals go, not only this layer's; AddCopperLayerDecals then re-applies
                    // every top and bottom decal because anyRemoved becomes true.
                    extension.DeleteAllDecals();

                    // Storage is cleared for this layer only, although all decals were deleted
                    // from the part.
                    RemoveModelFromDocStorage(doc, layer, x => x.IsDecal);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates a new part, hides it, and sets the sketch manager for bulk drawing: direct to
        /// database, no auto-solve, no inference, no display. Feature tree updates are off. Returns
        /// null when the new document is not a ModelDoc2.
        /// </summary>
        private PartDoc CreatePart()
        {
            PartDoc partModel = SwParts.CreateAndOpenNewPart();
            ModelDoc2 model = partModel as ModelDoc2;

            if (model == null)
            {
                return null;
            }

            // Hidden so building many copper parts does not open windows.
            model.Visible = false;

            SketchManager sketchManager = model.SketchManager;
            sketchManager.AddToDB = true;
            sketchManager.AutoSolve = false;
            sketchManager.AutoInference = false;
            sketchManager.DisplayWhenAdded = false;

            model.FeatureManager.EnableFeatureTreeWindow = false;
            model.FeatureManager.EnableFeatureTree = false;

            return partModel;
        }

        /// <summary>
        /// Creates a new assembly with feature tree and view graphics updates turned off; returns
        /// null when none could be made.
        /// </summary>
        private AssemblyDoc CreateAssembly()
        {
            AssemblyDoc assemblyDoc = SwHostingService.SwHostApp.AddNewAssembly()?.UnsafeObject as AssemblyDoc;
            if (assemblyDoc is ModelDoc2 model)
            {
                model.FeatureManager.EnableFeatureTreeWindow = false;
                model.FeatureManager.EnableFeatureTree = false;

                // The view check guards against an assembly that has no model view yet.
                if (model.GetFirstModelView() is ModelView modelView)
                {
                    modelView.EnableGraphicsUpdate = false;
                }
            }

            return assemblyDoc;
        }

        /// <summary>
        /// Creates a new part and extrudes the regions into it, naming every non-null feature
        /// "CopperLayer &lt;name&gt;".
        /// </summary>
        private ModelDoc2 AddCopperLayerPart(string name, IEnumerable<GeometricShape> regions, int z, int thickness)
        {
            PartDoc part = CreatePart();
            IEnumerable<Feature> feat = SwParts.AddExtrusionToPart2(part, regions, z, thickness);
            foreach (Feature f in feat)
            {
                if (f != null)
                {
                    f.Name = "CopperLayer " + name;
                }
            }

            return part as ModelDoc2;
        }

        /// <summary>
        /// Same as AddCopperLayerPart, but extrudes into an existing part.
        /// </summary>
        private void AddCopperLayerPart2(string name, PartDoc part, IEnumerable<GeometricShape> regions, int z, int thickness)
        {
            IEnumerable<Feature> feat = SwParts.AddExtrusionToPart2(part, regions, z, thickness);
            foreach (Feature f in feat)
            {
                if (f != null)
                {
                    f.Name = "CopperLayer " + name;
                }
            }
        }
        /// <summary>
        /// Extrudes GeometryDrawing bodies through AddExtrusionToPart3 into an existing part;
        /// MakeCopperLayerGeometryPart calls it with z 0 and the layer thickness.
        /// </summary>
        private void AddCopperLayerPart3(string name, PartDoc part, List<GeometryDrawing> regions, int z, int thickness)
        {
            IEnumerable<Feature> feat = SwParts.AddExtrusionToPart3(part, regions, z, thickness);
            foreach (Feature f in feat)
            {
                if (f != null)
                {
                    f.Name = "CopperLayer " + name;
                }
            }
        }

        // Apply decal model to 3d model.
        private void ApplyLayerDecalModel(Board3dBodyModelData model, string decalFilePath, BoardCopperLayer layer, bool final)
        {
            // Projects a decal image onto the top or bottom board faces found on the outline part,
            // one decal per face. Each is sized and centred on the outline bounding box. Solder
            // layers get 0.6 transparency. A full rebuild runs after each face only when final is
            // true.
            if (model == null || layer == null)
            {
                return;
            }

            ModelDoc2 doc = _boardContext.BoardOutlinePart as ModelDoc2;
            ModelDocExtension extension = doc?.Extension;

            if (extension == null)
            {
                return;
            }

            bool isTopLayer = layer.IsTopLayer();

            // A non-top layer gets the bottom faces, so callers must only pass top or bottom
            // layers.
            List<Face> boardFaces = FindBoardFaces(isTopLayer);

            foreach (Face boardFace in boardFaces)
            {
                Entity entity = boardFace as Entity;

                // A face that cannot be selected is skipped; the selection only serves as a check
                // and is cleared right after.
                if (entity == null || !entity.Select4(false, null))
                {
                    continue;
                }

                // Selection is cleared so the decal is bound only through AddEntity below.
                doc.ClearSelection2(true);

                // The mask is taken from the image, so transparent pixels of the PNG leave the
                // board visible.
                Decal decal = extension.CreateDecal();

                decal.MaskType = (int)swRenderMaterialMaskType_e.swRenderMaterialMaskTypeFromImage;

                RenderMaterial renderMaterial = decal as RenderMaterial;

                if (!renderMaterial.AddEntity(entity))
                {
                    continue;
                }

                // Texture is always a PNG; an SVG decal is recoloured and rasterised first by
                // ConvertToPNG.
                renderMaterial.TextureFilename = ConvertToPNG(decalFilePath, layer.IsTrueCopper(), layer.IsSolder());
                renderMaterial.MappingType = (int)swRenderMaterialMappingType_e.swRenderMaterialMappingTypeCylindrical;
                renderMaterial.ProjectionReference = (int)swRenderMaterialProjectionReference_e.swRenderMaterialProjectionReference_Cartesian;
                renderMaterial.FixedAspectRatio = false;
                renderMaterial.FitHeight = false;
                renderMaterial.FitWidth = false;
                // Width and height equal the outline bounding box, and fit and aspect locks are
                // off so the image stretches to exactly that size.
                renderMaterial.Width = SwUnitConverter.PcbToSw.Invoke(boardOutlineBBox.Size.X);
                renderMaterial.Height = SwUnitConverter.PcbToSw.Invoke(boardOutlineBBox.Size.Y);
                // Position is the box centre. Example: location 0 and width 0.1 in SolidWorks
                // units give XPosition 0.05.
                renderMaterial.XPosition = SwUnitConverter.PcbToSw.Invoke(boardOutlineBBox.Location.X) + renderMaterial.Width / 2;
                renderMaterial.YPosition = SwUnitConverter.PcbToSw.Invoke(boardOutlineBBox.Location.Y) + renderMaterial.Height / 2;
                renderMaterial.HeightMirror = false;
                renderMaterial.WidthMirror = false;
                // Non-solder layers keep the transparency the render material already has.
                renderMaterial.Transparency = layer.IsSolder() ? 0.6 : renderMaterial.Transparency;

                int errors;
                extension.AddDecal(decal, out errors);
                // Rebuilding is deferred to the final decal to avoid one rebuild per decal.
                if (final)
                {
                    extension.Rebuild((int)swRebuildOptions_e.swRebuildAll);
                }
            }
        }

        /// <summary>
        /// Returns a PNG path for a decal file. A ".png" path (any case) is returned unchanged. An
        /// SVG is refilled with the copper, solder or white colour and saved as an image next to
        /// it. Anything else is converted through SVGModelFactory.ConvertToImage. The PNG shares
        /// the source path with its extension changed.
        /// </summary>
        private string ConvertToPNG(string filePath, bool setCopperColor, bool setSolderColor)
        {
            string extension = Path.GetExtension(filePath).ToLower();
            if (extension == ".png")
            {
                return filePath;
            }

            // The output overwrites any PNG already at that path.
            var pngFilePath = Path.ChangeExtension(filePath, "png");
            if (extension == ".svg")
            {
                ISVGModel model = SVGModelFactory.LoadSVGModel(filePath);
                // Copper wins over solder when both flags are set.
                if (setCopperColor)
                {
                    model.UpdateFillColor(0xE0, 0xC0, 0x4F);
                }
                else if (setSolderColor)
                {
                    model.UpdateFillColor(0x33, 0x4A, 0x63);
                }
                else
                {
                    model.UpdateFillColor(0xFF, 0xFF, 0xFF);
                }

                // 0.0001 is passed straight to SaveAsImage.
                model.SaveAsImage(pngFilePath, 0.0001);
            }
            else
            {
                // Non-SVG sources are converted without recolouring.
                SVGModelFactory.ConvertToImage(filePath, pngFilePath);
            }

            return pngFilePath;
        }

        private void ProcessLayerStackChanges()
        {
            foreach (DesignChangeItem change in addedObjects.Where(x => x.ObjectType == DataChangeObjectType.CopperLayer))
            {
            }
        }

        /// <summary>
        /// Recomputes the outline bounding box and its extents every time, since decals need them
        /// even when the outline is unchanged. Without an outline change it only checks that the
        /// outline part exists, throwing otherwise, and returns false. With a change it returns
        /// whether a new outline body was built.
        /// </summary>
        private bool ProcessBoardOutlineChange()
        {
            // The box is taken in PCB units; only the derived width and height are converted.
            boardOutlineBBox = _boardGeometryService.GetShapeBoundingBox2(_boardContext.BoardData.BoardOutline, true);

            boardOutlineWidth = SwUnitConverter.PcbToSw.Invoke(boardOutlineBBox.Size.X);
            boardOutlineHeight = SwUnitConverter.PcbToSw.Invoke(boardOutlineBBox.Size.Y);

            // No outline change: an existing part is required, because later steps apply decals
            // and holes to it.
            if (boardOutlineChangeItem == null)
            {
                if (_boardContext.BoardOutlinePart == null)
                {
                    throw new InformationMessageException($"Board outline part wasn't found");
                }

                return false;
            }

            progressData?.Update("Applying Changes: Process board outline change...", canCancel: true);

            // Progress is advanced even if applying the change throws.
            try
            {
                return ApplyBoardOutlineChange();
            }
            finally
            {
                progressData?.IncProgress();
            }
        }
        
        /// <summary>
        /// Rebuilds or updates the board part. A mode switch between one and several regions clears
        /// the part and rebuilds it as new. Same-mode updates either modify the one extrusion or
        /// redraw all regions. New bodies get the Board Extrusion, Board Top Face and Board Bottom
        /// Face attributes. The part is saved, then added to the assembly at identity placement if
        /// missing, and SwBoard is created on first use.
        /// </summary>
        private bool ApplyBoardOutlineChange()
        {
            // Decides between updating an existing body and creating one; the mode switch below
            // can turn it back to false.
            bool alreadyExists = _boardContext.BoardOutlinePart != null;

            // Without an existing part, a new part is created and opened.
            PartDoc part = alreadyExists ? _boardContext.BoardOutlinePart : SwParts.CreateAndOpenNewPart();

            ModelDoc2 partModelDoc = part as ModelDoc2;
            if (partModelDoc == null)
            {
                return false;
            }

            String partFilePath = partModelDoc.GetPathName();
            // A freshly created part has no path yet and skips the reopen and activation.
            if (!string.IsNullOrEmpty(partFilePath))
            {
                // ensure file isn't closed from before (race condition during forced close)
                if (!(SwHostingService.SwHostApp.DocumentByName(partFilePath)?.UnsafeObject is ModelDoc))
                {
                    SwHostingService.SwHostApp.OpenDoc(partFilePath, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "");
                }

                SwHostingService.SwHostApp.ActivateDoc(partFilePath);
            }

            // New parts take a name derived from the assembly; existing ones keep their own file
            // name.
            var boardFileName = string.IsNullOrEmpty(partFilePath) ? SwComponents.GetBoardOutlineFileName(_boardContext.Assembly as ModelDoc2) : Path.GetFileName(partFilePath);

            // Set only in the branch that builds a new body, and returned to
            // ProcessBoardOutlineChange.
            var newOutline = false;
            // The part is edited inside ExecuteWithoutSwGraphicsUpdate scoped to partModelDoc.
            SwHostingService.ExecuteWithoutSwGraphicsUpdate(() =>
            {
                // A switch between one and several regions cannot be done by editing, so the old
                // items are cleared and the part goes down the creation branch.
                if (alreadyExists)
                {
                    switch (processType)
                    {
                        case ProcessType.UpdateOneToMultiRegional:
                            MultiregionHelper.ClearOneRegionBoardPartItems(part, _boardContext, _errorHandlingService);
                            alreadyExists = false;
                            break;
                        case ProcessType.UpdateMultiToOneRegional:
                            MultiregionHelper.ClearMultiRegionBoardPartItems(part, _boardContext, _errorHandlingService, true);
                            alreadyExists = false;
                            break;
                    }
                }

                // Same-mode update of an existing body.
                if (alreadyExists)
                {
                    var modify = false;
                    switch (processType)
                    {
                        case ProcessType.UpdateOneRegional:
                        {
                            // One region: the first board extrusion feature gets the new outline
                            // sketch and thickness, and modify reports whether the depth changed.
                            Feature extrusionFeature = SwDocFeatures.GetDocumentFeatures(partModelDoc).FirstOrDefault(f => SwDocFeatures.IsBoardExtrusionFeature(f));
                            ModifyExtrusionFeature(part as ModelDoc2, extrusionFeature, _boardContext.BoardData.BoardOutline, 0, _boardContext.BoardData.BoardThickness, 0, 0, false, out modify);
                            break;
                        }
                        // Several regions: everything is cleared and redrawn, and the body counts
                        // as modified even if nothing changed.
                        case ProcessType.UpdateMultiregional:
                        {
                            // clear board, redraw board regions
                            MultiregionHelper.ClearMultiRegionBoardPartItems(part, _boardContext, _errorHandlingService, false);
                            regionObjects = MultiregionHelper.CreateMultiregionBoard(part, _boardContext, _errorHandlingService);
                            modify = true;
                            break;
                        }

                    }

                    // Components are re-placed for the new thickness, and copper layers are
                    // rebuilt through boardThicknessChanged.
                    if (modify)
                    {
                        AdjustComponentsPlacementToNewBoardThickness(_boardContext.BoardData.BoardThickness);
                        boardThicknessChanged = true;
                    }
                }
                else
                {
                    // Creation branch: one extrusion named "Board", or one body per region for a
                    // split board.
                    Feature extrusionFeature = null;
                    Face topFace = null, bottomFace = null;

                    // Front plate feature.
                    if (!nowMultiregional)
                    {
                        // The outline is extruded from Z 0 through the board thickness.
                        extrusionFeature = SwParts.AddExtrusionToPart(part, _boardContext.BoardData.BoardOutline, 0, _boardContext.BoardData.BoardThickness);
                        extrusionFeature.Name = "Board";
                    }
                    else
                    {
                        regionObjects = MultiregionHelper.CreateMultiregionBoard(part, _boardContext, _errorHandlingService);
                    }
                    
                    // Check out extrusion feature.
                    IEnumerable features = partModelDoc.FeatureManager.GetFeatures(true);
                    // The first feature of type "Extrusion" is taken as the board body; for a
                    // split board that is the first region's extrusion.
                    foreach (var feature in features)
                    {
                        // ReSharper disable once UseMethodIsInstanceOfType
                        if ((feature as Feature).GetTypeName() == "Extrusion")
                        {
                            extrusionFeature = feature as Feature;
                            break;
                        }
                    }

                    // Attributes let FindBoardFaces later find the top and bottom faces without
                    // comparing normals.
                    if (extrusionFeature != null)
                    {
                        SwHostingService.RegisteredAttributes.BoardExtrusionFeatureAttributeDef.UnsafeObject.CreateInstance5(
                            part as IModelDoc2, extrusionFeature, "Board Extrusion",
                            0, (int)swAttributeCreateOptions_e.swAttributeCreateOptions_OverWriteIfAlreadyExists);

                        // set top face
                        topFace = FindFirstFaceWithNormal(extrusionFeature, 0, 0, 1);
                        // The top face is the first face with normal exactly (0, 0, 1).
                        SwHostingService.RegisteredAttributes.BoardTopSideFaceAttributeDef.UnsafeObject.CreateInstance5((ModelDoc2)part, topFace, "Board Top Face",
                            0, (int)swAttributeCreateOptions_e.swAttributeCreateOptions_OverWriteIfAlreadyExists);

                        // set bottom face
                        bottomFace = FindFirstFaceWithNormal(extrusionFeature, 0, 0, -1);
                        // The bottom face is the first face with normal exactly (0, 0, -1).
                        SwHostingService.RegisteredAttributes.BoardBottomSideFaceAttributeDef.UnsafeObject.CreateInstance5((ModelDoc2)part, bottomFace, "Board Bottom Face",
                            0, (int)swAttributeCreateOptions_e.swAttributeCreateOptions_OverWriteIfAlreadyExists);
                    }
                    else
                    {
                        // Without an extrusion the error is only logged; the part is still saved
                        // and added to the assembly.
                        _errorHandlingService.LogError($"Can't create board body", null, status: LogEntry.Status.Failed);
                    }

                    newOutline = true;
                }

                // save part
                partModelDoc.SaveAs(Path.Combine(_boardContext.BoardFolderPath, boardFileName));

                // The context points at this part from here on, whether reused or new.
                _boardContext.BoardOutlinePart = part;
            }, partModelDoc);

            // The assembly is activated so the outline component can be looked up and, if needed,
            // inserted.
            var assemblyModelDoc = _boardContext.Assembly as ModelDoc2;

            SwHostingService.SwHostApp.ActivateDoc(assemblyModelDoc.GetPathName());
            // The outline component is looked up again in the assembly; if none is found, the
            // saved part is inserted below.
            SwComponents.TryFindBoardOutlinePart(_boardContext, false);

            SwHostingService.ExecuteWithoutSwGraphicsUpdate(() =>
            {
                // Create board extrusion part.
                if (_boardContext.BoardOutlineComponent == null)
                {
                    // Inserted by file name; the resolved part document replaces the context's
                    // part reference.
                    _boardContext.BoardOutlineComponent = _boardContext.Assembly.AddComponent5(boardFileName, 0, "", false, "", -1, -1, -1);
                    _boardContext.BoardOutlinePart = SwComponents.EnsureComponentResolved(_boardContext.BoardOutlineComponent) as PartDoc;
                }

                // Set default material.
                SetBoardPartColor();

                // The outline sits at identity placement, which the PCB-to-SolidWorks transforms
                // of components assume.
                if (_boardContext.BoardOutlineComponent != null)
                {
                    _boardContext.BoardOutlineComponent.Transform2 = SwTransform.GetTransformMatrix(new SwWorldTransform());
                }
            }, assemblyModelDoc);

            // SwBoard is created once, after MultiRegionContext has been initialised.
            if (_boardContext.SwBoard == null)
            {
                _boardContext.MultiRegionContext.Initialize();
                _boardContext.SwBoard = new SwBoardAssembly(_boardContext);
            }

            return newOutline;
        }

        /// <summary>
        /// Gives a single-region board the design's board colour as material. A split board keeps
        /// the appearance from region creation. In both cases the part is saved under the name
        /// derived from the assembly.
        /// </summary>
        private void SetBoardPartColor()
        {
            ModelDoc2 doc = (ModelDoc2)_boardContext.BoardOutlinePart;

            // A split board is left uncoloured here.
            if (!nowMultiregional)
            {
                System.Drawing.Color boardColor = SwMaterialUtil.GetColorFromRGB(_boardContext.BoardData.BoardColor);
                double[] propVals = SwMaterialUtil.MaterialPropertyValuesToArray(boardColor.R, boardColor.G, boardColor.B, 1, 1, 0.01, 0.01, 0, 0);
                doc.MaterialPropertyValues = propVals;
            }

            // Saves under the assembly-derived name even when the part came from elsewhere.
            doc.SaveAs(Path.Combine(_boardContext.BoardFolderPath, SwComponents.GetBoardOutlineFileName(_boardContext.Assembly as ModelDoc2)));
        }

        /// <summary>
        /// Updates a board extrusion: redraws its sketch unless applyThicknessOnly, and changes the
        /// depth only when it differs from thickness. thicknessChanged reports whether the depth
        /// was changed. The copper thickness parameters are not read.
        /// </summary>
        private void ModifyExtrusionFeature(ModelDoc2 modelDoc, Feature extrusionFeature, GeometricShape shape, int z, int thickness, int topCopperLayerThickness, int bottomCopperLayerThickness, bool applyThicknessOnly, out bool thicknessChanged)
        {
            // Target depth in SolidWorks units, used only if the depth is changed.
            double tickness = SwUnitConverter.PcbToSw.Invoke(thickness);

            // modify sketch
            Sketch sketch = SwDocFeatures.GetSubFeatures(extrusionFeature).FirstOrDefault(x => x.GetSpecificFeature() is Sketch)?.GetSpecificFeature() as Sketch;

            // The sketch is the first sub-feature whose specific feature is a Sketch.
            if (!applyThicknessOnly)
            {
                SwSketchFactory.ModifyBoardOutlineSketch(sketch, shape, modelDoc);
            }

            // modify extrusion depth
            ExtrudeFeatureData2 extrusionData = extrusionFeature.GetDefinition() as ExtrudeFeatureData2;

            // The stored depth is converted back to PCB units and compared with AreClose using 10
            // as its tolerance argument, so small rounding does not count as a change.
            thicknessChanged = !MathUtilities.AreClose(SwUnitConverter.SwToPcb(extrusionData.GetDepth(true)), thickness, 10);

            // Redefines the feature only when needed, avoiding a rebuild for unchanged thickness.
            if (thicknessChanged)
            {
                extrusionData.SetDepth(true, tickness);

                extrusionFeature.ModifyDefinition(extrusionData, modelDoc, null);
            }
        }

        /// <summary>
        /// Re-places every component of every type returned by SwComponents.GetBoardComponents for
        /// the new thickness. The transform comes from the Z range of the component's board region
        /// and its board placement data.
        /// </summary>
        private void AdjustComponentsPlacementToNewBoardThickness(int boardThickness)
        {
            // The thickness is passed to the lookup, so the types returned are those for the new
            // board.
            IEnumerable<BoardComponentType> componentTypes = SwComponents.GetBoardComponents(_boardContext, boardThickness);

            foreach (BoardComponentType componentType in componentTypes)
            {
                foreach (BoardComponent boardComponent in componentType.Components)
                {
                    // The assembly component is resolved by designator through the design service.
                    SwAssemblyComponent swComponent = GetSwComponentForBoardComponent(_boardContext, boardComponent.Designator);
                    // The region Z range supplies the board surface heights the transform is built
                    // on.
                    var zRange = MultiregionHelper.GetBoardRegionZRange(_boardContext.BoardData, swComponent.BoardRegionName);
                    swComponent.Component.Transform = SwTransform.GetTransformMatrix(
                        SwTransform.GetWorldTransformFromBoardLocation(zRange, BoardGeometryService.CreateBoardObjectPlacementData(boardComponent), boardComponent.IsFree3DBody));
                }
            }
        }

        /// <summary>
        /// Applies the sorted changes to the assembly. Removal comes first, then fix state,
        /// placement and shape changes, and property changes. Then, with the feature tree, part
        /// windows and several preferences switched off, components are added and holes and cutouts
        /// updated. The finally block sets those preferences to fixed values again.
        /// </summary>
        private void ProcessObjectChanges()
        {
            progressData?.Update("Applying Changes: Remove objects...", canCancel: true);

            // Remove objects from assembly.
            ProcessRemoving();

            // Fix/unfix changed components if have any.
            if (lockedStateChanges.Any())
            {
                // Fix state is applied before moves.
                ApplyComponentLockedStateChanges();
            }

            // Check position changes.
            if (relocatedObjects.Where(x => x.ObjectType == DataChangeObjectType.Component).Any())
            {
                progressData?.Update("Applying Changes: Component placement changes...", canCancel: true);
            }

            // Only component moves are applied here; hole moves go to the hole collector with
            // relocatedObjects later.
            foreach (DesignChangeItem change in relocatedObjects.Where(x => x.ObjectType == DataChangeObjectType.Component))
            {
                try
                {
                    ApplyComponentPlacementChange(change);
                }
                catch (Exception e)
                {
                    throw new InformationMessageException("Exception while applying Component placement change: " + change.ObjectDesignator, e);
                }
            }

            // Check shape changes.
            ApplyShapeChanges(shapeChanges, progressData);
           
            // Property changes run after shape changes, so re-imported parts receive the new
            // properties.
            if (propertiesChanged.Any())
            {
                progressData?.Update("Applying Changes: ComponentType properties changes...", canCancel: true);

                foreach (DesignChangeItem change in this.propertiesChanged)
                {
                    try
                    {
                        ApplyComponentTypePropertiesChange(change);
                    }
                    catch (Exception e)
                    {
                        throw new InformationMessageException($"Exception while applying design change. Change type: {change.ChangeType.ToString()}, object type:  {change.ObjectType.ToString()}, object Id: {change.ObjectDesignator}", e);
                    }
                }
            }
            

            // Phase 2 - Change structure of SolidWorks board assembly:
            // - Add components
            // - Add holes and cutouts
            
            // Prepare SolidWorks for updating
            AssemblyDoc assembly = this._boardContext.Assembly;
            // Rebuilt before additions so inserted components mate against current geometry.
            assembly.ForceRebuild();
            // These preference and visibility changes are set back in the finally block below.
            SwHostingService.SwHostApp.UnsafeObject.UserControlBackground = false;
            SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate, false);
            SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swUpdateExteriorFaceGraphics, true);
            SwHostingService.SwHostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);
            ModelDoc2 modelDoc = (ModelDoc2)assembly;
            modelDoc.FeatureManager.EnableFeatureTreeWindow = false;
            modelDoc.FeatureManager.EnableFeatureTree = false;

            // Components are added before holes and cutouts.
            try
            {
                progressData?.Update("Applying Changes: Component adding...", canCancel: true);
                ApplyComponentAdditionChanges(progressData);

                progressData?.Update("Applying Changes: Holes and Cutouts...", canCancel: true);

                AddAndUpdateHolesAndCutouts();

                assembly.ForceRebuild();
                ((ModelDoc2)assembly).ViewZoomtofit2();
            }
            finally
            {
                // Restored even when an addition fails, so the UI is not left with hidden parts
                // and a disabled tree.
                modelDoc.FeatureManager.EnableFeatureTreeWindow = true;
                modelDoc.FeatureManager.EnableFeatureTree = true;
                SwHostingService.SwHostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
                SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate, true);
                SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swUpdateExteriorFaceGraphics, false);
                SwHostingService.SwHostApp.UnsafeObject.UserControlBackground = true;
            }
        }

        /// <summary>
        /// Removes holes and cutouts through the hole collector. Then, in every configuration,
        /// removes the assembly components for each queued component removal, from the top-level
        /// assembly or from the sub-assembly of their board region. The configuration active on
        /// entry is restored at the end.
        /// </summary>
        private void ProcessRemoving()
        {
            // remove all holes and cutouts from changes
            _boardContext.SwBoard.HoleCollector.RemoveHolesAndCutouts(removedObjects);

            ModelDoc2 assemblyModel = (ModelDoc2)_boardContext.Assembly;

            // Remembered so the finally block can show it again.
            string currentConfigurationName = assemblyModel.ConfigurationManager.ActiveConfiguration.Name;

            try
            {
                // Each configuration is visited because a component can be present in one
                // configuration and not another.
                foreach (var configurationName in (assemblyModel.GetConfigurationNames() as object[]).Select(s => s as string))
                {
                    assemblyModel.ShowConfiguration2(configurationName);
                    
                    List<SwAssemblyComponent> removeList = new List<SwAssemblyComponent>();
                    foreach (var compChange in removedObjects.Where(x => x.ObjectType == DataChangeObjectType.Component))
                    {
                        try
                        {
                            // A designator without a SolidWorks component is skipped; duplicates
                            // from several removal items are added once.
                            SwAssemblyComponent comp = _designService.GetSwComponentForBoardComponent(_boardContext, compChange.ObjectDesignator);
                            if (comp != null && !removeList.Contains(comp))
                            {
                                removeList.Add(comp);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new InformationMessageException("Exception while removing component: " + compChange.ObjectDesignator, e);
                        }
                    }

                    // Grouping by region assembly lets each group be removed from the document
                    // that actually owns it.
                    foreach (IGrouping<Component2, SwAssemblyComponent> group in removeList.GroupBy(x => x.BoardRegionAssembly))
                    {
                        // No region assembly means the component sits directly in the top-level
                        // assembly.
                        if (group.Key == null)
                        {
                            SwComponents.RemoveSwComponentsFromAssembly(_boardContext.Assembly, group.Select(x => x.Component).ToArray());
                        }
                        else
                        {
                            SwComponents.RemoveSwComponentsFromAssembly(group.Key.GetModelDoc2(), group.Select(x => x.Component).ToArray());
                        }
                    }
                }
            }
            finally
            {
                // Restored even if removal throws.
                assemblyModel.ShowConfiguration2(currentConfigurationName);
            }
        }

        /// <summary>
        /// Passes the relocated, added and property-changed items to the hole collector on the
        /// activated outline part, then activates the assembly again. Throws when the outline part
        /// has never been saved.
        /// </summary>
        private void AddAndUpdateHolesAndCutouts()
        {
            ModelDoc2 partModelDoc = _boardContext.BoardOutlinePart as ModelDoc2;
            string partFilePath = partModelDoc.GetPathName();

            // An unsaved part cannot be activated by path.
            if (string.IsNullOrEmpty(partFilePath))
            {
                throw new InformationMessageException($"Part filename is empty");
            }

            SwHostingService.ExecuteWithoutSwGraphicsUpdate(() =>
            {
                SwHostingService.SwHostApp.ActivateDoc(partFilePath);
                // The collector picks the hole and cutout items it needs out of these lists.
                _boardContext.SwBoard.HoleCollector.AddAndUpdateHolesAndCutoutsInternal(relocatedObjects, addedObjects, propertiesChanged);
            }, partModelDoc);

            // Reactivate assembly.
            ModelDoc2 assemblyModelDoc = (ModelDoc2)_boardContext.Assembly;
            // Reactivated so the following assembly operations act on the assembly.
            SwHostingService.SwHostApp.ActivateDoc(assemblyModelDoc.GetPathName());
        }

        /// <summary>
        /// Suppresses or resolves every copper sub-assembly of the given assembly.
        /// </summary>
        public static void SetCopperSuppression(AssemblyDoc assembly, bool suppress)
        {
            ChangeSuppressionStatus(AllCopperComponents(assembly), suppress, assembly as ModelDoc2);
        }

        /// <summary>
        /// Creates a through-all cut from a named sketch; returns null when modelDoc is null or
        /// neither direction works.
        /// </summary>
        public static Feature MakeExtrudedCut(ModelDoc2 modelDoc, string sketchSelectionString)
        {
            if (modelDoc == null)
            {
                return null;
            }

            // The sketch is selected by name so FeatureCut3 uses it as its profile.
            modelDoc.ClearSelection2(true);
            modelDoc.Extension.SelectByID2(sketchSelectionString, "SKETCH", 0, 0, 0, true, 0, null, 0);

            FeatureManager featureManager = modelDoc.FeatureManager;

            // try both cut directions
            Func<bool, Feature> makeCut = flip => featureManager.FeatureCut3(true, false, flip,
                (int)swEndConditions_e.swEndCondThroughAll, (int)swEndConditions_e.swEndCondThroughAll, 1, 1,
                false, false, false, false, 0, 0, false, false, false, false, false, true, true, false, false, false,
                (int)swStartConditions_e.swStartSketchPlane, 0, false);

            // The cut is tried with the sketch direction first and flipped only when that fails.
            Feature cutFeature = makeCut(false);
            if (cutFeature == null)
            {
                cutFeature = makeCut(true);
            }

            return cutFeature;
        }

        /// <summary>
        /// Inserts queued components, one component type at a time, collecting insertion data. Then
        /// each board region's group is inserted in one batch into that region's sub-assembly, or
        /// into the top-level assembly when there is no region or none is registered. It does
        /// nothing when no component was queued.
        /// </summary>
        private void ApplyComponentAdditionChanges(UiProgressData progressData)
        {
            // With no queued component the preference and visibility toggles are not touched.
            if (!addedConmponents.Any())
            {
                return;
            }

            SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swUpdateExteriorFaceGraphics, true);
            SwHostingService.SwHostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

            try
            {
                // Shared across all types, so a designator queued more than once is inserted once.
                HashSet<string> addedDesignators = new HashSet<string>();
                List<ComponentInfo> componentsInfo = new List<ComponentInfo>();

                progressData?.StartNewProgress("Applying " + DataChangeObjectType.Component + " Change...", addedConmponents.Count);

                foreach (KeyValuePair<string, List<DesignChangeItem>> componentChanges in addedConmponents)
                {
                    try
                    {
                        // Keys are component type ids, resolved against the incoming design.
                        BoardComponentType componentType = _boardContext.BoardData.GetComponentTypeById(componentChanges.Key);
                        // Each designator is resolved again in the incoming design, so the data
                        // used is current.
                        List<BoardComponent> components = componentChanges.Value
                            .Select(d => _boardContext.BoardData.GetBoardObjectByDesignator(d.ObjectDesignator) as BoardComponent)
                            .ToList();

                        AddComponentsForComponentType(componentType, components, addedDesignators, componentsInfo);

                        progressData?.IncProgress();
                    }
                    catch (Exception e)
                    {
                        throw new InformationMessageException("Exception while add components to component type: " + componentChanges.Key, e);
                    }
                }

                // add components to the assembly of their board region
                foreach (IGrouping<string, ComponentInfo> regionGroup in componentsInfo.GroupBy(x => x.BoardRegionName))
                {
                    // Default target is the top-level assembly.
                    AssemblyDoc targetAssembly = _boardContext.Assembly;
                    Component2 componentAssemblyComp = null;

                    // A region name without a registered component assembly falls back to the
                    // top-level assembly.
                    if (!string.IsNullOrEmpty(regionGroup.Key) && _boardContext.MultiRegionContext.ComponentAssemblies.TryGetValue(regionGroup.Key, out componentAssemblyComp))
                    {
                        targetAssembly = (AssemblyDoc)componentAssemblyComp.GetModelDoc2();
                    }

                    AddComponentsToAssembly(regionGroup.ToList(), targetAssembly, componentAssemblyComp);
                }
            }
            finally
            {
                SwHostingService.SwHostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
                SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swUpdateExteriorFaceGraphics, false);
            }
        }

        /// <summary>
        /// Batch-inserts components into the target assembly and, when an outline component exists,
        /// sets each component's reference to its designator in every configuration. It then
        /// constrains them to the board if the setting asks for it, and fixes those locked on the
        /// board if that setting is on.
        /// </summary>
        private void AddComponentsToAssembly(List<ComponentInfo> componentsInfo, AssemblyDoc assembly, Component2 componentAssemblyComp)
        {
            // An empty batch makes no API call.
            if (!componentsInfo.Any())
            {
                return;
            }

            SwHostingService.SwHostApp.SetUserPreferenceToggle(18, false);

            // Components are inserted even when the outline component is missing; they just get no
            // references or constraints.
            SwAssemblyComponent[] components = AddComponentsToAssembly(assembly, componentAssemblyComp, componentsInfo);

            // References and constraints all need the board outline component.
            if (_boardContext.BoardOutlineComponent == null)
            {
                return;
            }

            ModelDoc2 assemblyModel = (ModelDoc2)assembly;
            // Remembered to restore the configuration after visiting each one.
            string currentConfigurationName = assemblyModel.ConfigurationManager.ActiveConfiguration.Name;

            try
            {
                // set component references in all configurations
                foreach (string configurationName in (assemblyModel.GetConfigurationNames() as object[]).Select(s => s as string))
                {
                    assemblyModel.ShowConfiguration2(configurationName);

                    object[] assemblyComponents = assembly.GetComponents(true) as object[];
                    if (assemblyComponents == null)
                    {
                        continue;
                    }

                    // Index i pairs the inserted component with its ComponentInfo.
                    foreach (int index in Enumerable.Range(0, components.Length))
                    {
                        // Matched by component name within the current configuration's component
                        // list.
                        Component2 comp = assemblyComponents.Select(c => c as Component2).FirstOrDefault(c => c.Name == components[index].Component.Name);
                        if (comp != null)
                        {
                            comp.ComponentReference = componentsInfo[index].Designator;
                        }
                    }
                }
            }
            finally
            {
                assemblyModel.ShowConfiguration2(currentConfigurationName);
            }

            // Constraints are added with assembly rebuild and the feature tree switched off, and
            // both are switched back on in the finally block.
            if (_fixAddedComponent)
            {
                assembly.EnableAssemblyRebuild = false;

                SolidFeatureManager featureManager = SwHostingService.SwHostApp.SolidActiveDoc?.SolidFeatureManager;
                if (featureManager != null)
                {
                    featureManager.UnsafeObject.EnableFeatureTree = false;
                }

                ((ModelDoc2)assembly).ClearSelection2(true);

                try
                {
                    // Region components are constrained through MultiregionHelper against their
                    // region's Z range; others against the outline component.
                    for (int i = 0; i < components.Length; i++)
                    {
                        // The region Z range is read from the outline part with an offset of 0.
                        if (!string.IsNullOrEmpty(componentsInfo[i].BoardRegionName))
                        {
                            SwBoardZRange zRange = MultiregionHelper.GetBoardRegionZRange((ModelDoc2)_boardContext.BoardOutlinePart, components[i].BoardRegionName, 0);
                            BoardObjectPlacementData placementData = SwComponents.GetComponentPlacement(components[i].Component, zRange);
                            MultiregionHelper.ConstraintComponent(_boardContext.Assembly, components[i], placementData);
                        }
                        else
                        {
                            // Element 11 of the transform array is the same slot
                            // ApplyComponentPlacementChange reads as the current Z.
                            SwComponents.ConstraintComponent(assembly, components[i].Component, _boardContext.BoardOutlineComponent, componentsInfo[i].Transform[11], componentsInfo[i].Placement);
                        }
                    }
                }
                finally
                {
                    if (featureManager != null)
                    {
                        featureManager.UnsafeObject.EnableFeatureTree = true;
                    }

                    assembly.EnableAssemblyRebuild = true;
                }
            }

            // Only components locked on the board are selected, then all selected are fixed in one
            // call.
            if (fixComponentsOnBoard)
            {
                for (int i = 0; i < components.Length; i++)
                {
                    if (componentsInfo[i].IsLockedOnBoard)
                    {
                        components[i].Component.Select(true);
                    }
                }

                assembly.FixComponent();
                ((ModelDoc2)assembly).ClearSelection2(true);
            }
        }

        /// <summary>
        /// Makes sure the type's part file exists, importing it once if needed and closing it. Then
        /// a ComponentInfo with its world transform is queued for each component whose designator
        /// is not yet in the given set. Here addedObjects is the caller's designator set, not the
        /// field with the same name.
        /// </summary>
        private void AddComponentsForComponentType(BoardComponentType componentType, List<BoardComponent> objectsToAdd, ICollection<string> addedObjects, List<ComponentInfo> componentsInfo)
        {
            // The part file name comes from the model part name with illegal characters removed,
            // so all instances of a type share one part file.
            string partFileName = SwDesignUtils.RemoveIllegalPathChars(componentType.BodyShape.ModelData.ModelPartName) + ".sldprt";
            string partFilePath = Path.Combine(_boardContext.PartsFolderPath, partFileName);

            // import component model if not yet imported
            if (!File.Exists(partFilePath))
            {
                // Imported only when missing, then closed so the batch insertion can load it.
                PartDoc part = SwParts.ImportComponentModelIntoPart(componentType, partFilePath);
                SwHostingService.SwHostApp.CloseDoc(((ModelDoc)part).GetTitle());
            }

            foreach (BoardComponent boardComponent in objectsToAdd)
            {
                try
                {
                    // A designator seen before in this run is skipped.
                    if (addedObjects.Contains(boardComponent.Designator))
                    {
                        continue;
                    }

                    // The transform combines the region Z range, the placement data and whether
                    // the body is free in 3D.
                    double[] transform = SwTransform.GetTransformMatrixAsArray(
                        SwTransform.GetWorldTransformFromBoardLocation(
                            MultiregionHelper.GetBoardRegionZRange(_boardContext.BoardData, boardComponent.BoardRegionName),
                            BoardGeometryService.CreateBoardObjectPlacementData(boardComponent),
                            boardComponent.IsFree3DBody));

                    componentsInfo.Add(new ComponentInfo
                    {
                        ComponentTypeId = componentType.Id,
                        Designator = boardComponent.Designator,
                        PartFullPath = partFilePath,
                        Transform = transform,
                        Placement = boardComponent.Placement,
                        IsLockedOnBoard = boardComponent.IsLocked,
                        BoardRegionName = boardComponent.BoardRegionName,
                    });

                    // Recorded only after its ComponentInfo is queued, so a failed designator can
                    // be retried elsewhere.
                    addedObjects.Add(boardComponent.Designator);
                }
                catch (Exception e)
                {
                    throw new InformationMessageException("Exception while adding component: " + boardComponent.Id, e);
                }
            }
        }

        /// <summary>
        /// Rewrites the custom properties of the part of every instance of the changed component
        /// type and saves it. Instances with no resolvable SolidWorks component are skipped, as is
        /// an item without a component type.
        /// </summary>
        private void ApplyComponentTypePropertiesChange(DesignChangeItem change)
        {
            BoardComponentType componentType = change.BoardComponentType;
            if (componentType == null)
            {
                return;
            }

            // Instances of a type share one part file, so it is cleared and rewritten once per
            // instance.
            foreach (BoardComponent boardComponent in componentType.Components)
            {
                // EnsureComponentResolved is given the component or null when no SolidWorks
                // component is found for the designator.
                ModelDoc2 componentModel = SwComponents.EnsureComponentResolved(GetSwComponentForBoardComponent(_boardContext, boardComponent.Designator)?.Component);
                if (componentModel != null)
                {
                    // Old properties are cleared first so removed keys do not survive.
                    SwComponents.ClearComponentTypeProperties(componentModel);
                    SwDocumentService.SetComponentTypeCustomProperties(change.BoardComponentType, componentModel);
                    componentModel.Save();
                }
            }
        }

        /// <summary>
        /// Re-imports the part file for each shape change while part windows are hidden. Each
        /// failure is rethrown with the designator, and the visibility and preference toggles are
        /// restored in the finally block.
        /// </summary>
        private void ApplyShapeChanges(IEnumerable<DesignChangeItem> shapeChanges, UiProgressData progressData = null)
        {
            if (!shapeChanges.Any())
            {
                return;
            }

            progressData?.Update("Applying Changes: ComponentType shape changes...", canCancel: true);

            // Rebuilt before re-import so the assembly is current when parts reload.
            _boardContext.Assembly.ForceRebuild();
            SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swUpdateExteriorFaceGraphics, true);
            SwHostingService.SwHostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

            try
            {
                // Also called per variation group by ProcessComponentVariants, without progress.
                foreach (DesignChangeItem change in shapeChanges)
                {
                    try
                    {
                        ApplyComponentTypeShapeChange(change);
                    }
                    catch (Exception e)
                    {
                        throw new InformationMessageException("Exception while applying ComponentType shape change: " + change.ObjectDesignator, e);
                    }
                }
            }
            finally
            {
                SwHostingService.SwHostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
                SwHostingService.SwHostApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swUpdateExteriorFaceGraphics, false);
            }
        }

        /// <summary>
        /// Reopens the component type's part with the reload flag and closes it. The instances
        /// themselves were removed and are re-added through addedConmponents.
        /// </summary>
        private void ApplyComponentTypeShapeChange(DesignChangeItem change)
        {
            BoardComponentType componentType = _boardContext.BoardData.GetComponentTypeById(change.ComponentId);

            // reload component model part
            ModelDoc2 partModel = (ModelDoc2)SwParts.OpenComponentModelPart(componentType, _boardContext, true);
            // Closed by title so the part is not held open during batch insertion.
            SwHostingService.SwHostApp.CloseDoc(partModel.GetTitle());
        }

        /// <summary>
        /// Moves an existing component. On a board region, it is reconstrained with
        /// MultiregionHelper and placed from the region Z range read from the outline part.
        /// Elsewhere, it is reconstrained only when its side changed or its height moved by more
        /// than 10 PCB units, then given the new transform. Missing objects or components return
        /// silently.
        /// </summary>
        private void ApplyComponentPlacementChange(DesignChangeItem change)
        {
            BoardObject boardObject = _boardContext.BoardData.GetBoardObjectByDesignator(change.ObjectDesignator);
            if (boardObject == null)
            {
                return;
            }

            SwAssemblyComponent swComponent = GetSwComponentForBoardComponent(_boardContext, change.ObjectDesignator);
            if (swComponent == null)
            {
                return;
            }

            BoardComponent boardComponent = boardObject as BoardComponent;
            if (boardComponent == null)
            {
                return;
            }

            // The region name of the SolidWorks component decides the path, not the region stored
            // in the design.
            if (!string.IsNullOrEmpty(swComponent.BoardRegionName))
            {
                // component placed on a board region
                BoardObjectPlacementData placementData = BoardGeometryService.CreateBoardObjectPlacementData(boardComponent);
                // Region components are always reconstrained, then moved.
                MultiregionHelper.ReconstraintComponent(_boardContext.Assembly, swComponent, placementData);

                // The region Z range includes the board thickness in SolidWorks units; free 3D
                // placement is ignored on this path.
                SwWorldTransform regionTransform = SwTransform.GetWorldTransformFromBoardLocation(
                    (BoardZRange)MultiregionHelper.GetBoardRegionZRange((ModelDoc2)_boardContext.BoardOutlinePart, swComponent.BoardRegionName, SwUnitConverter.PcbToSw.Invoke(_boardContext.BoardData.BoardThickness)),
                    placementData,
                    false);

                swComponent.Component.Transform2 = SwTransform.GetTransformMatrix(regionTransform);
                return;
            }

            // Non-region path: the old placement is read back from the component before moving it.
            Component2 component = swComponent.Component;
            BoardZRange zRange = MultiregionHelper.GetBoardRegionZRange(_boardContext.BoardData, boardComponent.BoardRegionName);
            SwWorldTransform transform = SwTransform.GetWorldTransformFromBoardLocation(zRange, BoardGeometryService.CreateBoardObjectPlacementData(boardComponent), boardComponent.IsFree3DBody);
            BoardObjectPlacementData currentPlacement = SwComponents.GetComponentPlacement(component, (SwBoardZRange)zRange);
            // Element 11 of the current transform is the Z translation, compared with the target
            // TranslationZ below.
            double currentZ = ((double[])component.Transform.ArrayData)[11];

            // re-constraint component if the board side or height changed
            if (currentPlacement.Placement != boardComponent.Placement || Math.Abs(currentZ - transform.TranslationZ) > SwUnitConverter.PcbToSw.Invoke(10))
            {
                // Example: a component moving from top to bottom, or whose Z differs by more than
                // PcbToSw(10), is reconstrained. A move within the board plane keeps its
                // constraints.
                SwComponents.ReContraintComponent(component, _boardContext.Assembly, transform, boardComponent.Placement);
            }

            // The transform is set in every case, after any reconstraint.
            component.Transform = SwTransform.GetTransformMatrix(transform);
        }

        /// <summary>
        /// Fixes components now locked and unfixes those now unlocked, in two select-and-apply
        /// passes. FixComponent and UnfixComponent act on the current selection, so each pass
        /// clears it first. Items whose designator or SolidWorks component cannot be found are
        /// skipped.
        /// </summary>
        private void ApplyComponentLockedStateChanges()
        {
            ModelDoc2 assemblyModel = (ModelDoc2)_boardContext.Assembly;
            // The selection is cleared so stray selections are not fixed.
            assemblyModel.ClearSelection2(true);

            // fix locked components
            foreach (DesignChangeItem change in lockedStateChanges)
            {
                // Lock state is read from the incoming design, not from the change item.
                BoardComponent boardComponent = _boardContext.BoardData.GetBoardObjectByDesignator(change.ObjectDesignator) as BoardComponent;
                if (boardComponent == null)
                {
                    continue;
                }

                Component2 component = GetSwComponentForBoardComponent(_boardContext, change.ObjectDesignator)?.Component;
                if (component == null)
                {
                    continue;
                }

                if (boardComponent.IsLocked)
                {
                    component.Select(true);
                }
            }

            // One call fixes every selected component.
            _boardContext.Assembly.FixComponent();
            assemblyModel.ClearSelection2(true);

            // unfix unlocked components
            foreach (DesignChangeItem change in lockedStateChanges)
            {
                BoardComponent boardComponent = _boardContext.BoardData.GetBoardObjectByDesignator(change.ObjectDesignator) as BoardComponent;
                if (boardComponent == null)
                {
                    continue;
                }

                Component2 component = GetSwComponentForBoardComponent(_boardContext, change.ObjectDesignator)?.Component;
                if (component == null)
                {
                    continue;
                }

                // Second pass selects only the components that are now unlocked.
                if (!boardComponent.IsLocked)
                {
                    component.Select(true);
                }
            }

            // One call unfixes every selected component.
            _boardContext.Assembly.UnfixComponent();
            assemblyModel.ClearSelection2(true);
        }

        /// <summary>
        /// Syncs assembly configurations with board variants. Configurations of removed variants
        /// with no variations left are deleted. Components of removed or changed variations are
        /// deleted in their configuration and changed variation parts re-imported. Alternate
        /// components are added and suppressed in all other configurations, configurations for
        /// added variants are created, and components of removed variants are resolved.
        /// Suppressions are applied last, one configuration at a time.
        /// </summary>
        private void ProcessComponentVariants()
        {
            ModelDoc2 assemblyModel = (ModelDoc2)_boardContext.Assembly;

            // Added items of any object type, grouped by variant name, which is also the
            // configuration name.
            IEnumerable<IGrouping<string, DesignChangeItem>> addedVariants = modifiedVariants
                .Where(v => v.ChangeType == DataChangeType.Added)
                .GroupBy(v => v.VariantName);

            // Whole removed board variants.
            IEnumerable<IGrouping<string, DesignChangeItem>> removedVariants = modifiedVariants
                .Where(v => v.ChangeType == DataChangeType.Removed && v.ObjectType == DataChangeObjectType.BoardVariant)
                .GroupBy(v => v.VariantName);

            // Removed component variations within a variant.
            IEnumerable<IGrouping<string, DesignChangeItem>> removedVariations = modifiedVariants
                .Where(v => v.ChangeType == DataChangeType.Removed && v.ObjectType == DataChangeObjectType.ComponentVariation)
                .GroupBy(v => v.VariantName);

            // Shape changes of variations; their components are deleted and added again.
            IEnumerable<IGrouping<string, DesignChangeItem>> modifiedVariations = modifiedVariants
                .Where(v => v.ChangeType == DataChangeType.ShapeChanged && v.ObjectType == DataChangeObjectType.ComponentVariation)
                .GroupBy(v => v.VariantName);

            // delete configurations of variants without variations
            foreach (IGrouping<string, DesignChangeItem> removedGroup in removedVariants.Union(removedVariations))
            {
                // A configuration is kept while its variant still has variations.
                if (!_boardContext.BoardData.Variants.Variants.Any(v => v.Variations.Any() && v.Name == removedGroup.Key))
                {
                    assemblyModel.DeleteConfiguration2(removedGroup.Key);
                }
            }

            // Default is shown before configuration names are read, so none of the deleted ones is
            // active.
            assemblyModel.ShowConfiguration2("Default");

            // Names still present after deletion, plus added variants, each get a suppression set.
            HashSet<string> configurationNames = new HashSet<string>((assemblyModel.GetConfigurationNames() as object[]).Select(s => s as string));
            configurationNames.UnionWith(addedVariants.Select(g => g.Key));

            // Collects per configuration the designators to suppress; filled below and applied at
            // the end.
            Dictionary<string, HashSet<string>> componentSuppressMap = new Dictionary<string, HashSet<string>>();
            foreach (string configurationName in configurationNames)
            {
                componentSuppressMap.Add(configurationName, new HashSet<string>());
            }

            // remove components of removed and modified variations
            foreach (IGrouping<string, DesignChangeItem> variationGroup in removedVariations.Concat(modifiedVariations))
            {
                // Each group's configuration is shown so its components are deleted only there.
                if (variationGroup.Any())
                {
                    assemblyModel.ShowConfiguration2(variationGroup.Key);

                    // Designators come from both the associated list (split on semicolon and
                    // space) and the item's own designator.
                    IEnumerable<string> designators = variationGroup
                        .Where(item => !string.IsNullOrEmpty(item.AssociatedComponentDesignator))
                        .SelectMany(item => item.AssociatedComponentDesignator.Split(new[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        .Concat(variationGroup
                            .Where(item => !string.IsNullOrEmpty(item.ObjectDesignator))
                            .Select(item => item.ObjectDesignator));

                    // remove is true, so matching components are deleted rather than suppressed.
                    SetSupressionState(assemblyModel, designators, false, true);
                }
            }

            // Variation shape changes reload their parts before alternates are added.
            foreach (IGrouping<string, DesignChangeItem> variationGroup in modifiedVariations)
            {
                ApplyShapeChanges(variationGroup);
            }

            // add alternate components of added and modified variations
            foreach (IGrouping<string, DesignChangeItem> variationGroup in addedVariants.Concat(modifiedVariations))
            {
                // The variant's own set of designators, also filled for configurations other than
                // this one by AddAlternateComponentsForBoardComp.
                HashSet<string> suppressedComponents = componentSuppressMap[variationGroup.Key];

                // References are reduced to plain designators, so base components replaced by the
                // variant are suppressed in its configuration.
                suppressedComponents.UnionWith(variationGroup
                    .Where(c => !string.IsNullOrEmpty(c.ObjectDesignator))
                    .Select(c => BoardVariants.ExtractDesignatorFromReference(c.ObjectDesignator)));

                // Associated designators are split the same way and also reduced to plain
                // designators.
                suppressedComponents.UnionWith(variationGroup
                    .Where(item => !string.IsNullOrEmpty(item.AssociatedComponentDesignator))
                    .SelectMany(item => item.AssociatedComponentDesignator.Split(new[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    .Select(s => BoardVariants.ExtractDesignatorFromReference(s)));

                // Alternates are suppressed in every other configuration through the map.
                AddAlternateComponents(assemblyModel, variationGroup, variationGroup.Key, componentSuppressMap);
            }

            // create configurations for added variants
            foreach (IGrouping<string, DesignChangeItem> variantGroup in addedVariants)
            {
                // A configuration is added only for variants still in the design and not yet in
                // the assembly.
                BoardVariant boardVariant = _boardContext.BoardData.Variants.Variants.FirstOrDefault(v => v.Name == variantGroup.Key);
                if (boardVariant != null && (Configuration)assemblyModel.GetConfigurationByName(boardVariant.Name) == null)
                {
                    assemblyModel.AddConfiguration3(boardVariant.Name, boardVariant.Description, "", 0);
                }
            }

            // Components of removed variants are resolved again in that configuration's name.
            foreach (IGrouping<string, DesignChangeItem> variantGroup in removedVariants)
            {
                if (variantGroup.Any())
                {
                    assemblyModel.ShowConfiguration2(variantGroup.Key);
                    SetSupressionState(assemblyModel, variantGroup.Select(item => item.ObjectDesignator), false);
                }
            }

            // Suppression runs last so it also covers components added above.
            foreach (KeyValuePair<string, HashSet<string>> componentSuppress in componentSuppressMap)
            {
                if (componentSuppress.Value.Any())
                {
                    assemblyModel.ShowConfiguration2(componentSuppress.Key);
                    SetSupressionState(assemblyModel, componentSuppress.Value, true);
                }
            }

            // Default is shown again at the end, as at the start of ApplyChanges.
            assemblyModel.ShowConfiguration2("Default");
        }

        /// <summary>
        /// Selects every assembly component, including those inside region sub-assemblies, whose
        /// ComponentReference is among the designators. It then deletes them or sets them
        /// suppressed or resolved in the shown configuration. It returns without action when the
        /// assembly has no components.
        /// </summary>
        private void SetSupressionState(ModelDoc2 assemblyModelDoc, IEnumerable<string> designators, bool suppress, bool remove = false)
        {
            // Collected through MultiregionHelper, so components inside region sub-assemblies are
            // found too.
            IEnumerable<Component2> swComponentsLinq = MultiregionHelper.CollectSwAssemblyComponents(_boardContext.Assembly).Select(x => x.Component);
            if (!swComponentsLinq.Any())
            {
                return;
            }

            assemblyModelDoc.ClearSelection2(true);

            // Matching uses ComponentReference, which AddComponentsToAssembly set to the
            // designator.
            foreach (Component2 swComponent in swComponentsLinq.Where(c => designators.Contains(c.ComponentReference)))
            {
                swComponent.Select4(true, null, false);
            }


            // Deletion also removes absorbed and child items.
            if (remove)
            {
                ((ModelDoc2)_boardContext.Assembly).Extension.DeleteSelection2((int)(swDeleteSelectionOptions_e.swDelete_Absorbed | swDeleteSelectionOptions_e.swDelete_Children));
            }
            else
            {
                // Acts on the whole current selection in the configuration being shown.
                _boardContext.Assembly.SetComponentSuppression(
                    suppress
                        ? (int)swComponentSuppressionState_e.swComponentSuppressed
                        : (int)swComponentSuppressionState_e.swComponentResolved);
            }
        }

        /// <summary>
        /// Queues alternate components for a variant's items and batch-inserts them into the
        /// top-level assembly with part windows hidden. An item with a BoardObject adds that one
        /// component; otherwise every component of its component type is added.
        /// </summary>
        private void AddAlternateComponents(ModelDoc2 assemblyModelDoc, IEnumerable<DesignChangeItem> items, string configurationName, Dictionary<string, HashSet<string>> componentSuppressMap)
        {
            SwHostingService.SwHostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

            try
            {
                HashSet<string> addedDesignators = new HashSet<string>();
                List<ComponentInfo> componentsInfo = new List<ComponentInfo>();

                foreach (DesignChangeItem item in items)
                {
                    // The object comes first; the component type serves only when the item has no
                    // object.
                    if (item.BoardObject != null)
                    {
                        AddAlternateComponentsForBoardComp(item.BoardObject as BoardComponent, configurationName, componentSuppressMap, addedDesignators, componentsInfo);
                    }
                    else if (item.BoardComponentType != null)
                    {
                        foreach (BoardComponent boardComponent in item.BoardComponentType.Components)
                        {
                            AddAlternateComponentsForBoardComp(boardComponent, configurationName, componentSuppressMap, addedDesignators, componentsInfo);
                        }
                    }
                }

                // Alternates always go to the top-level assembly with no region assembly.
                if (componentsInfo.Any())
                {
                    AddComponentsToAssembly(componentsInfo, _boardContext.Assembly, null);
                }
            }
            finally
            {
                SwHostingService.SwHostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
            }
        }

        /// <summary>
        /// Skips component types without a body shape. Otherwise it marks the designator for
        /// suppression in every configuration except this one, then queues the component for
        /// insertion.
        /// </summary>
        private void AddAlternateComponentsForBoardComp(BoardComponent boardComp, string configurationName, Dictionary<string, HashSet<string>> componentSuppressMap, HashSet<string> addedObjects, List<ComponentInfo> componentsInfo)
        {
            BoardComponentType componentType = boardComp.ComponentType;

            // A type without a body shape has no model to insert.
            if (componentType.BodyShape == null)
            {
                return;
            }

            // store supress state for component in all other configurations
            foreach (var componentSuppress in componentSuppressMap.Where(m => m.Key != configurationName))
            {
                // Marked everywhere except its own configuration, where it stays resolved.
                componentSuppress.Value.Add(boardComp.Designator);
            }

            // Shares the designator set, so one component is queued once per variant batch.
            AddComponentsForComponentType(componentType, new List<BoardComponent> { boardComp }, addedObjects, componentsInfo);
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Finds the top or bottom board faces. For a split board only the region locked in 3D is
        /// searched; otherwise every board extrusion feature is. A face carrying the side attribute
        /// wins, with the first face of matching normal as fallback. Returns null when there is no
        /// outline part or no feature.
        /// </summary>
        private List<Face> FindBoardFaces(bool top)
        {
            ModelDoc2 modelDoc = _boardContext.BoardOutlinePart as ModelDoc2;
            if (modelDoc == null)
            {
                return null;
            }

            // check for multi-region
            Dictionary<BoardRegion, Feature> multiRegionFeatures = SwDocFeatures.GetMultiRegionBoardRegions(modelDoc, out _, out _);

            // On a split board this list holds the Value of the first region locked in 3D, which
            // is null when none is.
            IEnumerable<Feature> extrusionFeatures = multiRegionFeatures.Count != 0 ? new List<Feature> { multiRegionFeatures.FirstOrDefault(f => f.Key.IsLocked3d).Value } : SwDocFeatures.GetDocumentFeatures(modelDoc).Where(f => SwDocFeatures.IsBoardExtrusionFeature(f));

            if (extrusionFeatures == null)
            {
                return null;
            }

            // Zero features means null rather than an empty list.
            int count = extrusionFeatures.Count();

            switch (count)
            {
                case 0:

                    return null;

                default:
                {
                    var result = new List<Face>();
                    foreach (Feature extrusionFeature in extrusionFeatures)
                    {
                        // Top and bottom faces are marked by different attribute definitions.
                        SolidAttributeDef faceSideAttribute = top ? SwHostingService.RegisteredAttributes.BoardTopSideFaceAttributeDef : SwHostingService.RegisteredAttributes.BoardBottomSideFaceAttributeDef;
                        
                        // The attribute lookup runs over the faces of the feature.
                        Face boardFace = SwDocFeatures.TryFindFaceWithAttribute(GetFeatureFaces(extrusionFeature), faceSideAttribute.UnsafeObject);
                        if ( boardFace == null ) 
                        {
                            // Falls back to normals for bodies made without attributes.
                            boardFace = FindFirstFaceWithNormal(extrusionFeature, 0, 0, top ? 1 : -1);
                        }

                        if (boardFace != null)
                        {
                            result.Add(boardFace);
                        }
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Returns the first face of known shell type whose normal equals the given vector exactly,
        /// or null. Example: (0, 0, 1) matches only a face whose normal is exactly that, not a
        /// slightly tilted one.
        /// </summary>
        public static Face FindFirstFaceWithNormal(Feature feature, double normalX, double normalY, double normalZ)
        {
            foreach (var face in GetFeatureFaces(feature))
            {
                var normalValue = face.Normal as double[];
                // The comparison is exact on doubles, so it works for faces lying flat in the
                // board plane.
                if (face.GetShellType() != (int)swShellType_e.swUnknownType && normalValue[0] == normalX &&
                    normalValue[1] == normalY && normalValue[2] == normalZ)
                {
                    return face;
                }
            }

            return null;
        }

        /// <summary>
        /// Wraps GetFaces, returning an empty sequence when it gives no array.
        /// </summary>
        private static IEnumerable<Face> GetFeatureFaces(Feature feature)
        {
            var facesArray = feature.GetFaces() as object[];

            // Lets callers iterate without a null check.
            if (facesArray == null)
            {
                return new Face[0];
            }

            return facesArray.OfType<Face>();
        }

        /// <summary>
        /// Looks up the SolidWorks component for a designator through the design service.
        /// </summary>
        private SwAssemblyComponent GetSwComponentForBoardComponent(SwBoardContext boardContext, string designator)
        {
            // Find component with given designator.
            SwAssemblyComponent swAssemblyComponent = _designService.GetSwComponentForBoardComponent(boardContext, designator);

            return swAssemblyComponent;
        }

        // fix for SW API bug: https://forum.solidworks.com/thread/56512
        private object[] AddComponentsToAssembly(AssemblyDoc assembly, object names, object transforms, object coordinateSystemNames)
        {
            // Passes untyped arrays straight to AddComponents3; the copper insertion path uses it.
            return assembly.AddComponents3(names, transforms, coordinateSystemNames) as object[];
        }

        /// <summary>
        /// Inserts all parts in one AddComponents3 call and renames each result to its designator
        /// with the variant part stripped. Each is wrapped as an SwAssemblyComponent with its
        /// region name and region assembly component. Null results are dropped, which can shorten
        /// the array compared with componentsInfo.
        /// </summary>
        private SwAssemblyComponent[] AddComponentsToAssembly(AssemblyDoc assembly, Component2 componentAssemblyComp, List<ComponentInfo> componentsInfo)
        {
            string[] competentNames = componentsInfo.Select(x => x.PartFullPath).OfType<string>().ToArray();
            // Each ComponentInfo adds its whole transform array, so the blocks follow the order of
            // the names.
            double[] transforms = componentsInfo.SelectMany(t => t.Transform).ToArray();
            
            var coordinateSystemNamesList = new List<string>();
            foreach (int index in Enumerable.Range(0, competentNames.Length))
            {
                coordinateSystemNamesList.Add("");
            }

            var coordinateSystemNames = coordinateSystemNamesList.ToArray();

            object[] comps = assembly.AddComponents3(competentNames, transforms, coordinateSystemNames) as object[];

            // The returned array is taken to match componentsInfo by index.
            for (int i = 0; i < comps.Length; i++)
            {
                Component2 comp = comps[i] as Component2;
                comp.Select(false);
                // Variant references are reduced to plain designators so alternates carry the same
                // name as the base component.
                string normalizedDesignator = BoardVariants.ExtractDesignatorFromReference(componentsInfo[i].Designator);
                comp.Name2 = normalizedDesignator;
            }
                      
            // construct SwAssemblyComponents, set board region name(if given) from component info
            return comps.Select((c, i) => (c as Component2) == null ? null : new SwAssemblyComponent(componentsInfo[i].BoardRegionName, componentAssemblyComp, c as Component2)).Where(x => x != null).ToArray();
        }

        #endregion

        #region Inner classes

        /// <summary>
        /// Insertion data for one component, built by AddComponentsForComponentType and read by
        /// AddComponentsToAssembly.
        /// </summary>
        private class ComponentInfo
        {
            public string ComponentTypeId { get; set; }

            public string Designator { get; set; }

            /// <summary>
            /// A transform array passed to AddComponents3; element 11 is used as the Z value when
            /// constraining.
            /// </summary>
            public double[] Transform { get; set; }

            public string PartFullPath { get; set; }

            public BoardComponentPlacement Placement { get; set; }

            public bool IsLockedOnBoard { get; set; }

            public string BoardRegionName { get; set; }
        }
        #endregion

    }
}
