/*
 * Converts a component body section between its contract object and a data-contract record and
 * back, including each body's projected contours. Body type and board side are written twice, once
 * through the legacy enum converters and once as nullable V2 integers. Reading passes the legacy
 * value, converted back to the contract type, into the ToObject call on the V2 integer. Contours
 * are mapped element by element in both directions.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "BodySection")]
    class BoardComponentBodySectionData : DrawingDocumentObjectBaseData
    {
        [DataMember]
        [ObsoleteV19]
        public DrawingComponentBodyTypeData BodyType { get; set; }
        [DataMember]
        public int? BodyTypeV2 { get; set; }
        [DataMember]
        [ObsoleteV19]
        public BoardSideData BoardSide { get; set; }
        [DataMember]
        public int? BoardSideV2 { get; set; }
        [DataMember]
        public DrawingProjectedContourData[] Contours { get; set; }

        /// <summary>
        /// Contours must be non-null, since Enumerable.Select throws ArgumentNullException on a
        /// null source. The same holds for Contours in ToObject after reading a record that lacks
        /// them.
        /// </summary>
        public static BoardComponentBodySectionData FromObject(Contracts.BoardComponentBodySection obj)
        {
            return new BoardComponentBodySectionData
            {
                BodyType = DrawingComponentBodyTypeDataConverter.FromObject(obj.BodyType),
                BodyTypeV2 = obj.BodyType.ToDataV2<Contracts.DrawingComponentBodyType>(),
                BoardSide = BoardSideDataConverter.ToData(obj.BoardSide),
                BoardSideV2 = obj.BoardSide.ToDataV2<Contracts.BoardSide>(),
                Contours = obj.Contours.Select(x => DrawingProjectedContourData.FromObject(x)).ToArray()
            };
        }

        public Contracts.BoardComponentBodySection ToObject()
        {
            return new Contracts.BoardComponentBodySection
            {
                BodyType = BodyTypeV2.ToObject(DrawingComponentBodyTypeDataConverter.ToObject(BodyType)),
                BoardSide = BoardSideV2.ToObject(BoardSideDataConverter.ToObject(BoardSide)),
                Contours = this.Contours.Select(x => x.ToObject()).ToArray()
            };
        }
    }
}
