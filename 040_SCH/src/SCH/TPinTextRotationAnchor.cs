/*
 * Anchors pin text rotation to the pin (0) or the component (1).
 */
namespace SCH
{
public enum TPinTextRotationAnchor
{
raPin = 0,
raComponent = 1,
}
}
