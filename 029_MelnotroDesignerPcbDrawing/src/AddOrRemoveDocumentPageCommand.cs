/*
 * Inserts Page into the document's page list at PageIndex, or removes the page at that index, and
 * Rollback undoes either action. On the first forward insertion after an existing page, the new
 * page takes the sheet properties of the page before it. For template-sized sheets it also takes
 * template primitives from the page that was last before the insert. The template service is an
 * MEF import that the commands service fills before Execute runs.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    internal class AddOrRemoveDocumentPageCommand : CommandBase
    {
        /// <summary>
        /// Set after the first copy, so a redo, which calls Execute again, doesn't copy sheet
        /// properties or primitives a second time.
        /// </summary>
        private bool sheetPropertiesApplied;

        [Import]
        private ITemplateService templateService;

        public DrawingDocumentPage Page { get; set; }

        public int PageIndex { get; set; }

        public bool Add { get; set; }

        private void DoAdd(bool undoing)
        {
            // Captured before Insert: adding at index 1 to pages P0, P1 gives lastPages P1, while
            // previousPage below is P0.
            var lastPages = this.Document.Pages.Count > 0 ? this.Document.Pages[this.Document.Pages.Count - 1] : null;
            this.Document.Pages.Insert(this.PageIndex, this.Page);

            if (!undoing && !this.sheetPropertiesApplied && this.Document.Pages.Count > 1 && this.PageIndex > 0)
            {
                var previousPage = this.Document.Pages[this.PageIndex - 1];
                this.Page.SheetProperties.CopyFrom(previousPage.SheetProperties);
                if (this.Page.SheetProperties.SheetSizingMode == SheetSizingMode.FromTemplate && lastPages != null)
                {
                    this.templateService.CopyTemplateInheritedPrimitivesToPage(lastPages, this.Page);
                }


                this.sheetPropertiesApplied = true;
            }
        }


        private void DoRemove()
        {
            // Removes by index, so PageIndex must still be the page's position when this runs,
            // including on undo of an add.
            this.Document.Pages.RemoveAt(this.PageIndex);
        }

        public override void Execute()
        {
            if (Add) DoAdd(false);
            else DoRemove();
        }

        public override void Rollback()
        {
            if (Add) DoRemove();
            else DoAdd(true);
        }
    }
}
