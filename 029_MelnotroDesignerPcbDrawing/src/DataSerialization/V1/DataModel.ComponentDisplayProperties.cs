#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum ComponentDisplayPropertiesUiFilterData
{
    Components,
    Classes,
    Footprints,
    BomItems
}

/// <summary>
/// The member order sets the stored values, from Default = 0 to AssemblyDrawing = 5.
/// </summary>
[ObsoleteV19]
internal enum ComponentGeometrySourceData
{
    Default,
    BodyProjection,
    BodyProjectionSimple,
    SilkScreen,
    BoundingBox,
    AssemblyDrawing
}

#if COMPONENT_KIND_DATA_COPY // ComponentKindData.cs holds the same enum with its converters
/// <summary>
/// The member order sets the stored values, from Standard = 0 to Jumper = 6.
/// </summary>
[ObsoleteV19]
public enum ComponentKindData
{
    Standard,
    Mechanical,
    Graphical,
    NetTieBom,
    NetTieNoBom,
    StandardNoBom,
    Jumper
}
#endif
