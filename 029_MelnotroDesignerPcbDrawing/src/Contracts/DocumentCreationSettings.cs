using Melnotro.Controls.Wpf;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// What the new-drawing wizard chose: the document name and kind, the project and source PCB
    /// (or harness/multi-board) document, the template (file and where it came from), and which
    /// layer groups the drawing shows.
    /// </summary>
    public class DocumentCreationSettings
    {
        public string DocumentName { get; set; }
        public DrawingDocumentKind DocumentKind { get; set; }
        public EDP.IDMObject ParentProject { get; set; }
        public EDP.IDocument SourceDocument { get; set; }
        public string TemplateFileName { get; set; }
        /// <summary>
        /// The folder of the project the document is created in.
        /// </summary>
        public string DocumentLocation { get; set; }
        public TemplateLocation TemplateLocation { get; set; }
        public bool UseSignalLayers { get; set; }
        public bool UseMaskLayers { get; set; }
        public bool UsePastelLayers { get; set; }
        public bool UseSilkLayers { get; set; }
    }
}
