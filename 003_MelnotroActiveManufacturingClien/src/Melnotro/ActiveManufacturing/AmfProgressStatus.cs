/*
 * Progress states with explicit, non-contiguous numbers; zero, the default value of this enum,
 * matches none of them.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum AmfProgressStatus
    {
        WaitingToRun = 2,
        Running = 3,
        RanToCompletion = 5,
        Canceled = 6,
        Faulted = 7,
        Canceling = 10
    }
}
