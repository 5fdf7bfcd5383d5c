/*
 * Supplies the editor, exported through MEF, that creates wiring list items. A new list copies its
 * columns and page-height settings from the first existing list that limits page height. It may
 * also start on a later page, and it switches to the layout drawing's units when those differ from
 * the document's.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System.Linq;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    class WiringListCreator : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.WiringList; }
        }

        private WiringList WiringList
        {
            // Direct cast: throws if Item is not a WiringList.
            get { return (WiringList)Item; }
        }

        public override DrawingDocumentItem CreateNewItem()
        {
            return new WiringList(this.EditingData.UI.Document, null);
        }

        public override void InitializeNewItem()
        {
            base.InitializeNewItem();

            // Columns are built first; a template list found below then replaces them.
            WiringList.UpdateColumns();

            // This query is lazy, so FirstOrDefault and Count() each enumerate the document's
            // items again.
            var wiringLists = this.EditingData.UI.Document.Items.Where(item => item.ItemType == DrawingDocumentItemType.WiringList).OfType<WiringList>();
            WiringList wiringList = wiringLists.FirstOrDefault(item => item.LimitPageHeight == true);

            if (wiringList != null)
            {
                WiringList.Columns.AssignColumnList(wiringList.Columns.GetColumns());
                WiringList.LimitPageHeight = true;
                WiringList.MaxPageHeightDouble = wiringList.MaxPageHeightDouble;
                WiringList.ShowEmptyLines = wiringList.ShowEmptyLines;

                // Example: with 2 wiring lists counted, nextPage is 3. A template with PageCount 5
                // sets CurrentPage to 3; with PageCount 3 the current page is left unchanged.
                int nextPage = wiringLists.Count() + 1;
                if (nextPage < wiringList.PageCount)
                {
                    WiringList.CurrentPage = nextPage;
                }
            }

            // Only when a layout drawing exists and its units differ does the list stop following
            // the document units and take the layout's units instead.
            if (WiringList.BoardData.LayoutDrawing != null &&
                WiringList.BoardData.LayoutDrawing.DocumentUnits != WiringList.Document.MeasurementSystem)
            {
                WiringList.UseDocumentUnits = false;
                WiringList.Units = WiringList.BoardData.LayoutDrawing.DocumentUnits;
            }
        }
    }
}
