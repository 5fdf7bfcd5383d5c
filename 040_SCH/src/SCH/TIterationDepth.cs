/*
 * Sets how deep iteration goes: first level, filtered levels or all levels.
 */
namespace SCH
{
public enum TIterationDepth
{
eIterateFirstLevel = 0,
eIterateFilteredLevels = 1,
eIterateAllLevels = 2,
}
}
