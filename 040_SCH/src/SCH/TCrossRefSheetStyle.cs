/*
 * Sets how a cross-reference names its sheet: none, by name or by number.
 */
namespace SCH
{
public enum TCrossRefSheetStyle
{
eCrossRefSheetNone = 0,
eCrossRefSheetName = 1,
eCrossRefSheetNumber = 2,
}
}
