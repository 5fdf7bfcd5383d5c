/*
 * Converts a board component element between its model object and this data contract, in both
 * directions. ToData copies the component's name strings, visibility, color and transform, and
 * turns the hatching pattern into a resource id through the environment. It writes geometry source
 * and reference marker mode twice, once in the older contract type and once in a nullable int V2
 * field, serializes the nested designator item, and lets FillToData set Name last. ToObject
 * rebuilds the component from the stored strings and resolves the hatching id back to a fill
 * style. It passes each decoded older field to the matching V2 conversion, and copies the
 * designator's internal data into the designator item the new component already holds.
 */
using System.Runtime.Serialization;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Utilities;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class BoardComponentElementItemDataExtension
{
    public static BoardComponentElementItemData ToData(this BoardComponentElementItem source, IFillDataEnvironment environment)
    {
        var componentElementItemData = new BoardComponentElementItemData
        {
            Designator = source.Designator,
            DisplayDesignator = source.DisplayDesignator,
            ComponentName = source.ComponentName,
            IsShow = source.IsShow,
            Color = source.Color.ToData(),
            HatchingPattern = environment.GetResourceId(source.HatchingPattern),
            GeometrySource = source.GeometrySource.ToData(),
            GeometrySourceV2 = source.GeometrySource.ToDataV2(),
            ReferenceMarkerDisplayMode = source.ReferenceMarkerDisplayMode.ToData(),
            ReferenceMarkerDisplayModeV2 = source.ReferenceMarkerDisplayMode.ToDataV2(),
            DesignatorData = source.DesignatorElementItem.ToData(environment),
            Matrix = source.Matrix.ToData()
        };

        // FillToData runs after the initializer and sets Name from source, the only member kept by
        // the ElementItemData base.
        componentElementItemData.FillToData(source, environment);
        return componentElementItemData;
    }
}

[DataContract(Name = "BoardComponentElementItemData")]
internal class BoardComponentElementItemData: ElementItemData
{
    [DataMember]
    public string Designator { get; set; }

    [DataMember]
    public string DisplayDesignator { get; set; }

    [DataMember]
    public string ComponentName { get; set; }

    [DataMember]
    public bool IsShow { get; set; }

    [DataMember]
    public ColorData Color { get; set; }

    [DataMember]
    public int HatchingPattern { get; set; }

    [DataMember]
    [ObsoleteV19]
    public ComponentGeometrySourceData GeometrySource { get; set; }

    [DataMember]
    public int? GeometrySourceV2 { get; set; }

    [DataMember]
    [ObsoleteV19]
    public ReferenceMarkerDisplayModeData ReferenceMarkerDisplayMode { get; set; }

    [DataMember]
    public int? ReferenceMarkerDisplayModeV2 { get; set; }

    [DataMember]
    public DesignatorElementItemData DesignatorData { get; set; }

    [DataMember]
    public MatrixData Matrix { get; set; }

    public override IElementItem ToObject(IFillObjectEnvironment environment)
    {
        // DisplayDesignator is read back here as written by ToData; files saved without it
        // give null.
        var result = new BoardComponentElementItem(Name, ComponentName, Designator, DisplayDesignator)
        {
            IsShow = IsShow,
            Color = Color.ToObject(),
            HatchingPattern = environment.GetFillStyle(HatchingPattern),
            GeometrySource = GeometrySourceV2.ToObject(GeometrySource.ToObject()),
            ReferenceMarkerDisplayMode = ReferenceMarkerDisplayModeV2.ToObject(ReferenceMarkerDisplayMode.ToObject()),
            Matrix = Matrix.ToObject()
        };

        // DesignatorData must be non-null here, because ToObject is an instance call and a missing
        // designator entry throws.
        var designator = DesignatorData.ToObject(environment);

        // The designator item is not replaced, since the new component already provides one. Only
        // the state returned by GetInternalData is copied into it, and that state must be a
        // DesignatorElementItem.InternalData or the cast throws.
        result.DesignatorElementItem.SetInternalData((DesignatorElementItem.InternalData)designator.GetInternalData());

        return result;
    }
}
