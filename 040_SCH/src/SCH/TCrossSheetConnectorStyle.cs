/*
 * Picks which way a cross-sheet connector faces: left (0) or right (1).
 */
namespace SCH
{
public enum TCrossSheetConnectorStyle
{
eCrossSheetLeft = 0,
eCrossSheetRight = 1,
}
}
