using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Makes the empty document a new drawing window starts with (before a file or template is loaded
    /// into it): the engineering document defaults and one blank sheet of 279 x 216 mm.
    /// </summary>
    [Export(typeof(IDrawingDocumentFactory))]
    internal class DrawingDocumentFactory : IDrawingDocumentFactory
    {
        [Import]
        private IPrimitiveDefaultsService primitiveDefaultsService = null;

        [Import]
        private IMeasurementUnitsService measurementUnitsService = null;

        public DrawingDocument CreateEmptyDocument()
        {
            var document = new DrawingDocument();
            primitiveDefaultsService.ApplyEngineeringDefaultsTgalbeVio(document);

            var page = new DrawingDocumentPage(document);
            page.SheetProperties.Size = new System.Windows.Size(measurementUnitsService.MmsToPoints(279), measurementUnitsService.MmsToPoints(216));
            document.Pages.Add(page);
            return document;
        }
    }
}
