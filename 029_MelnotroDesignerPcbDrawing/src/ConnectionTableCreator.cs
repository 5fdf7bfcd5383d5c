/*
 * Registers, through an MEF export, the editor that creates connection tables. It builds an empty
 * table for the open document and then fills its columns. When the board's layout drawing uses
 * units other than the document's measurement system, it switches the table to the layout
 * drawing's units.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class ConnectionTableCreator : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.ConnectionTable;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new ConnectionTable(EditingData.UI.Document, null);
        }

        public override void InitializeNewItem()
        {
            base.InitializeNewItem();
            
            var connectionTable = (ConnectionTable)Item;

            connectionTable.UpdateColumns();

            // Without a layout drawing, or when the units already match, the table keeps using
            // document units.
            if (connectionTable.BoardData.LayoutDrawing != null &&
                connectionTable.BoardData.LayoutDrawing.DocumentUnits != connectionTable.Document.MeasurementSystem)
            {
                connectionTable.UseDocumentUnits = false;
                connectionTable.Units = connectionTable.BoardData.LayoutDrawing.DocumentUnits;
            }
        }
    }
}
