/*
 * Tells whether a package element is a fork (0) or a section (1).
 */
namespace SCH
{
public enum TIbisPackageElementType
{
ePKG_FORK_TYPE = 0,
ePKG_SECTION_TYPE = 1,
}
}
