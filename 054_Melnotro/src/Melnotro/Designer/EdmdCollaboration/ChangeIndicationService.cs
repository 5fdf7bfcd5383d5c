/*
 * Shows pending data changes as animated preview shapes on the current PCB board.
 * ShowChangesPreview turns each DataChangeItem into a ChangeIndicationItem that holds a preview
 * primitive, then starts a 100 ms timer. Each tick, AnimationTimer_Tick works out a looping
 * movement factor and a blink flag from two stopwatches and passes them to UpdateIndicationItem
 * for every item. Modified components slide between their old and new locations, and all other
 * previews blink on and off. Items are stored per board file name, and CancelAllChangePreviews
 * turns off the current board's previews and clears its list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using System.ComponentModel.Composition;
using PCB;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
// 021 holds newer types of these names; this module uses its own.
using IDataSerializationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IDataSerializationService;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;

namespace Melnotro.Designer.EdmdCollaboration
{
    [Export(typeof(IChangeIndicationService))]
    partial class ChangeIndicationService : IChangeIndicationService
    {
        /// <summary>
        /// Items to be displayed as change indications
        /// </summary>
        class ChangeIndicationItem
        {         
            public DataChangeItem Change { get; set; }
            /// <summary>
            /// Set from the location of the object as found in the data source chosen for the
            /// change, which is the old data for removals and the new data otherwise.
            /// </summary>
            public BoardPoint StartShapeTranslation { get; set; }
            /// <summary>
            /// Only set for Modified changes, where it holds the location from the old data, or the
            /// start location when the old data lacks the object; otherwise it keeps its default
            /// value.
            /// </summary>
            public BoardPoint EndShapeTranslation { get; set; }
            /// <summary>
            /// Null when the displayed object could not be found or its object type has no preview
            /// shape; UpdateIndicationItem and DestroyIndicationItem then do nothing for the item.
            /// </summary>
            public IPCB_Primitive DisplaydPrimitive { get; set; }
        }

        const uint IndicationColor = 0x00FF00FF;
        const float Transparency = 0.8f;
        const float Scale = 1.2f;
        /// <summary>
        /// IndicationHeight and IndicationZCoord, like the color, transparency and scale above, are
        /// passed to every SetState_Preview call that turns a preview on.
        /// </summary>
        const int IndicationHeight = 200000;
        const int IndicationZCoord = 100000;

        /// <summary>
        /// Returns the list for the board that is current at the time of the call, keyed by its
        /// file name, and creates and stores an empty list the first time a board is seen. With no
        /// board, the result is a new list that is not stored, so anything added to it is lost.
        /// </summary>
        List<ChangeIndicationItem> ChangeIndicationItems
        {
            get
            {
                IPCB_Board board = Board;
                if(board == null)
                {
                    return new List<ChangeIndicationItem>();
                }

                List<ChangeIndicationItem> items;
                string pcbFilename = board.GetState_FileName(); 
                if(changeIndicationItems.TryGetValue(pcbFilename, out items) == false)
                {
                    items = new List<ChangeIndicationItem>();
                    changeIndicationItems.Add(pcbFilename, items);
                }

                return items;
            }
        }

        /// <summary>
        /// Holds one list per PCB file name, so previews started on one board survive a switch to
        /// another board and are found again on return.
        /// </summary>
        Dictionary<string, List<ChangeIndicationItem>> changeIndicationItems = new Dictionary<string, List<ChangeIndicationItem>>();
       
        #region Members

        /// <summary>
        /// Animation related members
        /// </summary>
        Timer animationTimer;
        /// <summary>
        /// Measures the movement cycle; AnimationTimer_Tick restarts it each time the movement
        /// factor passes 0.99.
        /// </summary>
        Stopwatch movementAnimationStopwatch = new Stopwatch();
        /// <summary>
        /// Measures the blink cycle; it is restarted once it passes 1000 ms.
        /// </summary>
        Stopwatch blinkingAnimationStopwatch = new Stopwatch();

        #endregion
        
        #region Imports

        #pragma warning disable 0649

        [Import]
        IBoardService boardService;

        #pragma warning restore 0649

        #endregion

        #region Properties
        
        /// <summary>
        /// Read fresh on every access from the global PCB server, so it follows whichever board is
        /// current, and it is null when the server is not available.
        /// </summary>
        IPCB_Board Board 
        { 
            get
            {
                IPCB_ServerInterface serverInterface = PCB.GlobalVars.PCBServer;
                if(serverInterface == null)
                {
                    return null;
                }

                return serverInterface.GetCurrentPCBBoard();
            }
        }
        #endregion

        #region IChangeIndicationService Methods

        /// <summary>
        /// The timer stays stopped until ShowChangesPreview starts it; being a Windows Forms timer,
        /// its Tick runs on the UI thread.
        /// </summary>
        public ChangeIndicationService()
        {
            this.animationTimer = new Timer();
            this.animationTimer.Interval = 100;
            this.animationTimer.Stop();
            this.animationTimer.Tick += new EventHandler(AnimationTimer_Tick);
        }

        /// <summary>
        /// Items are appended to the current board's list, so previews from earlier calls stay
        /// until CancelAllChangePreviews; a null or empty array returns before the timer is
        /// touched.
        /// </summary>
        public void ShowChangesPreview(DataChangeItem[] changes, ICollaborationData oldData, ICollaborationData newData)
        {
            if(changes == null || changes.Length == 0)
            {
                return;
            }

            int boardThickness = this.boardService.GetBoardThickness();

            List<ChangeIndicationItem> items = ChangeIndicationItems;

            foreach (DataChangeItem change in changes)
            {
                items.Add(MakeIndicationItemForChange(change, oldData, newData, boardThickness));
            }

            if(items.Count > 0)
            {
                Board.ViewManager_GraphicallyInvalidatePrimitive(Board);
                Board.GraphicallyInvalidate();
            }
		
            // reset stopwatches
            this.movementAnimationStopwatch.Restart();
            // Restarting both stopwatches makes the new previews begin at the start of the
            // movement cycle and in the visible half of the blink cycle.
            this.blinkingAnimationStopwatch.Restart();

            this.animationTimer.Start();
        }

        /// <summary>
        /// The timer is stopped first so that no later tick updates primitives that are being
        /// turned off here.
        /// </summary>
        public void CancelAllChangePreviews() 
        {
            this.animationTimer.Stop();

            if(Board == null)
            {
                return;
            }

            List<ChangeIndicationItem> items = ChangeIndicationItems;

            foreach(ChangeIndicationItem item in items)
            {
                DestroyIndicationItem(item);
            }

            if(items.Count > 0)
            {
                Board.ViewManager_GraphicallyInvalidatePrimitive(Board);
            }

            // Only the current board's list is cleared; lists stored for other board files keep
            // their items.
            items.Clear();
        }

        #endregion

        #region Display Helper methods

        /// <summary>
        /// Rebuilds the region's edges from each sub-shape of the complex shape in order. Any
        /// sub-shape type other than Arc, Circle or Polyline leaves success false and throws, so
        /// one unsupported sub-shape stops the whole region.
        /// </summary>
        static void SetPCBRegionFromShape(IPCB_RegionShape2 region, ComplexShape shape)
        {
            region.ClearEdges();

            foreach (GeometricShape shape2 in shape.Shapes)
            {
                bool success = false;

                switch (shape2.ShapeType)
                {
                    case GeometricShapeType.Arc:
                        success = AddArcToShape(shape2 as ArcShape, region);
                        break;
                    case GeometricShapeType.Circle:
                        success = AddCircleToShape(shape2 as CircleShape, region);
                        break;
                    case GeometricShapeType.Polyline:
                        success = AddPolyLineToShape(shape2 as PolylineShape, region);
                        break;
                }

                if (!success)
                {
                    throw new Exception("Cannot create shape in AD");
                }
            }

            region.UpdateContourFromShape(false);          
        }

        static bool AddCircleToShape(CircleShape circle, IPCB_RegionShape2 shape)
        {
            IPCB_ShapeEdge_Circle circleEdge = shape.Add(TPCB_ShapeEdgeType.etCircle) as IPCB_ShapeEdge_Circle;
            // The radius passed is (Diameter+1)/2; for example, a diameter of 5 gives 3.
            circleEdge.FillClosed(MakeCoordPoint(circle.Center), (circle.Diameter+1)/2);

            return true;
        }

        static bool AddArcToShape(ArcShape arc, IPCB_RegionShape2 shape)
        {
            double xs, ys, xe, ye, dummy;

            // Converts the center, radius and two angles into start and end points; the included
            // angle output goes to dummy and is not used.
            MathUtilities.ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(arc.Center.X, arc.Center.Y, arc.Radius, arc.StartAngle, arc.EndAngle, false, out xs, out ys, out xe, out ye, out dummy);

            // The start and end coordinates are truncated to int because BoardPoint holds integer
            // coordinates.
            BoardPoint startPoint = new BoardPoint((int)xs, (int)ys);
            BoardPoint endPoint = new BoardPoint((int)xe, (int)ye);
 
            IPCB_ShapeEdge_Circle circleEdge = shape.Add(TPCB_ShapeEdgeType.etCircle) as IPCB_ShapeEdge_Circle;
            circleEdge.Fill(MakeCoordPoint(arc.Center), MakeCoordPoint(startPoint), MakeCoordPoint(endPoint), arc.Radius, arc.Clockwise, 0, 0);
            
            return true;
        }

        static CoordPoint MakeCoordPoint(BoardPoint p)
        { 
            return new CoordPoint { X = p.X, Y = p.Y };
        }

        #endregion

        #region Animation Helper methods

        /// <summary>
        /// Builds the primitive that stands for one board object. Components that already exist on
        /// the board are replicated with their children. Components that are not on the board,
        /// holes and cutouts become a region outline on the top layer. Any other object type gives
        /// null.
        /// </summary>
        IPCB_Primitive MakeDispayPrimitive(BoardObject boardObject, ICollaborationData designData)
        {
            IPCB_Primitive primitive = null;

            switch (boardObject.ObjectType)
            {
                case BoardObjectType.Component:
                    {
                        string refDes = boardObject.Designator;
                        // The lookup is by designator, so a component present on the board gives a
                        // replica that can later be moved as an IPCB_Component.
                        IPCB_Component pcbComponent = Board.GetPcbComponentByRefDes(refDes);
                        if (pcbComponent != null)
                        {
                            primitive = pcbComponent.ReplicateWithChildren() as IPCB_Component;
                        }
                        else
                        {
                            BoardComponent boardComponent = boardObject as BoardComponent;
                            BoardComponentTypeShaped componentType = designData.GetComponentTypeById(boardComponent.ComponentType.Id);

                            // The clone returned by Clone is translated, not the body shape held
                            // by designData, and it is moved to the object's location.
                            GeometricShape shape = designData.GetComponentTypeById(boardComponent.ComponentType.Id).BodyShape.Shape.Clone();
                            shape.Translate(boardObject.Location.X, boardObject.Location.Y);

                            primitive = CreateShapeIndicatorPcbRegion(shape);
                        }
                        break;
                    }
                case BoardObjectType.Hole:
                    {
                        BoardHole hole = (BoardHole)boardObject;
                        // A circular hole is drawn as its bounding square. For example, a diameter
                        // of 1000 gives X = Y = 500, which is a square from (-500,-500) to
                        // (500,500) before it is translated to the hole's location.
                        int X = hole.HoleType == HoleType.Circular ? hole.Diameter / 2 : hole.Size.X / 2;
                        int Y = hole.HoleType == HoleType.Circular ? hole.Diameter / 2 : hole.Size.Y / 2;
                        
                        PolylineShape shape = new PolylineShape { Points = new BoardPoint[]
                        { 
                            new BoardPoint( -X, -Y),
                            new BoardPoint( +X, -Y),
                            new BoardPoint( +X, +Y),
                            new BoardPoint( -X, +Y),
                        } };

                        shape.Translate(boardObject.Location.X, boardObject.Location.Y);
                        primitive = CreateShapeIndicatorPcbRegion(shape);
                        break;
                    }
                case BoardObjectType.Cutout:
                    {
                        BoardCutout cutout = (BoardCutout)boardObject;
                        // The cutout shape is used as it is, without being translated by Location.
                        primitive = cutout != null ? CreateShapeIndicatorPcbRegion(cutout.Shape) : null;
                        break;
                    }
            }

            // set parameters that are same regardless of the object type
            if (primitive != null)
            {
                primitive.SetState_Preview(true, IndicationColor, Transparency, IndicationZCoord, IndicationHeight, Scale, Scale, Scale);
                // Invalidating the primitive makes the view redraw it with its new preview state.
                Board.ViewManager_GraphicallyInvalidatePrimitive(primitive);
            }

            return primitive;
        }

        /// <summary>
        /// The boardThickness argument is not read here.
        /// </summary>
        private ChangeIndicationItem MakeIndicationItemForChange(DataChangeItem change, ICollaborationData oldData, ICollaborationData newData, int boardThickness)
        {
            ChangeIndicationItem item = new ChangeIndicationItem { Change = change };

            IPCB_Component pcbComponent = Board.GetPcbComponentByRefDes(change.ObjectDesignator);
                       
            // A removed object only exists in the old data, so it is looked up there; added and
            // modified objects are looked up in the new data.
            ICollaborationData objectDataSource = (change.ChangeType == DataChangeType.Removed) ? oldData : newData;

            BoardObject displayedObject = objectDataSource.GetBoardObjectByDesignator(change.ObjectDesignator);
            if(displayedObject == null)
            {
                // An item is still returned when the object is missing, but it has no primitive,
                // so the preview shows nothing for this change.
                return item;
            }

            item.StartShapeTranslation = displayedObject.Location;
            item.DisplaydPrimitive = MakeDispayPrimitive(displayedObject, objectDataSource);

            if (change.ChangeType == DataChangeType.Modified)
            {
                BoardObject originalObject = oldData.GetBoardObjectByDesignator(change.ObjectDesignator);
                if (originalObject == null)
                {
                    // Using the start location as the end location means the lerp in
                    // UpdateIndicationItem gives a constant position, so the component does not
                    // move.
                    item.EndShapeTranslation = item.StartShapeTranslation;
                }
                else
                {
                    item.EndShapeTranslation = originalObject.Location;
                }
            }

            return item;
        }


        private void DestroyIndicationItem(ChangeIndicationItem item)
        {
            if (item.DisplaydPrimitive != null)
            {
                // The scale arguments are passed as well when the preview is turned off.
                item.DisplaydPrimitive.SetState_Preview(false, 0, 0, 0, 0, Scale, Scale, Scale);                                   
                Board.ViewManager_GraphicallyInvalidatePrimitive(item.DisplaydPrimitive);
                item.DisplaydPrimitive = null;
            }
        }

        /// <summary>
        /// Modified components are moved between their old and new locations and are not blinked.
        /// Every other item is shown or hidden according to showOnBlink. A modified component that
        /// was drawn as a region fails the IPCB_Component cast, so it neither moves nor blinks.
        /// </summary>
        private void UpdateIndicationItem(ChangeIndicationItem item, double lerpFactor, bool showOnBlink)
        {
            if (item.DisplaydPrimitive == null)
            {
                return;
            }

            int x = item.StartShapeTranslation.X;
            int y = item.StartShapeTranslation.Y;
 
            if (item.Change.ChangeType == DataChangeType.Modified
                && item.Change.BoardObject.ObjectType == BoardObjectType.Component)
            {
                // EndShapeTranslation (the old-data location) and StartShapeTranslation (the
                // new-data location) are blended by lerpFactor, and the result is truncated to int
                // for the board coordinates.
                x = (int)MathUtilities.Lerp(item.EndShapeTranslation.X, item.StartShapeTranslation.X, lerpFactor);
                y = (int)MathUtilities.Lerp(item.EndShapeTranslation.Y, item.StartShapeTranslation.Y, lerpFactor);

                IPCB_Component component = item.DisplaydPrimitive as IPCB_Component;
                if (component != null)
                {
                    component.SetState_XLocation(x);
                    component.SetState_YLocation(y);
                }
            }
            else
            {
                item.DisplaydPrimitive.SetState_Preview(showOnBlink, IndicationColor, Transparency, IndicationZCoord, IndicationHeight, Scale, Scale, Scale);
            }

            Board.ViewManager_GraphicallyInvalidatePrimitive(item.DisplaydPrimitive);
        }
        #endregion

        #region Indication items animation

        /// <summary>
        /// Event handler for the timer Tick: called when elapse 100ms
        /// </summary>
        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            IPCB_Board board = Board;
            if(board == null)
            {
                return;
            }

            // movement animation
            double movementSeconds = this.movementAnimationStopwatch.ElapsedMilliseconds / 1000.0;
            // The seconds elapsed in the current movement cycle are mapped to a blend factor; once
            // it exceeds 0.99 it is reset to 0 and the stopwatch restarts, so the motion repeats.
            double lerpFactor = MathUtilities.SmoothTimeCurveInterpolation(1, 1, 1, 1, movementSeconds);
            if (lerpFactor > 0.99)
            {
                lerpFactor = 0.0;
                this.movementAnimationStopwatch.Restart();
            }

            // alpha animation
            long blinkElapsedMilliseconds = this.blinkingAnimationStopwatch.ElapsedMilliseconds;
            // The preview is visible for the first 500 ms of each blink cycle. Because ticks come
            // every 100 ms, the restart happens at the first tick past 1000 ms, for example at
            // 1100 ms, so a cycle lasts a little over one second.
            bool showOnBlink = blinkElapsedMilliseconds < 500;
            if (blinkElapsedMilliseconds > 1000)
            {
                this.blinkingAnimationStopwatch.Restart();
            }

            // change the PCB items
            foreach (ChangeIndicationItem item in ChangeIndicationItems)
            {
                UpdateIndicationItem(item, lerpFactor, showOnBlink);
            }

            // The whole board is invalidated after all items are updated, so the view repaints in
            // one pass.
            board.ViewManager_GraphicallyInvalidatePrimitive(board);
        }


        /// <summary>
        /// A non-complex shape is wrapped in a one-element ComplexShape so that
        /// SetPCBRegionFromShape can handle every shape in the same way.
        /// </summary>
        private IPCB_Region CreateShapeIndicatorPcbRegion(GeometricShape shape)
        {
            // if the shape is different from ComplexShape, then convert it into a ComplexShape
            ComplexShape complexShape = shape as ComplexShape;

            if (complexShape == null)
            {
                complexShape = new ComplexShape { Shapes = new GeometricShape[] { shape } };
            }

       
            // create an IPCB_Region
            IPCB_Region indicatorRegion = PCB.GlobalVars.PCBServer.PCBObjectFactory(TObjectId.eRegionObject,
                                                                                     TDimensionKind.eOriginalDimension,
                                                                                     TObjectCreationMode.eCreate_Default)
                                                   as IPCB_Region;
            // The region is tied to the current board and placed on the top layer before its edges
            // are built.
            indicatorRegion.SetState_Board(Board);

            indicatorRegion.SetState_Layer(TV6_Layer.eV6_TopLayer);

            IPCB_RegionShape2 regionShape = indicatorRegion as IPCB_RegionShape2;

            SetPCBRegionFromShape(regionShape, complexShape);
            return indicatorRegion;
        }
        #endregion
    }
}
