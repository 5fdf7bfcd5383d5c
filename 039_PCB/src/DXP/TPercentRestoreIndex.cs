/*
 * Gives the host's status-bar command codes enum names, each member taking its value from the
 * matching StatusBarCommands constant, so the two stay equal and a cast between them keeps the
 * number.
 */
namespace DXP
{
    /// <summary>
    /// Special status-bar indexes that Utils passes to IGUIManager.StatusBar_SetState for restore,
    /// push/pop and the progress modes. Values as DXP.StatusBarCommands (009 Constants.cs).
    /// </summary>
    public enum TPercentRestoreIndex
    {
        eStatusBarSpecialIndex_RestoreToDefault = StatusBarCommands.StatusBarSetDefault,
        eStatusBarSpecialIndex_Push = StatusBarCommands.StatusBarPush,
        eStatusBarSpecialIndex_Pop = StatusBarCommands.StatusBarPop,
        /// <summary>
        /// Plain progress has start, step and stop; the complex and marquee modes below have only
        /// begin and end, with no step of their own.
        /// </summary>
        eStatusBarSpecialIndex_PercentInitial = StatusBarCommands.StatusBarProgressBarStart,
        eStatusBarSpecialIndex_PercentDeInit = StatusBarCommands.StatusBarProgressBarStop,
        eStatusBarSpecialIndex_PercentUpdate = StatusBarCommands.StatusBarProgressBarStep,
        eStatusBarSpecialIndex_PercentComplexInitial = StatusBarCommands.StatusBarComplexOpBegin,
        eStatusBarSpecialIndex_PercentComplexDeInitial = StatusBarCommands.StatusBarComplexOpEnd,
        eStatusBarSpecialIndex_PercentMarqueeInitial = StatusBarCommands.StatusBarUndeterminedOpBegin,
        eStatusBarSpecialIndex_PercentMarqueeDeInit = StatusBarCommands.StatusBarUndeterminedOpEnd,
    }
}
