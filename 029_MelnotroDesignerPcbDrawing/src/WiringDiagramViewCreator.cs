/*
 * Registers the editor that creates wiring diagram views. On initialization it looks up the
 * project of the current server document and takes the first workspace project document of kind
 * "HarnessWiringDiagram". The full path of that document is stored as the view's source document
 * name.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class WiringDiagramViewCreator : DrawingItemEditorBase
    {
        private WiringDiagramView WiringDiagram
        {
            get
            {
                return (WiringDiagramView)Item;
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.WiringDiagramView;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new WiringDiagramView(EditingData.UI.Document, null);
        }

        public override void InitializeNewItem()
        {
            base.InitializeNewItem();

            var project = this.BoardDiscoveryService.GetProjectByServerDocument(EditingData.UI.DxpServerDocument);
            // With no such document the chain yields null, and the view is left without a source
            // document name.
            var path = this.BoardDiscoveryService.GetWorspaceProjectDocuments((DXP.IDXPProject)project, "HarnessWiringDiagram")
                                    .FirstOrDefault()?.Document.DM_FullPath();
            WiringDiagram.SourceDocumentName = path;
        }
    }
}
