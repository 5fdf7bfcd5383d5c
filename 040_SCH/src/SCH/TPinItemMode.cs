/*
 * Sets a pin item to default (0) or custom (1) mode.
 */
namespace SCH
{
public enum TPinItemMode
{
ePinItemMode_Default = 0,
ePinItemMode_Custom = 1,
}
}
