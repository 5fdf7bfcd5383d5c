namespace Melnotro.Infrastructure.Data.Progress
{
    /// <summary>
    /// Life-cycle state of a progress report (same stages as a task).
    /// </summary>
    public enum ProgressStatus
    {
        WaitingToRun,
        Running,
        Canceling,
        RanToCompletion,
        Canceled,
        Faulted,
    }
}
