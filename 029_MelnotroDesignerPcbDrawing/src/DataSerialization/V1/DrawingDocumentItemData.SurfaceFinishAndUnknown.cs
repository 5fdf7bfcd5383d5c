/*
 * Converts a surface-finish drawing item to a serializable data-contract record and back, and also
 * defines a placeholder record that produces no item. ToData copies plain values and converts
 * points, vectors, anchors and colors through their data helpers. It turns font, line-style and
 * arrow-style references into integer ids through the fill-data environment. ToObject reverses
 * this by resolving those ids through the environment's providers. Both directions finish with the
 * inherited fill step, so shared item fields travel with the surface-finish fields.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "SurfaceFinish")]
internal class SurfaceFinishDocumentItemData : DrawingDocumentItemData
{
    [DataMember]
    public Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish.SurfaceFinishSymbol Symbol { get; set; }

    [DataMember]
    public Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish.LayAndOrientationSymbol LayAndOrientationSymbol { get; set; }

    [DataMember]
    public bool WithLeader { get; set; }

    [DataMember]
    public PointData FreePoint { get; set; }

    /// <summary>
    /// Neither ToData nor ToObject reads or writes this member, so a round trip through these
    /// methods leaves it at its default of null.
    /// </summary>
    [DataMember, Obsolete]
    public VectorData Direction { get; set; }

    [DataMember]
    public SnapAnchorData TargetAnchor { get; set; }

    [DataMember]
    public VectorData FrameShift { get; set; }

    /// <summary>
    /// Style ids are resolved against resources held by the environment, so the stored record
    /// contains only numbers, not style objects.
    /// </summary>
    [DataMember]
    public int SymbolLineStyleId { get; set; }

    [DataMember]
    public int ExtensionLineStyleId { get; set; }

    [DataMember]
    public double ExtensionLinesGap { get; set; }

    [DataMember]
    public double ExtensionLinesOffset { get; set; }

    [DataMember]
    public int ArrowStyleId { get; set; }

    [DataMember]
    public bool UseDocumentFontForText { get; set; }

    [DataMember]
    public ColorData TextColor { get; set; }

    [DataMember]
    public int FontStyleId { get; set; }

    [DataMember]
    public string FirstRequirement { get; set; }

    [DataMember]
    public string SecondRequirement { get; set; }

    [DataMember]
    public string ManufacturingMethod { get; set; }

    [DataMember]
    public string MachiningAllowance { get; set; }

    [DataMember]
    public bool AllowDifferentRequirements { get; set; }

    public static DrawingDocumentItemData ToData(SurfaceFinishDocumentItem item, IFillDataEnvironment environment)
    {
        // Font and line styles go through environment.GetResourceId, but the arrow style goes
        // through a separate ArrowStyleIdProvider, so arrow ids come from their own id space.
        var data = new SurfaceFinishDocumentItemData
        {
            Symbol = item.Symbol,
            LayAndOrientationSymbol = item.LayAndOrientationSymbol,
            WithLeader = item.WithLeader,
            FreePoint = PointData.FromObject(item.FreePoint),
            TargetAnchor = SnapAnchorData.FromObject(item.TargetAnchor),
            FrameShift = item.FrameShift.ToData(),
            UseDocumentFontForText = item.UseDocumentFontForText,
            TextColor = ColorData.FromObject(item.TextColor),
            FontStyleId = environment.GetResourceId(item.Font),
            FirstRequirement = item.FirstRequirement,
            SecondRequirement = item.SecondRequirement,
            ManufacturingMethod = item.ManufacturingMethod,
            MachiningAllowance = item.MachiningAllowance,
            AllowDifferentRequirements = item.AllowDifferentRequirements,
            SymbolLineStyleId = environment.GetResourceId(item.SymbolLineStyle),
            ExtensionLineStyleId = environment.GetResourceId(item.ExtensionLineStyle),
            ExtensionLinesGap = item.ExtensionLinesGap,
            ExtensionLinesOffset = item.ExtensionLinesOffset,
            ArrowStyleId = environment.ArrowStyleIdProvider.GetResourceId(item.ArrowStyle),
        };
        // This runs after the initializer so that the inherited fields are also written into the
        // same data instance before it is returned.
        FillData(data, item, environment);
        return data;
    }

    public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
    {
        // The stored Id is passed to the constructor, so the rebuilt item keeps the identity it
        // had when it was saved.
        var item = new SurfaceFinishDocumentItem(Id)
        {
            Symbol = Symbol,
            LayAndOrientationSymbol = LayAndOrientationSymbol,
            WithLeader = WithLeader,
            FreePoint = FreePoint.ToObject(),
            TargetAnchor = SnapAnchorData.ToObject(TargetAnchor),
            FrameShift = FrameShift.ToObject(),
            UseDocumentFontForText = UseDocumentFontForText,
            TextColor = TextColor.ToObject(),
            Font = environment.FontStyleProvider.GetResource(FontStyleId),
            FirstRequirement = FirstRequirement,
            SecondRequirement = SecondRequirement,
            ManufacturingMethod = ManufacturingMethod,
            MachiningAllowance = MachiningAllowance,
            AllowDifferentRequirements = AllowDifferentRequirements,
            SymbolLineStyle = environment.LineStyleProvider.GetResource(SymbolLineStyleId),
            ExtensionLineStyle = environment.LineStyleProvider.GetResource(ExtensionLineStyleId),
            ExtensionLinesGap = ExtensionLinesGap,
            ExtensionLinesOffset = ExtensionLinesOffset,
            ArrowStyle = environment.ArrowStyleProvider.GetResource(ArrowStyleId) ?? RenderingDefaults.DefaultArrowStyle,
        };
        // FillObject runs last so that any inherited restore logic sees an item whose own
        // properties are already set.
        FillObject(item, environment);
        return item;
    }
}

/// <summary>
/// Stands in for a record of an unrecognized kind; ToObject always returns null, so callers that
/// rebuild pages must skip null items.
/// </summary>
[DataContract]
internal class UnknownItemData : DrawingDocumentItemData
{
    public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
    {
        return null;
    }
}
