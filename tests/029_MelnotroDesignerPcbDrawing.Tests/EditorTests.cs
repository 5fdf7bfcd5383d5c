/*
 * Checks that placing a layer stack legend runs through the composed editing parts. Place builds a
 * MEF container from the drawing assembly, filters out every part that exports one of four service
 * contracts and composes mocks in their place. It then asks the composition service for the editor
 * factory, picks the editor for a creation edit and begins it. The retrieval mock reports the
 * result each test chooses, so the two tests differ only in whether the board data fetch succeeds,
 * which shows afterwards in the editor's IsActive.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Moq;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// Placing an item: the editor the document's editing picks for a creation makes the item through
    /// its creation handler and fetches the item's board data from the document's source board.
    /// </summary>
    public class EditorTests
    {
        [WpfFact]
        public void Placing_a_layer_stack_legend_creates_it_and_fetches_its_board_data()
        {
            // With the fetch reporting success, the editor stays active after OnBeginEdit.
            Place(retrieved: true, out var retrieval, out var data, out var editor);

            var legend = Assert.IsType<LayerStackLegendView>(data.Item);
            // The fetch must get the same UI, the board name the discovery mock gives, and the
            // very legend the editor made.
            retrieval.Verify(r => r.RetrieveBoardInformationForItem(data.UI, "board.PcbDoc", legend));
            Assert.True(editor.IsActive);
            // The edit is still open, so it is ended before the test returns.
            editor.OnEndEdit(true);
        }

        [WpfFact]
        public void A_layer_stack_legend_whose_board_data_cannot_be_fetched_is_not_placed()
        {
            Place(retrieved: false, out _, out _, out var editor);

            Assert.False(editor.IsActive);
        }

        /// <summary>
        /// Begins placing a layer stack legend, in the part's container with the host board's
        /// discovery and data retrieval, the stored defaults and preferences in place of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Place(bool retrieved, out Mock<IBoardDataRetrievalUiService> retrieval, out DrawingItemEditingData data, out IDrawingItemEditor editor)
        {
            DrawingDocument document = DocumentFileTests.NewDocument();
            var ui = Mock.Of<IDrawingDocumentUI>(u => u.Document == document);
            // Answers only for this document, with the name that both the retrieval setup and the
            // verify expect.
            var discovery = Mock.Of<IBoardDiscoveryService>(d => d.GetSourceDocumentNameFirstIfNotExists(document) == "board.PcbDoc");
            retrieval = new Mock<IBoardDataRetrievalUiService>();
            // It.IsAny lets the setup match whichever item the editor creates.
            retrieval.Setup(r => r.RetrieveBoardInformationForItem(ui, "board.PcbDoc", It.IsAny<DrawingDocumentItem>())).Returns(retrieved);

            var replaced = new[] { typeof(IBoardDiscoveryService), typeof(IBoardDataRetrievalUiService), typeof(IPrimitiveDefaultsService), typeof(IPreferencesService) }
                .Select(AttributedModelServices.GetContractName).ToList();
            // Parts exporting a replaced contract are dropped, so the mocks composed below are the
            // only exports of those contracts.
            var catalog = new FilteredCatalog(new AssemblyCatalog(typeof(DrawingDocument).Assembly),
                part => !part.ExportDefinitions.Any(e => replaced.Contains(e.ContractName)));
            var container = new CompositionContainer(catalog, true);
            // The container exports itself, both as ExportProvider and as its own type, for parts
            // that import it.
            container.ComposeExportedValue<ExportProvider>(container);
            container.ComposeExportedValue(container);
            container.ComposeExportedValue(discovery);
            container.ComposeExportedValue(retrieval.Object);
            container.ComposeExportedValue(Mock.Of<IPrimitiveDefaultsService>());
            container.ComposeExportedValue(Mock.Of<IPreferencesService>());

            data = new DrawingItemEditingData { UI = ui, ItemType = DrawingDocumentItemType.LayerStackLegend, EditingMode = DrawingItemEditingMode.Creation };
            editor = container.GetExportedValue<IComponentCompositionService>().Resolve<IDrawingItemEditorFactory>().TryGetItemEditor(data);
            Assert.True(editor.CanStartEditing(data));
            editor.OnBeginEdit(data);
        }
    }
}
