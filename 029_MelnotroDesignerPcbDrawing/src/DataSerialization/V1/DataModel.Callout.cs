/*
 * Holds V1 callout settings: the elbow position (Right is 0), the elbow style (none, before the
 * tag or under the tag) and the kind of source for the callout text.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum CalloutElbowPositionData
{
    Right,
    Left
}

[ObsoleteV19]
internal enum CalloutElbowStyleData
{
    NoElbow,
    ElbowBeforeTag,
    ElbowUnderTag
}

[ObsoleteV19]
internal enum CalloutSourceTypeData
{
    CustomText,
    NoteItem,
    BomItem,
    ComponentParameter
}
