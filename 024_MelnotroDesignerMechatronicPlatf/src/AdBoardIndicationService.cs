/*
 * Builds visual previews of pending design changes for a PCB board: blinking copies of added,
 * removed or edited objects, moving copies for placement changes, and a blinking region for a new
 * board outline. CreateIndicationItemForObject2 is the working entry point. It takes the current
 * and new design data from the context, fetches the live board and its coordinate translation, and
 * dispatches on the change type to private helpers. Those helpers replicate or create PCB
 * primitives, shift design coordinates by the translation, and wrap the result in an item together
 * with one of the two materials. Any case the code cannot handle yields null rather than an item.
 */
using System;
using System.ComponentModel.Composition;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    /// <summary>
    /// Exported through MEF under the board-indication contract, so the two imported service fields
    /// below are filled in by composition. Until that happens they stay null, and the moving
    /// helpers and pattern-based creation would fail.
    /// </summary>
    [Export(typeof(IBoardIndicationService))]
    class AdBoardIndicationService : IBoardIndicationService, IApplicationSpecific
    {
        /// <summary>
        /// Material for added, edited and moved objects. It differs from the removal material only
        /// in Color and in Scale, which is 1.0 here.
        /// </summary>
        private IndicationMaterial commonIndicationMaterial = new IndicationMaterial() { Transparency = 0.5, Color = 0xFF00FF, Scale = 1.0 };
        /// <summary>
        /// Material for removed objects. Its Scale of 1.1 against 1.0 draws the removed copy
        /// slightly larger than a normal indication.
        /// </summary>
        private IndicationMaterial removeIndicationMaterial = new IndicationMaterial() { Transparency = 0.5, Color = 0xFF44FF, Scale = 1.1 };

        /// <summary>
        /// Converts the fixed 20 mm leader-line offset into board coordinates for the moving-item
        /// helpers.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService = null;

        /// <summary>
        /// Passed to AdBoardUtil.SetComponentIds when a component is built from its pattern.
        /// </summary>
        [Import]
        private IServerSettingsService serverSettingsService = null;
        //
        // IApplicationSpecific interface implementation
        //
        public Boolean SupportsApplication(HostingApplicationType application)
        {
            // Only the ACD_32Bit host is accepted; every other hosting application gets false.
            return application == HostingApplicationType.ACD_32Bit;
        }

        //
        // IBoardIndicationService interface implementation
        //
        /// <summary>The previews are animated by 022's ChangeIndicationService; this service runs none of its own.</summary>
        public bool IsRunning => false;

        /// <summary>
        /// Always returns null; indications are produced only through
        /// CreateIndicationItemForObject2.
        /// </summary>
        public IChangeIndicationItem CreateIndicationItem(IndicationContext dataContext, DesignChangeItem change)
        {
            return null;
        }

        /// <summary>
        /// Always returns null as well, whatever object or change type is given.
        /// </summary>
        public IChangeIndicationItem CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
        {
            return null;
        }

        /// <summary>
        /// Returns null if either design snapshot is not BoardDesignData or no board is current.
        /// Otherwise the change type picks the helper. Placement, Added and Removed re-resolve the
        /// object by designator in the relevant snapshot, and Property handles only pads.
        /// </summary>
        public IChangeIndicationItem CreateIndicationItemForObject2(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem)
        {
            var currentDesignData = dataContext.CurrentDesignData as BoardDesignData;
            var newDesignData = dataContext.NewDesignData as BoardDesignData;

            if (currentDesignData == null || newDesignData == null) return null;

            // The live board is needed both for its coordinate translation and as the owner of
            // every primitive created below.
            var board = AdBoardUtil.GetCurrentBoard();
            if (board == null) return null;

            // Design data coordinates are offset by this translation before use. For example, a
            // hole at (10, 5) with translation (1000, 2000) is drawn at (1010, 2005).
            var boardTranslation = AdBoardUtil.BoardCoordinateTranslation(board);

            // For a rename, the new object's designator is used to find the new version, while the
            // current version is still looked up by the old designator.
            var designator = (changeItem.NewObject as BoardObject)?.Designator ?? boardObject?.Designator; // designator of new object (if any) or object being removed

            // Change types other than the five cases below fall through to the final null.
            switch(changeItem.ChangeType)
            {
                case DataChangeType.BoardOutline:
                    // The outline preview is always built from the new design data, since that is
                    // the shape being introduced.
                    return CreateIndicationItemForBoardOutline(board, newDesignData);

                case DataChangeType.Placement:
                    // Holes are matched by designator plus UniqueID. For any other object the cast
                    // yields null, so only the designator is used.
                    var currentObject = currentDesignData.GetBoardObjectByDesignator(boardObject.Designator, (boardObject as BoardHole)?.UniqueID);
                    // An empty UniqueID is turned into null here, so lookup in the new snapshot
                    // falls back to the designator alone.
                    var newObject = newDesignData.GetBoardObjectByDesignator(designator, string.IsNullOrEmpty((boardObject as BoardHole)?.UniqueID) ? null : (boardObject as BoardHole).UniqueID);

                    return CreatePlacementChangeIndicationItem(board, boardTranslation, currentObject, newObject);

                case DataChangeType.Added:
                    // Added objects exist only in the new snapshot, so they are looked up there.
                    var addedObject = newDesignData.GetBoardObjectByDesignator(boardObject.Designator, (boardObject as BoardHole)?.UniqueID);
                    return CreateIndicationItemForAddedChange(board, boardTranslation, addedObject);

                case DataChangeType.Removed:
                    // Removed objects exist only in the current snapshot, so they are looked up
                    // there.
                    var removedObject = currentDesignData.GetBoardObjectByDesignator(boardObject.Designator, (boardObject as BoardHole)?.UniqueID);
                    return CreateIndicationItemForRemovedChange(board, boardTranslation, removedObject);

                case DataChangeType.Property:
                    // Only pad property changes get a preview, shown as a blinking pad built from
                    // the new state. Property changes on any other object type return null.
                    if (boardObject.ObjectType == BoardObjectType.Pad)
                    {
                        var currentHole = currentDesignData.GetBoardObjectByDesignator(boardObject.Designator, (boardObject as BoardHole)?.UniqueID);
                        var newHole = newDesignData.GetBoardObjectByDesignator(designator, (boardObject as BoardHole)?.UniqueID);

                        return CreateBlinkingPad(board, currentHole as BoardHole, newHole as BoardHole, commonIndicationMaterial);
                    }
                    
                    return null;
            }
            
            return null;
        }

        /// <summary>
        /// Dispatches on the current object's type. Pads and components get a moving item, and any
        /// other type, such as a cutout, returns null.
        /// </summary>
        private IChangeIndicationItem CreatePlacementChangeIndicationItem(IPCB_Board board, BoardPoint boardTranslation, BoardObject currentObject, BoardObject newObject)
        {
            switch(currentObject.ObjectType)
            {
                case BoardObjectType.Pad:
                    return CreateMovingPad(board, boardTranslation, currentObject as BoardHole, newObject as BoardHole);

                case BoardObjectType.Component:
                    var boardComponent = currentObject as BoardComponent;

                    // Free 3D bodies have no footprint, so they are moved through their standalone
                    // body rather than through the component group.
                    return boardComponent.IsFree3DBody ? CreateMovingFreeBody(board, boardTranslation, boardComponent, newObject as BoardComponent) :
                                                             CreateMovingComponent(board, boardTranslation, boardComponent, newObject as BoardComponent);
            }

            return null;
        }

        /// <summary>
        /// The removed object is shown in its current state with the removal material. The same
        /// hole is passed as both current and new pad, because there is no new state.
        /// </summary>
        private IChangeIndicationItem CreateIndicationItemForRemovedChange(IPCB_Board board, BoardPoint boardTranslation, BoardObject currentObject)
        {
            switch (currentObject.ObjectType)
            {
                case BoardObjectType.Pad:
                    return CreateBlinkingPad(board, currentObject as BoardHole, currentObject as BoardHole, removeIndicationMaterial);

                case BoardObjectType.Cutout:
                    return CreateBlinkingCutout(board, currentObject as BoardCutout, boardTranslation, removeIndicationMaterial);

                case BoardObjectType.Component:
                    var boardComponent = currentObject as BoardComponent;

                    // Free bodies are shown through a newly created body added to the board.
                    // Ordinary components are shown through a replica of their existing footprint.
                    return boardComponent.IsFree3DBody ? CreateBlinkingFreeBody(board, currentObject as BoardComponent, removeIndicationMaterial) :
                                                         CreateBlinkingComponent(board, currentObject as BoardComponent, removeIndicationMaterial);
            }

            return null;
        }

        /// <summary>
        /// Builds a fresh PCB component from the component's data on the given board and stamps its
        /// identifiers using the server settings before wrapping it as a blinking item.
        /// </summary>
        private IChangeIndicationItem CreateBlinkingComponentFromPattern(IPCB_Board board, BoardComponent boardComponent, IndicationMaterial material)
        {
            var newPcbObject = PcbImporter.CreateAndLoadComponent(boardComponent, board);
            AdBoardUtil.SetComponentIds(newPcbObject, boardComponent, serverSettingsService);

            var item = BlinkedPrimitiveItem.Create(newPcbObject, material);

            return item;
        }

        /// <summary>
        /// For a component, a non-empty Pattern takes priority. Without one, only free 3D bodies or
        /// types with a CCID get a body preview; anything else returns null.
        /// </summary>
        private IChangeIndicationItem CreateIndicationItemForAddedChange(IPCB_Board board, BoardPoint boardTranslation, BoardObject newObject)
        {
            switch(newObject.ObjectType)
            {
                case BoardObjectType.Pad:
                    return CreateBlinkingPad(board, null, newObject as BoardHole, commonIndicationMaterial);

                case BoardObjectType.Cutout:
                    return CreateBlinkingCutout(board, newObject as BoardCutout, boardTranslation, commonIndicationMaterial);

                case BoardObjectType.Component:
                    var boardComponent = newObject as BoardComponent;

                    if (!string.IsNullOrEmpty(boardComponent.Pattern)) return CreateBlinkingComponentFromPattern(board, boardComponent, commonIndicationMaterial);

                    return (boardComponent.IsFree3DBody || boardComponent.ComponentType.HasCCID) ? CreateBlinkingFreeBody(board, boardComponent, commonIndicationMaterial) : null;
            }

            return null;
        }

        /// <summary>
        /// The pad is replicated so the preview never moves the real board pad. Both endpoints are
        /// translated into board coordinates, and placement is fixed to Component.
        /// </summary>
        private IChangeIndicationItem CreateMovingPad(IPCB_Board board, BoardPoint boardTranslation, BoardHole currentHole, BoardHole newHole)
        {
            if(currentHole == null) return null;

            IPCB_Pad pcbObject = currentHole.Pad as IPCB_Pad;
            pcbObject = IPCB_PrimitiveHelper.Replicate(pcbObject) as IPCB_Pad;

            // The item receives half the offset negated and the full offset. If 20 mm converts to
            // C coordinates, it gets -C/2 and C.
            var arrowOffset = measurementUnitsService.MMsToCoord(20);
            var updatedSourcePoint = new BoardPoint(currentHole.Location.X + boardTranslation.X, currentHole.Location.Y + boardTranslation.Y, 0);
            var updatedDestinationPoint = new BoardPoint(newHole.Location.X + boardTranslation.X, newHole.Location.Y + boardTranslation.Y, 0);

            var item = PcbPadMoveChangeItem.Create(pcbObject, commonIndicationMaterial,
                                                        new BoardObjectPlacementData() { Location = updatedSourcePoint, Rotation = currentHole.Rotation, Placement = BoardComponentPlacement.Component },
                                                        new BoardObjectPlacementData() { Location = updatedDestinationPoint, Rotation = newHole.Rotation, Placement = BoardComponentPlacement.Component },
                                                        -arrowOffset / 2, arrowOffset);

            return item;
        }

        /// <summary>
        /// The footprint is replicated together with its children, so the preview carries pads and
        /// graphics without touching the original. Returns null if the current component has no PCB
        /// component behind it.
        /// </summary>
        private IChangeIndicationItem CreateMovingComponent(IPCB_Board board, BoardPoint boardTranslation, BoardComponent currentComponent, BoardComponent newComponent)
        {
            // get current component footprint object with children
            IPCB_Component pcbObject = currentComponent.Component as IPCB_Component;
            if (pcbObject == null) return null;

            var copiedComponent = IPCB_GroupHelper.ReplicateWithChildren(pcbObject);

            // use this initial offset to place LeaderLine off of the board
            var arrowOffset = measurementUnitsService.MMsToCoord(20);
            var updatedSourcePoint = new BoardPoint(currentComponent.Location.X + boardTranslation.X, currentComponent.Location.Y + boardTranslation.Y, 0);
            // Side placement and standoff height are carried for both endpoints, so a move that
            // flips sides or changes height is shown as well.
            var updatedDestinationPoint = new BoardPoint(newComponent.Location.X + boardTranslation.X, newComponent.Location.Y + boardTranslation.Y, 0);

            var item = PcbComponentMoveChangeItem.Create((copiedComponent as IPCB_Component), commonIndicationMaterial, 
                                    new BoardObjectPlacementData() { Location = updatedSourcePoint, Rotation = currentComponent.Rotation, 
                                                Placement = currentComponent.Placement, Free3DBody_StandoffHeight = currentComponent.Free3DBody_StandoffHeight },
                                    new BoardObjectPlacementData() { Location = updatedDestinationPoint, Rotation = newComponent.Rotation, 
                                                Placement = newComponent.Placement, Free3DBody_StandoffHeight = newComponent.Free3DBody_StandoffHeight },
                                    -arrowOffset / 2, arrowOffset);

            return item;
        }

        /// <summary>
        /// Works like the component move but replicates the standalone body. It also carries the X,
        /// Y and Z body rotations, so pure reorientations are visible.
        /// </summary>
        private IChangeIndicationItem CreateMovingFreeBody(IPCB_Board board, BoardPoint boardTranslation, BoardComponent currentComponent, BoardComponent newComponent)
        {
            // get current component footprint object with children
            IPCB_ComponentBody pcbObject = currentComponent.StandaloneComponentBody as IPCB_ComponentBody;
            if (pcbObject == null) return null;

            IPCB_Primitive copiedFreeBody = IPCB_PrimitiveHelper.Replicate(pcbObject);

            // use this initial offset to place LeaderLine off of the board
            var arrowOffset = measurementUnitsService.MMsToCoord(20);
            var updatedSourcePoint = new BoardPoint(currentComponent.Location.X + boardTranslation.X, currentComponent.Location.Y + boardTranslation.Y, 0);
            var updatedDestinationPoint = new BoardPoint(newComponent.Location.X + boardTranslation.X, newComponent.Location.Y + boardTranslation.Y, 0);

            var item = FreeBodyMoveChangeItem.Create(copiedFreeBody as IPCB_ComponentBody, commonIndicationMaterial,
                                    new BoardObjectPlacementData() { 
                                                Location = updatedSourcePoint, 
                                                Rotation = currentComponent.Rotation,
                                                Placement = currentComponent.Placement, 
                                                Free3DBody_StandoffHeight = currentComponent.Free3DBody_StandoffHeight, 
                                                Free3DBody_RotationX = currentComponent.Free3DBody_RotationX, 
                                                Free3DBody_RotationY = currentComponent.Free3DBody_RotationY, 
                                                Free3DBody_RotationZ = currentComponent.Free3DBody_RotationZ },
                                    new BoardObjectPlacementData() { Location = updatedDestinationPoint, Rotation = newComponent.Rotation, 
                                                Placement = newComponent.Placement,
                                                Free3DBody_StandoffHeight = newComponent.Free3DBody_StandoffHeight,
                                                Free3DBody_RotationX = newComponent.Free3DBody_RotationX,
                                                Free3DBody_RotationY = newComponent.Free3DBody_RotationY,
                                                Free3DBody_RotationZ = newComponent.Free3DBody_RotationZ },
                                    -arrowOffset / 2, arrowOffset);

            return item;
        }


        /// <summary>
        /// The outline shape is cloned before translation so the stored design outline keeps its
        /// original coordinates.
        /// </summary>
        private IChangeIndicationItem CreateIndicationItemForBoardOutline(IPCB_Board board, BoardDesignData designData)
        {
            var shape = designData.BoardOutline.Clone();
            var translation = AdBoardUtil.BoardCoordinateTranslation(board);

            shape.Translate(translation.X, translation.Y);

            // Retrieve top and bottom layer for indication region
            board.GetState_ZTopBottom(out float top, out float bottom);
            // The indication spans the board's Z range. With top 100 and bottom 1700, thickness is
            // 1600 and the item receives 100 - 1600 = -1500 and 1600. Both values are truncated to
            // int first.
            var thickness = (int) bottom - (int) top;

            var region = CreateShapeIndicatorPcbRegion(board, shape);

            var item = BlinkedPrimitiveItem.Create(region, commonIndicationMaterial, (int)top - thickness, thickness);

            return item;
        }

        /// <summary>
        /// Returns null when the component has no PCB component instance. Otherwise a replica with
        /// its children blinks, leaving the original untouched.
        /// </summary>
        private IChangeIndicationItem CreateBlinkingComponent(IPCB_Board board, BoardComponent component, IndicationMaterial material)
        {
            // Retrieve pcbObject component instance for the changed item
            var pcbObject = component.Component as IPCB_Component;
            if (pcbObject == null) return null;

            var indicatedComponent = (IPCB_Component)IPCB_GroupHelper.ReplicateWithChildren(pcbObject);

            var item = BlinkedPrimitiveItem.Create(indicatedComponent, material);

            return item;
        }

        /// <summary>
        /// The newly built body must be on the board before it is wrapped. BeginModify and
        /// EndModify bracket the addition, and the finally block ensures EndModify runs even if
        /// AddPCBObject throws.
        /// </summary>
        private IChangeIndicationItem CreateBlinkingFreeBody(IPCB_Board board, BoardComponent newComponent, IndicationMaterial material)
        {
            var componentBody = RetrieveComponentBody(board, newComponent);
            if (componentBody == null) return null;

            board.BeginModify();
            try
            {
                board.AddPCBObject(componentBody);
            }
            finally
            {
                board.EndModify();
            }

            var item = FreeBodyAddedChangeItem.Create(componentBody, material);

            return item;
        }

        /// <summary>
        /// Same flow as the outline preview: clone, translate, turn into a region, then span the
        /// board's Z range. The cutout's own stored shape is not altered.
        /// </summary>
        private IChangeIndicationItem CreateBlinkingCutout(IPCB_Board board, BoardCutout cutout, BoardPoint translation, IndicationMaterial material)
        {
            var shape = cutout.Shape.Clone();
            shape.Translate(translation.X, translation.Y);

            var region = CreateShapeIndicatorPcbRegion(board, shape);

            // Retrieve top and bottom layer for indication region
            board.GetState_ZTopBottom(out float top, out float bottom);
            var thickness = (int)bottom - (int)top;

            var item = BlinkedPrimitiveItem.Create(region, material, (int)top - thickness, thickness);

            return item;
        }

        /// <summary>
        /// A new pad is built from a clone of the new hole's data and attached to the board. The
        /// current hole does not affect the result.
        /// </summary>
        private IChangeIndicationItem CreateBlinkingPad(IPCB_Board board, BoardHole currentHole, BoardHole newHole, IndicationMaterial material)
        {
            var clone = newHole.Clone() as BoardHole;
            var pcbObject = AdBoardUtil.CreatePcbPadForHole(clone);

            pcbObject.SetState_Board(board);

            // Retrieve top and bottom layer for indication region
            board.GetState_ZTopBottom(out float top, out float bottom);
            var thickness = (int) bottom - (int) top;

            var item = BlinkedPrimitiveItem.Create(pcbObject, material, (int) top - thickness, thickness);

            return item;
        }

        /// <summary>
        /// Creates a body primitive, loads its 3D model from file, orients and positions it from
        /// the component data, and locks it against moving. Returns null if no model can be loaded
        /// from the path.
        /// </summary>
        private IPCB_ComponentBody RetrieveComponentBody(IPCB_Board board, BoardComponent boardComponent)
        {
            // A brand-new body is created through the PCB server factory rather than taken from
            // the board.
            var pcbObject = (IPCB_ComponentBody) IPCB_ServerInterfaceHelper.PCBObjectFactory(GlobalVars.PCBServer,
                                                        TObjectId.eComponentBodyObject, TDimensionKind.eOriginalDimension, TObjectCreationMode.eCreate_Default);

            // 3d model file may not yet be downloaded (as native 3d body component placement is created)
            if (string.IsNullOrEmpty(boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath))
                ModelsImporter.DownloadStandaloneComponentModel(boardComponent.ComponentType, board);

            // If the model path is still empty after the download attempt, or the file cannot be
            // read, the factory result is checked for null just below.
            var model = pcbObject.ModelFactory_FromFilename(boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath, false);
            if (model == null) return null;

            // The model's height is measured relative to the board, so board thickness is
            // subtracted. A standoff of 2000 on a board 1600 thick gives 400.
            var standoff = boardComponent.Free3DBody_StandoffHeight - AdBoardUtil.GetBoardThickness(board);
            model.SetState(boardComponent.Free3DBody_RotationX, boardComponent.Free3DBody_RotationY, boardComponent.Free3DBody_RotationZ, standoff);
            pcbObject.SetModel(model);

            // set projection
            pcbObject.SetBodyProjection(boardComponent.Placement == BoardComponentPlacement.Layer_TOP ? TBoardSide.eBoardSide_Top : TBoardSide.eBoardSide_Bottom);

            // The model's origin sets how far to shift. Moving by location minus origin puts the
            // origin exactly on the component location, so an origin at (30, 40) and a location at
            // (130, 240) shifts by (100, 200).
            var p0 = ((IPCB_Model)model).GetOrigin();

            // perform position transfomation
            var deltaX = boardComponent.Location.X - p0.X;
            var deltaY = boardComponent.Location.Y - p0.Y;
            pcbObject.MoveByXY(deltaX, deltaY);

            // The identifier combines the type Id with the designator, so an Id "abc" and
            // designator "R1" give "abc_R1".
            var identifier = boardComponent.ComponentType.Id + "_" + boardComponent.Designator;
            pcbObject.SetState_Identifier(identifier);
            pcbObject.SetState_Name(boardComponent.Designator);

            // Locked so the user cannot drag the preview body around.
            pcbObject.SetState_Moveable(false);

            return pcbObject;
        }

        /// <summary>
        /// Turns any geometric shape into a PCB region on the top layer of the given board.
        /// </summary>
        private IPCB_Region CreateShapeIndicatorPcbRegion(IPCB_Board board, GeometricShape shape)
        {
            var pcbObject = (IPCB_Region)IPCB_ServerInterfaceHelper.PCBObjectFactory(GlobalVars.PCBServer,
                                                        TObjectId.eRegionObject, TDimensionKind.eOriginalDimension, TObjectCreationMode.eCreate_Default);
            pcbObject.SetState_Board(board);
            pcbObject.SetState_Layer(TV6_Layer.eV6_TopLayer);

            var regionShape = (IPCB_RegionShape2) pcbObject;

            // The region factory works on complex shapes, so a single shape is wrapped in a
            // one-element ComplexShape. A shape that is already complex is passed unchanged.
            var complexShape = shape as ComplexShape ?? new ComplexShape { Shapes = new GeometricShape[] { shape } };
            ShapeToPCBFactory.SetPCBRegionFromShape(regionShape, complexShape);

            return pcbObject;
        }
    }
}
