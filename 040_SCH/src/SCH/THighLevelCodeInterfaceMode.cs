/*
 * Picks a high-level code interface mode, with combinatorial at 0 as the default.
 */
namespace SCH
{
public enum THighLevelCodeInterfaceMode
{
eHighLevelCodeInterfaceMode_Combinatorial = 0,
eHighLevelCodeInterfaceMode_MultiCycle = 1,
eHighLevelCodeInterfaceMode_Wishbone = 2,
eHighLevelCodeInterfaceMode_ASP = 3,
}
}
