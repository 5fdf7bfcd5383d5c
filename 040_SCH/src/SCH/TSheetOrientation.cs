/*
 * Sets sheet orientation: landscape (0, the default) or portrait (1).
 */
namespace SCH
{
public enum TSheetOrientation
{
eLandscape = 0,
ePortrait = 1,
}
}
