/*
 * Provides the serializable form of MbaProjectionParams. The view side enum is stored as an int
 * and the part ids as an array, with conversion in both directions.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Linq;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;

namespace Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1
{
    [DataContract]
    public class MbaProjectionParamsData
    {
        [DataMember]
        public int ViewSide { get; set; }
        [DataMember]
        public int[] PartIds { get; set; }

        public static MbaProjectionParamsData FromObject(MbaProjectionParams obj)
        {
            // ToArray copies the part ids, so the data and the object do not share a collection;
            // null stays null.
            return new MbaProjectionParamsData
            {
                ViewSide = obj.ViewSide.ToDataV2(),
                PartIds = obj.PartIds?.ToArray()
            };
        }

        public MbaProjectionParams ToObject()
        {
            return new MbaProjectionParams
            {
                ViewSide = ViewSide.ToObject<BoardAssemblyProjectionSide>(),
                PartIds = PartIds?.ToArray()
            };
        }
    }
}
