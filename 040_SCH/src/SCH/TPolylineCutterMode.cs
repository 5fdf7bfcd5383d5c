/*
 * Picks how the polyline cutter measures its cut: snap to segment, grid size or fixed length.
 */
namespace SCH
{
public enum TPolylineCutterMode
{
eCutterSnapToSegment = 0,
eCutterGridSize = 1,
eCutterFixedLength = 2,
}
}
