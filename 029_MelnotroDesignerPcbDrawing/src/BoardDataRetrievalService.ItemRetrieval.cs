/*
 * Collects the board data that each kind of drawing-document item needs, then waits for the
 * board's projection tasks before reporting results. RetrieveBoardInformationForItem is the public
 * entry point. It brackets all the work in BeginUpdate/EndUpdate on the shared board data, stores
 * the embedded boards and the item on the context, and dispatches on the item type. It waits for
 * background tasks only when the dispatched step succeeds. Harness items (wiring diagram, layout
 * drawing, wiring list, connection table) require an ActiveBom project document and loaded BOM
 * data before they delegate to the harness service. MBA items make sure the projection task pool
 * exists before they delegate to the MBA service.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Harness;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Mba;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Measurement;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.PositivePath.FabricationPrinter;
using Melnotro.Designer.PcbDrawing.Tools;
using Melnotro.DraftsmanGenerated;
using EDP;
using F23.StringSimilarity;
using LayerStackApi.Files.Services;
using PCB;
using TV6_Layer = PCB.TV6_Layer;
using V7_Layer = PCB.V7_Layer;
using OccProxy;
using IClientHelper = DXP.IClientHelper;

namespace Melnotro.Designer.PcbDrawing
{
    public partial class BoardDataRetrievalService : IBoardDataRetrievalService
    {
        /// <summary>
        /// Returns false when BOM data for the harness options cannot be loaded. It keeps the
        /// item's designator if a BOM component has that designator, otherwise takes the first
        /// component that passes IsValidHarnessComponent, otherwise null. For example, a stale
        /// designator that is no longer in the BOM is silently replaced by the first valid harness
        /// component.
        /// </summary>
        private bool RetrieveBoardInformationForHarnessComponentView(RetrieveDataContext context, HarnessComponentView item)
        {
            var boardData = context.BoardData;

            if (!EnsureContainsBomDataFor(context, HarnessGlobals.BomOptions))
                return false;

            if (item != null)
            {
                var components = item.BoardData.BillOfMaterials.GetComponents(HarnessGlobals.BomOptions);
                var selectedComp = components.FirstOrDefault(x => x.Designator == item.Designator) ??
                                   components.FirstOrDefault(IsValidHarnessComponent);

                item.Designator = selectedComp != null ? selectedComp.Designator : null;

                if (!string.IsNullOrWhiteSpace(item.Designator))
                {
                    // A missing Projection counts as "no projection" through ?? false, so a new
                    // one is created and added only when none exists yet for this designator and
                    // side.
                    if (!(boardData.Projection?.ComponentProjections.HasComponentProjection(item.Designator,
                        item.ViewSide.ToProjectionSide()) ?? false))
                    {
                        if (boardData.Projection == null)
                        {
                            boardData.Projection = new BoardProjectionInformation();
                        }
                        var projection = new ComponentProjection { Designator = item.Designator, ViewSide = item.ViewSide.ToProjectionSide() };
                        boardData.Projection.ComponentProjections.AddComponentProjection(projection);
                        // The task pool must exist before the harness service fills in the
                        // projection that was just registered.
                        EnsureProjectionTasksCreated(context.BoardData);
                        harnessDataRetrievalService.UpdateHarnessComponentProjection(context, projection, selectedComp);
                    }
                }

                // With no usable designator no projection is created, so this returns false only
                // if the board never had projection data.
                return (boardData.Projection != null);
            }

            // A null item means there is nothing to retrieve, which counts as success.
            return true;
        }


        /// <summary>
        /// Builds the section's board contour and cut contour from the cutting-line offset,
        /// positioning mode and flip flag, then hands them with the component shapes, board
        /// thickness and origin to a BoardSectionRetreiver. A null item returns true without doing
        /// anything.
        /// </summary>
        private bool RetrieveBoardInformationForBoardSectionView(RetrieveDataContext context, BoardSectionView item)
        {
            if (item != null)
            {
                uiService.ReportProgress(context.ProgressData, "Building section projection data");

                 var info = new BoardSectionInformation();

                Rect boardContour = GetBoardSectionContour(context, item.CuttingLineOffset, item.PositioningMode, item.FlipViewDirection);
                info.BoardContour = boardContour;
                info.BoardCutContour = GetBoardSectionCutContour(context, item.CuttingLineOffset, item.PositioningMode, item.FlipViewDirection);

                info.ComponentSections = new List<BoardComponentSection>();

                // Layer stack data is required; if it cannot be loaded the method fails after the
                // contours have already been computed.
                if (!GetLayerStackInformation(context))
                    return false;

                var visibleModelLabels = GetVisibleComponentModelLabelNames(context.BoardData,
                                                             context.Document.DocumentOptions,
                                                             item.GetVariant(), item.GetComponentDisplaySettings());

                var sectionRetreiver = new BoardSectionRetreiver(measurementUnitsService, context.Board, context.BoardData);

                EnsureProjectionTasksCreated(context.BoardData);

                double boardThickness = GetBoardThickness(context);

                Point boardOrigin = GetBoardOrigin(context.Board);

                sectionRetreiver.RetrieveBoardSectionDrawingData(item, info, GetComponentsShape(context, visibleModelLabels, true) , visibleModelLabels, boardThickness, boardOrigin);
            }

            return true;
        }

        /// <summary>
        /// Only makes sure projection tasks exist; the MBA service does the actual retrieval. A
        /// null item returns true.
        /// </summary>
        private bool RetrieveBoardInformationForMbaSectionView(RetrieveDataContext context, MbaSectionView item)
        {
            if (item != null)
            {
                EnsureProjectionTasksCreated(context.BoardData);

                return mbaDataRetrievalService.RetrieveBoardInformationForMbaSectionView(context, item);
            }

            return true;
        }

        /// <summary>
        /// Counts workspace documents of kind "BOM" in the context's project. If there are none it
        /// shows an error dialog and returns false, and callers stop before loading BOM data.
        /// </summary>
        private bool CheckActiveBom(RetrieveDataContext context)
        {
            var activeBomFound = discoveryService.GetWorspaceProjectDocuments((DXP.IDXPProject)context.Project, "BOM").Any();

            if (!activeBomFound)
            {
                Melnotro.Controls.Wpf.MessageBox.ShowError("Missing ActiveBom document", "Error");
            }

            return activeBomFound;
        }

        private bool RetrieveBoardInformationForLayoutDrawing(RetrieveDataContext context, LayoutDrawingView item)
        {

            if (!CheckActiveBom(context))
            {
                return false;
            }

            // Layout drawings and wiring diagrams load project-sourced BOM data with an empty
            // second argument, while wiring lists and connection tables use
            // HarnessGlobals.BomOptions.
            if (!EnsureContainsBomDataFor(context, new BomOptions(BomDataSource.Project, "")))
                return false;

            return harnessDataRetrievalService.RetrieveBoardInformationForLayoutDrawing(context, item);
        }


        private bool RetrieveBoardInformationForConnectionTable(RetrieveDataContext context, ConnectionTable item)
        {
            if (!CheckActiveBom(context))
            {
                return false;
            }

            if (!EnsureContainsBomDataFor(context, HarnessGlobals.BomOptions))
                return false;

            return harnessDataRetrievalService.RetrieveBoardInformationForConnectionTable(context, item);
        }

        private bool RetrieveBoardInformationForMbaView(RetrieveDataContext context, MbaView item)
        {
            // Unlike the MBA section view, the MBA view creates fresh projection information from
            // the board when none exists.
            if (context.BoardData.Projection== null)
                context.BoardData.Projection = GetNewBoardProjectionInformation(context.Board);

            EnsureProjectionTasksCreated(context.BoardData);

            return mbaDataRetrievalService.RetrieveBoardInformationForMbaView(context, item);
        }

        private bool RetrieveBoardInformationForWiringList(RetrieveDataContext context, WiringList item)
        {
            if (!CheckActiveBom(context))
            {
                return false;
            }

            if (!EnsureContainsBomDataFor(context, HarnessGlobals.BomOptions))
                return false;

            return harnessDataRetrievalService.RetrieveBoardInformationForWiringList(context, item);
        }

        private bool RetrieveBoardInformationForWiringDiagram(RetrieveDataContext context, WiringDiagramView item)
        {
            if (!CheckActiveBom(context))
            {
                return false;
            }

            if (!EnsureContainsBomDataFor(context, new BomOptions(BomDataSource.Project, "")))
                return false;

            return harnessDataRetrievalService.RetrieveBoardInformationForWiringDiagram(context, item);
        }

        /// <summary>
        /// LastUpdate is stamped in UTC only the first time. Each case casts with as, so an item
        /// whose runtime type does not match its ItemType reaches its handler as null. Item types
        /// that are not listed return true with no retrieval.
        /// </summary>
        private bool InternalRetrieveBoardInformationForItem(RetrieveDataContext context)
        {
            if (!context.BoardData.LastUpdate.HasValue)
                context.BoardData.LastUpdate = DateTime.Now.ToUniversalTime();

            switch (context.Item.ItemType)
            {
                case DrawingDocumentItemType.BoardFabricationView:
	                return RetrieveBoardInformationForFabricationView(context, context.Item as BoardFabricationView);
                case DrawingDocumentItemType.BoardAssemblyView:
					return RetrieveBoardInformationForBoardAssemblyView(context, context.Item as BoardAssemblyView);
                case DrawingDocumentItemType.BillOfMaterials:
	                return RetrieveBoardInformationForBillOfMaterials(context, context.Item as BillOfMaterialsView);
                case DrawingDocumentItemType.LayerStackLegend:
	                return RetrieveBoardInformationForLayerStackLegend(context);
                case DrawingDocumentItemType.DrillTable:
                    return RetrieveBoardInformationForDrillTable(context);
                case DrawingDocumentItemType.BoardDrillView:
                    return RetrieveBoardInformationForBoardDrillView(context);
                case DrawingDocumentItemType.BoardProjectionView:
                    return RetrieveBoardInformationForBoardProjectionView(context, context.Item as BoardProjectionView);
                case DrawingDocumentItemType.ComponentView:
                    return RetrieveBoardInformationForComponentView(context, context.Item as ComponentView);
                case DrawingDocumentItemType.HarnessComponentView:
                    return RetrieveBoardInformationForHarnessComponentView(context, context.Item as HarnessComponentView);
                case DrawingDocumentItemType.BoardSectionView:
                    return RetrieveBoardInformationForBoardSectionView(context, context.Item as BoardSectionView);
                case DrawingDocumentItemType.BoardRegionView:
                    return RetrieveBoardInformationForBoardRegionView(context);
                case DrawingDocumentItemType.BoardRealisticView:
                    return RetrieveBoardInformationForBoardRealisticView(context, context.Item as BoardRealisticView);
                case DrawingDocumentItemType.TransmissionLineTable:
                    return RetrieveBoardInformationForTransmissionLineTable(context, context.Item as TransmissionLineTable);
                case DrawingDocumentItemType.CounterHole:
                    return RetrieveBoardInformationForCounterHoleView(context, context.Item as CounterHoleView);
                case DrawingDocumentItemType.ViaTypeView:
                    return RetrieveBoardInformationForViaTypeView(context, context.Item as ViaTypeView);
                case DrawingDocumentItemType.WiringDiagramView:
                    return RetrieveBoardInformationForWiringDiagram(context, context.Item as WiringDiagramView);
                case DrawingDocumentItemType.LayoutDrawingView:
                    return RetrieveBoardInformationForLayoutDrawing(context, context.Item as LayoutDrawingView);
                case DrawingDocumentItemType.WiringList:
                    return RetrieveBoardInformationForWiringList(context, context.Item as WiringList);
                case DrawingDocumentItemType.ConnectionTable:
                    return RetrieveBoardInformationForConnectionTable(context, context.Item as ConnectionTable);
                case DrawingDocumentItemType.MbaView:
                    return RetrieveBoardInformationForMbaView(context, context.Item as MbaView);
                case DrawingDocumentItemType.MbaSectionView:
                    return RetrieveBoardInformationForMbaSectionView(context, context.Item as MbaSectionView);
            }

            return true;
        }

        /// <summary>
        /// The decision is left entirely to the item's own NeedBoardData flag.
        /// </summary>
        public bool ItemRequiresBoardInformation(DrawingDocumentItem item)
        {
            return item.NeedBoardData;
        }

        /// <summary>
        /// Does nothing without a projection task pool. CompleteAdding closes the pool to new work,
        /// then it waits for the items of every assembly view in the document, and again for the
        /// current item if it is an assembly view. It then polls until every task completes.
        /// </summary>
        private void WaitBackgroundTasks(IDocumentBoardData boardData,DrawingDocument document,DrawingDocumentItem item,UiProgressData progressData)
        {
	        if (boardData?.ProjectionTasks != null)
				uiService.ReportProgress(progressData, Waitingbackgroundtasks);

			if (boardData?.ProjectionTasks != null)
            {
                boardData.ProjectionTasks.CompleteAdding();
                var items = document.Items.OfType<BoardAssemblyView>();

				if (items != null && items.Any())
	                boardData.ProjectionTasks.WaitForItems(items);

				var boardAssemblyView = item as BoardAssemblyView;
				if (boardAssemblyView != null)
	            {
		            boardData.ProjectionTasks.WaitForItems(new []{item as BoardAssemblyView});
		            if (boardAssemblyView.ViewSide == BoardAssemblyViewSide.Top)
		            {
			            // Despite its name, this sums component instances, not lines: a type adds
			            // its instance count when its top projections total more than 1000 detail
			            // drawing lines. For example, a type with 3 instances and projections of
			            // 600 and 500 lines adds 3.
			            int lineCount = boardData.Assembly.ComponentTypes
							.Where(comp => comp.ProjectionsTop != null)
				            .Where(comp => comp.ProjectionsTop.Sum(proj => proj.DetailDrawingLinesCount) > 1000)
				            .Sum(x => x.Components.Count());
			            EDP.Analytics.TrackServerScopeFeature("Performance", "Draftsman Place Large Component Count", lineCount);
		            }
	            }

				int count = 0;
				bool completed;

                do
                {
	                // The counter cycles 1, 2, 3, 0, so the progress text shows one, two, three,
	                // then no trailing dots before repeating.
	                count++;

					if (count > 3)
		                count = 0;

					var ellipsis = new StringBuilder(Waitingbackgroundtasks);

	                for (int i = 0; i < count; i++)
		                ellipsis.Append('.');

					uiService.ReportProgress(progressData, ellipsis.ToString());

					// Each poll waits with a 1000 timeout. A pool that has become null counts as
					// completed, which ends the loop.
					completed = boardData.ProjectionTasks?.CompleteFullTasks(1000) ?? true;
                } while (!completed);
            }
        }

        /// <summary>
        /// EndUpdate runs in finally, so the board data leaves update mode even when retrieval
        /// throws. Embedded boards and the item are placed on the context before dispatch because
        /// the handlers read them from there. Failed component models are processed for assembly
        /// views even when retrieval returned false.
        /// </summary>
        public bool RetrieveBoardInformationForItem(RetrieveDataContext context, DrawingDocumentItem item)
        {
            context.BoardData.BeginUpdate();

            try
            {
                context.EmbeddedBoards = GetEmbeddedBoards(context.Project, context.Board, context.BoardData).ToArray();

                context.Item = item;
                var result = InternalRetrieveBoardInformationForItem(context);
                if (result)
                    WaitBackgroundTasks(context.BoardData, context.Document, item, context.ProgressData);

                if (item.ItemType == DrawingDocumentItemType.BoardAssemblyView)
	                ProcessFailedComponentModels(context, item);

				ShowResults(context.Document, context.Errors, false);

                return result;
            }
            finally
            {
	            context.BoardData.EndUpdate();
            }
        }

        /// <summary>
        /// Sets the export-full-geometry state on the main board and on each embedded child board
        /// that supports IPCB_BoardEx2; other boards are skipped. context.EmbeddedBoards must
        /// already be set, since iterating a null collection throws.
        /// </summary>
        private void InternalSetExportFullGeometry(RetrieveDataContext context, bool value)
        {
            var board = context.Board as IPCB_BoardEx2;
            if (board != null)
                board.SetState_ExportFullGeometry(value);

            foreach (var boardInfo in context.EmbeddedBoards)
            {
                var embBoard = boardInfo.ChildBoard as IPCB_BoardEx2;

                if (embBoard != null)
                    embBoard.SetState_ExportFullGeometry(value);
            }
        }

        /// <summary>
        /// When apply is true, the flag is switched on now and switched off again when the returned
        /// object is disposed, so a using block scopes it. Otherwise a no-op disposable is
        /// returned, so callers can always use the same using pattern.
        /// </summary>
        private IDisposable SetExportFullGeometry(RetrieveDataContext context, bool apply)
        {
            if (apply)
            {
                InternalSetExportFullGeometry(context, true);

                return new EventDisposable(() =>
                {
                    InternalSetExportFullGeometry(context, false);
                });
            }


            return new EmptyDisposable();
        }


        /// <summary>
        /// Wraps the result of ReplicateWithChildren and normalizes it to the top layer, unflipped,
        /// at rotation 0 and location (0,0). The passed component is left as it was. Dispose frees
        /// the replica's primitives, so the copy should be used inside a using block.
        /// </summary>
        private class PCBComponentCopy : IDisposable
        {
            public PCBComponentCopy(IPCB_Component component)
            {
                ComponentCopy = (IPCB_Component)IPCB_GroupHelper.ReplicateWithChildren(component);

                IPCB_PrimitiveHelper.SetState_Layer(ComponentCopy, TV6_Layer.eV6_TopLayer);
                ComponentCopy.SetState_FlippedOnLayer(false);
                ComponentCopy.SetState_Rotation(0);
                ComponentCopy.SetState_XLocation(0);
                ComponentCopy.SetState_YLocation(0);
            }

            public IPCB_Component ComponentCopy { get; private set; }

            public void Dispose()
            {
                ComponentCopy.FreePrimitives();
            }
        }

        /// <summary>
        /// Pairs a layer object with its V7 layer value.
        /// </summary>
        public class LayerInfo
        {
            public IPCB_LayerObject LayerObject { get; set; }
            public PCB.V7_Layer V7Layer { get; set; }
        }

        /// <summary>
        /// Shared V7 layer value built from eV6_NoLayer.
        /// </summary>
        private readonly PCB.V7_Layer noLayer = new PCB.V7_Layer(TV6_Layer.eV6_NoLayer);


        /// <summary>
        /// Mutable state shared across one component import. Errors starts as an empty list; every
        /// other member is left for the caller to assign.
        /// </summary>
        private class ComponentImportContext
        {
            public int ProcessedComponentCount { get; set; }

            public DrawingDocument Document { get; set; }

            public DrawingDocumentOptions DocumentOptions { get; set; }

            public ReadOnlyCollection<VariantReference> Variants { get; set; }


            public Dictionary<string, DrawingComponentType> ComponentTypes { get; set; }
            public Dictionary<DrawingComponentType, List<DrawingComponent>> Components { get; set; }
            public IDictionary<string, IEnumerable<ComponentProjectionRotation>> ComponentProjectionRotations { get;
                set; }
            public HashSet<string> ComponentDesignators { get; set; }

            public List<string> Errors { get; } = new List<string>();

            public UiProgressData ProgressData { get; set; }

            public IPCB_ParametersFactory ParametersSource { get; set; }

            public ProjectionTaskPool ProjectionTasks { get; set; }
            public IEnumerable<DrawingComponentType> OldComponentTypes { get; set; }
            public double MaxComponentSize { get; set; }
            public uint? TopAssemblyLayerId { get; set; }
            public uint? BottomAssemblyLayerId { get; set; }
            /// <summary>
            /// Maps a layer id to the placement type of components on that layer.
            /// </summary>
            public Dictionary<uint, TComponentPlacementType> LayerPlacements { get; set; }
        }
        
        /// <summary>
        /// Read once per service instance from the client's internal options; it is false when
        /// GetInternalOptions returns null.
        /// </summary>
        private readonly bool useOCCModelCache =
            IClientHelper.GetInternalOptions(DXP.GlobalVars.Client)?.ReadBoolean("Draftsman.OCC.UseModelCache") ?? false;
    }
}
