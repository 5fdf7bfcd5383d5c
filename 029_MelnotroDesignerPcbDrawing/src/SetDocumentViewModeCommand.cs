using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Sets the document's view mode (single page, continuous, ...); Rollback restores the mode read
    /// just before.
    /// </summary>
    internal class SetDocumentViewModeCommand : CommandBase
    {
        private DocumentViewMode oldViewMode;

        public DocumentViewMode ViewMode { get; set; }

        public override void Execute()
        {
            oldViewMode = Document.ViewMode;
            Document.ViewMode = ViewMode;
        }

        public override void Rollback()
        {
            Document.ViewMode = oldViewMode;
        }
    }
}
