/*
 * Rebuilds the copper, solder and via geometry of a board assembly in Inventor from a list of
 * design changes. The constructor sorts the changes once into added, removed and hole-change
 * lists, plus two flags: one for layer-stack or thickness changes and one for silkscreen changes.
 * These lists and flags decide every later step. ProcessCopperLayers runs the work in a fixed
 * order. It first deletes the outdated layer occurrences, then rebuilds one sub-assembly per
 * copper layer from its SVG model, then rebuilds the inter-layer plated-hole and via copper and
 * cuts the via holes into the board part. Each generated part or sub-assembly is reused by file
 * path if it is already open, stripped and rebuilt; otherwise it is created from the default
 * template.
 */
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Media;
using Inventor;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using static Melnotro.Designer.Mcad.InventorAddIn.Tools.MeasurmentUnitsServiceExtension;
using Application = Inventor.Application;
using Path = System.IO.Path;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration
{
    /// <summary>
    /// Holds state for a single processing pass: all change lists and flags are fixed when the
    /// object is built, so a new instance is needed for each set of changes.
    /// </summary>
    internal class CopperLayersWorkshop
    {
        /// <summary>
        /// Inventor numbers a part's origin work planes from 1 as YZ, XZ and XY, so these indexes
        /// select the XZ and XY origin planes.
        /// </summary>
        private const int XZPlaneIndex = 2;
        private const int XYPlaneIndex = 3;

        /// <summary>
        /// Board assembly being edited; every new occurrence is placed in it, and the copper folder
        /// path is derived from it.
        /// </summary>
        private readonly AssemblyDocument asmDoc;
        private readonly Application inventorApplication;
        /// <summary>
        /// Holds every copper-layer or copper-model change that is not a deletion, so a modified
        /// item appears here and also in removedLayerItems.
        /// </summary>
        private readonly List<DesignChangeItem> addedLayerItems;
        /// <summary>
        /// Holds every copper-layer or copper-model change that is not an addition;
        /// RemoveCopperGeometryLayers matches existing layer occurrences against it.
        /// </summary>
        private readonly List<DesignChangeItem> removedLayerItems;
        private readonly List<DesignChangeItem> holesShapeChangesItems;
        private readonly MelnotroInventorShapeConverter shapeConverter;
        private readonly DecalImageMaker decalImageMaker;
        private readonly UiProgressData progressData;
        /// <summary>
        /// True when the board thickness changed or any copper item was added or removed; while it
        /// is set, IsChangedLayer treats every layer as changed, so all layers are rebuilt.
        /// </summary>
        private readonly bool updateInterLayerGeometry;
        private readonly bool isSilkscreenChanged;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly TransformService transformService;

        /// <summary>
        /// The constructor overwrites this with its argument, so the value passed in is the one
        /// used during processing.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        private IErrorHandlingService errorHandlingService;

        public CopperLayersWorkshop(IList<DesignChangeItemsViewModel> changes, MelnotroInventorShapeConverter shapeConverter, DecalImageMaker decalImageMaker,
                                        AssemblyDocument asmDoc, IMeasurementUnitsService measurmentUnitService, IBoardGeometryService boardGeometryService, TransformService transformService,
                                        UiProgressData progressData, IErrorHandlingService errorHandlingService)
        {
            this.asmDoc = asmDoc;
            // Taken from the assembly's component definition; a null asmDoc leaves this null, and
            // every later call through it then fails.
            inventorApplication = this.asmDoc?.ComponentDefinition?.Application as Application;
            addedLayerItems = FindAddedCoppers(changes);
            removedLayerItems = FindRemovedCoppers(changes);
            holesShapeChangesItems = FindHolesChangesItems(changes);
            // Flattens all change groups into one list to look for a thickness change on the
            // board; adding or removing any copper item also forces the inter-layer rebuild.
            updateInterLayerGeometry = FindBoardThicknessChange(changes.SelectMany(c => c.Changes).ToList()) ||
                                       addedLayerItems.Any() || removedLayerItems.Any();
            isSilkscreenChanged = DesignChangeUtils.GetSilkscreenLayerChanges(changes.SelectMany(c => c.Changes)).Any();
            this.shapeConverter = shapeConverter;
            this.decalImageMaker = decalImageMaker;
            this.progressData = progressData;
            this.errorHandlingService = errorHandlingService;
            this.measurementUnitsService = measurmentUnitService;
            this.boardGeometryService = boardGeometryService;
            this.transformService = transformService;
        }

        /// <summary>
        /// Entry point that runs the steps in their required order: remove old layers, rebuild
        /// layers top to bottom, rebuild the inter-layer and via geometry, then clear cached decal
        /// images. Old layer occurrences must be gone before new ones are added, because the new
        /// occurrences reuse the same file paths.
        /// </summary>
        public void ProcessCopperLayers(IDesignData boardData, bool updateVias)
        {
            // The step count is six per added copper item. The increments below are spread over
            // layers, parts and the inter-layer step, so the bar may not end exactly at the total.
            progressData?.StartNewProgress("Process copper changes...", addedLayerItems.Count * 6);

            progressData?.Update("Remove copper layers...", true);
            RemoveCopperGeometryLayers();

            // Vias are only considered when updateVias is set and the design has a via list;
            // otherwise an empty list skips via circles, via parts and via cuts.
            var vias = updateVias && boardData.Vias != null ? boardData.Vias.ToList() : new List<BoardVia>();
            if (isSilkscreenChanged || updateInterLayerGeometry)
            {
                // Screen updating is switched off while layer parts are built, and the finally
                // block turns it back on even if the loop throws.
                inventorApplication.ScreenUpdating = false;
                try
                {
                    progressData?.Update("Create copper layers...", true);
                    var layers = boardData.BoardLayers;
                    // Starts at the total stack height and subtracts each layer's thickness before
                    // placing it, so layers must be listed top first and zaxis becomes each
                    // layer's bottom Z. For example, thicknesses 2, 10 and 2 give a total of 14
                    // and bottoms at 12, 2 and 0.
                    var zaxis = layers.Sum(x => x.Thickness);
                    for (var i = 0; i < layers.Count; i++)
                    {
                        var layer = layers[i];
                        zaxis -= layer.Thickness;
                        try
                        {
                            // Internal plane layers (InternalPlane1 through InternalPlane16) get
                            // no extra shapes. Every other layer gets a circle for each via that
                            // starts or ends on it, or that passes through it between its start
                            // and end layers.
                            var additionalShapes = layer.PlatformLayerID >= BoardCopperLayer.InternalPlane1Id &&
                                                   layer.PlatformLayerID <= BoardCopperLayer.InternalPlane16Id
                                ? new List<GeometricShape>()
                                : GetViasCircleShapes(vias.Where(v => v.StartLayerName == layer.Name || v.EndLayerName == layer.Name || ShapeUtils.IsLayerInsideCopperStartEndLayers(boardData, v.StartLayerName, v.EndLayerName, layer.Name)));
                            AddCopperGeometryLayer(boardData, layer, zaxis, additionalShapes);
                        }
                        catch (Exception e)
                        {
                            // A failing layer is only logged, so the remaining layers are still
                            // built.
                            errorHandlingService.LogError($"Failed to add board layer {layer.Name}, bacause of: {e.Message}");
                        }
                    }
                }
                finally
                {
                    progressData?.IncProgress();
                    inventorApplication.ScreenUpdating = true;
                }
            }

            // The inter-layer copper is rebuilt when the stack changed or a hole's details
            // changed. The old geometry is removed even when no plated holes or vias remain.
            if (updateInterLayerGeometry || holesShapeChangesItems.Any())
            {
                progressData?.Update("Update inter copper layer...", true);
                RemoveInterLayerGeometry();
                var plattedHoles = boardData.Holes.Where(h => h.IsPlated);
                if (plattedHoles.Any() || vias.Any())
                {
                    AddInterLayerGeometry(boardData, plattedHoles, vias);
                    CutViasFromBoard(boardData, vias);
                }
            }

            // Runs after all parts are built, because the solder decal steps inside
            // MakeCopperLayerGeometryPart rely on these cached PNG files.
            decalImageMaker.RemoveAllCachedPngFiles();
        }

        /// <summary>
        /// Collects, from every change group, the copper-layer and copper-model items whose change
        /// type is anything other than Deleted.
        /// </summary>
        private List<DesignChangeItem> FindAddedCoppers(IList<DesignChangeItemsViewModel> changes)
        {
            var addedCopperLayerItems = new List<DesignChangeItem>();
            foreach (var designGroup in changes)
            {
                var items = designGroup.Changes.Where(x =>
                    x.ChangeType != DataChangeType.Deleted &&
                    (x.ObjectType == DataChangeObjectType.CopperLayer || x.ObjectType == DataChangeObjectType.CopperModel));
                addedCopperLayerItems.AddRange(items);
            }

            return addedCopperLayerItems;
        }

        /// <summary>
        /// Counterpart of FindAddedCoppers that keeps every copper item except pure additions, so
        /// details changes count both as removed and as added.
        /// </summary>
        private List<DesignChangeItem> FindRemovedCoppers(IList<DesignChangeItemsViewModel> changes)
        {
            var removedCopperLayerItems = new List<DesignChangeItem>();
            foreach (var designGroup in changes)
            {
                var items = designGroup.Changes.Where(x =>
                    x.ChangeType != DataChangeType.Added &&
                    (x.ObjectType == DataChangeObjectType.CopperLayer || x.ObjectType == DataChangeObjectType.CopperModel));
                removedCopperLayerItems.AddRange(items);
            }

            return removedCopperLayerItems;
        }

        /// <summary>
        /// Only DetailsChanged items for holes are kept; added or deleted holes do not enter this
        /// list.
        /// </summary>
        private List<DesignChangeItem> FindHolesChangesItems(IList<DesignChangeItemsViewModel> changes)
        {
            var holesChangesItems = new List<DesignChangeItem>();
            foreach (var designGroup in changes)
            {
                var items = designGroup.Changes.Where(x =>
                    x.ChangeType == DataChangeType.DetailsChanged && x.ObjectType == DataChangeObjectType.Hole);
                holesChangesItems.AddRange(items);
            }

            return holesChangesItems;
        }

        /// <summary>
        /// Detects a thickness change by searching each Board change's outline details for the text
        /// "Thickness".
        /// </summary>
        private bool FindBoardThicknessChange(IList<DesignChangeItem> changes) => changes
            .Where(x => x.ChangeType == DataChangeType.Board)
            .Any(c => c.BoardOutlineChangeDetails.Contains("Thickness"));

        /// <summary>
        /// Deletes the board assembly's copper layer occurrences that IsChangedLayer reports.
        /// Before each delete, it opens the layer's file without showing it and strips the image
        /// decal features from its sub-parts. Returns true if at least one occurrence was deleted.
        /// </summary>
        private bool RemoveCopperGeometryLayers()
        {
            var result = false;
            // With neither global flag set, there is only work to do when some copper item was
            // removed or changed; in that case the method returns before touching the assembly.
            if (!(isSilkscreenChanged || updateInterLayerGeometry))
            {
                if (removedLayerItems == null || !removedLayerItems.Any())
                {
                    return false;
                }
            }

            var copperLayers = asmDoc.GetCollaborationCopperLayers(true);
            if (copperLayers == null || !copperLayers.Any())
                return false;
            foreach (ComponentOccurrence layer in copperLayers)
            {
                var copperLayer = shapeConverter.ConvertLayerOccurrenceToCopperLayer(layer);
                var layerModel = copperLayer?.Models?.FirstOrDefault();
                // Occurrences whose converted layer has no model are left in place. While either
                // global flag is set, IsChangedLayer matches every layer, so all layers that have
                // a model are removed.
                if (layerModel != null && IsChangedLayer(copperLayer, layerModel, removedLayerItems))
                {
                    var partPath = ((Document)layer.Definition.Document).FullFileName;
                    // Documents.Open with false opens the layer file without showing a window. The
                    // decal features are deleted and the file saved before close, so the cleaned
                    // file can be reused at the same path.
                    var document = inventorApplication.Documents.Open(partPath, false);
                    if (document is AssemblyDocument subAssembly)
                    {
                        foreach (var component in subAssembly.ComponentDefinition.Occurrences.OfType<ComponentOccurrence>())
                        {
                            if (component.Definition.Document is PartDocument subPart)
                            {
                                foreach (var decalfeature in PartDocumentExtension.GetImageDecalFeatures(subPart))
                                {
                                    decalfeature.Delete(false, false, false);
                                }
                            }
                        }
                        document.Save2();
                    }
                    document.Close(false);
                    // The occurrence is deleted after the file is closed, so no open document
                    // still refers to it.
                    layer.Delete();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Clears the previous inter-layer geometry. It deletes the first assembly occurrence whose
        /// name starts with InterLayerID, and every extrude feature on the board part that
        /// IsViaCutFeature reports as a via cut.
        /// </summary>
        private void RemoveInterLayerGeometry()
        {
            // Occurrences are indexed from 1 in Inventor. The loop stops right after the first
            // delete, so later matching occurrences are left and the shrinking collection is never
            // indexed again.
            for (var i = 1; i <= asmDoc.ComponentDefinition.Occurrences.Count; i++)
            {
                if (asmDoc.ComponentDefinition.Occurrences[i].Name.StartsWith(DesignConstants.InterLayerID))
                {
                    asmDoc.ComponentDefinition.Occurrences[i].Delete();
                    break;
                }
            }

            var boardWorkspace = asmDoc.FindBoard();
            if (boardWorkspace == null)
            {
                return;
            }

            var boardPart = boardWorkspace.Definition.Document as PartDocument;
            foreach (ExtrudeFeature feature in boardPart.ComponentDefinition.Features.ExtrudeFeatures)
            {
                if (feature.IsViaCutFeature())
                {
                    feature.Delete();
                }
            }
        }

        /// <summary>
        /// Builds one part holding copper bodies for plated holes or one via group, saved under
        /// copperBodyIdentifier in the copper folder. Holes with CounterType.None are extruded
        /// together from one sketch; each countersunk or counterbored hole gets its own revolve.
        /// The part is saved and closed before the path is returned, so callers only place it by
        /// file name.
        /// </summary>
        private string CreateInterLayerHolesPart(IEnumerable<BoardHole> holes, int thickness, int boardbottom, string copperBodyIdentifier)
        {
            // Reusing the identifier as the file name means a rebuild overwrites the same part in
            // place of adding a new one.
            var partFullPath = Path.Combine(ImportExportSettings.GetCopperFolderPath(asmDoc), copperBodyIdentifier + ".ipt");
            var holesDoc = RetrieveCopperLayerPart(partFullPath);
            uint color = ColorUtils.DefaultCopperColorUint;
            float opacity = 1f;
            //extrude
            var extrudeHoles = holes.Where(h => h.CounterType == CounterType.None);
            if (extrudeHoles.Any())
            {
                // The plain holes are sketched and extruded inside one transaction on the holes
                // document, so they form a single undoable step.
                Transaction transaction = inventorApplication.TransactionManager.StartTransaction(holesDoc, "Add Sketch to copper");

                PlanarSketch holeSketch = GetSketchFromBoardHoles(holesDoc, extrudeHoles);
                AddExtrudeFeatureToPart(holesDoc, holeSketch, copperBodyIdentifier, thickness, color, opacity);

                transaction.End();
            }

            foreach (var hole in holes.Where(h => h.CounterType != CounterType.None))
            {
                var holeComponent = holesDoc.ComponentDefinition;
                // The revolve sketch lies on a plane parallel to origin plane 2, shifted by the
                // hole's Y in Inventor units, so the profile stands upright through the hole
                // centre.
                var planeXY = holeComponent.WorkPlanes[XZPlaneIndex];
                var planeInventor = holesDoc.ComponentDefinition.WorkPlanes.AddByPlaneAndOffset(planeXY,
                    measurementUnitsService.ConvertToInventorUnits(hole.Location.Y, BoardUnitType.BoardUnit), false);
                var sketch = holeComponent.Sketches.Add(planeInventor, false);
                var outline = hole.GetProfileForRevolve(thickness, boardbottom);
                SketchPoint firstPoint = null;
                for (var i = 0; i < outline.Points.Length; i++)
                {
                    // X is negated when each outline point becomes a sketch point. Each new point
                    // is joined by a line to the previous line's end, which builds one open chain
                    // in point order.
                    var vertex = sketch.SketchPoints.Add(transformService.ConvertBoardPointToPoint2d(new BoardPoint(-outline.Points[i].X, outline.Points[i].Y, 0)), false);
                    if (firstPoint == null)
                    {
                        firstPoint = vertex;
                    }
                    else
                    {
                        var line = sketch.SketchLines.AddByTwoPoints(firstPoint, vertex);
                        firstPoint = line.EndSketchPoint;
                    }
                }
                // Merges the first line's start with the last line's end to close the chain;
                // AddForSolid needs a closed loop.
                sketch.SketchLines[1].StartSketchPoint.Merge(sketch.SketchLines[sketch.SketchLines.Count].EndSketchPoint);
                Profile profile = null;

                try
                {
                    profile = sketch.Profiles.AddForSolid();
                }
                catch (Exception e)
                {
                    // A hole whose profile cannot be made is logged by type and designator and
                    // skipped; the other holes are still revolved.
                    var type = hole.HasCountersink ? "countersunk hole" : "counterbore hole";
                    errorHandlingService.LogError($"Copper cannot be created for {type} {hole.Designator}. Please verify {type} paramaters.", e);
                    continue;
                }


                // The axis is a vertical construction line at the same negated X as the profile,
                // running from 0 to the part thickness, so the full revolve turns the profile
                // around the hole's axis.
                var centerLinePoint1 =
                    transformService.ConvertBoardPointToPoint2d(new BoardPoint(-hole.Location.X, 0, 0));
                var centerLinePoint2 =
                    transformService.ConvertBoardPointToPoint2d(new BoardPoint(-hole.Location.X, thickness, 0));

                var startCenterlinePoint1 = sketch.SketchPoints.Add(centerLinePoint1, false);
                var startCenterlinePoint2 = sketch.SketchPoints.Add(centerLinePoint2, false);
                var centerLine = sketch.SketchLines.AddByTwoPoints(startCenterlinePoint1, startCenterlinePoint2);
                centerLine.Construction = true;

                planeInventor.Visible = false;

                // kJoinOperation merges each revolved body into the part's existing solid and does
                // not start a new body.
                var revolve = holeComponent.Features.RevolveFeatures.AddFull(profile, centerLine, PartFeatureOperationEnum.kJoinOperation);
                revolve.SetColorWithParentPart(color, "", opacity);
            }

            // The part is saved and closed before its path goes back to the caller, which places
            // it by file name.
            holesDoc.Save2();
            holesDoc.Close(false);
            return partFullPath;
        }

        /// <summary>
        /// Turns each via with a non-zero hole diameter into a round BoardHole of that diameter at
        /// the via's location; vias with a zero diameter add no hole. Through the out parameter it
        /// returns the Z range between the group's start and end layers.
        /// </summary>
        private IEnumerable<BoardHole> GetViasHoles(IDesignData boardData, Dictionary<string, int> layersZOffsets,
            IEnumerable<BoardVia> vias,
            BoardLayer startLayer, BoardLayer endLayer, out BoardZRange viasZRange)
        {
            var holes = new List<BoardHole>();
            foreach (var via in vias.Where(v => v.HoleDiameter != 0))
            {
                holes.Add(new BoardHole()
                {
                    Location = via.Location,
                    Diameter = via.HoleDiameter,
                    Size = new BoardPoint(via.HoleDiameter, via.HoleDiameter, 0),
                    HoleType = HoleType.Round
                });
            }

            viasZRange = ShapeUtils.GetLayersZRange(boardData, startLayer, endLayer);

            return holes;
        }

        /// <summary>
        /// Cuts one extrude per via group (same start and end layer) through the board part, naming
        /// each cut after its layer pair and the board file name.
        /// </summary>
        private void CutViasFromBoard(IDesignData boardData, IEnumerable<BoardVia> vias)
        {
            if (!vias.Any())
            {
                return;
            }
            
            // Part of the cut feature's name, so cuts from different board files and layer pairs
            // get distinct names.
            var boardFileName = Path.GetFileNameWithoutExtension(asmDoc.FullFileName);
            var boardOccurrence = asmDoc.FindBoard();
            if (boardOccurrence == null)
            {
                return;
            }

            var boardPartDocument = boardOccurrence.Definition.Document as PartDocument;
            var layersZOffsets = ShapeUtils.GetLayersZOffset(boardData.BoardLayers);

            foreach (var viasGroup in vias.GroupBy(v => new { v.StartLayerName, v.EndLayerName })) //one via geometry per layer group
            {
                var viaStaticName = $"{DesignConstants.ViasID}{viasGroup.Key.StartLayerName}-{viasGroup.Key.EndLayerName}_{boardFileName}";
                var startLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.StartLayerName);
                var endLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.EndLayerName);

                // A group whose start or end layer name is not in the layer stack is skipped and
                // gets no cut.
                if (startLayer == null || endLayer == null)
                {
                    continue;
                }
                var holes = GetViasHoles(boardData, layersZOffsets, viasGroup, startLayer, endLayer,
                    out var viasZRange);
                // The cut reaches CopperInterLayerThickness past the via at both ends. For example,
                // a top of 100 and a bottom of 20 with a thickness of 5 give a cut from 15 to 105,
                // 90 deep, starting on a plane at 15.
                var viaStart = CopperLayerUtils.GetViaTop(boardData, startLayer);
                var viaEnd = CopperLayerUtils.GetViaBottom(boardData, endLayer);
                viaStart += DesignConstants.CopperInterLayerThickness;
                viaEnd -= DesignConstants.CopperInterLayerThickness;

                // extended is false, so only the bare hole outlines are sketched. The sketch plane
                // sits at the lowered viaEnd, converted to Inventor units.
                var holePlanarSketch = GetSketchFromBoardHoles(boardPartDocument, holes, false,
                    measurementUnitsService.ConvertToInventorUnits(viaEnd, BoardUnitType.BoardUnit));
                var holeProfile = holePlanarSketch.Profiles.AddForSolid();
                var viaComponent = boardPartDocument.ComponentDefinition;
                var viaExtrudeDefinition = viaComponent.Features.ExtrudeFeatures.CreateExtrudeDefinition(
                    holeProfile, PartFeatureOperationEnum.kCutOperation);
                // The cut runs in the positive direction from that plane for viaStart minus
                // viaEnd.
                viaExtrudeDefinition.SetDistanceExtent(
                    measurementUnitsService.ConvertToInventorUnits(viaStart - viaEnd, BoardUnitType.BoardUnit),
                    PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
                viaComponent.Features.ExtrudeFeatures.Add(viaExtrudeDefinition).Name = viaStaticName;
            }
        }

        /// <summary>
        /// Builds one inter-layer sub-assembly. It holds one part for all plated holes and one part
        /// per via layer-pair group, each raised to its own bottom Z, and places that sub-assembly
        /// at the origin of the board assembly.
        /// </summary>
        private void AddInterLayerGeometry(IDesignData boardData, IEnumerable<BoardHole> plattedHoles, IEnumerable<BoardVia> vias)
        {
            using (new ScopesLogger(StandardAddInServer.ErrorHandlingService))
            {
                progressData?.IncProgress();

                var projName = Path.GetFileNameWithoutExtension(asmDoc.FullDocumentName);
                var staticName = DesignConstants.CopperLayerPrefix + DesignConstants.InterLayerName + "_" + projName;
                var matrix = inventorApplication.TransientGeometry.CreateMatrix();
                // Maps each generated part path to the Z range it belongs to; only ZBottom is used
                // below, to place the part.
                var bodiesIDsToZbottom = new Dictionary<string, BoardZRange>();

                if (plattedHoles.Any())
                {
                    var topBottomZrange = ShapeUtils.GetTopBottomCopperLayersZRange(boardData);
                    CopperLayerUtils.GetCollaborationLayersThickness(boardData.CopperLayers,
                        out var topSolderThickness, 
                        out var topCopperThickness, 
                        out var bottomSolderThickness,
                        out var bottomCopperThickness);
                    var topInterlayerZOffset = 0;
                    // Plated-hole copper spans the board without the top and bottom solder layers.
                    // For example, a board of 1600 with 20 of solder on each side gives a part
                    // 1560 tall, built from a bottom offset of 0 and then raised by the top-bottom
                    // copper range's ZBottom.
                    var thickness = boardData.BoardThickness - topSolderThickness - bottomSolderThickness;
                    bodiesIDsToZbottom[CreateInterLayerHolesPart(plattedHoles, thickness, topInterlayerZOffset, staticName)] = topBottomZrange;
                }

                if (vias.Any())
                {
                    var layersZOffsets = ShapeUtils.GetLayersZOffset(boardData.BoardLayers);
                    // Vias are grouped the same way as in CutViasFromBoard, so each layer pair
                    // gets one part, named after the pair and the project.
                    foreach (var viasGroup in vias.GroupBy(v => new { v.StartLayerName, v.EndLayerName })) //one via geometry per layer group
                    {
                        var startLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.StartLayerName);
                        var endLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.EndLayerName);

                        if (startLayer == null || endLayer == null)
                        {
                            continue;
                        }

                        var holes = GetViasHoles(boardData, layersZOffsets, viasGroup, startLayer, endLayer, out var viasZRange);
                        var viaStart = CopperLayerUtils.GetViaTop(boardData, startLayer);
                        var viaEnd = CopperLayerUtils.GetViaBottom(boardData, endLayer);
                        var interLayerZOffset = ShapeUtils.GetLayersZRange(boardData, startLayer, endLayer);
                        var inventorBodyName =
                            $"{DesignConstants.CopperLayerPrefix}{DesignConstants.ViaLayerName}{viasGroup.Key.StartLayerName}-{viasGroup.Key.EndLayerName}_{projName}";
                        // The via part height is viaStart - viaEnd; unlike the board cut, it is
                        // not extended by CopperInterLayerThickness.
                        bodiesIDsToZbottom[
                                CreateInterLayerHolesPart(holes, viaStart - viaEnd, 0, inventorBodyName)] =
                            interLayerZOffset;
                    }
                }

                // The sub-assembly file name is staticName followed by the project name, in the
                // copper folder.
                var interLayerFilePath = Path.Combine(ImportExportSettings.GetCopperFolderPath(asmDoc),
                    string.Format(staticName + projName + ".iam"));
                var interLayer = RetrieveCopperLayerSubAssembly(interLayerFilePath);

                foreach (var id in bodiesIDsToZbottom.Keys)
                {
                    // Each part gets a copy of the identity matrix with only the Z translation
                    // (row 3, column 4) set to its range bottom, converted to Inventor units.
                    var subpartMatrix = matrix.Copy();
                    subpartMatrix.Cell[3, 4] =
                        measurementUnitsService.ConvertToInventorUnits(bodiesIDsToZbottom[id].ZBottom, BoardUnitType.BoardUnit);
                    interLayer.ComponentDefinition.Occurrences.Add(id, subpartMatrix);
                }

                var newOccInterLayerAssmbly = asmDoc.ComponentDefinition.Occurrences.Add(interLayerFilePath, matrix);
                // The occurrence is given a verified name and tagged as a Layer collaboration
                // component with the layer name parameter.
                newOccInterLayerAssmbly.Name = asmDoc.GetVerifiedComponentOccurrenceName(staticName);
                newOccInterLayerAssmbly.SetCollaborationComponentType(CollaborationComponentType.Layer);
                newOccInterLayerAssmbly.SetComponentParameter(ParamsStorage.LayerParameterName, staticName);

                interLayer.Save2();
                interLayer.Close(false);
            }
        }

        /// <summary>
        /// Builds one copper or solder layer. Each body of the layer's SVG model becomes its own
        /// extruded part; the parts go into a per-layer sub-assembly, which is placed at the
        /// layer's Z in the board assembly and tagged with the layer's parameters.
        /// </summary>
        private void AddCopperGeometryLayer(IDesignData boardData, BoardLayer layer, int zaxisPosition, List<GeometricShape> additionalShapes)
        {
            using var scopeLogger = new ScopesLogger(StandardAddInServer.ErrorHandlingService);
            scopeLogger.Debug($"Adding geometry for copper layer {layer.Name}");
            var copperLayer = boardData.CopperLayers.FirstOrDefault(cl => cl.PlatformLayerID == layer.PlatformLayerID);
            // A board layer is only built if a copper layer with the same PlatformLayerID exists
            // and is marked as a collaboration layer.
            if (copperLayer == null || !copperLayer.IsCopperCollaborationLayer())
            {
                return;
            }
            
            var layerModel = copperLayer.Models.FirstOrDefault();
            // The model is null when the layer's model is not SVG or IsChangedLayer does not
            // match; in both cases the layer is left unbuilt.
            var model = RetrieveSvgModelFromLayer(copperLayer, layerModel, false);
            if (model == null || !model.Geometry.Any())
            {
                return;
            }

            var projName = Path.GetFileNameWithoutExtension(asmDoc.FullFileName);
            var modelIndex = 0;
            var filePaths = new List<string>();
            foreach (var shape in additionalShapes)
            {
                // The via circles are shifted by the design's coordinate-system translation, into
                // the same frame as the SVG geometry. The layer occurrence is placed further down
                // at the negated translation.
                shape.Translate(boardData.CoordinateSystemTranslation.X, boardData.CoordinateSystemTranslation.Y);
            }

            var actualZoffset = zaxisPosition;
            var actualThickness = layer.Thickness;

            // A top solder layer is thickened by the top copper layer's thickness and lowered by
            // the same amount, so it wraps the copper; for example, a solder of 1 at Z 100 over
            // copper of 3 becomes 4 thick at Z 97. A bottom solder layer only gains thickness,
            // because it already starts at the lower end.
            if (copperLayer.IsSolder())
            {
                if (copperLayer.IsTopLayer())
                {
                    var topCopper = boardData.CopperLayers.FirstOrDefault(l => l.IsTopLayer() && l.IsTrueCopper());
                    if (topCopper != null)
                    {
                        actualThickness += topCopper.Thickness;
                        actualZoffset -= topCopper.Thickness;
                    }
                }
                else if (copperLayer.IsBottomLayer())
                {
                    var bottomCopper = boardData.CopperLayers.FirstOrDefault(l => l.IsBottomLayer() && l.IsTrueCopper());
                    if (bottomCopper != null)
                    {
                        actualThickness += bottomCopper.Thickness;
                    }
                }
            }

            foreach (var body in model.Geometry)
            {
                try
                {
                    // Each body gets its own part file with a rising index. A body that fails is
                    // logged and left out, and the other bodies are still placed.
                    filePaths.Add(MakeCopperLayerGeometryPart(boardData, body, copperLayer, projName, modelIndex++, layerModel.Color, layerModel.Opacity, actualThickness, additionalShapes));
                }
                catch (Exception e)
                {
                    errorHandlingService.LogError($"Cannot make layer geometry part cause {e.Message}");
                }
            }

            // All assembly edits for the layer run in one transaction. Any failure aborts it and
            // is rethrown wrapped, and ProcessCopperLayers logs it for this layer.
            var transaction = inventorApplication.TransactionManager.StartTransaction(asmDoc, $"Create Copper Layer {layer.Name}");
            try
            {
                progressData?.IncProgress();
                var layerSubpartFilePath = Path.Combine(ImportExportSettings.GetCopperFolderPath(asmDoc),
                    string.Format(DesignConstants.CopperLayerPrefix + CopperLayerUtils.GetUiFriendlyName(copperLayer) + projName + ".iam"));
                var layerSubasmPart = RetrieveCopperLayerSubAssembly(layerSubpartFilePath);
                // The body parts are placed with the identity matrix, so the sub-assembly keeps
                // their sketch coordinates.
                var identityMatrix = inventorApplication.TransientGeometry.CreateMatrix();
                foreach (var filePath in filePaths)
                {
                    layerSubasmPart.ComponentDefinition.Occurrences.Add(filePath, identityMatrix);
                }

                var layerPlacement = inventorApplication.TransientGeometry.CreateMatrix();
                layerPlacement.Cell[1, 4] = -measurementUnitsService.ConvertToInventorUnits(boardData.CoordinateSystemTranslation.X, BoardUnitType.BoardUnit);
                layerPlacement.Cell[2, 4] = -measurementUnitsService.ConvertToInventorUnits(boardData.CoordinateSystemTranslation.Y, BoardUnitType.BoardUnit);
                // The Z translation uses the solder-adjusted offset, while the ZOffset parameter
                // below stores the original zaxisPosition.
                layerPlacement.Cell[3, 4] = measurementUnitsService.ConvertToInventorUnits(actualZoffset, BoardUnitType.BoardUnit);
                var newOccLayerAssemly = asmDoc.ComponentDefinition.Occurrences.Add(layerSubpartFilePath, layerPlacement);
                newOccLayerAssemly.Name = asmDoc.GetVerifiedComponentOccurrenceName(DesignConstants.CopperLayerPrefix + CopperLayerUtils.GetUiFriendlyName(copperLayer) + "_" + projName);
                newOccLayerAssemly.SetCollaborationComponentType(CollaborationComponentType.Layer);
                newOccLayerAssemly.SetComponentParameter(ParamsStorage.LayerParameterDesignator, copperLayer.Name);
                newOccLayerAssemly.SetComponentParameter(ParamsStorage.LayerParameterName, copperLayer.Name);
                newOccLayerAssemly.SetIntParameter(ParamsStorage.LayerParameterPlatformLayerId, copperLayer.PlatformLayerID);
                newOccLayerAssemly.SetIntParameter(ParamsStorage.LayerParameterThickness, copperLayer.Thickness);
                newOccLayerAssemly.SetComponentParameter(ParamsStorage.LayerParameterCopperRegions, copperLayer.CopperRegions);
                newOccLayerAssemly.SetIntParameter(ParamsStorage.LayerParameterZOffset, zaxisPosition);
                newOccLayerAssemly.SetComponentParameter(ParamsStorage.ImageParameterDisplayName, layerModel.ModelDisplayName);
                newOccLayerAssemly.SetComponentParameter(ParamsStorage.ImageParameterPartName, layerModel.ModelPartName);
                newOccLayerAssemly.SetComponentParameter(ParamsStorage.ImageParameterIdOnServer, layerModel.ModelIdOnServer);
                newOccLayerAssemly.SetComponentParameter(ParamsStorage.ImageParameterFileHash, layerModel.ModelFileHash);

                if (layerModel.Color != null)
                {
                    // Colour and opacity are written with the invariant culture, so the stored
                    // text does not depend on the user's number format.
                    newOccLayerAssemly.SetComponentParameter(ParamsStorage.LayerParameterColor, layerModel.Color.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                if (layerModel.Opacity != null)
                {
                    newOccLayerAssemly.SetComponentParameter(ParamsStorage.LayerParameterOpacity, layerModel.Opacity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }

                layerSubasmPart.Save2();
                layerSubasmPart.Close(false);
            }
            catch (Exception e)
            {
                transaction.Abort();
                throw new Exception("Failed to create copper layer assembly!", e);
            }

            transaction.End();
        }

        /// <summary>
        /// Creates or rebuilds the part for one body at a path built from the layer name, project
        /// and model index. It sketches the body with the extra via circles, extrudes it to the
        /// given thickness, and adds the solder decal for solder layers. The part is saved and
        /// closed whether or not the body had geometry.
        /// </summary>
        private string MakeCopperLayerGeometryPart(IDesignData designData, List<GeometryDrawing> body, BoardCopperLayer copperLayer,
            string projName, int modelIndex, uint? color, float? opacity, int thickness, List<GeometricShape> additionalShapes)
        {
            using var scopeLogger = new ScopesLogger(StandardAddInServer.ErrorHandlingService);
            progressData?.IncProgress();
            var partName = $"{CopperLayerUtils.GetUiFriendlyName(copperLayer)}_{projName}_{modelIndex}";
            var partPath = Path.Combine(ImportExportSettings.GetCopperFolderPath(asmDoc), $"{partName}.ipt");
            var doc = RetrieveCopperLayerPart(partPath);
            // The default colour depends on whether the layer is solder or copper; an explicit
            // model colour replaces it.
            uint inventorColor = copperLayer.IsSolder() ? ColorUtils.DefaultSolderColorUint : ColorUtils.DefaultCopperColorUint;
            if (color.HasValue)
            {
                inventorColor = color.Value;
                var layerColor = ColorUtils.GetColorFromRgb(inventorColor, 255);
                scopeLogger.Trace($"For copper layer geometry {copperLayer.Name} use color (A = {layerColor.A}, R = {layerColor.R}, G = {layerColor.G}, B = {layerColor.B})");
            }
            else
            {
                scopeLogger.Debug($"For copper layer geometry {copperLayer.Name} use default copper color");
            }

            if (body != null && body.Any())
            {
                Transaction transaction = inventorApplication.TransactionManager.StartTransaction(doc, "Add Sketch to copper part");
                try
                {
                    PlanarSketch planarSketch = GetSketchFromGeometryDrawing(doc, body, additionalShapes);
                    AddExtrudeFeatureToPart(doc, planarSketch, partName, thickness, inventorColor, opacity ?? 1f);
                    if (copperLayer.IsSolder())
                    {
                        decalImageMaker.ProcessSolderDecalImage(doc, designData.BoardOutline, copperLayer, boardGeometryService, transformService);
                    }
                }
                catch
                {
                    transaction.Abort();
                    doc.Close(false);
                    throw;
                }

                transaction.End();
            }

            doc.Save2();
            doc.Close(false);

            return partPath;
        }

        /// <summary>
        /// Builds one circle per via at its location with its hole diameter; the result has the
        /// same count and order as the input.
        /// </summary>
        private List<GeometricShape> GetViasCircleShapes(IEnumerable<BoardVia> vias)
        {
            var shapes = new List<GeometricShape>();
            foreach (var via in vias)
            {
                shapes.Add(new CircleShape()
                {
                    Center = via.Location,
                    Diameter = via.HoleDiameter
                });
            }

            return shapes;
        }

        private PlanarSketch GetSketchFromGeometryDrawing(PartDocument partDoc, List<GeometryDrawing> regions, List<GeometricShape> additionalShapes)
        {
            var partDef = partDoc.ComponentDefinition;
            // The sketch sits on origin plane 3 (XY); the shape converter draws both the model
            // regions and the extra shapes into it.
            var planarSketch = partDef.Sketches.Add(partDef.WorkPlanes[XYPlaneIndex]);
            shapeConverter.CreateSketchFromGeometryDrawings(regions, additionalShapes, ref planarSketch);
            return planarSketch;
        }

        /// <summary>
        /// Sketches every hole on the XY plane, or on a new plane offset from it when offset is not
        /// 0. With extended set, each hole is drawn a second time with CopperInterLayerThickness
        /// added in X and Y, so both outlines go into the same sketch.
        /// </summary>
        private PlanarSketch GetSketchFromBoardHoles(PartDocument partDoc, IEnumerable<BoardHole> holes, bool extended = true, double offset = 0)
        {
            var holeComponent = partDoc.ComponentDefinition;
            var planeXY = holeComponent.WorkPlanes[XYPlaneIndex];
            if (offset != 0)
            {
                planeXY = holeComponent.WorkPlanes.AddByPlaneAndOffset(planeXY, offset, true);
            }
            var planarSketch = holeComponent.Sketches.Add(planeXY);
            foreach (var hole in holes)
            {
                shapeConverter.CreateSketchFromHole(hole, ref planarSketch);
                if (extended)
                {
                    shapeConverter.CreateSketchFromHole(hole, ref planarSketch, new BoardPoint(DesignConstants.CopperInterLayerThickness, DesignConstants.CopperInterLayerThickness, 0));
                }
            }

            return planarSketch;
        }

        /// <summary>
        /// Extrudes the sketch's solid profile in the positive direction as a new body, with the
        /// thickness converted from board units. It then applies colour and opacity and gives the
        /// feature a unique, prefixed name. A null part returns null; any error is rethrown wrapped
        /// in a single message.
        /// </summary>
        public ExtrudeFeature AddExtrudeFeatureToPart(PartDocument partDoc, PlanarSketch sketch, string name, double thickness, uint color, float opacity)
        {
            if (partDoc == null)
            {
                return null;
            }
            var partComponentDef = partDoc.ComponentDefinition;
            try
            {
                Profile profile = sketch.Profiles.AddForSolid();
                var layerThickness = measurementUnitsService.ConvertToInventorUnits(thickness, BoardUnitType.BoardUnit);
                ExtrudeDefinition extrDef = partComponentDef.Features.ExtrudeFeatures.CreateExtrudeDefinition(
                    profile, PartFeatureOperationEnum.kNewBodyOperation);
                extrDef.SetDistanceExtent(layerThickness, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
                ExtrudeFeature extrudeFeature = partComponentDef.Features.ExtrudeFeatures.Add(extrDef);
                extrudeFeature.SetColorWithParentPart(color, name, opacity);
                extrudeFeature.Name = partDoc.GetVerifiedFeatureName(DesignConstants.CopperLayerPrefix + name);

                return extrudeFeature;
            }
            catch (Exception e)
            {
                throw new Exception("Error while creating contour for layer part extrude", e);
            }
        }

        /// <summary>
        /// Loads the SVG model only for a layer whose model is SVG and that IsChangedLayer matches
        /// against the added items; otherwise it returns null.
        /// </summary>
        private ISVGModel RetrieveSvgModelFromLayer(BoardCopperLayer layer, Board3dBodyModelData layerModel, bool splitIntersectsBounds)
        {
            if (layer == null || layerModel == null || layerModel.ModelType() != BoardBodyModelType.SVG)
            {
                return null;
            }

            if (IsChangedLayer(layer, layerModel, addedLayerItems))
            {
                return SVGModelFactory.LoadSVGModel(layerModel.ModelFilePath, splitIntersectsBounds, errorHandlingService);
            }

            return null;
        }

        /// <summary>
        /// Matches a change by model display name for CopperModel items or by layer name for
        /// CopperLayer items. Either global flag makes every layer count as changed, whatever the
        /// list holds.
        /// </summary>
        private bool IsChangedLayer(BoardCopperLayer layer, Board3dBodyModelData layerModel, List<DesignChangeItem> changedItems)
        {
            return changedItems.FirstOrDefault(x =>
                       x.ObjectDesignator == layerModel.ModelDisplayName && x.ObjectType == DataChangeObjectType.CopperModel
                       ||
                       x.ObjectDesignator == layer.Name && x.ObjectType == DataChangeObjectType.CopperLayer) != null ||
                   updateInterLayerGeometry || isSilkscreenChanged;
        }

        /// <summary>
        /// Reuses an open part at this path by deleting all its extrude features, its sketches and
        /// their images, then saving it. Otherwise it creates a part from the default template and
        /// saves it to the path, so callers always get a saved, empty part.
        /// </summary>
        private PartDocument RetrieveCopperLayerPart(string partFileName)
        {
            var newPartDoc = RetrieveOpenDocument(partFileName) as PartDocument;
            if (newPartDoc != null)
            {
                foreach (ExtrudeFeature extrWithDecal in newPartDoc.ComponentDefinition.Features.ExtrudeFeatures)
                {
                    extrWithDecal.Delete(false, false, false);
                }
                foreach (PlanarSketch sketch in newPartDoc.ComponentDefinition.Sketches)
                {
                    foreach (SketchImage image in sketch.SketchImages)
                    {
                        image.Delete();
                    }

                    sketch.Delete();
                }
                newPartDoc.Save2();
            }
            else
            {
                newPartDoc = inventorApplication.Documents.Add(DocumentTypeEnum.kPartDocumentObject,
                        inventorApplication.FileManager.GetTemplateFile(DocumentTypeEnum.kPartDocumentObject),
                        true) as PartDocument;
                if (newPartDoc == null)
                {
                    throw new InformationMessageException("Can't create copper layer sub part");
                }

                newPartDoc.SaveAs(partFileName, false);
            }
            return newPartDoc;
        }

        /// <summary>
        /// Same reuse rule for assemblies: an open one loses all its occurrences; otherwise a new
        /// one is created from the template and saved to the path.
        /// </summary>
        private AssemblyDocument RetrieveCopperLayerSubAssembly(string asmFileName)
        {
            var newAssemblyDoc = RetrieveOpenDocument(asmFileName) as AssemblyDocument;
            if (newAssemblyDoc != null)
            {
                foreach (ComponentOccurrence component in newAssemblyDoc.ComponentDefinition.Occurrences)
                {
                    component.Delete();
                }
            }
            else
            {
                newAssemblyDoc = inventorApplication.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject,
                        inventorApplication.FileManager.GetTemplateFile(DocumentTypeEnum.kAssemblyDocumentObject),
                        true) as AssemblyDocument;
                if (newAssemblyDoc == null)
                {
                    throw new InformationMessageException("Can't create copper layer sub part");
                }

                newAssemblyDoc.SaveAs(asmFileName, false);
            }

            return newAssemblyDoc;
        }

        /// <summary>
        /// Only searches documents already open in Inventor, comparing full paths without regard to
        /// case; a file that exists on disk but is not open returns null.
        /// </summary>
        private Document RetrieveOpenDocument(string fullFileName)
        {
            foreach (Document document in inventorApplication.Documents)
            {
                if (document.FullFileName.Equals(fullFileName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return document;
                }
            }

            return null;
        }
    }
}
