/*
 * Picks a paint scale mode; psmDefault is 1, so the zero value is psmScreen and print is 2.
 */
namespace SCH
{
public enum TPaintScaleMode
{
psmScreen = 0,
psmDefault = 1,
psmPrint = 2,
}
}
