/*
 * Tells whether a high-level code entry is a parameter, control or variable.
 */
namespace SCH
{
public enum THighLevelCodeEntryType
{
eHighLevelCodeEntryType_Parameter = 0,
eHighLevelCodeEntryType_Control = 1,
eHighLevelCodeEntryType_Variable = 2,
}
}
