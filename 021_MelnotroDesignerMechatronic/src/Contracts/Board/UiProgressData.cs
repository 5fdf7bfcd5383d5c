using System;
using System.Threading;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Progress of a long operation shown by the UI; every change calls ProgressChangedCallback.
    /// </summary>
    public class UiProgressData
    {
        public UiProgressData()
        {
            // -1 means the total is not yet known.
            TotalCount = -1;
            ProgressChangedCallback = () => Thread.Sleep(0);
        }

        public bool Cancelled { get; set; }
        public int TotalCount { get; set; }
        public int ProcessedCount { get; set; }
        public string StatusMessage { get; set; }
        public Action ProgressChangedCallback { get; set; }

        public void Update()
        {
            ProgressChangedCallback?.Invoke();
        }

        /// <summary>
        /// True while the running stage lets the user cancel it.
        /// </summary>
        public bool CanCancel { get; set; }

        /// <summary>
        /// Starts a new stage: shows the status, counts again from 0 of totalCount (-1 when not
        /// known) and says whether the user may cancel it.
        /// </summary>
        public void Update(string statusMessage, bool canCancel = false, int totalCount = -1)
        {
            StatusMessage = statusMessage;
            CanCancel = canCancel;
            ProcessedCount = 0;
            TotalCount = totalCount;
            Update();
        }

        public void Update(int processedCount, string statusMessage)
        {
            ProcessedCount = processedCount;
            StatusMessage = statusMessage;
            Update();
        }

        public void IncProgress()
        {
            ProcessedCount++;
            Update();
        }

        public void StartNewProgress(string statusMessage, int totalCount)
        {
            Update(statusMessage, CanCancel, totalCount);
        }

        public void FinishProgress()
        {
            if (TotalCount >= 0)
            {
                ProcessedCount = TotalCount;
            }
            Update();
        }
    }
}
