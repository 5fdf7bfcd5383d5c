/*
 * Carries one note element in serializable form: its id, text, postfix, first-line indent and
 * border style. The border style is written twice: once through ReferenceBorderStyleDataConverter
 * into the field marked obsolete, and once as the nullable integer BorderStyleV2. On load,
 * ToObject calls BorderStyleV2.ToObject and passes the converted obsolete value as its argument.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System.Runtime.Serialization;
    using Melnotro.Designer.PcbDrawing.Contracts;

    [DataContract(Name = "NoteElement")]
    class NoteElementItemData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        [ObsoleteV19]
        public ReferenceBorderStyleData BorderStyle { get; set; }

        [DataMember]
        public int? BorderStyleV2 { get; set; }

        [DataMember]
        public string Postfix { get; set; }

        [DataMember]
        public double FirstLineIndent { get; set; }

        public static NoteElementItemData FromObject(NoteElementItem obj)
        {
            return new NoteElementItemData
                   {
                       Id = obj.Id,
                       Text = obj.Text,
                       BorderStyle = ReferenceBorderStyleDataConverter.ToData(obj.BorderStyle),
                       BorderStyleV2 = obj.BorderStyle.ToDataV2(),
                       Postfix = obj.Postfix,
                       FirstLineIndent = obj.FirstLineIndent
                   };
        }

        /// <summary>
        /// A missing Postfix is restored as ".", so element data saved without a postfix ends with
        /// a period.
        /// </summary>
        public NoteElementItem ToObject()
        {
            return new NoteElementItem
                   {
                       Id = Id,
                       Text = Text,
                       BorderStyle = BorderStyleV2.ToObject(ReferenceBorderStyleDataConverter.ToObject(BorderStyle)),
                       Postfix = Postfix ?? ".",
                       FirstLineIndent = FirstLineIndent
                   };
        }
    }
}
