/*
 * Marks a number as not set (0), set (1) or not applicable (2).
 */
namespace SCH
{
public enum TIbisNumStatus
{
eNOT_SET = 0,
eSET = 1,
eNA = 2,
}
}
