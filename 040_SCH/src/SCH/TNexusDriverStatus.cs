/*
 * Gives a driver's status, from unknown at 0 to all available installed at 5.
 */
namespace SCH
{
public enum TNexusDriverStatus
{
eDriverStatus_Unknown = 0,
eDriverStatus_Unavailable = 1,
eDriverStatus_Available = 2,
eDriverStatus_PendingInstallation = 3,
eDriverStatus_Installed = 4,
eDriverStatus_AllAvailableInstalled = 5,
}
}
