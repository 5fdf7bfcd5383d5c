/*
 * Picks a sheet border style: standard (0) or ANSI (1).
 */
namespace SCH
{
public enum TSheetDocumentBorderStyle
{
eSheetStandard = 0,
eSheetAnsi = 1,
}
}
