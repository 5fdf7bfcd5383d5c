/*
 * Tells which part of a parameter is read-only; eReadOnly_NameAndValue is 3, which equals Name (1)
 * OR Value (2).
 */
namespace SCH
{
public enum TParameter_ReadOnlyState
{
eReadOnly_None = 0,
eReadOnly_Name = 1,
eReadOnly_Value = 2,
eReadOnly_NameAndValue = 3,
}
}
