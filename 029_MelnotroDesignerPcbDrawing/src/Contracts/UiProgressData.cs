/*
 * Holds progress state shared with a long operation: counts, a status message, a cancel flag and a
 * callback for changes.
 */
using System;
using System.Threading;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class UiProgressData
    {
        /// <summary>
        /// The default callback yields the rest of the thread's time slice.
        /// </summary>
        public UiProgressData()
        {
            TotalCount = -1;
            ProgressChangedCallback = () => Thread.Sleep(0);
        }

        public bool Cancelled { get; set; }
        public int TotalCount { get; set; }
        public int ProcessedCount { get; set; }
        public string StatusMessage { get; set; }
        public Action ProgressChangedCallback { get; set; }
    }
}
