/*
 * Maps a drawing document item to a new renderer by switching on its ItemType, casting the item to
 * the matching data type and passing it, with the page renderer, to the matching renderer class.
 * The new renderer is then passed to the injected composition service to satisfy its imports and
 * told it is initialized, and only then returned. The board section, board detail and
 * MbaSectionView renderers also receive the composition service in their constructors. An ItemType
 * with no case throws NotSupportedException. An item whose runtime class does not fit the cast for
 * its ItemType throws InvalidCastException.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Table;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.TransmissionLine;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Geometry;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.CenterMark;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.DatumFeature;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish;
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Exported to MEF under IDrawingItemRendererFactory, so parts that import that interface
    /// receive an instance of this class.
    /// </summary>
    [Export(typeof(IDrawingItemRendererFactory))]
    public class DrawingItemRendererFactory : IDrawingItemRendererFactory
    {
        /// <summary>
        /// MEF fills this field after construction, so it is null until then. Every successful call
        /// to CreateRendererForDrawingItem uses it, so the factory must be composed before its
        /// first use.
        /// </summary>
        [Import]
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// Builds a new renderer on every call, so two calls for the same item return two separate
        /// renderers. item must not be null, because its ItemType is read first; pageRenderer is
        /// passed on unchecked.
        /// </summary>
        public IDrawingItemRenderer CreateRendererForDrawingItem(DrawingDocumentItem item, IDrawingPageRenderer pageRenderer)
        {
            // Every case below assigns this and the default case throws, so it is never null when
            // the composition step after the switch runs.
            IDrawingItemRenderer renderer = null;

            // Each case uses an explicit cast rather than as. A mismatch between ItemType and the
            // object's real class therefore fails here, instead of producing a renderer that holds
            // a null item.
            switch (item.ItemType)
            {
                // Like most cases, line and callout renderers take only the typed item and the
                // page renderer.
                case DrawingDocumentItemType.Line:
                    renderer = new LineDrawingItemRenderer((LineDocumentItem)item, pageRenderer);
                    break;
                case DrawingDocumentItemType.Callout:
                    renderer = new CalloutDrawingItemRenderer((CalloutDocumentItem)item, pageRenderer);
                    break;

                // The braces around some cases only scope their statements and change nothing.
                case DrawingDocumentItemType.BoardAssemblyView:
                {
                    renderer = new BoardAssemblyViewRenderer((BoardAssemblyView)item, pageRenderer);
                    break;
                }

                case DrawingDocumentItemType.BoardProjectionView:
                {
                    renderer = new BoardProjectionViewRender((BoardProjectionView)item, pageRenderer);
                    break;
                }

                case DrawingDocumentItemType.BoardFabricationView:
                {
                    renderer = new BoardFabricationViewRenderer((BoardFabricationView)item, pageRenderer);
                    break;
                }

                case DrawingDocumentItemType.BoardRegionView:
                    renderer = new BoardRegionViewRenderer((BoardRegionView)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.BoardSectionView:
                {
                    // Section and detail views also receive componentCompositionService. The
                    // renderer's own imports are filled only at the SatisfyImportsOnce call after
                    // the switch, so its constructor gets the service through this argument.
                    renderer = new BoardSectionViewRenderer((BoardSectionView)item, pageRenderer, componentCompositionService);
                    break;
                }

                case DrawingDocumentItemType.BoardDetailView:
                {
                    renderer = new BoardDetailViewRenderer((BoardDetailView)item, pageRenderer, componentCompositionService);
                    break;
                }

                case DrawingDocumentItemType.ComponentView:
                {
                    renderer = new ComponentViewRenderer((ComponentView)item, pageRenderer);
                    break;
                }

                // Linear, radial, diametral and angular dimensions each map one-to-one to a
                // renderer of the same name; ordinate dimensions are handled further down.
                case DrawingDocumentItemType.LinearDimension:

                    renderer = new LinearDimensionItemRenderer((LinearDimensionDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.RadialDimension:

                    renderer = new RadialDimensionItemRenderer((RadialDimensionDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.DiametralDimension:

                    renderer = new DiametralDimensionItemRenderer((DiametralDimensionDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.AngularDimension:

                    renderer = new AngularDimensionItemRenderer((AngularDimensionDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.DrillTable:

                    renderer = new DrillTableBoardViewRenderer((DrillTableBoardView)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.BoardDrillView:

                    // This cast, and the layer stack legend, bill of materials and ordinate
                    // dimensions casts, name the data type by its full path under the Interfaces
                    // namespace.
                    renderer = new DrillViewViewRenderer((Interfaces.Data.Document.Page.Items.Board.DrillView.DrillViewView)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.LayerStackLegend:

                    renderer = new LayerStackLegendViewRenderer((Interfaces.Data.Document.Page.Items.Board.LayerStackLegend.LayerStackLegendView)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.BillOfMaterials:

                    renderer = new BillOfMaterialsViewRenderer((Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView)item, pageRenderer);
                    break;

                // Notes, rectangles, circles, arcs, regions, text and pictures each get a renderer
                // built with the same two arguments.
                case DrawingDocumentItemType.Note:

                    renderer = new NoteDrawingItemRenderer((NoteDocumentItem)item, pageRenderer);
                    break;
                case DrawingDocumentItemType.Rectangle:
                    renderer = new RectangleDrawingItemRenderer((RectangleDocumentItem)item, pageRenderer);
                    break;
                case DrawingDocumentItemType.Circle:
                    renderer = new CircleDrawingItemRenderer((CircleDocumentItem)item, pageRenderer);
                    break;
                case DrawingDocumentItemType.Arc:
                    renderer = new ArcDrawingItemRenderer((ArcDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.Region:
                    renderer = new RegionDrawingItemRenderer((RegionDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.Text:

                    renderer = new TextDrawingItemRenderer((TextDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.Picture:

                    renderer = new PictureDrawingItemRenderer((PictureDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.OrdinateDimensions:

                    renderer = new OrdinateDimensionsItemRenderer((Interfaces.Data.Document.Page.Items.Dimensions.Ordinate.OrdinateDimensionsItem)item, pageRenderer);
                    break;
                // Table items use TableItemRenderer; the drill table and the transmission line
                // table have their own cases and renderers.
                case DrawingDocumentItemType.Table:
                {
                    renderer = new TableItemRenderer((TableItem)item, pageRenderer);
                    break;
                }

                case DrawingDocumentItemType.SurfaceFinish:

                    renderer = new SurfaceFinishItemRenderer((SurfaceFinishDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.DatumFeature:

                    renderer = new DatumFeatureItemRenderer((DatumFeatureDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.FeatureControlFrame:

                    renderer = new FeatureControlFrameItemRenderer((FeatureControlFrameDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.CenterMark:

                    renderer = new CenterMarkItemRenderer((CenterMarkDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.BoardRealisticView:
                {
                    renderer = new BoardRealisticViewRenderer((BoardRealisticView)item, pageRenderer);
                    break;
                }

                case DrawingDocumentItemType.TransmissionLineTable:

                    renderer = new TransmissionLineTableRenderer((TransmissionLineTable)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.AxisScale:

                    renderer = new AxisScaleItemRenderer((AxisScaleDocumentItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.CommentsThread:

                    renderer = new CommentsThreadRenderer((CommentsThreadItem)item, pageRenderer);
                    break;

                case DrawingDocumentItemType.CounterHole:
                {
                    renderer = new CounterHoleViewRenderer((CounterHoleView)item, pageRenderer);

                    break;
                }
                case DrawingDocumentItemType.ViaTypeView:
                {
                    renderer = new ViaTypeViewRenderer((ViaTypeView)item, pageRenderer);
                    break;
                }
                case DrawingDocumentItemType.WiringDiagramView:
                {
                    renderer = new WiringDiagramViewRenderer((WiringDiagramView)item, pageRenderer);
                    break;
                }
                case DrawingDocumentItemType.LayoutDrawingView:
                {
                    renderer = new LayoutDrawingViewRenderer((LayoutDrawingView)item, pageRenderer);
                    break;
                }
                case DrawingDocumentItemType.ConnectionTable:
                {
                    renderer = new ConnectionTableRenderer((ConnectionTable)item, pageRenderer);
                    break;
                }
                case DrawingDocumentItemType.WiringList:
                {
                    renderer = new WiringListRenderer((WiringList)item, pageRenderer);
                    break;
                }
                case DrawingDocumentItemType.HarnessComponentView:
                {
                    renderer = new HarnessComponentViewRenderer((HarnessComponentView)item, pageRenderer);
                    break;
                }
                // MbaView gets only the two standard arguments, while MbaSectionView also takes
                // the composition service, as the board section view does.
                case DrawingDocumentItemType.MbaView:
                    renderer = new MbaViewRenderer((MbaView)item, pageRenderer);
                    break;
                case DrawingDocumentItemType.MbaSectionView:
                    renderer = new MbaSectionViewRenderer((MbaSectionView)item, pageRenderer, componentCompositionService);
                    break;
                // Any ItemType not listed above ends here, with no message, before the composition
                // step.
                default:
                    throw new NotSupportedException();
            }

            // Runs after construction and before OnRendererInitialized, so the renderer has been
            // through composition by the time it is initialized.
            componentCompositionService.SatisfyImportsOnce(renderer);
            // Callers receive the renderer only after this call returns.
            renderer.OnRendererInitialized();
            return renderer;
        }
    }
}
