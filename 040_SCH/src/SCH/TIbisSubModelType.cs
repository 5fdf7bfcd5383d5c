/*
 * Gives a submodel type, where 0 means not set and 1 means no type.
 */
namespace SCH
{
public enum TIbisSubModelType
{
eSTYPE_NOT_SET = 0,
eSNO_TYPE = 1,
eDYNAMIC_CLAMP = 2,
eBUS_HOLD = 3,
eFALL_BACK = 4,
}
}
