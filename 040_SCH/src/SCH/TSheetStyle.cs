/*
 * Lists 18 sheet sizes numbered 0 to 17: A4 to A0 at 0 to 4, lettered A to E at 5 to 9, then
 * letter, legal and tabloid, then a second A to E set at 13 to 17.
 */
namespace SCH
{
public enum TSheetStyle
{
eSheetA4 = 0,
eSheetA3 = 1,
eSheetA2 = 2,
eSheetA1 = 3,
eSheetA0 = 4,
eSheetA = 5,
eSheetB = 6,
eSheetC = 7,
eSheetD = 8,
eSheetE = 9,
eSheetLetter = 10,
eSheetLegal = 11,
eSheetTabloid = 12,
eSheetOrcadA = 13,
eSheetOrcadB = 14,
eSheetOrcadC = 15,
eSheetOrcadD = 16,
eSheetOrcadE = 17,
}
}
