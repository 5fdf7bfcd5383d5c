/*
 * Maps a board component section (its designator, board side and body sections) to and from its
 * serialized record, handing each body to BoardComponentBodySectionData. The side is stored both
 * in the legacy enum form and as the nullable V2 integer.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "ComponentSection")]
    class BoardComponentSectionData : DrawingDocumentObjectBaseData
    {
        [DataMember]
        public string Designator { get; set; }
        [DataMember]
        [ObsoleteV19]
        public BoardSideData BoardSide { get; set; }
        [DataMember]
        public int? BoardSideV2 { get; set; }
        [DataMember]
        public BoardComponentBodySectionData[] Bodies { get; set; }

        public static BoardComponentSectionData FromObject(Contracts.BoardComponentSection obj)
        {
            return new BoardComponentSectionData
            {
                Designator = obj.Designator,
                BoardSide = BoardSideDataConverter.ToData(obj.BoardSide),
                BoardSideV2 = obj.BoardSide.ToDataV2<Contracts.BoardSide>(),
                Bodies = obj.Bodies.Select(x => BoardComponentBodySectionData.FromObject(x)).ToArray()
            };
        }

        public Contracts.BoardComponentSection ToObject()
        {
            // The side comes from BoardSideV2.ToObject, given the legacy BoardSide already
            // converted back to the contract type. Bodies must be non-null, as Select throws on a
            // null source.
            return new Contracts.BoardComponentSection
            {
                Designator = Designator,
                BoardSide = BoardSideV2.ToObject(BoardSideDataConverter.ToObject(BoardSide)),
                Bodies = Bodies.Select(x => x.ToObject()).ToArray()
            };
        }
    }
}
