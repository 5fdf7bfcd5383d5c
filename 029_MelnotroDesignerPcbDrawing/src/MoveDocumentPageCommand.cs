/*
 * Moves a page to a new position in the document. When the first page changes, it exchanges sheet
 * templates between the new first page and the other page involved. Execute records the page's
 * current index so Rollback can move it back through the same template exchange. The template
 * service is an MEF import.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    internal class MoveDocumentPageCommand : CommandBase
    {
        /// <summary>
        /// File-name prefix and two suffixes that mark a pair of related template files; replacing
        /// one suffix with the other gives the paired template's path.
        /// </summary>
        private const string GostPrefix = "GOST";

        private const string GostSuffix1 = "1.DwsDot";
        private const string GostSuffix2 = "2.DwsDot";
        
        private int oldIndex;

        [Import]
        private ITemplateService templateService;


        public DrawingDocumentPage Page { get; set; }

        public int NewIndex { get; set; }

        /// <summary>
        /// Gives the first page and the page at index each other's templates when the page at index
        /// is template-sized and the two template names differ. With equal sheet sizes the names
        /// are swapped. With different sizes, both names must follow the prefix-and-suffix pattern,
        /// with the first page on suffix 2 and the other on suffix 1, and each takes the other's
        /// suffix. Any other case, or a missing target file, leaves both pages unchanged.
        /// </summary>
        private void ExchangeFirstPageTamplates(int index)
        {
            var page1 = this.Document.Pages[0];
            var page = this.Document.Pages[index];
            var templateName1 = page1.SheetProperties.TemplateFileName;
            var templateName2 = page.SheetProperties.TemplateFileName;
            if (templateName1 == templateName2)
                return;
            if (page.SheetProperties.SheetSizingMode != SheetSizingMode.FromTemplate)
                return;
            string newTemplateFile1, newTemplateFile2;
            if (page1.SheetProperties.Size == page.SheetProperties.Size)
            {
                newTemplateFile1 = templateName2;
                newTemplateFile2 = templateName1;
            }
            else if(Path.GetFileName(templateName1).StartsWith(GostPrefix)
                    && templateName1.EndsWith(GostSuffix2)
                    && Path.GetFileName(templateName2).StartsWith(GostPrefix)
                    && templateName2.EndsWith(GostSuffix1))
            {
                newTemplateFile1 = templateName1.Replace(GostSuffix2, GostSuffix1);
                newTemplateFile2 = templateName2.Replace(GostSuffix1, GostSuffix2);
            }
            else
                return;

            if (!File.Exists(newTemplateFile1))
                return;
            if (!string.IsNullOrEmpty(newTemplateFile2) && !File.Exists(newTemplateFile2))
                return;
            // Keeps the first page's earlier sheet properties for the branch below where the other
            // page gets no template.
            var sheetProperties = page1.SheetProperties.Clone() as SheetProperties;
            var ssheetProperties2 = this.templateService.GetSheetPropertiesFromTemplate(newTemplateFile1);
            ssheetProperties2.SheetSizingMode = SheetSizingMode.FromTemplate;
            page1.SheetProperties.CopyFrom(ssheetProperties2);
            this.templateService.ApplySheetTemplateToPage(page1, ssheetProperties2.TemplateFileName, true);
            if (!string.IsNullOrEmpty(newTemplateFile2))
            {
                ssheetProperties2 = this.templateService.GetSheetPropertiesFromTemplate(newTemplateFile2);
                ssheetProperties2.SheetSizingMode = SheetSizingMode.FromTemplate;
                page.SheetProperties.CopyFrom(ssheetProperties2);
                this.templateService.ApplySheetTemplateToPage(page, ssheetProperties2.TemplateFileName, true);
            }
            else
            {
                // Reached when newTemplateFile2 is null or empty, which happens in the equal-size
                // case when the first page had no template name. The page then loses its template
                // items and takes the first page's earlier sheet properties.
                this.templateService.ClearTemplateItems(page);
                if(sheetProperties != null)
                    page.SheetProperties.CopyFrom(sheetProperties);
            }
        }

        private void MoveTo(int oldIndex, int newIndex)
        {
            this.Document.Pages.Move(oldIndex, newIndex);
            // For pages A, B, C, moving A from 0 to 2 gives B, C, A and exchanges templates
            // between B and A. Moving C from 2 to 0 gives C, A, B and exchanges templates with
            // index 1, the former first page A. Moves that don't touch index 0 exchange nothing.
            if (oldIndex == 0) this.ExchangeFirstPageTamplates(newIndex);
            else
            {
                if(newIndex == 0) this.ExchangeFirstPageTamplates(1);
            }
        }

        public override void Execute()
        {
            this.oldIndex = this.Document.Pages.IndexOf(this.Page);
            this.MoveTo(this.oldIndex, this.NewIndex);
        }

        public override void Rollback()
        {
            // Moves the page back under the same rule, so the template exchange is applied again
            // in the reverse direction.
            this.MoveTo(this.NewIndex, this.oldIndex);
        }
    }
}
