/*
 * Tells whether memory holds program (0) or data (1).
 */
namespace SCH
{
public enum TMemoryKind
{
eMemoryKind_Program = 0,
eMemoryKind_Data = 1,
}
}
