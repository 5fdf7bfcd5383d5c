/*
 * Maps the section information of a board (its board and cut rectangles, component sections and
 * optional section drawing) to and from its serialized record. The rectangles and component
 * sections are always converted. The section drawing is converted only when present and is
 * otherwise left null.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "BoardSectionInformation")]
    class BoardSectionInformationData : DrawingDocumentObjectBaseData
    {
        [DataMember]
        public RectData BoardContour { get; set; }
        [DataMember]
        public RectData BoardCutContour { get; set; }
        [DataMember]
        public BoardComponentSectionData[] ComponentSections { get; set; }
        [DataMember]
        public BoardSectionDrawingData SectionDrawingData { get; set; }

        public static BoardSectionInformationData FromObject(Contracts.BoardSectionInformation obj)
        {
            // Each component section goes through BoardComponentSectionData, which in turn
            // converts its bodies and their contours.
            var data = new BoardSectionInformationData
            {
                BoardContour = RectData.FromObject(obj.BoardContour),
                BoardCutContour = RectData.FromObject(obj.BoardCutContour),
                ComponentSections = obj.ComponentSections.Select(x => BoardComponentSectionData.FromObject(x)).ToArray()
            };
            if (obj.SectionDrawing != null)
            {
                data.SectionDrawingData = BoardSectionDrawingData.FromObject(obj.SectionDrawing);
            }

            return data;
        }

        /// <summary>
        /// BoardContour, BoardCutContour and ComponentSections are dereferenced without checks, so
        /// a record read without them fails here. Only SectionDrawingData may be absent.
        /// </summary>
        public Contracts.BoardSectionInformation ToObject()
        {
            var obj = new Contracts.BoardSectionInformation
            {
                BoardContour = BoardContour.ToObject(),
                BoardCutContour = BoardCutContour.ToObject(),
                ComponentSections = ComponentSections.Select(x => x.ToObject()).ToArray()
            };

            if (SectionDrawingData != null)
            {
                obj.SectionDrawing = SectionDrawingData.ToObject();
            }

            return obj;
        }
    }
}
