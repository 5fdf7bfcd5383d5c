/*
 * Carries one callout source between the model and the data contract. A source holds its type,
 * border style, custom text, note element id, component parameter, the texts above and below the
 * line, and their position references. Type and border style are written both as legacy enums and
 * as nullable integers. On read, the legacy value is passed as the fallback of the integer
 * conversion.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract (Name = "CalloutSource")]
internal class CalloutSourceData
{
    [DataMember]
    [ObsoleteV19]
    public CalloutSourceTypeData SourceType { get; set; }

    [DataMember]
    public int? SourceTypeV2 { get; set; }

    [DataMember]
    [ObsoleteV19]
    public ReferenceBorderStyleData BorderStyle { get; set; }

    [DataMember]
    public int? BorderStyleV2 { get; set; }

    [DataMember]
    public string CustomText { get; set; }

    [DataMember]
    public string NoteElementId { get; set; }

    [DataMember]
    public BomColumnData ComponentParameter { get; set; }

    [DataMember]
    public string TextAboveLine { get; set; }

    [DataMember]
    public string TextBelowLine { get; set; }

    [DataMember] // new v19
    public double? SymbolReference { get; set; }

    [DataMember] // new v19
    public double? TextAboveReference { get; set; }

    [DataMember] // new v19
    public double? TextBelowReference { get; set; }

    public static CalloutSourceData FromObject (CalloutSource obj)
    {
        return new CalloutSourceData
        {
            SourceType = obj.SourceType.FromObject(),
            SourceTypeV2 = obj.SourceType.ToDataV2(),
            BorderStyle = obj.BorderStyle.ToData(),
            BorderStyleV2 = obj.BorderStyle.ToDataV2(),
            CustomText = obj.CustomText,
            NoteElementId = obj.NoteElementId,
            ComponentParameter = obj.ComponentParameter?.ToData(),
            TextAboveLine = obj.TextAboveLine,
            TextBelowLine = obj.TextBelowLine,

            SymbolReference = obj.SymbolReference,
            TextAboveReference = obj.TextAboveReference,
            TextBelowReference = obj.TextBelowReference
        };
    }

    public CalloutSource ToObject (double? symbolRef = null)
    {
        return new CalloutSource
        {
            SourceType = SourceTypeV2.ToObject(SourceType.ToObject()),
            BorderStyle = BorderStyleV2.ToObject(BorderStyle.ToObject()),
            CustomText = CustomText,
            NoteElementId = NoteElementId,
            ComponentParameter = ComponentParameter?.ToObject(),
            TextAboveLine = TextAboveLine ?? string.Empty,
            TextBelowLine = TextBelowLine ?? string.Empty,

            SymbolReference = SymbolReference ?? symbolRef ?? 0.5,
            TextAboveReference = TextAboveReference ?? 0.5,
            TextBelowReference = TextBelowReference ?? 0.5
        };
    }
}
