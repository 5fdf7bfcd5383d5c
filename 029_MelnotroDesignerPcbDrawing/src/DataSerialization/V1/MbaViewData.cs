/*
 * Converts a board MBA view between its contract object and a DataContract form. Projection
 * parameters go through MbaProjectionParamsData, and the board-shape line style becomes a resource
 * id and back again. Part names are copied, and the shared board-view members go through FillData
 * and FillObject.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class MbaViewData : BoardViewBaseData
    {
        [DataMember]
        public MbaProjectionParamsData ProjectionParams { get; set; }
        
        [DataMember]
        public int BoardShapeLineStyleId { get; set; }

        [DataMember]
        public string[] PartNames { get; set; }

        public static MbaViewData FromObject(MbaView obj, IFillDataEnvironment environment)
        {
            var result = new MbaViewData()
                         {
                             ProjectionParams = MbaProjectionParamsData.FromObject(obj.ProjectionParams),
                             BoardShapeLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BoardShapeLineStyle),
                         };
            // ToArray gives the stored data its own copy of the names, while a null list stays
            // null.
            result.PartNames = obj.PartNames?.ToArray();
            BoardViewBaseData.FillData(result, obj, environment);
            return result;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // ProjectionParams is dereferenced without a null check, so stored data must carry it,
            // while PartNames may be absent.
            var result = new MbaView(this.Id)
                         {
                             ProjectionParams = this.ProjectionParams.ToObject(),
                             BoardShapeLineStyle = environment.GetLineStyle(this.BoardShapeLineStyleId),
                         };
            result.PartNames = this.PartNames?.ToArray();
            // Base-class members are restored after the view's own members are set.
            this.FillObject(result, environment);
            return result;
        }
    }
}
