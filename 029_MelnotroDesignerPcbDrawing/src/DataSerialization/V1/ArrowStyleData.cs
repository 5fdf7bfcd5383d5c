/*
 * Persistable snapshot of an ArrowStyle. FromObject copies width, length, full length and head
 * style into data-contract members and adds a caller-supplied Id. ToObject builds a new ArrowStyle
 * from those members. The head style is stored twice: as the legacy HeadStyle object and as the
 * nullable integer HeadStyleV2.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class ArrowStyleData
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public double Length { get; set; }
        [DataMember]
        public double FullLength { get; set; }
        [DataMember]
        public double Width { get; set; }

        [DataMember]
        [ObsoleteV19]
        public ArrowHeadStyleData HeadStyle { get; set; }

        [DataMember]
        public int? HeadStyleV2 { get; set; }

        /// <summary>
        /// Both head-style encodings are filled from the same obj.HeadStyle, and the id comes from
        /// the argument, not from obj.
        /// </summary>
        public static ArrowStyleData FromObject(ArrowStyle obj, int id)
            => new ArrowStyleData()
            {
                Width = obj.Width,
                Length = obj.Length,
                FullLength = obj.FullLength,
                                
                HeadStyle = ArrowHeadStyleDataConverter.FromObject(obj.HeadStyle),
                HeadStyleV2 = obj.HeadStyle.ToDataV2<Contracts.ArrowHeadStyle>(),
                
                Id = id,
            };

        /// <summary>
        /// Id is not carried back. The legacy HeadStyle is converted first and handed to
        /// HeadStyleV2.ToObject as its argument.
        /// </summary>
        public ArrowStyle ToObject()
            => new ArrowStyle()
            {
                Width = Width,
                Length = Length,
                FullLength = FullLength,
                HeadStyle = HeadStyleV2.ToObject<Contracts.ArrowHeadStyle>(
                ArrowHeadStyleDataConverter.ToObject(HeadStyle)),
            };
    }
}
