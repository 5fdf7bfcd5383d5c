/*
 * Gives the role of a high-level code entry, where unknown is 0 and input, output, address, select
 * and write-enable follow from 1 to 5.
 */
namespace SCH
{
public enum THighLevelCodeEntryRole
{
eHighLevelCodeEntryRole_Unknown = 0,
eHighLevelCodeEntryRole_Input = 1,
eHighLevelCodeEntryRole_Output = 2,
eHighLevelCodeEntryRole_Address = 3,
eHighLevelCodeEntryRole_Select = 4,
eHighLevelCodeEntryRole_WriteEnable = 5,
}
}
