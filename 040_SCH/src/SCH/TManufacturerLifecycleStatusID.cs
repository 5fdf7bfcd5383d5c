/*
 * Gives a manufacturer lifecycle status, where unknown is 0, followed by new, production, NRND,
 * EOL and obsolete up to 5.
 */
namespace SCH
{
public enum TManufacturerLifecycleStatusID
{
eLifecycleStatus_Unknown_1 = 0,
eLifecycleStatus_New_1 = 1,
eLifecycleStatus_Production_1 = 2,
eLifecycleStatus_NRND_1 = 3,
eLifecycleStatus_EOL_1 = 4,
eLifecycleStatus_Obsolete_1 = 5,
}
}
