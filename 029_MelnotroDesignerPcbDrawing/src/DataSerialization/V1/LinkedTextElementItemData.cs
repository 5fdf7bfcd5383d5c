/*
 * Converts a linked text element item to and from its data contract, under the contract name
 * LinkedTextDrawingItemData rather than the class name. ToData stores the font style as an
 * environment resource id and writes horizontal and vertical alignment both in the older contract
 * types and in nullable int V2 fields. It copies the remaining flags and offset and sets Name
 * through FillToData. ToObject rebuilds the item from Name and the stored values, and restores the
 * font style only when the provider knows its id.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Utilities;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class LinkedTextElementItemDataExtensions
{
    public static LinkedTextElementItemData ToData(this LinkedTextElementItem source, IFillDataEnvironment environment)
    {
        // Null returns null, though the ElementItemData dispatcher already returns early for null
        // before calling here.
        if (source == null)
        {
            return null;
        }

        var elementItemData = new LinkedTextElementItemData
        {
            Title = source.Title,
            Color = source.TextColor.ToData(),
            FontStyleId = environment.GetResourceId(source.FontStyle),
            IsShow = source.IsShow,
            UseDocumentFont = source.UseDocumentFont,
            HorizontalAlignment = source.HorizontalAlignment.ToData(),
            HorizontalAlignmentV2 = source.HorizontalAlignment.ToDataV2(),
            VerticalAlignment = source.VerticalAlignment.ToData(),
            VerticalAlignmentV2 = source.VerticalAlignment.ToDataV2(),
            ManualPositioning = source.ManualPositioning,
            ManualOffset = source.ManualOffset.ToData(),
            Scaled = source.Scaled
        };

        elementItemData.FillToData(source, environment);
        return elementItemData;
    }
}

[DataContract(Name = "LinkedTextDrawingItemData")]
internal class LinkedTextElementItemData: ElementItemData
{
    [DataMember]
    public string Title { get; set; }

    [DataMember]
    public ColorData Color { get; set; }

    [DataMember]
    public int FontStyleId { get; set; }

    [DataMember]
    public bool IsShow { get; set; }

    [DataMember]
    public bool UseDocumentFont { get; set; }

    [DataMember]
    [ObsoleteV19]
    public HorizontalAlignmentData HorizontalAlignment { get; set; }

    [DataMember]
    public int? HorizontalAlignmentV2 { get; set; }

    [DataMember]
    [ObsoleteV19]
    public VerticalAlignmentData VerticalAlignment { get; set; }

    [DataMember]
    public int? VerticalAlignmentV2 { get; set; }

    [DataMember]
    public bool ManualPositioning { get; set; }

    [DataMember]
    public VectorData ManualOffset { get; set; }

    [DataMember]
    public bool Scaled { get; set; }

    public override IElementItem ToObject(IFillObjectEnvironment environment)
    {
        // Each decoded older alignment is passed to the V2 conversion, the same pairing used for
        // the other V2 fields.
        var result = new LinkedTextElementItem(Name)
        {
            Title = Title,
            TextColor = Color.ToObject(),
            IsShow = IsShow,
            UseDocumentFont = UseDocumentFont,
            HorizontalAlignment = HorizontalAlignmentV2.ToObject(HorizontalAlignment.ToObject()),
            VerticalAlignment = VerticalAlignmentV2.ToObject(VerticalAlignment.ToObject()),
            ManualPositioning = ManualPositioning,
            ManualOffset = ManualOffset.ToObject(),
            Scaled = Scaled
        };

        // An unknown FontStyleId leaves the font style the constructor set instead of failing the
        // load. DesignatorElementItemData calls GetFontStyle without this check.
        if (environment.FontStyleProvider.Contains(FontStyleId))
        {
            result.FontStyle = environment.FontStyleProvider.GetResource(FontStyleId);
        }

        return result;
    }
}
