/*
 * Gives a model's enable polarity, where 0 means not set, which is a separate value from
 * eNO_ENABLE at 1.
 */
namespace SCH
{
public enum TIbisModelEnable
{
eENABLE_NOT_SET = 0,
eNO_ENABLE = 1,
eACTIVE_HIGH = 2,
eACTIVE_LOW = 3,
}
}
