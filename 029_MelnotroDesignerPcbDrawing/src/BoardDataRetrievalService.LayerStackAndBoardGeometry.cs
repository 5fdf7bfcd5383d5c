/*
 * Gathers the layer-stack and board-geometry data that the PCB drawing needs from a board. Pad and
 * via primitives become LayerStackBoardHole records carrying tolerances, template, backdrill
 * source, drill symbol, via structure and counterhole details. The layer stack is loaded through
 * the LayerStackManager server as XML and parsed by LsmParser together with the board's holes and
 * stack regions. Geometry retrieval resolves embedded boards first, then the host board, and the
 * largest outline contour becomes the board outline. Both retrievals fill context.BoardData once
 * and skip work when it is already set, and every board iterator is destroyed in a finally block.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using DXP;
using PCB;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.PCBSDK;

namespace Melnotro.Designer.PcbDrawing
{
    public partial class BoardDataRetrievalService : IBoardDataRetrievalService
    {
        /// <summary>
        /// Checks if via is hidden inside of board, which means that via does not go from "Top layer" to 
        /// "Bottom layer".
        /// </summary>
        /// <returns><c>true</c> if via is hidden inside of board, otherwise <c>false</c>.</returns>
        private bool IsViaHiddenInsideBoard(IPCB_Primitive primitive)
        {
            // Returns true when either end differs from the outer layers, so a via from Top to an
            // inner layer counts as hidden; only a via that starts on Top and stops on Bottom
            // gives false.
            IPCB_Via via = primitive as IPCB_Via;
            return via.GetState_StartLayer().V6_LayerID() != TV6_Layer.eV6_TopLayer ||
           via.GetState_StopLayer().V6_LayerID() != TV6_Layer.eV6_BottomLayer;
        }

        /// <summary>
        /// Fills detailed information about via structure, if via structure is obtained from provided
        /// object.
        /// </summary>
        private void UpdateViaStructure(IPCB_Via via,
            LayerStackBoardHole hole)
        {
            // Via-structure fields are filled only when the drill-table state reports via type
            // support; otherwise the hole keeps its default structure type and side.
            if (DrillTableBoardView.State.GetViaTypeSupport())
            {
                IPCB_ViaStructureSupport viaSuport = via as IPCB_ViaStructureSupport;

                hole.ViaStructureType = viaSuport.GetState_ViaStructureType();

                // For a via with no structure, ViaStructureSide is left untouched.
                if (hole.ViaStructureType != TViaStructureType.eViaStructureType_None)
                {
                    IPCB_ViaStructure viaStructure = viaSuport.GetState_ViaStructure();
                    IPCB_ViaStructureFeature feature = null;

                    // Each one-sided type reads the feature that carries its side: tenting types
                    // read Tenting, plugging types read Plugging, and 6A reads Covering.
                    switch (hole.ViaStructureType)
                    {
                        case TViaStructureType.eViaStructureType_1A_Tenting:
                        case TViaStructureType.eViaStructureType_2A_TentingAndCovering:
                            feature = viaStructure.GetState_FeatureByType(TViaStructureFeatureType.eViaStructureFeatureType_Tenting);
                            break;
                        case TViaStructureType.eViaStructureType_3A_Plugging:
                        case TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
                            feature = viaStructure.GetState_FeatureByType(TViaStructureFeatureType.eViaStructureFeatureType_Plugging);
                            break;
                        case TViaStructureType.eViaStructureType_6A_FillingAndCovering:
                            feature = viaStructure.GetState_FeatureByType(TViaStructureFeatureType.eViaStructureFeatureType_Covering);
                            break;
                    }

                    // Only the one-sided (A) types pick the feature that gives their side; the
                    // two-sided types (B, 5, 7) have a null feature and take Both.
                    hole.ViaStructureSide = feature != null ? feature.GetState_Side() : TViaStructureFeatureSide.eViaStructureFeatureSide_Both;
                }
            }
        }

        /// <summary>
        /// Builds the hole record for one via, passing holeGeometry through unchanged and returning
        /// the backdrill source primitive through parent, or null when the via is not a backdrill.
        /// </summary>
        private LayerStackBoardHole GetLayerStackViaHole(IPCB_ViaManager manager, IPCB_Board board,
        IPCB_Via via, BoardPrimitiveGeometryItem[] holeGeometry, out IPCB_Primitive parent)
        {
            System.Windows.Point location = measurementUnitsService.CoordsToPoints(new CoordPoint() { X = via.GetState_XLocation(), Y = via.GetState_YLocation() });
            // Vias carry no designator, so the record gets an empty string.
            string designator = string.Empty;
            // The low layer becomes TopLayerId/TopLayerName and the high layer becomes
            // BottomLayerId/BottomLayerName in the record.
            uint lowLayerId = via.GetState_LowLayer().ID;
            uint highLayerId = via.GetState_HighLayer().ID;
            string lowLayerName = Implementation.Board.DataRetreival.BoardRetrievalHelper.GetLayerName(board, via.GetState_LowLayer());
            string highLayerName = Implementation.Board.DataRetreival.BoardRetrievalHelper.GetLayerName(board, via.GetState_HighLayer());

            // A tolerance stays 0 with its Defined flag false when the board treats the raw value
            // as empty, so consumers can tell "no tolerance" apart from a real zero tolerance.
            double plusTolerance = 0;
            double minusTolerance = 0;

            int holePositiveTolerance = via.GetState_HolePositiveTolerance();
            bool plusToleranceDefined = !board.IsEmptyHoleToleranceValue(holePositiveTolerance);

            if (plusToleranceDefined)
            {
                plusTolerance = measurementUnitsService.CoordsToPoints(holePositiveTolerance);
            }

            int holeNegativeTolerance = via.GetState_HoleNegativeTolerance();
            bool minusToleranceDefined = !board.IsEmptyHoleToleranceValue(holeNegativeTolerance);

            if (minusToleranceDefined)
            {
                minusTolerance = measurementUnitsService.CoordsToPoints(holeNegativeTolerance);
            }

            // Template and description stay null without a linked board template; with one, a null
            // description becomes an empty string.
            string template = null, templateDescription = null;

            IPCB_PadViaTemplate boardTemplate = via.GetState_Board().FindLinkedBoardTemplate(via);

            if (boardTemplate != null)
            {
                template = boardTemplate.GetState_TemplateName();
                templateDescription = boardTemplate.GetState_TemplateDescription() ?? string.Empty;
            }

            // A non-null source marks the via as a backdrill: Plated becomes false and IsBackdrill
            // true, while the record's Parent property is still set to null and the source is only
            // handed back through the out parameter.
            parent = Implementation.Board.DataRetreival.BoardRetrievalHelper.GetSourceBackdrillPrimitive(via);

            // The board's drill manager gives the drill symbol index, which is translated to the
            // internal drill symbol code stored in the record.
            int drillSymbolCode = ((board as IPCB_BoardEx)).Drillmanager_GetDrillSymbolIndex(via);

            LayerStackBoardHole layerStackHole = new LayerStackBoardHole()
            {
                Geometry = holeGeometry,
                HoleType = DrawingBoardHoleType.Via,
                Designator = designator,
                Rotation = 0,
                CenterPoint = location,
                PlusTolerance = plusTolerance,
                PlusToleranceDefined = plusToleranceDefined,
                MinusTolerance = minusTolerance,
                MinusToleranceDefined = minusToleranceDefined,
                HoleSize = measurementUnitsService.CoordsToPoints(via.GetState_HoleSize()),
                StateHoleType = TExtendedHoleType.eRoundHole,
                Lenght = 0,
                Plated = parent == null,
                TopShape = TShape.eNoShape,
                BottomShape = TShape.eNoShape,
                TopLayerId = (int)lowLayerId,
                BottomLayerId = (int)highLayerId,
                TopLayerName = lowLayerName,
                BottomLayerName = highLayerName,
                Template = template,
                Description = templateDescription,
                IsBackdrill = parent != null,
                Parent = null,
                ViaType = manager.GetViaType(via),
                PreferredDrillSymbolCode = DrillSymbolCodeTranslator.ToInternal(drillSymbolCode),
            };

            // Applied after construction so it can overwrite the structure type and side on the
            // finished record.
            UpdateViaStructure(via, layerStackHole);

            // For a counterhole, Plated is recomputed from the counterhole material alone,
            // replacing the value derived from the backdrill check; depth is converted to points
            // while the angle is stored as returned.
            if (via.IsCounterHole())
            {
                IPCB_CounterHoleParams counterHoleParams = via.GetCounterHole_Params();

                layerStackHole.Angle = counterHoleParams.GetAngle();
                layerStackHole.Depth = measurementUnitsService.CoordsToPoints(counterHoleParams.GetDepth());
                layerStackHole.Plated = counterHoleParams.GetMaterial() == TCounterHoleMaterial.eCopperPlated;
                layerStackHole.CounterHoleDirection = counterHoleParams.GetDirection().ToCounterHoleDirection();
            }

            return layerStackHole;
        }

        /// <summary>
        /// Builds the hole record for one pad. Unlike vias, the designator is the pad name, Plated
        /// comes from the pad, and ViaType is BackdrillHole when a backdrill source exists and Thru
        /// otherwise; the source primitive is returned through parent.
        /// </summary>
        private LayerStackBoardHole GetLayerStackPadHole(IPCB_Board board, IPCB_Pad pad, BoardPrimitiveGeometryItem[] holeGeometry, out IPCB_Primitive parent)
        {
            double holeRotation = 0;
            double holeWidth = 0;

            DrawingBoardHoleType holeType = DrawingBoardHoleType.Pad;
            System.Windows.Point location = measurementUnitsService.CoordsToPoints(new CoordPoint() { X = pad.GetState_XLocation(), Y = pad.GetState_YLocation() });
            string designator = pad.GetState_Name();
            double holeSize = measurementUnitsService.CoordsToPoints(pad.GetState_HoleSize());
            TExtendedHoleType stateHoleType = pad.GetState_HoleType();
            bool plated = pad.GetState_Plated();
            // Round holes keep rotation and width at 0; any other hole type takes the pad's hole
            // rotation and its width in points, stored in Lenght.
            if (stateHoleType != TExtendedHoleType.eRoundHole)
            {
                holeRotation = pad.GetState_HoleRotation();
                holeWidth = measurementUnitsService.CoordsToPoints(pad.GetState_HoleWidth());
            }

            TShape topShape = pad.GetState_TopShape();
            TShape bottomShape = pad.GetState_BotShape();

            // A multilayer pad takes its top and bottom layers from the span; a single-layer pad
            // uses that one layer for both ends.
            V7_Layer layers = new V7_Layer(PCB.IPCB_PrimitiveHelper.GetState_V7Layer(pad));
            V7_Layer topLayer = layers;
            V7_Layer bottomLayer = layers;

            if (layers.IsMultiLayer())
            {
                topLayer = layers.TopLayer();
                bottomLayer = layers.BottomLayer();
            }

            var topLayerName = Implementation.Board.DataRetreival.BoardRetrievalHelper.GetLayerName(board, topLayer);
            var bottomLayerName = Implementation.Board.DataRetreival.BoardRetrievalHelper.GetLayerName(board, bottomLayer);

            double plusTolerance = 0;
            double minusTolerance = 0;

            // Same empty-value rule as for vias: the tolerance is converted only when the board
            // does not treat the raw value as empty.
            int holePositiveTolerance = pad.GetState_HolePositiveTolerance();
            bool plusToleranceDefined = !board.IsEmptyHoleToleranceValue(holePositiveTolerance);

            if (plusToleranceDefined)
            {
                plusTolerance = measurementUnitsService.CoordsToPoints(holePositiveTolerance);
            }

            int holeNegativeTolerance = pad.GetState_HoleNegativeTolerance();
            bool minusToleranceDefined = !board.IsEmptyHoleToleranceValue(holeNegativeTolerance);

            if (minusToleranceDefined)
            {
                minusTolerance = measurementUnitsService.CoordsToPoints(holeNegativeTolerance);
            }

            string template = null, templateDescription = null;

            IPCB_PadViaTemplate boardTemplate = pad.GetState_Board().FindLinkedBoardTemplate(pad);

            if (boardTemplate != null)
            {
                template = boardTemplate.GetState_TemplateName();
                templateDescription = boardTemplate.GetState_TemplateDescription() ?? string.Empty;
            }

            // A non-null backdrill source sets IsBackdrill and switches ViaType to BackdrillHole
            // in the record below.
            parent = Implementation.Board.DataRetreival.BoardRetrievalHelper.GetSourceBackdrillPrimitive(pad);

            int drillSymbolCode = ((board as IPCB_BoardEx)).Drillmanager_GetDrillSymbolIndex(pad);

            return new LayerStackBoardHole()
            {
                Geometry = holeGeometry,
                HoleType = holeType,
                Designator = designator,
                Rotation = holeRotation,
                CenterPoint = location,
                PlusTolerance = plusTolerance,
                PlusToleranceDefined = plusToleranceDefined,
                MinusTolerance = minusTolerance,
                MinusToleranceDefined = minusToleranceDefined,
                HoleSize = holeSize,
                StateHoleType = stateHoleType,
                Lenght = holeWidth,
                Plated = plated,
                TopShape = topShape,
                BottomShape = bottomShape,
                TopLayerId = (int)topLayer.ID,
                BottomLayerId = (int)bottomLayer.ID,
                TopLayerName = topLayerName,
                BottomLayerName = bottomLayerName,
                Template = template,
                Description = templateDescription,
                IsBackdrill = parent != null,
                Parent = null,
                ViaType = parent != null ? TViaType.BackdrillHole : TViaType.Thru,
                PreferredDrillSymbolCode = DrillSymbolCodeTranslator.ToInternal(drillSymbolCode),
            };
        }

        /// <summary>
        /// Loads the layer stack once per BoardData. Returns false only when the LayerStackManager
        /// server cannot be started; when the stack is already present or the source document is
        /// not a file, it returns true.
        /// </summary>
        private bool GetLayerStackInformation(RetrieveDataContext context)
        {
            if (context.BoardData.LayerStack == null)
            {
                uiService.ReportProgress(context.ProgressData, "Retrieving layer stack information...", 0, 0);

                LayerStackInformation layerInformation;

                // Without a PCB file on disk there is nothing to load, so an empty stack with an
                // empty transmission-line list is stored instead of failing.
                if (File.Exists(context.SourceDocumentName))
                {
                    if (!DXP.GlobalVars.Client.StartServer("LayerStackManager"))
                    {
                        return false;
                    }
                    
                    // A fresh LayerStackManager document is loaded from the PCB file and
                    // serialized to XML, which is the text LsmParser reads.
                    ILayerStackDocument lsmDocument = ((ILayerStackManager)DXP.IClientHelper.GetServerModuleByName(DXP.GlobalVars.Client, "LayerStackManager")).CreateDocument();

                    lsmDocument.LoadFromPcb(context.SourceDocumentName);

                    string docBytesStr = lsmDocument.SerializeToString( TLayerStackDocumentFormat.dfXml);

                    // Board stack regions keyed by name and layer name let the parser attach
                    // region geometry to the sub-stacks it builds.
                    Dictionary<string, List<Tuple<string, DrawingPolySegment[]>>> geometriesByNameAndLayerName = GetBoardStackRegions(context.Board);

                    LsmParser parser = new LsmParser(docBytesStr, measurementUnitsService, geometriesByNameAndLayerName, context.Board);
                    var subStacks = parser.SubStackList.ToArray();
                    // Holes are collected from the board with the context's geometry maker and
                    // stored next to the parsed sub-stacks and layer pairs.
                    var boardHoles = GetAllLayerStackPadsAndVias(context.Board, context.GeometryMaker).ToArray();
                    var layerPairs = parser.LayerPairs.ToArray();

                    layerInformation = new LayerStackInformation(subStacks, boardHoles, layerPairs);
                    layerInformation.TransmissionLines = parser.GetTransmissionLines();
                }
                else 
                {
                    layerInformation = new LayerStackInformation(
                        Enumerable.Empty<BoardLayerStack>().ToArray(),
                        Enumerable.Empty<LayerStackBoardHole>().ToArray(),
                        Enumerable.Empty<LayerPair>().ToArray());

                    // Initialize transmission lines with empty array since there's no PCB document to parse
                    layerInformation.TransmissionLines = new TransmissionLineStructure
                    {
                        Lines = Enumerable.Empty<TransmissionLineInfo>().ToArray()
                    };
                }

                // Storing the result here makes later calls skip the whole load because LayerStack
                // is no longer null.
                context.BoardData.LayerStack = layerInformation;
            }

            return true;
        }

        /// <summary>
        /// Picks the main board contour as the outline contour with the largest bounding-box area
        /// and appends every other outline contour to the caller's cutouts list, which this method
        /// mutates. Example: boxes 10x5=50, 20x10=200 and 4x4=16 make index 1 the outline, with
        /// contours 0 and 2 added to cutouts. An empty outline leaves BoardOutline null; null
        /// original lists give null arrays.
        /// </summary>
        private BoardGeometryInformation CreateBoardGeometryData(RetrieveDataContext context, 
            List<DrawingContour> outline, List<DrawingContour> cutouts, List<DrawingContour> originalOutline, List<DrawingContour> originalCutouts)
        {
            DrawingContour mainContour = null;

            if (outline.Count > 0)
            {
                int biggestIndex = 0;
                double biggestSize = geometryService.GetContourSegmentsBoundingBox(outline[biggestIndex]).Size.Width * geometryService.GetContourSegmentsBoundingBox(outline[biggestIndex]).Size.Height;

                for (int i = 1; i < outline.Count; i++)
                {
                    double contourArea = geometryService.GetContourSegmentsBoundingBox(outline[i]).Size.Width * geometryService.GetContourSegmentsBoundingBox(outline[i]).Size.Height;

                    // The strict comparison keeps the earlier contour when two bounding boxes have
                    // equal area.
                    if (contourArea > biggestSize)
                    {
                        biggestIndex = i;
                        biggestSize = contourArea;
                    }
                }

                mainContour = outline[biggestIndex];

                for (int i = 0; i < outline.Count; i++)
                {
                    if (i != biggestIndex)
                    {
                        cutouts.Add(outline[i]);
                    }
                }
            }

            return  new BoardGeometryInformation()
            {
                BoardOutlineBounds = GetBoardOutlineBounds(context.Board),
                BoardOutline = mainContour,
                Cutouts = cutouts.ToArray(),
                OriginalOutline = originalOutline?.ToArray(),
                OriginalCutouts = originalCutouts?.ToArray()
            };
        }

        /// <summary>
        /// Runs action on each board primitive of one object type; the iterator is destroyed in the
        /// finally block even when action throws.
        /// </summary>
        private void IteratePCBObjects(IPCB_Board board, TObjectId objectId, Action<IPCB_Primitive> action)
        {
            TObjectSet objectSet = new TObjectSet() { objectId, };

            IPCB_BoardIterator iterator = board.BoardIterator_Create();

            try
            {
                iterator.AddFilter_ObjectSet(objectSet);

                for (IPCB_Primitive pcbObject = iterator.FirstPCBObject(); pcbObject != null; pcbObject = iterator.NextPCBObject())
                {
                    action(pcbObject);
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref iterator);
            }
        }

        /// <summary>
        /// Collects every pad and via on the multilayer layer into an array, with the list
        /// pre-sized from the board's primitive count for the same object and layer filters.
        /// </summary>
        private IPCB_Primitive[] GetBoardHolesPrimitivesArray(IPCB_Board board)
        {
            TObjectSet objectSet = new TObjectSet() { TObjectId.ePadObject, TObjectId.eViaObject, };
            TV6_LayerSet layerSet = new TV6_LayerSet() { TV6_Layer.eV6_MultiLayer };

            List<IPCB_Primitive> primitiveList = new List<IPCB_Primitive>(board.GetPrimitiveCount(objectSet, layerSet, 0));

            IPCB_BoardIterator iterator = board.BoardIterator_Create();

            try
            {
                iterator.AddFilter_ObjectSet(objectSet);
                // The same object filter is also applied as a transport-set mask built from the
                // set's members.
                iterator.AddFilter_ObjectSet(new DXP.TransportSet(DXP.SetHelper<TObjectId>.GetSetMask(objectSet, objectSet.Count)));

                layerSet.Add(TV6_Layer.eV6_MultiLayer);

                iterator.AddFilter_LayerSet(layerSet);

                // The iterator yields primitives until it returns null, and each one is copied
                // into the list before the iterator is destroyed.
                for (IPCB_Primitive pcbObject = iterator.FirstPCBObject(); pcbObject != null; pcbObject = iterator.NextPCBObject())
                {
                    primitiveList.Add(pcbObject);
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref iterator);
            }

            return primitiveList.ToArray();
        }

        /// <summary>
        /// Lazy counterpart of GetBoardHolesPrimitivesArray: the iterator is created on the first
        /// MoveNext and destroyed only when enumeration finishes or the enumerator is disposed, so
        /// callers should complete or dispose the enumeration.
        /// </summary>
        private IEnumerable<IPCB_Primitive> GetBoardHolePrimitives(IPCB_Board board)
        {
            IPCB_BoardIterator iterator = board.BoardIterator_Create();

            try
            {
                TObjectSet objectSet = new TObjectSet() { TObjectId.ePadObject, TObjectId.eViaObject, };

                iterator.AddFilter_ObjectSet(objectSet);
                iterator.AddFilter_ObjectSet(new DXP.TransportSet(DXP.SetHelper<TObjectId>.GetSetMask(objectSet, objectSet.Count)));

                TV6_LayerSet boardLayerSet = new TV6_LayerSet() { TV6_Layer.eV6_MultiLayer };

                iterator.AddFilter_LayerSet(boardLayerSet);

                for (IPCB_Primitive pcbObject = iterator.FirstPCBObject(); pcbObject != null; pcbObject = iterator.NextPCBObject())
                {
                    yield return pcbObject;
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref iterator);
            }
        }

        /// <summary>
        /// Lazily yields pads that are counterholes, using the same create, iterate and
        /// destroy-in-finally pattern as the other iterators.
        /// </summary>
        private IEnumerable<IPCB_Pad3> GetCounterHolePrimitives(IPCB_Board board)
        {
            IPCB_BoardIterator iterator = board.BoardIterator_Create();

            try
            {
                TObjectSet objectSet = new TObjectSet() { TObjectId.ePadObject };

                iterator.AddFilter_ObjectSet(objectSet);

                IPCB_Pad3 pcbPad3 = iterator.FirstPCBObject() as IPCB_Pad3;

                // The loop ends when the iterator returns null, and also at the first object that
                // does not cast to IPCB_Pad3, since the cast then yields null.
                while (pcbPad3 != null)
                {
                    if (pcbPad3.IsCounterHole())
                    {
                        yield return pcbPad3;
                    }

                    pcbPad3 = iterator.NextPCBObject() as IPCB_Pad3;
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref iterator);
            }
        }

        /// <summary>
        /// Fills board geometry once per BoardData: embedded boards are resolved first, each one
        /// recursively through its own child context, and then the host board's geometry is read.
        /// Always returns true.
        /// </summary>
        private bool RetrieveBoardGeometryInformation(RetrieveDataContext context)
        {
            if (context.BoardData.BoardGeometry == null)
            {
                uiService.ReportProgress(context.ProgressData, "Retrieving board outline...", 0, 0);

                // Sets context.EmbeddedBoards before the embedded pass runs.
                CheckEmbeddedBoards(context);

                RetreiveEmbeddedInformation(context, (embeddedBoard, embeddedData) =>
                {
                    // In a context whose BoardData is an embedded board, CheckEmbeddedBoards sets
                    // an empty list, which keeps embedded boards from being searched for further
                    // nested boards.
                    this.RetrieveBoardGeometryInformation(new RetrieveDataContext(context, embeddedBoard, embeddedData));
                });

                GetBoardGeometry(context);
            }

            return true;
        }

        /// <summary>
        /// Runs only while context.EmbeddedBoards is still null, so the list is computed once per
        /// context.
        /// </summary>
        private void CheckEmbeddedBoards(RetrieveDataContext context)
        {
            if (context.EmbeddedBoards == null)
            {
                if (context.BoardData.Embedded != null)
                {
                    // it is a embedded board
                    context.EmbeddedBoards = new EmbeddedBoardInformation[0];
                }
                else
                {
                    // Only a host board looks up its embedded boards through the project.
                    context.EmbeddedBoards = GetEmbeddedBoards(context.Project, context.Board, context.BoardData).ToArray();
                }
            }
        }

        /// <summary>
        /// Finds the layer on the other side of the board for layerId: the layer stack's opposite
        /// layer first, then the board's mechanical layer pairs, and otherwise layerId itself, so
        /// an unpaired mechanical layer maps to itself.
        /// </summary>
        private uint GetOppositeLayer(IPCB_Board board, LayerStackInformation layerStack, uint layerId)
        {
            Interfaces.Data.Document.Board.LayerStack.BoardLayer oppositeLayer = layerStack.GetOppositeLayer((int)layerId);

            if (oppositeLayer != null)
            {
                return (uint)oppositeLayer.Id;
            }
            else
            {
                IPCB_MechanicalLayerPairs mechanicalLayerPairs = board.GetState_MechanicalPairs();
                int correspondingLayerId = (int)layerId;

                // FlipLayer updates correspondingLayerId through ref and returns true when the
                // layer belongs to a mechanical pair, so its partner's id is returned.
                if (mechanicalLayerPairs.FlipLayer(ref correspondingLayerId))
                {
                    return (uint)correspondingLayerId;
                }
                else
                {
                    return layerId;
                }
            }
        }
    }
}
