/*
 * Converts the designator element nested inside a board component element to and from its data
 * contract. ToData stores the font style as an environment resource id and writes location and
 * text orientation both in the older contract types and in nullable int V2 fields. It copies the
 * manual scale, rotation and offset, then sets Name through FillToData. ToObject builds a new
 * DesignatorElementItem from Name and the stored values. BoardComponentElementItemData uses it
 * only as a carrier whose internal data is copied into the component's own designator.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Utilities;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class DesignatorElementItemDataExtensions
{
    public static DesignatorElementItemData ToData(this DesignatorElementItem source, IFillDataEnvironment environment)
    {
        var designatorElementItemData = new DesignatorElementItemData
        {
            TextColor = source.TextColor.ToData(),
            FontStyle = environment.GetResourceId(source.FontStyle),
            Location = source.Location.ToData(),
            LocationV2 = source.Location.ToDataV2(),
            IsShow = source.IsShow,
            TextOrientation = source.TextOrientation.ToData(),
            TextOrientationV2 = source.TextOrientation.ToDataV2(),
            ManualScale = source.ManualScale.ToData(),
            ManualRotation = source.ManualRotation,
            ManualOffset = source.ManualOffset.ToData()
        };

        designatorElementItemData.FillToData(source, environment);
        return designatorElementItemData;
    }
}

[DataContract(Name = "DesignatorElementItemData")]
internal class DesignatorElementItemData: ElementItemData
{
    [DataMember]
    public ColorData TextColor { get; set; }

    [DataMember]
    public int FontStyle { get; set; }

    [DataMember]
    [ObsoleteV19]
    public DesignatorLocationData Location { get; set; }

    [DataMember]
    public int? LocationV2 { get; set; }

    [DataMember]
    public bool IsShow { get; set; }

    [DataMember]
    [ObsoleteV19]
    public TextOrientationData TextOrientation { get; set; }

    [DataMember]
    public int? TextOrientationV2 { get; set; }

    [DataMember]
    public VectorData ManualScale { get; set; }

    [DataMember]
    public double ManualRotation { get; set; }

    [DataMember]
    public VectorData ManualOffset { get; set; }

    public override IElementItem ToObject(IFillObjectEnvironment environment)
    {
        // GetFontStyle resolves the id written by GetResourceId in ToData, and unlike
        // LinkedTextElementItemData there is no Contains check first. The older Location and
        // TextOrientation values are decoded and passed to the V2 conversions.
        return new DesignatorElementItem(Name)
        {
            TextColor = TextColor.ToObject(),
            FontStyle = environment.GetFontStyle(FontStyle),
            Location = LocationV2.ToObject(Location.ToObject()),
            IsShow = IsShow,
            TextOrientation = TextOrientationV2.ToObject(TextOrientation.ToObject()),
            ManualScale = ManualScale.ToObject(),
            ManualRotation = ManualRotation,
            ManualOffset = ManualOffset.ToObject()
        };
    }
}
