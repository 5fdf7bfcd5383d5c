/*
 * Handles two template kinds: sheet templates applied per page and document templates applied with
 * creation settings. It converts documents into either kind, checks which primitives each kind
 * allows, applies explicit sizes, copies template-inherited primitives between pages and clears
 * template items. The template list is delivered through a LoadTemplateFinished callback.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Services.TemplateService;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ITemplateService
    {
        void ConvertDocumentToPageTemplate(DrawingDocument document);
        bool IsPrimitiveAllowedInSheetTemplate(DrawingDocumentItem primitive);
        void ApplySheetTemplateToPage(DrawingDocumentPage page, string templateFileName, bool applyParameters);
        void ApplySheetTemplateTgalbeVio(DrawingDocument document, string templateFileName);
        SheetProperties GetSheetPropertiesFromTemplate(string templateFileName);
        void ApplyExplicitSizeToPage(DrawingDocumentPage page);
        void ApplyExplicitSizeTgalbeVio(DrawingDocument document);

        void ConvertDocumentTgalbeVioTemplate(DrawingDocument document);
        bool IsPrimitiveAllowedInDocumentTemplate(DrawingDocumentItem primitive);
        /// <summary>
        /// Unlike the sheet variants, applying a document template returns a bool.
        /// </summary>
        bool ApplyDocumentTemplateTgalbeVio(DrawingDocument document, string templateFileName, DocumentCreationSettings creationSettings);
        void CopyTemplateInheritedPrimitivesToPage(DrawingDocumentPage sourcePage, DrawingDocumentPage destPage);
        void GetTemplates(LoadTemplateFinished loadFinished);
        void ClearTemplateItems(DrawingDocumentPage page);
    }
}
