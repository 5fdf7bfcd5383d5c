/*
 * Gives a model's domain as none (0), analog (1) or digital (2).
 */
namespace SCH
{
public enum TIbisModelEmiDomain
{
eNOT_MDLEMI_DOMAIN = 0,
eMDLEMI_ANALOG_DOMAIN = 1,
eMDLEMI_DIGITAL_DOMAIN = 2,
}
}
