/*
 * Provides the serialization data base class for board-based document items, adding the source
 * board name to the collection item data. FillData copies an item into the data when saving, and
 * FillObject rebuilds the item's board reference when loading.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;

namespace Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board
{
    [DataContract]
    internal abstract class BoardSourceBaseData : ElementCollectionDocumentItemData
    {
        [DataMember]
        public string BoardSourceName { get; set; }

        public static void FillData(BoardSourceBaseData data, BoardDataDocumentItem obj, IFillDataEnvironment environment)
        {
            ElementCollectionDocumentItemData.FillData(data, obj, environment);
            data.BoardSourceName = obj.BoardReference.SourceBoardName;
        }

        protected override void FillObject(DrawingDocumentItem obj, IFillObjectEnvironment environment)
        {
            // Base state is restored first, and then the reference is set on the same object,
            // which must be a BoardDataDocumentItem.
            base.FillObject(obj, environment);
            BoardDataDocumentItem boardDataDocumentItem = (BoardDataDocumentItem) obj;
            DrawingDocument filledDocument = environment.FillingDocument;
            // A missing or empty stored name means the item takes the board reference of the
            // document being filled; otherwise it gets a reference by name.
            if (string.IsNullOrEmpty(BoardSourceName))
            {
                boardDataDocumentItem.BoardReference = filledDocument.BoardReference;
            }
            else
            {
                boardDataDocumentItem.BoardReference = new PcbBoardNameReference(BoardSourceName);
            }
        }
    }
}
