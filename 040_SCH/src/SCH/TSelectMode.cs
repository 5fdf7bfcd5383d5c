/*
 * Picks which chain to select, with 4 meaning don't care.
 */
namespace SCH
{
public enum TSelectMode
{
eSelectMode_NanoboardChain = 0,
eSelectMode_CurrentChain = 1,
eSelectMode_HardChain = 2,
eSelectMode_SoftChain = 3,
eSelectMode_DontCare = 4,
}
}
