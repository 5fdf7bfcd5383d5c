/*
 * Wraps an optional UiProgressData so callers can report progress and poll for cancellation the
 * same way whether or not a progress display exists. Without one, every call does nothing and
 * Update always reports that work may continue.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Platform
{
    class ProgressUtil
    {
        private readonly UiProgressData progressData;
        public bool Cancelled { get; private set; }

        public UiProgressData ProgressData => progressData;

        public ProgressUtil(UiProgressData progressData = null)
        {
            this.progressData = progressData;
        }

        public void Start(string message, int total = 100)
        {
            progressData?.StartNewProgress(message, total);
        }

        public void Finish()
        {
            progressData?.FinishProgress();
        }

        /// <summary>
        /// Returns false once the progress data reports cancellation, and copies that flag into
        /// Cancelled after each update.
        /// </summary>
        public bool Update(bool increment = true)
        {
            if (progressData == null) return !Cancelled;
            if(increment)progressData.IncProgress();
            Cancelled = progressData.Cancelled;
            return !Cancelled;
        }

        /// <summary>
        /// Sets an absolute progress value while keeping the current status message.
        /// </summary>
        public bool Update(int value)
        {
            if (progressData == null) return !Cancelled;
            progressData.Update(value, progressData.StatusMessage);
            Cancelled = progressData.Cancelled;
            return !Cancelled;
        }
    }
}
