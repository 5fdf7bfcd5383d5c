/*
 * Lists cell kinds where eCellKind_BC_n has the value n + 1, because 0 is undefined, so BC_4 is 5.
 */
namespace SCH
{
public enum TCellKind
{
eCellKind_Undefined = 0,
eCellKind_BC_0 = 1,
eCellKind_BC_1 = 2,
eCellKind_BC_2 = 3,
eCellKind_BC_3 = 4,
eCellKind_BC_4 = 5,
eCellKind_BC_5 = 6,
eCellKind_BC_6 = 7,
eCellKind_BC_7 = 8,
eCellKind_BC_8 = 9,
eCellKind_BC_9 = 10,
eCellKind_BC_10 = 11,
}
}
