/*
 * Gives a model's polarity, where 0 means not set, which is a separate value from eNO_POLARITY at
 * 1.
 */
namespace SCH
{
public enum TIbisModelPolarity
{
ePOLARITY_NOT_SET = 0,
eNO_POLARITY = 1,
eNON_INVERTING = 2,
eINVERTING = 3,
}
}
