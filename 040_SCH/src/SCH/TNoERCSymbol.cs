/*
 * Picks the shape drawn for a no-ERC mark, numbered 0 to 4.
 */
namespace SCH
{
public enum TNoERCSymbol
{
eNoERCSymbolCrossThin = 0,
eNoERCSymbolCrossThick = 1,
eNoERCSymbolCrossSmall = 2,
eNoERCSymbolCheckBox = 3,
eNoERCSymbolTriangle = 4,
}
}
