/*
 * Selects a part field, where ePartfieldN has the value N minus 1, so ePartfield3 is 2, and
 * eIgnore is 8.
 */
namespace SCH
{
public enum TOrcadFootPrint
{
ePartfield1 = 0,
ePartfield2 = 1,
ePartfield3 = 2,
ePartfield4 = 3,
ePartfield5 = 4,
ePartfield6 = 5,
ePartfield7 = 6,
ePartfield8 = 7,
eIgnore = 8,
}
}
