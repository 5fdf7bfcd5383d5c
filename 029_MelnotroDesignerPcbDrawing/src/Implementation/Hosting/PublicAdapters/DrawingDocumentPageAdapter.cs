/*
 * Exposes one drawing page to late-bound callers: its item count, each item as a typed adapter
 * built by the item factory, and reading or applying its sheet template.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.InteropServices;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DrawingDocumentPageAdapter : BasePublicAdapter, EDP.IDraftsman_DocumentPage
    {
        private Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentPage page;

        public DrawingDocumentPageAdapter(Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentPage page, Melnotro.Designer.PcbDrawing.Contracts.IComponentCompositionService service) : base(service)
        {
            this.page = page;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_DocumentPage";
        }


        [DispId(527096)]
        public int GetState_ItemCount()
        {
            return page.Items.Count;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), DispId(527091)]
        public object Internal_GetState_Item(int argIndex)
        {
            // An out-of-range index returns null instead of throwing. Each in-range call builds a
            // new adapter.
            if (argIndex >= 0 && argIndex < page.Items.Count)
                return DrawingDocumentItemAdapter.CreateItemAdaper(page.Items[argIndex], CompositionService);
            return null;
        }

        [DispId(527101)]
        public string GetState_Template()
        {
            return page.SheetProperties.TemplateFileName;
        }

        [DispId(527093)]
        public void SetState_Template(string argFileName)
        {
            // A path that doesn't exist on disk is ignored and no error is reported, so the
            // template stays as it was. An existing file goes to the template service for this
            // page.
            if (System.IO.File.Exists(argFileName))
                CompositionService.Resolve<ITemplateService>().ApplySheetTemplateToPage(page, argFileName, true);
        }
    }
}
