/*
 * Lists three V1 display modes for a board detail view, with Connected as 0.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardDetailViewDisplayModeData
{
    Connected,
    WithLeader,
    NoLeader
}
