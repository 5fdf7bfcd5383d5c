/*
 * Shows where a board design change will land in the Inventor assembly by building temporary
 * highlight geometry. For changes to board objects, CreateIndicationItemForObject loads the
 * context into shared fields (the new and current design data, the assembly and the application).
 * It then replaces any earlier preview by extruding a coloured solid on the board part from the
 * object's outline, and returns a blink item whose callback toggles that solid's visibility. For
 * component or hole moves, CreateIndicationItem instead places an occurrence in the active
 * assembly, reusing a matching document or building a new part. EndPreviewMode hides and then
 * deletes the extruded preview, which is held in previewIndication.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Inventor;
using CommonHelper = Melnotro.Designer.Mcad.InventorAddIn.InventorStorage.AssemblyDocumentExtension;
using ModelCommonHelper = Melnotro.Designer.Mcad.InventorAddIn.InventorStorage.PartDocumentExtension;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    /// <summary>
    /// Registered with MEF as the board indication service and built through the importing
    /// constructor below.
    /// </summary>
    [Export(typeof(IBoardIndicationService))]
    internal class BoardIndicationService : IBoardIndicationService
    {
        /// <summary>
        /// Prefix added to the names of occurrences placed by InstanciateDoc.
        /// </summary>
        private const string PreviewPartName = "Preview";
        private readonly HostingService hostingService;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly TransformService transformService;
        private readonly MelnotroInventorShapeConverter shapeConverter;
        /// <summary>
        /// Colour and transparency applied to each extruded preview in
        /// CreateIndicatorExtrusionBody.
        /// </summary>
        private readonly IndicationMaterial material;
        /// <summary>
        /// Initialize sets these on each CreateIndicationItemForObject call. The body builders and
        /// RefreshPreview read them, and they keep the last context until the next call.
        /// </summary>
        private BoardDesignData newData;
        private InventorBoardDesingData currentData;
        private AssemblyDocument assemblyDocument;
        /// <summary>
        /// The live preview solid. It is replaced on each new indication and cleared by
        /// RemovePreviewFeture.
        /// </summary>
        private ExtrudeFeature previewIndication;
        private Application app;

        /// <summary>
        /// Always reports false; nothing in this service changes it.
        /// </summary>
        public bool IsRunning => false;

        [ImportingConstructor]
        public BoardIndicationService(
            HostingService hostingService,
            IMeasurementUnitsService measurementUnitsService,
            IBoardGeometryService boardGeometryService)
        {
            this.hostingService = hostingService;
            this.measurementUnitsService = measurementUnitsService;
            this.boardGeometryService = boardGeometryService;
            // The transform service and the units service are also handed to the shape converter,
            // so sketches and matrices are built with the same conversions.
            transformService = new TransformService(
                    hostingService.McadApplication,
                    measurementUnitsService);
            shapeConverter = new MelnotroInventorShapeConverter(
                transformService,
                measurementUnitsService,
                StandardAddInServer.ErrorHandlingService);
            material = new IndicationMaterial
            {
                Color = 0xFF00FF,
                Scale = 1.0,
                Transparency = 0.5
            };
        }

        /// <summary>
        /// Dispatches on the object type. Any other type yields null, which leaves no preview,
        /// although the caller still returns a blink item.
        /// </summary>
        private ExtrudeFeature CreateIndicationBody(BoardObject boardObject)
        {
            switch (boardObject.ObjectType)
            {
                case BoardObjectType.Component:
                    return CreateIndicatorBodyForComponent(boardObject as BoardComponent);
                case BoardObjectType.Hole:
                    return CreateIndicatorBodyForHole(boardObject as BoardHole);
                case BoardObjectType.Cutout:
                    return CreateIndicatorBodyForCutout(boardObject as BoardCutout);
                case BoardObjectType.BoardArea:
                    return CreateIndicatorBodyForBoardArea(boardObject as BoardArea);
                default: return null;
            }
        }

        private ExtrudeFeature CreateIndicatorBodyForComponent(BoardComponent boardComponent)
        {
            ComponentBodyShape bodyShape = boardComponent.ComponentType.BodyShape;
            GeometricShape shape = bodyShape.Shape.Clone();
            // The shape is translated first so it sits at the component location, and is then
            // rotated about that same point. For example, a shape moved to (100, 50) turns about
            // (100, 50) rather than about the origin.
            shape.Translate(boardComponent.Location.X, boardComponent.Location.Y);
            shape.Rotate(boardComponent.Location, boardComponent.Rotation);
            // Extrudes by the body height on the component's own side of the board.
            return CreateIndicatorExtrusionBody(
                shape,
                bodyShape.Height,
                boardComponent.Placement);
        }

        private ExtrudeFeature CreateIndicatorBodyForCutout(BoardCutout boardCutout)
        {
            // The depth is a whole multiple of the board thickness, as both factors are ints.
            return CreateIndicatorExtrusionBody(
                boardCutout.Shape,
                DesignConstants.CutoutHeightPreviewIndication * newData.BoardThickness,
                BoardComponentPlacement.Both);
        }

        /// <summary>
        /// A board area takes its outline from the geometry service and extrudes on its own
        /// placement side, whereas cutouts always extrude through both sides.
        /// </summary>
        private ExtrudeFeature CreateIndicatorBodyForBoardArea(BoardArea boardArea)
        {
            GeometricShape shape = boardGeometryService.GetBoardObjectShape(boardArea, newData);
            return CreateIndicatorExtrusionBody(
                shape,
                DesignConstants.CutoutHeightPreviewIndication * newData.BoardThickness,
                boardArea.Placement);
        }

        /// <summary>
        /// The hole outline is positioned like a component outline and then extruded through both
        /// sides of the board.
        /// </summary>
        private ExtrudeFeature CreateIndicatorBodyForHole(BoardHole boardHole)
        {
            GeometricShape shape = boardGeometryService.GetBoardObjectShape(boardHole, newData);
            shape.Translate(boardHole.Location.X, boardHole.Location.Y);
            shape.Rotate(boardHole.Location, boardHole.Rotation);
            return CreateIndicatorExtrusionBody(
                shape, 
                DesignConstants.HoleHeightPreviewIndication * newData.BoardThickness,
                BoardComponentPlacement.Both);
        }

        /// <summary>
        /// Returns false when the model assembly, either design data of the expected type, or the
        /// assembly definition is missing. In that case newData and currentData may already have
        /// been overwritten, and the caller makes no indication.
        /// </summary>
        private bool Initialize(IndicationContext dataContext)
        {
            newData = dataContext.NewDesignData as BoardDesignData;
            currentData = dataContext.CurrentDesignData as InventorBoardDesingData;
            // The assembly is looked up by the project's model name, not taken from the active
            // assembly as CreateIndicationItem does.
            assemblyDocument = hostingService.GetAssemblyByName(dataContext.Project.ModelName);
            if (assemblyDocument == null)
            {
                return false;
            }

            AssemblyComponentDefinition assemblyDefinition = assemblyDocument.ComponentDefinition;
            if (newData == null || currentData == null || assemblyDefinition == null)
            {
                return false;
            }

            // Kept for the transactions that RefreshPreview starts.
            app = assemblyDefinition.Application as Application;
            return true;
        }

        /// <summary>
        /// Builds the preview as a new solid inside the board part, sketched on a face of the board
        /// outline extrusion. Each failure logs and returns null, and once the sketch exists it is
        /// deleted so that no empty sketch stays in the part.
        /// </summary>
        private ExtrudeFeature CreateIndicatorExtrusionBody(
            GeometricShape shape,
            int depth,
            BoardComponentPlacement placement)
        {
            ComponentOccurrence boardOccurrence = CommonHelper.FindBoard(assemblyDocument);
            if (boardOccurrence == null)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't find board.");
                return null;
            }
            
            var boardPart = boardOccurrence.Definition.Document as PartDocument;
            if (boardPart == null)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't find board part.");
                return null;
            }
            
            PartComponentDefinition boardPartDefinition = boardPart.ComponentDefinition;
            // Bottom and Both sketch on the start face; only Top uses the end face.
            bool isTop = placement == BoardComponentPlacement.Top;
            ExtrudeFeature outlineFeature = CommonHelper.GetBoardOutlineFeature(assemblyDocument);
            if (outlineFeature == null)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't get board outline feature.");
                return null;
            }
            
            // Inventor collections are 1-based, so index 1 is the first face.
            Face boardFace = isTop ? outlineFeature.EndFaces[1] : outlineFeature.StartFaces[1]; 
            PlanarSketch sketch = boardPartDefinition.Sketches.AddWithOrientation(
                boardFace,
                boardPartDefinition.WorkAxes[1],
                isTop,
                true,
                boardPartDefinition.WorkPoints[1],
                false) as PlanarSketch;
            if (sketch == null)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't add sketch for preview indication.");
                return null;
            }
            
            shapeConverter.CreateSketchFromShape(shape, ref sketch);
            Profile profile = sketch.Profiles.AddForSolid();
            if (profile == null)
            {
                sketch.Delete();
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't add profile for preview indication.");
                return null;
            }
            
            // Depths are given in board coordinates and converted to Inventor units before the extent is set.
            double value = measurementUnitsService.ConvertToInventorUnits(depth, Melnotro.Designer.Mechatronic.Contracts.BoardUnitType.Mil);
            // A new-body operation keeps the preview as its own solid instead of joining it to the
            // board body or cutting it from that body.
            ExtrudeDefinition extrude = boardPartDefinition.Features.ExtrudeFeatures.CreateExtrudeDefinition(
                profile,
                PartFeatureOperationEnum.kNewBodyOperation);
            if (extrude == null)
            {
                sketch.Delete();
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't create Extrude definitin for preview indication.");
                return null;
            }

            // This uses the current design's thickness, while the depths of cutouts, holes, areas
            // and the outline come from the new design.
            double boardVaule = measurementUnitsService.ConvertToInventorUnits(currentData.BoardThickness, Melnotro.Designer.Mechatronic.Contracts.BoardUnitType.Mil);
            if (placement == BoardComponentPlacement.Both)
            {
                // A symmetric extent splits the total evenly about the sketch face, so each side
                // gets depth plus board thickness and the body comes out past both board faces.
                // For example, depth 10 and board 62 give 144 in total, 72 on each
                // side.
                extrude.SetDistanceExtent((value + boardVaule) * 2, PartFeatureExtentDirectionEnum.kSymmetricExtentDirection);
            }
            else
            {
                // Top and Bottom extrude only in the sketch's positive direction, by the depth
                // alone.
                extrude.SetDistanceExtent(value, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
            }

            ExtrudeFeature feature = boardPartDefinition.Features.ExtrudeFeatures.Add(extrude);
            if (feature == null)
            {
                sketch.Delete();
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't create Extrude for preview indication.");
                return null;
            }
            
            feature.Name = DesignConstants.PreviewIndication;
            // The colour comes from material, and the transparency is half, as set in the
            // constructor.
            feature.SetColor(ColorUtils.GetColorFromRgb(material.Color), DesignConstants.PreviewIndication, material.Transparency);

            return feature;
        }

        /// <summary>
        /// Errors from Delete are logged and swallowed. previewIndication then stays set, so a
        /// later call tries the removal again.
        /// </summary>
        private void RemovePreviewFeture()
        {
            try
            {
                if (previewIndication != null)
                {
                    previewIndication.Delete();
                    previewIndication = null;
                }
            }
            catch (Exception ex)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't remove preview feature. " + ex.Message);
            }
        }

        /// <summary>
        /// Nothing to set up, because the context is loaded for each item in Initialize.
        /// </summary>
        public void BeginPreviewMode(IndicationContext dataContext)
        {
            // Do Nothing.
        }

        /// <summary>
        /// Handles only from-to moves of components and holes; any other object type yields null.
        /// The MBA transform is converted into the Inventor matrix that places the preview
        /// occurrence.
        /// </summary>
        public IChangeIndicationItem CreateIndicationItem(IndicationContext dataContext, DesignChangeItem changeItem)
        {
            if (changeItem.ObjectType != DataChangeObjectType.BoardComponentFromTo && 
                changeItem.ObjectType != DataChangeObjectType.BoardHoleFromTo)
            {
                return null;
            }
            
            var translation = transformService.TranslationPcbToInventor(changeItem.MbaObject.Transform);
            return new BlinkedIndicationComponent(
                GetPreviewComponent(
                    changeItem,
                    transformService.ConvertDoubleMatrixToInventorMatrix(translation)));
        }

        /// <summary>
        /// Prefers an existing document that matches the object, and builds a new part only when
        /// none is found.
        /// </summary>
        private ComponentOccurrence GetPreviewComponent(DesignChangeItem changeItem, Matrix position)
        {
            Document docToInstantiate = GetDocToInstantiate(changeItem.MbaObject);
            if (docToInstantiate != null)
            {
                return InstanciateDoc(docToInstantiate, position);
            }

            return CreateNewPreviewComponent(changeItem, position);
        }

        /// <summary>
        /// Searches only the documents reachable from the active assembly. PCB objects match
        /// assembly documents by managed project GUID, body objects match part documents by server
        /// model id, and any other object gives null.
        /// </summary>
        private Document GetDocToInstantiate(IMbaObject mbaObject)
        {
            HashSet<Document> relatedDocuments = hostingService.ActiveAssembly().GetPartAndAssemblyDocuments();
            var partPcb = mbaObject as MbaPartPcb;
            if (partPcb != null)
            {
                return relatedDocuments.OfType<AssemblyDocument>().
                    FirstOrDefault(d => HasProjectId(d, partPcb.ManagedProjectGuid)) as Document;
            }

            var partBody = mbaObject as MbaPartBody;
            if (partBody != null)
            {
                return relatedDocuments.OfType<PartDocument>().
                    FirstOrDefault(d => HasModelId(d, partBody.ModelData.ModelIdOnServer)) as Document;
            }

            return null;
        }
        
        /// <summary>
        /// A null or empty parameter never matches, so an assembly without this parameter is not
        /// reused, even when projectId is empty.
        /// </summary>
        private bool HasProjectId(AssemblyDocument assemblyDoc, string projectId)
        {
            string value = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
            return !string.IsNullOrEmpty(value) && value.Equals(projectId);
        }

        /// <summary>
        /// Same rule as HasProjectId, applied to the component type's server id on a part.
        /// </summary>
        private bool HasModelId(PartDocument part, string modelId)
        {
            string value = part.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer);
            return !string.IsNullOrEmpty(value) && value.Equals(modelId);
        }

        /// <summary>
        /// Adds a new occurrence of the file at the given matrix and prefixes its name. For
        /// example, "Board:1" becomes "Preview_Board:1".
        /// </summary>
        private ComponentOccurrence InstanciateDoc(Document docToInstanciate, Matrix position)
        {
            ComponentOccurrence occurrence = 
                    hostingService.ActiveAssembly().ComponentDefinition.Occurrences.Add(
                        docToInstanciate.FullFileName,
                        position);
            occurrence.Name = $"{PreviewPartName}_{occurrence.Name}";
            return occurrence;
        }

        private ComponentOccurrence CreateNewPreviewComponent(DesignChangeItem changeItem, Matrix position)
        {
            // Creates an unsaved part with no template name and hidden from view, then places it
            // in the active assembly before it has any geometry.
            var preview = hostingService.McadApplication.Documents.Add(
                    DocumentTypeEnum.kPartDocumentObject,
                    string.Empty,
                    false) as PartDocument;
            ComponentOccurrence componentOccurrence =
                    hostingService.ActiveAssembly().ComponentDefinition.Occurrences.AddByComponentDefinition(
                        preview.ComponentDefinition as ComponentDefinition,
                        position);

            // A PCB gets its board outline extruded from height 0 by the board thickness.
            if (changeItem.MbaObject is MbaPartPcb)
            {
                var data = changeItem.DesignData as BoardDesignData;
                AddExtrusionToPart(preview, data.BoardOutline, 0, data.BoardThickness);
            }

            // A body gets the base of its bounding box extruded from Min.Z by the box height. A
            // body without a bounding box leaves the new part empty.
            var mbaModel = changeItem.MbaObject as MbaPartBody;
            if (mbaModel != null && mbaModel.BoundingBox != null)
            {
                AddExtrusionToPart(preview, mbaModel.BoundingBox.Base, mbaModel.BoundingBox.Min.Z, mbaModel.BoundingBox.Height);
            }

            return componentOccurrence;
        }

        /// <summary>
        /// Unlike CreateIndicatorExtrusionBody, this sketches on an offset plane in a separate part
        /// instead of on a board face, always extrudes one way, and sets no name or colour. For
        /// example, position 20 and thickness 62 sketch 20 mil up and extrude 62 mil from there.
        /// </summary>
        private ExtrudeFeature AddExtrusionToPart(PartDocument part, GeometricShape shape, int position, int thickness)
        {
            // The sketch plane is offset by position, which is given in board coordinates and converted to
            // Inventor units.
            PlanarSketch sketch = part.CreateSketch(measurementUnitsService.ConvertToInventorUnits(position, Melnotro.Designer.Mechatronic.Contracts.BoardUnitType.Mil));
            if (sketch == null)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't add sketch for preview indication.");
                return null;
            }

            shapeConverter.CreateSketchFromShape(shape, ref sketch);
            Profile profile = sketch.Profiles.AddForSolid();
            if (profile == null)
            {
                sketch.Delete();
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't add profile for preview indication.");
                return null;
            }

            double height = measurementUnitsService.ConvertToInventorUnits(thickness, Melnotro.Designer.Mechatronic.Contracts.BoardUnitType.Mil);
            ExtrudeDefinition extrude = part.ComponentDefinition.Features.ExtrudeFeatures.CreateExtrudeDefinition(
                profile,
                PartFeatureOperationEnum.kNewBodyOperation);
            if (extrude == null)
            {
                sketch.Delete();
                StandardAddInServer.ErrorHandlingService.Logger.Error(
                    "Can't create Extrude definition for preview indication.");
                return null;
            }

            extrude.SetDistanceExtent(height, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
            ExtrudeFeature feature = part.ComponentDefinition.Features.ExtrudeFeatures.Add(extrude);
            if (feature == null)
            {
                sketch.Delete();
                StandardAddInServer.ErrorHandlingService.Logger.Error("Can't create Extrude for preview indication.");
                return null;
            }

            return feature;
        }

        // The change indication service (022) asks through the interface, with the change or only its type;
        // this service reads no server settings, so no settings cache is made.
        IChangeIndicationItem IBoardIndicationService.CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
            => ((IBoardIndicationService)this).CreateIndicationItemForObject2(dataContext, boardObject, new DesignChangeItem { ChangeType = changeType, BoardObject = boardObject });

        IChangeIndicationItem IBoardIndicationService.CreateIndicationItemForObject2(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem)
            => CreateIndicationItemForObject(dataContext, boardObject, changeItem, null);

        public IChangeIndicationItem CreateIndicationItemForObject(
            IndicationContext dataContext,
            BoardObject boardObject,
            DesignChangeItem changeItem,
            ServerSettingsLazyCache serverSettingsCache)
        {
            if (changeItem.ObjectType == DataChangeObjectType.BoardHole)
            {
                // These objects don't support indications.
                return null;
            }

            // Initialize must succeed before any body is built, because the builders read newData,
            // currentData, assemblyDocument and app.
            if (!Initialize(dataContext))
            {
                return null;
            }

            switch (changeItem.ChangeType)
            {
                // On model load the component's body shape is rebuilt from parameters stored on
                // its Inventor proxy. With no stored height there is no indication, and the
                // earlier preview is left in place.
                case DataChangeType.ModelLoad:
                    var boardComponent = boardObject as BoardComponent;
                    if (boardComponent != null)
                    {
                        var assemblyProxy = boardComponent.Component as IInventorComponentProxy;
                        int? value = assemblyProxy.GetNullableIntParameter(ParamsStorage.BodyShapeHeight);
                        if (!value.HasValue)
                        {
                            return null;
                        }
                        boardComponent.ComponentType.BodyShape.Height = value.Value;
                        var points = new List<BoardPoint>();
                        // Parameters are read in pairs by suffix, 1 and 2, then 3 and 4, and so
                        // on, with the odd suffix as x and the even one as y. The loop stops at
                        // the first incomplete pair; for example, with suffixes 1 to 5 present it
                        // keeps two points and drops the lone x at 5.
                        int i = 0;
                        while (true)
                        {
                            int? x = assemblyProxy.GetNullableIntParameter(ParamsStorage.BodyShape + (++i));
                            int? y = assemblyProxy.GetNullableIntParameter(ParamsStorage.BodyShape + (++i));
                            if (!x.HasValue || !y.HasValue)
                            {
                                break;
                            }

                            points.Add(new BoardPoint(x.Value, y.Value, 0));
                        }

                        // With no points the existing outline is kept and only the height changes.
                        if (points.Any())
                        {
                            boardComponent.ComponentType.BodyShape.Shape = 
                            new PolylineShape
                            {
                                Points = points.ToArray()
                            };
                        }
                    }
                    break;
                case DataChangeType.Added:
                case DataChangeType.Removed:
                case DataChangeType.Updated:
                case DataChangeType.ShapeChanged:
                case DataChangeType.BoardInfo:
                    // These change types look the object up again by designator in the new design,
                    // so the preview uses its new shape and place. An object that is absent from
                    // the new design yields null.
                    boardObject = (dataContext.NewDesignData as BoardDesignData).GetBoardObjectByDesignator(boardObject.Designator);
                    if (boardObject == null)
                    {
                        return null;
                    }

                    break;
            }

            // The old preview is removed before the new one is built, so at most one preview solid
            // exists.
            RemovePreviewFeture();
            // A board outline change extrudes the new outline up from the top face by twice the
            // board thickness, so a 62 mil board gives 124 mil. Other changes use the object's own
            // body, which may be null.
            previewIndication = changeItem.ChangeType == DataChangeType.BoardOutline 
                ? CreateIndicatorExtrusionBody((dataContext.NewDesignData as BoardDesignData).BoardOutline, 2 * newData.BoardThickness, BoardComponentPlacement.Top)
                : CreateIndicationBody(boardObject);
            // Returned even when no body was built, in which case RefreshPreview does nothing.
            return new BlinkedIndicationItem(RefreshPreview);
        }

        /// <summary>
        /// Sets visibility inside a transaction on the first occurrence's document, and only when
        /// it differs from the current state. It is skipped when there is no preview or the
        /// assembly has no occurrences.
        /// </summary>
        private void RefreshPreview(bool visible)
        {
            if (assemblyDocument == null)
            {
                return;
            }

            AssemblyComponentDefinition assemblyDefinition = assemblyDocument.ComponentDefinition;
            if (previewIndication != null && assemblyDefinition.Occurrences.Count > 0)
            {
                ComponentOccurrence occurrence = assemblyDefinition.Occurrences[1];
                var trans = app.TransactionManager.StartTransaction(
                        (Document)occurrence.Definition.Document,
                        string.Empty);
                if (previewIndication.SurfaceBody.Visible != visible)
                {
                    previewIndication.SurfaceBody.Visible = visible;
                }

                trans.End();
            }
        }

        /// <summary>
        /// The preview is hidden before it is deleted, because RefreshPreview needs
        /// previewIndication, which RemovePreviewFeture clears.
        /// </summary>
        public void EndPreviewMode(IndicationContext dataContext)
        {
            RefreshPreview(false);
            RemovePreviewFeture();
        }

        /// <summary>
        /// Only Inventor is served.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Inventor;
        }

        /// <summary>
        /// No batch work is done here; each item is built on its own.
        /// </summary>
        public void BeginCreateIndicationItems(IndicationContext dataContext)
        {
            // DO NOTHING.
        }

        public void EndCreateIndicationItems(IndicationContext dataContext)
        {
            // DO NOTHING.
        }
    }
}
