/*
 * Reports progress through an optional UiProgressData. When none is given, every method returns at
 * once and Cancelled stays false. Start resets the processed count, Update sets the status and
 * total or advances the count, and Finish marks the work complete. Each of them notifies the UI
 * through the callback when one is set. Cancelled is refreshed only by the Update overloads, after
 * the callback has run.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.AD
{
    internal class ProgressUtil
    {
        private UiProgressData _progressData;

        public bool Cancelled { get; private set; }

        public ProgressUtil(UiProgressData progressData = null)
        {
            _progressData = progressData;
        }

        public void Start(string message)
        {
            if (_progressData == null)
            {
                return;
            }

            _progressData.ProcessedCount = 0;
            _progressData.StatusMessage = message;

            if (_progressData.ProgressChangedCallback != null)
            {
                _progressData.ProgressChangedCallback();
            }
        }

        public void Finish()
        {
            if (_progressData == null)
            {
                return;
            }

            // Setting the processed count to the total shows the work as complete even if fewer
            // increments were reported.
            _progressData.ProcessedCount = _progressData.TotalCount;

            if (_progressData.ProgressChangedCallback != null)
            {
                _progressData.ProgressChangedCallback();
            }
        }

        public void Update(string status, int total)
        {
            if (_progressData == null)
            {
                return;
            }

            _progressData.StatusMessage = status;
            _progressData.TotalCount = total;

            if (_progressData.ProgressChangedCallback != null)
            {
                _progressData.ProgressChangedCallback();
            }
            
            // The flag is read after the callback so that a cancellation made during the callback
            // is seen at once.
            Cancelled = _progressData.Cancelled;
        }

        public void Update(bool increment = false)
        {
            if (_progressData == null)
            {
                return;
            }

            if (increment)
            {
                _progressData.ProcessedCount++;
            }

            if (_progressData.ProgressChangedCallback != null)
            {
                _progressData.ProgressChangedCallback();
            }

            Cancelled = _progressData.Cancelled;
        }
    }
}
