/*
 * Lists geometry drawing operation kinds, including push and pop members for clip and transform
 * and begin and end members for groups.
 */
namespace SCH
{
public enum TGeometryOperationType
{
gotArc = 0,
gotEllipse = 1,
gotImage = 2,
gotLines = 3,
gotPolygons = 4,
gotRoundedRectangle = 5,
gotString = 6,
gotPushClip = 7,
gotPopClip = 8,
gotPushTransform = 9,
gotPopTransform = 10,
gotBeginGroup = 11,
gotEndGroup = 12,
}
}
