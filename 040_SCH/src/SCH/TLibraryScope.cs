/*
 * Limits a library operation to the current component (0) or all components (1).
 */
namespace SCH
{
public enum TLibraryScope
{
lsCurrentComponnet = 0,
lsAllComponents = 1,
}
}
