/*
 * Builds temporary NX features that preview a board design change, and restores the session state
 * around them. For board objects, CreateIndicationItemForObject deletes the last preview feature
 * and resolves the changed object. It then sketches the object's shape on the board's top face
 * plane in the work part, extrudes it, and names the result so that a later call or EndPreviewMode
 * can find and delete it. For model and body changes, CreateIndicationItem places a matching
 * loaded part as a component, or extrudes a shape in the display part. BeginPreviewMode stores the
 * design data that sizes the extrusions, and BeginCreateIndicationItems saves the display part
 * that EndCreateIndicationItems restores.
 */
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Mba;
using NXOpen;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using NXOpen.UF;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.Services
{
    /// <summary>
    /// Exported through MEF as IBoardIndicationService; the importing constructor supplies the
    /// host, units, geometry and document services.
    /// </summary>
    [Export(typeof(IBoardIndicationService))]
    class BoardIndicationService : IBoardIndicationService, IApplicationSpecific
    {
        /// <summary>
        /// Name given to extrusions made by ExtrudeInDisplayPart. Board-object previews use
        /// DesignConstants.PreviewIndication instead, and RemovePreviewItemIfExists searches only
        /// for that name.
        /// </summary>
        private const string PreviewName = "Preview_indication";

        private readonly HostingService hostingService;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly IDocumentService documentService;
        private readonly TransformService transformService;
        private readonly MelnotroToNXShapeConverter shapeConverter;

        /// <summary>
        /// New board design data from the indication context. BeginPreviewMode sets it, and
        /// InitializedPreview sets it only while it is still null. Board thickness and outline for
        /// cutout, hole, area and outline previews are read from it, so one of the two must have
        /// run with board design data before those previews are built.
        /// </summary>
        private BoardDesignData newData;
        /// <summary>
        /// Last feature built by CreateIndicationItemForObject. Deletion goes by feature name, not
        /// through this field.
        /// </summary>
        private Feature previewIndication;
        /// <summary>
        /// Display part saved by BeginCreateIndicationItems and put back by
        /// EndCreateIndicationItems.
        /// </summary>
        private Part initialDisplayPart;

        public bool IsRunning
        {
            get { return false; }
        }

        [ImportingConstructor]
        public BoardIndicationService(HostingService hostingService, 
                                      IMeasurementUnitsService measurementUnitsService, 
                                      IDesignChangesPolicy designChangesPolicy,
                                      IErrorHandlingService errorHandlingService, 
                                      IBoardGeometryService boardGeometryService, 
                                      IDocumentService documentService, 
                                      TransformService transformService,
                                      MelnotroToNXShapeConverter shapeConverter)
        {
            this.hostingService = hostingService;
            this.measurementUnitsService = measurementUnitsService;
            this.errorHandlingService = errorHandlingService;
            this.boardGeometryService = boardGeometryService;
            this.documentService = documentService;
            this.transformService = transformService;
            this.shapeConverter = shapeConverter;
        }

        private void InitializedPreview(IndicationContext dataContext)
        {
            // Deletes the earlier named preview before a new one is built, so board previews don't
            // pile up across calls.
            RemovePreviewItemIfExists();
            // Keeps data already stored by BeginPreviewMode; the context's data is used only when
            // nothing was stored yet.
            if (newData == null)
            {
                newData = dataContext.NewDesignData as BoardDesignData;
            }
        }

        private void RemovePreviewItemIfExists()
        {
            // The board part is looked up under the active project's assembly; with no active
            // project, assembly or board part there is nothing to delete.
            Part partAssembly = documentService.ActiveProjectContext?.ProjectAssembly as Part;
            Part boardPart = partAssembly?.FindBoardPart();

            if (boardPart == null)
            {
                return;
            }

            var features = boardPart.Features.GetFeatures();
            if (features == null)
            {
                return;
            }

            // Only the first feature carrying the preview name is deleted per call, and the delete
            // error message is discarded.
            var feature = features.FirstOrDefault(f => f.Name == Mechatronic.Design.DesignConstants.PreviewIndication);
            if (feature != null)
            {
                string unused;
                FeatureUtils.DeleteFeature(feature, out unused);
            }
        }

        private Feature CreateIndicationBody(BoardObject boardObject)
        {
            // A null object, or an object type not listed here, yields null, which the caller
            // turns into no indication item.
            switch (boardObject?.ObjectType)
            {
                case BoardObjectType.Component:
                    return CreateIndicatorBodyForComponent(boardObject as BoardComponent);
                case BoardObjectType.Hole:
                    return CreateIndicatorBodyForHole(boardObject as BoardHole);
                case BoardObjectType.Cutout:
                    return CreateIndicatorBodyForCutout(boardObject as BoardCutout);
                case BoardObjectType.BoardArea:
                    return CreateIndicatorBodyForBoardArea(boardObject as BoardArea);
            }

            return null;
        }

        private Feature CreateIndicatorBodyForComponent(BoardComponent boardComponent)
        {
            ComponentBodyShape shape = boardComponent.ComponentType.BodyShape;
            // The body shape is cloned so that moving it leaves the component type's own shape
            // untouched. Translating first puts the shape at the component location, and rotating
            // about that same location then turns it in place; rotating first would swing it
            // around a different centre.
            GeometricShape newGeometricShape = shape.Shape.Clone();
            newGeometricShape.Translate(boardComponent.Location.X, boardComponent.Location.Y);
            newGeometricShape.Rotate(boardComponent.Location, boardComponent.Rotation);

            // Extruded by the component's body height, on the component's own placement side.
            return CreateIndicatorExtrusionBody(newGeometricShape, shape.Height, boardComponent.Placement);
        }

        private Feature CreateIndicatorBodyForCutout(BoardCutout boardCutout)
        {
            // The cutout shape is used as stored; the extrusion depth is a multiple of the board
            // thickness, through both sides of the board.
            return CreateIndicatorExtrusionBody(boardCutout.Shape, Mechatronic.Design.DesignConstants.CutoutHeightPreviewIndication * newData.BoardThickness, BoardComponentPlacement.Inout);
        }

        private Feature CreateIndicatorBodyForBoardArea(BoardArea boardArea)
        {
            // The area's shape comes from the geometry service, evaluated against the new design
            // data, and keeps the area's own placement.
            GeometricShape shape = boardGeometryService.GetBoardObjectShape(boardArea, newData);
            return CreateIndicatorExtrusionBody(shape, Mechatronic.Design.DesignConstants.CutoutHeightPreviewIndication * newData.BoardThickness, boardArea.Placement);
        }

        private Feature CreateIndicatorBodyForHole(BoardHole boardHole)
        {
            // Unlike the component case, the shape from the geometry service is moved and rotated
            // directly, in the same translate-then-rotate order.
            GeometricShape newGeometricShape = boardGeometryService.GetBoardObjectShape(boardHole, newData);
            newGeometricShape.Translate(boardHole.Location.X, boardHole.Location.Y);
            newGeometricShape.Rotate(boardHole.Location, boardHole.Rotation);

            return CreateIndicatorExtrusionBody(newGeometricShape, Mechatronic.Design.DesignConstants.HoleHeightPreviewIndication * newData.BoardThickness, BoardComponentPlacement.Inout);

        }

        /// <summary>
        /// Sketches the shape on a plane at the height of the board outline's top face in the
        /// current work part, then extrudes it by depth (in board integer units) on the side given
        /// by placement. Returns null if the outline feature can't be found or the sketch can't be
        /// committed.
        /// </summary>
        private Feature CreateIndicatorExtrusionBody(GeometricShape shape, int depth, BoardComponentPlacement placement)
        {
            Part workPart = hostingService.McadSession.Parts.Work;
            Feature baseFeature = workPart.GetBoardOutlineFeature();
            // If the work part has no board outline feature, the work component is reset, the
            // active assembly's board part is made the work part, and the lookup is tried once
            // more.
            if (baseFeature == null)
            {
                AssemblyManager.GetInstance().ResetWorkComponent();
                Part partBoard = hostingService.ActiveAssembly().FindBoardPart();
                if (!ReferenceEquals(hostingService.McadSession.Parts.Work, partBoard))
                {
                    hostingService.McadSession.Parts.SetWork(partBoard);
                }
                workPart = hostingService.McadSession.Parts.Work;
                baseFeature = workPart.GetBoardOutlineFeature();
                if (baseFeature == null)
                {
                    errorHandlingService.LogError(LocalizedStrings.MessageCantFindBoardOutlineFeature);
                    return null;                    
                }
            }
            var topOutlineDirection = baseFeature.GetFaceDirection(FeatureFaceType.Top);
            // The plane lies at the Z of the top face origin with a +Z normal, so the sketch sits
            // on the board's top surface whatever the board's X and Y.
            Plane boardPlane = workPart.Planes.CreatePlane(new Point3d(0, 0, topOutlineDirection.Item2.Origin.Z), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);
            SketchInPlaceBuilder sketchInPlaceBuilder = workPart.Sketches.CreateSketchInPlaceBuilder2(null);
            sketchInPlaceBuilder.PlaneReference = boardPlane;
            Sketch sketch = null;
            try
            {
                // The builder and plane are needed only to create the sketch, so they are
                // destroyed right after commit. The sketch is activated so the converter can add
                // curves, and deactivating it with a model update readies it for the extrude.
                sketch = (Sketch)sketchInPlaceBuilder.Commit();
                sketch.Activate(Sketch.ViewReorient.False);
                sketchInPlaceBuilder.Destroy();
                boardPlane.DestroyPlane();
                shapeConverter.CreateSketchFromShape(shape, ref sketch, false);
                sketch.Update();
                sketch.Deactivate(Sketch.ViewReorient.True, Sketch.UpdateLevel.Model);
            }
            catch (NXOpen.NXException ex)
            {
                // An NX failure while building the sketch is logged as a warning, and the method
                // returns null instead of a feature.
                errorHandlingService.Logger.Warn("Can't commit preview indication sketch. Message: " + ex.Message);
                sketchInPlaceBuilder.Destroy();
                boardPlane.DestroyPlane();
                return null;
            }

            // Inout shapes go through the board: the sheet starts depth before the sketch plane
            // and ends past it by depth plus the distance between the top and bottom outline
            // faces, so it sticks out on both sides.
            if (placement == BoardComponentPlacement.Inout)
            {
                var botoutOutlineDirection = baseFeature.GetFaceDirection(FeatureFaceType.Bottom);
                double boardPlaneDeltaZ = Math.Abs(topOutlineDirection.Item2.Origin.Z - botoutOutlineDirection.Item2.Origin.Z);
                return FeatureUtils.CreateExtrude(sketch, new Tuple<double, double>(-measurementUnitsService.ConvertToNXUnits(depth, BoardUnitType.Int),
                    measurementUnitsService.ConvertToNXUnits(depth + boardPlaneDeltaZ, BoardUnitType.Int)), BooleanOperation.BooleanType.Create, new Body[1], FeatureOptions.BodyStyle.Sheet);
            }

            // Top extrudes from the sketch plane out to depth, and any other placement from minus
            // depth back to the plane. For a depth of 100 board units that gives (0, c) or (-c,
            // 0), where c is 100 converted to NX units.
            Tuple<double, double> tuple = placement == BoardComponentPlacement.Top
                ? new Tuple<double, double>(0, measurementUnitsService.ConvertToNXUnits(depth, BoardUnitType.Int))
                : new Tuple<double, double>(-measurementUnitsService.ConvertToNXUnits(depth, BoardUnitType.Int), 0);
            // The outline feature must be an Extrude, since the cast throws otherwise. Its body is
            // passed along with the Create boolean type, and the result is a solid.
            Extrude baseExtrude = (Extrude)baseFeature;

            return FeatureUtils.CreateExtrude(sketch, tuple, BooleanOperation.BooleanType.Create,
                new Body[] { workPart.Bodies.FindObject(baseExtrude.JournalIdentifier) }, FeatureOptions.BodyStyle.Solid);
        }

        /// <summary>
        /// Only stores the new board design data; nothing is drawn until items are requested.
        /// </summary>
        public void BeginPreviewMode(IndicationContext dataContext)
        {
            newData = dataContext.NewDesignData as BoardDesignData;
        }

        /// <summary>
        /// Indication for model and body changes. Continuous auto-dimensioning is turned off while
        /// the sketches are built, and set back to its earlier value in finally, even when creation
        /// throws.
        /// </summary>
        public IChangeIndicationItem CreateIndicationItem(IndicationContext dataContext, DesignChangeItem changeItem)
        {
            NXOpen.Preferences.SessionSketch sketchPreferences = hostingService.McadSession.Preferences.Sketch;
            bool oldContinuousAutoDimensioning = sketchPreferences.ContinuousAutoDimensioning;
            try
            {
                sketchPreferences.ContinuousAutoDimensioning = false;
                return CreateIndicationItem_Internal(dataContext, changeItem);
            }
            finally
            {
                sketchPreferences.ContinuousAutoDimensioning = oldContinuousAutoDimensioning;
            }
        }

        private IChangeIndicationItem CreateIndicationItem_Internal(IndicationContext dataContext, DesignChangeItem changeItem)
        {
            // Only Model and Body object types produce an item; every other type returns null.
            if (!Equals(DataChangeObjectType.Model, changeItem.ObjectType) && !Equals(DataChangeObjectType.Body, changeItem.ObjectType))
                return null;
            
            // The MBA object's transform gives the origin and orientation used both when a part is
            // placed and when a shape is extruded.
            var position = GetPosition(changeItem.MbaObject.Transform);
            var docToInstantiate = GetDocToInstantiate(changeItem.MbaObject);

            // A loaded part that matches the object is preferred and shown as a component; a shape
            // is extruded only when no such part is found.
            if (docToInstantiate != null)
            {
                var indicationComponent = new BlinkedIndicationComponent(InstanciateDoc(docToInstantiate, position.Item1, position.Item2));
                return indicationComponent;
            }
            else 
            {
                var extrudeParameters = GetExtrudeParameters(changeItem);
                // Without a PCB outline or a bounding box there is nothing to draw.
                if (extrudeParameters.Item1 is null)
                    return null;

                var feature = ExtrudeInDisplayPart(extrudeParameters.Item1, position.Item1, position.Item2, extrudeParameters.Item2, extrudeParameters.Item3);
                if (feature != null)
                    return new BlinkedIndicationExtrude(feature, GetMaterial(changeItem));
                
            } 
            return null;
        }

        /// <summary>
        /// Builds the sketch in the display part, extrudes it between the two converted limits as a
        /// new solid, and names it PreviewName. When the extrude returns null, the sketch's feature
        /// is deleted so no stray sketch remains, and the error message is dropped.
        /// </summary>
        private Feature ExtrudeInDisplayPart(GeometricShape shape, Point3d origin, Matrix3x3 orientation, int zposition, int height)
        {
            var sketch = GetSketch(shape,origin,orientation);
            var extrude = FeatureUtils.CreateExtrude(sketch,
                new System.Tuple<double, double>(measurementUnitsService.ConvertToNXUnits(zposition, BoardUnitType.Int), 
                measurementUnitsService.ConvertToNXUnits(height, BoardUnitType.Int)),
                NXOpen.GeometricUtilities.BooleanOperation.BooleanType.Create, Array.Empty<Body>(), 
                NXOpen.GeometricUtilities.FeatureOptions.BodyStyle.Solid);

            if (extrude == null)
            {
                FeatureUtils.DeleteFeature(sketch.Feature, out string errorMessage);
            }
            else
                extrude.SetName(PreviewName);
            return extrude;
        }

        private Sketch GetSketch(GeometricShape shape, Point3d origin, Matrix3x3 orientation)
        {

            // The sketch goes into the display part, not the work part, and is blanked so that
            // only the extrusion is visible.
            var sketch = NXOpen.Session.GetSession().Parts.Display.AddSketch(0);
            sketch.Blank();
            sketch.AddGeometry(shape, shapeConverter);
            // Positioning after the geometry is added moves the whole sketch to the object's
            // origin and orientation.
            sketch.SetPosition(origin, orientation);
            return sketch;
        }

        private (Point3d, Matrix3x3) GetPosition(LinearAlgebra.Matricies.DoubleMatrix matrix)
        {
            // Only the translation is converted to NX units; the rotation part becomes the NX
            // orientation matrix without unit conversion.
            var bodyTransformation = BodyTransformation.FromTransformationMatrix(matrix)
                .ConvertTranslation(d => measurementUnitsService.ConvertToNXUnits(d, BoardUnitType.Int));
            return (new Point3d(bodyTransformation.TranslationX, bodyTransformation.TranslationY, bodyTransformation.TranslationZ),
                bodyTransformation.TransformationMatrix.ToNxMatrix());
        }

        /// <summary>
        /// Searches all children of the active assembly. A PCB matches on its managed project GUID
        /// parameter, and a body on its server model id parameter. Any other object type, or no
        /// match, returns null.
        /// </summary>
        private Part GetDocToInstantiate(IMbaObject mbaObject)
        {
            var subElements = hostingService.ActiveAssembly().GetAllChildren();
            if (mbaObject is MbaPartPcb partPcb)
                return subElements.FirstOrDefault(d => HasParameterValue(d, ParamsStorage.ProjectParameterManagedProjectGuid, partPcb.ManagedProjectGuid));
            else if (mbaObject is MbaPartBody partBody)
                return subElements.FirstOrDefault(d => HasParameterValue(d, ParamsStorage.ComponentTypeParameterIdOnServer, partBody.ModelData.ModelIdOnServer));
            return null;
        }

        private bool HasParameterValue(Part part, string parameterName, string parameterValue)
        {
            var value = part.GetParameter(parameterName);
            // A missing or empty parameter never matches; otherwise the comparison is an exact,
            // case-sensitive string equality.
            return !string.IsNullOrEmpty(value) && value.Equals(parameterValue);
        }

        private NXOpen.Assemblies.Component InstanciateDoc(Part docToInstanciate, Point3d position, Matrix3x3 orientation)
        {
            // The component is added with an empty reference set name and a name built from the
            // preview prefix plus the part name; the load status is discarded.
            return hostingService.ActiveAssembly().ComponentAssembly.AddComponent
                                         (GetFullPath(docToInstanciate), "", "Preview_indication_" + docToInstanciate.Name,
                                          position, orientation, -1, out _);
        }

        private string GetFullPath(Part part)
        {
            // When the mode flag in ImportExportSettings is set, the journal identifier serves as
            // the path; otherwise the part's full file path is used.
            if(ImportExportSettings.IsTeamCenterMode)
                return part.JournalIdentifier;
            return part.FullPath;
        }

        /// <summary>
        /// A PCB object with board design data gives the board outline from 0 to the board
        /// thickness. A body with a bounding box gives its base shape, minimum Z and height.
        /// Anything else returns a null shape, which the caller treats as no indication.
        /// </summary>
        private (GeometricShape, int, int) GetExtrudeParameters(DesignChangeItem changeItem)
        {
            if(changeItem.MbaObject is MbaPartPcb)
                                if (changeItem.DesignData is BoardDesignData boardDesignData)
                                    return (boardDesignData.BoardOutline, 0, boardDesignData.BoardThickness);

            if (changeItem.MbaObject is MbaPartBody mbaPartBody && mbaPartBody.BoundingBox != null)
            {
                {
                    return (mbaPartBody.BoundingBox.Base, mbaPartBody.BoundingBox.Min.Z, mbaPartBody.BoundingBox.Height);
                }
            }
            return (null, 0 ,0);
        }

        public void BeginCreateIndicationItems(IndicationContext dataContext)
        {
            // Runs only when the project assembly is not the root assembly; when both ids are null
            // they compare equal and nothing happens.
            if (documentService.ActiveProjectContext?.ProjectAssemblyId != documentService.ActiveProjectContext?.RootAssemblyId)
            {
                initialDisplayPart = hostingService.McadSession.Parts.Display;
                // Active document notifications stay suspended until EndCreateIndicationItems, so
                // switching the display part here doesn't raise them.
                documentService.ActiveDocNotificationSuspended = true;
                // The cast requires the concrete DocumentService; any other implementation makes
                // it throw.
                Part assemblyByProject = ((DocumentService)documentService).GetAssemblyByProject(dataContext.Project);
                Part partBoard = assemblyByProject != null ? assemblyByProject.FindBoardPart() : (Part)null;
                if (partBoard != null && !ReferenceEquals(initialDisplayPart, partBoard))
                {
                    // Display updates are turned off before switching to the project's board part,
                    // so the switch doesn't redraw; End turns them back on.
                    UFSession.GetUFSession().Disp.SetDisplay(0);
                    PartLoadStatus partLoadStatus;
                    hostingService.McadSession.Parts.SetDisplay(partBoard, true, true, out partLoadStatus);
                }
            }
        }

        public void EndCreateIndicationItems(IndicationContext dataContext)
        {
            // Uses the same condition as Begin, so the two act as a pair only if the active
            // project hasn't changed between the calls.
            if (documentService.ActiveProjectContext?.ProjectAssemblyId != documentService.ActiveProjectContext?.RootAssemblyId)
            {
                // The saved display part is put back only if something changed the display part.
                if (!ReferenceEquals(initialDisplayPart, hostingService.McadSession.Parts.Display))
                {
                    PartLoadStatus partLoadStatus;
                    hostingService.McadSession.Parts.SetDisplay(initialDisplayPart, false, false, out partLoadStatus);
                }
                UFDisp disp = UFSession.GetUFSession().Disp;
                // Display is re-enabled and regenerated even if Begin didn't disable it, for
                // instance when no board part was found.
                disp.SetDisplay(1);
                disp.RegenerateDisplay();
                documentService.ActiveDocNotificationSuspended = false;
            }
        }

        [Import]
        private IServerSettingsService ServerSettingsService { get; set; }

        [Import]
        private IServerConnectionService ServerConnectionService { get; set; }

        // The change indication service (022) asks through the interface, with the change or only its type.
        IChangeIndicationItem IBoardIndicationService.CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
            => ((IBoardIndicationService)this).CreateIndicationItemForObject2(dataContext, boardObject, new DesignChangeItem { ChangeType = changeType, BoardObject = boardObject });

        /// <summary>
        /// Each call gets a fresh server settings cache built from the imported services.
        /// </summary>
        IChangeIndicationItem IBoardIndicationService.CreateIndicationItemForObject2(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem)
            => CreateIndicationItemForObject(dataContext, boardObject, changeItem, new ServerSettingsLazyCache(ServerSettingsService, ServerConnectionService, errorHandlingService));

        /// <summary>
        /// Board-object indication. As in CreateIndicationItem, continuous auto-dimensioning is
        /// switched off while the preview sketch is built and restored in finally.
        /// </summary>
        public IChangeIndicationItem CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem, ServerSettingsLazyCache serverSettingsCache)
        {
            NXOpen.Preferences.SessionSketch sketchPreferences = hostingService.McadSession.Preferences.Sketch;
            bool oldContinuousAutoDimensioning = sketchPreferences.ContinuousAutoDimensioning;
            try
            {
                sketchPreferences.ContinuousAutoDimensioning = false;
                return CreateIndicationItemForObject_Internal(dataContext, boardObject, changeItem, serverSettingsCache);
            }
            finally
            {
                sketchPreferences.ContinuousAutoDimensioning = oldContinuousAutoDimensioning;
            }
        }

        private IChangeIndicationItem CreateIndicationItemForObject_Internal(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem, ServerSettingsLazyCache serverSettingsCache)
        {
            // Clears the previous preview and makes sure newData is set before any shape is sized
            // from it.
            InitializedPreview(dataContext);

            switch (changeItem.ChangeType)
            {
                // For a ThirdModelFile change, the body height and outline are reloaded from the
                // component's type parameters into the component type before the body is built.
                case DataChangeType.ThirdModelFile:
                    BoardComponent component;
                    if ((component = boardObject as BoardComponent) != null)
                    {
                        INxComponentProxy proxy = component.Component as INxComponentProxy;
                        int result;
                        // The height must parse as a non-zero integer in invariant culture;
                        // otherwise no indication is produced.
                        if (!int.TryParse(proxy.GetComponentTypeParameter(ParamsStorage.BodyShapeHeight), NumberStyles.Any, CultureInfo.InvariantCulture, out result) || result == 0)
                            return null;
                        component.ComponentType.BodyShape.Height = result;
                        List<BoardPoint> points = new List<BoardPoint>();
                        int position = 0;
                        // Points come in pairs from the BodyShape parameter name suffixed 1 and 2
                        // (X and Y), then 3 and 4, and so on, and reading stops at the first pair
                        // that holds a zero. Values 10, 20, 30, 40, 0 yield points (10,20) and
                        // (30,40), and a coordinate of exactly 0 also ends the outline.
                        while (true)
                        {
                            int intParameter1 = proxy.GetIntParameter(ParamsStorage.BodyShape + ++position, false);
                            int intParameter2 = proxy.GetIntParameter(ParamsStorage.BodyShape + ++position, false);
                            if (intParameter1 != 0 && intParameter2 != 0)
                                points.Add(new BoardPoint(intParameter1, intParameter2, 0));
                            else
                                break;
                        }
                        // With no pair read, the old shape is kept, although the height has
                        // already been replaced.
                        if (points.Any())
                            component.ComponentType.BodyShape.Shape = new PolylineShape()
                            {
                                Points = points.ToArray()
                            };
                    }
                    break;
                // For these changes the object is looked up again by designator in the new design
                // data, so the preview shows its new state rather than the object passed in; a
                // null lookup result leads to no indication.
                case DataChangeType.Placement:
                case DataChangeType.BodyShape:
                case DataChangeType.DefinedBodyShape:
                case DataChangeType.Rotation:
                case DataChangeType.Layer:
                    var newBoardData = dataContext.NewDesignData as BoardDesignData;
                    boardObject = newBoardData.GetBoardObjectByDesignator(boardObject.Designator);
                    break;
            }

            // An outline change extrudes the new board outline on the top side by twice the board
            // thickness; every other change builds a body for the object.
            previewIndication = changeItem.ChangeType == DataChangeType.Outline
                ? CreateIndicatorExtrusionBody(newData.BoardOutline, 2 * newData.BoardThickness, BoardComponentPlacement.Top)
                : CreateIndicationBody(boardObject);

            if (previewIndication == null)
            {
                return null;
            }

            // This fixed name is what RemovePreviewItemIfExists looks for on the next call and at
            // EndPreviewMode.
            previewIndication.SetName(Mechatronic.Design.DesignConstants.PreviewIndication);
            var indicationItem = new BlinkedIndicationItem(previewIndication, GetMaterial(changeItem));
            return indicationItem;
        }

        private IndicationMaterial GetMaterial(DesignChangeItem changeItem)
        {
            // ThirdModelFile, Layer and BodyShape changes are drawn at scale 1.1 and all others at
            // 1.0; the colour and the half transparency are fixed.
            var scale = (changeItem.ChangeType == DataChangeType.ThirdModelFile ||
                         changeItem.ChangeType == DataChangeType.Layer ||
                         changeItem.ChangeType == DataChangeType.BodyShape ? 1.1 : 1.0);
            return new IndicationMaterial
            {
                Color = 0x00FF00FF,
                Scale = scale,
                Transparency = 0.5
            };
        }

        /// <summary>
        /// Deletes only the board-part feature that carries the preview indication name.
        /// </summary>
        public void EndPreviewMode(IndicationContext dataContext)
        {
            RemovePreviewItemIfExists();
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            // Only the NX host is supported.
            return applicationId == HostingApplicationType.NX;
        }
    }
}
