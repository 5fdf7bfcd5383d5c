/*
 * Sets read and write behavior: none (0), write first (1) or read first (2).
 */
namespace SCH
{
public enum TRWBehavior
{
eRWBehavior_None = 0,
eRWBehavior_Write_First = 1,
eRWBehavior_Read_First = 2,
}
}
