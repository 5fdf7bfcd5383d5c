/*
 * Fills in missing projection data on the page's board views from the document's board data.
 * Assembly views without projection info get it and then refresh their component information
 * through the preferences service. Projection views without it get it as well, and views that
 * already have projection info are left alone.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    internal class PostUpdateBoardCommand : CommandBase
    {
        [Import]
        private IPreferencesService preferencesService;
        public DrawingDocumentPage Page { get; set; }


        public override void Execute()
        {
            var data = this.Document.BoardData;
            foreach (var item in this.Page.Items.Where(i => i.ItemType == DrawingDocumentItemType.BoardAssemblyView).Cast<BoardAssemblyView>())
            {
                if (item.AssemblyProjectionInfo == null)
                {
                    // When BoardData is null the view receives null, and
                    // UpdateComponentInformation still runs.
                    item.AssemblyProjectionInfo = data?.Projection;
                    item.UpdateComponentInformation(this.preferencesService);
                }
            }

            foreach (var item in this.Page.Items.Where(i => i.ItemType == DrawingDocumentItemType.BoardProjectionView).Cast<BoardProjectionView>())
            {
                if (item.ProjectionInfo == null)
                {
                    item.ProjectionInfo = data?.Projection;
                }
            }
        }

        /// <summary>
        /// Rollback is empty, so undo keeps the projection info assigned by Execute.
        /// </summary>
        public override void Rollback()
        {
        }
    }
}
