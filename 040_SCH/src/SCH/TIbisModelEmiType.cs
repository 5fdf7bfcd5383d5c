/*
 * Tells whether a model is a ferrite, where 0 means the type is not given.
 */
namespace SCH
{
public enum TIbisModelEmiType
{
eNOT_MDLEMI_TYPE = 0,
eMDLEMI_FERRITE = 1,
eMDLEMI_NOT_A_FERRITE = 2,
}
}
