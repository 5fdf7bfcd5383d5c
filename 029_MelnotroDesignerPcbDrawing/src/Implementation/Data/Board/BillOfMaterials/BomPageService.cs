/*
 * Lays out bill-of-materials tables into pages for a view and returns one page of table data.
 * Views with a nonzero page group id and a page height limit share one BomPageSet per group id,
 * kept in a dictionary for the service's lifetime. Other views get a new page set on each call.
 * GetTableData also writes the resulting page count back onto the view.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Data.Board.BillOfMaterials
{
    /// <summary>
    /// Exported through MEF. The two imported helpers are injected into the private fields and
    /// passed to every BomPageSet.Update.
    /// </summary>
    [Export(typeof(IBomPageService))]
    internal class BomPageService: IBomPageService
    {
        private class GroupPageSet
        {
            public int Hash { get; set; }
            public BomPageSet PageSet { get; set; }
        }

        private readonly Dictionary<int, GroupPageSet> groups = new Dictionary<int, GroupPageSet>();
        [Import]
        private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;
        [Import]
        private ITextCachingService textCachingService;

        public BomTableData GetTableData(BillOfMaterialsView view)
        {
            var pageSet = GetPageSet(view);
            view.PageCount = pageSet.PageCount; // Set for outside
            if (view.LimitPageHeight)
            {
                return pageSet.GetTableData(view.CurrentPage);
            }
            // Without a height limit, only page 1 is requested, whatever CurrentPage holds.
            return pageSet.GetTableData(1);
        }

        private BomPageSet GetPageSet(BillOfMaterialsView view)
        {
            if (view.PageGroupId == 0 || !view.LimitPageHeight)
            {
                BomPageSet res = new BomPageSet();
                res.Update(view, textCachingService, dimensionValueTextRenderingHelper);
                return res;
            }

            GroupPageSet groupPageSet;
            if (!groups.TryGetValue(view.PageGroupId, out groupPageSet))
            {
                // A new group entry starts with Hash -1, so the comparison below differs and the
                // set is filled on first use.
                groupPageSet = new GroupPageSet
                {
                    Hash = -1,
                    PageSet = new BomPageSet()
                };
                groups.Add(view.PageGroupId, groupPageSet);
            }

            int newHash = GetBomDataHash(view);
            if (groupPageSet.Hash != newHash)
            {
                groupPageSet.PageSet.Update(view, textCachingService, dimensionValueTextRenderingHelper);
            }
            return groupPageSet.PageSet;
        }

        private int GetBomDataHash(BillOfMaterialsView view)
        {
            return 0;
        }
    }
}
