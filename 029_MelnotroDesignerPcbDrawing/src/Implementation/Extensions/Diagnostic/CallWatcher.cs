/*
 * Tracks how deeply watched calls are nested. Each CallWatcher reads the name and declaring type
 * of the method at stack frame `frameIndex` when it is built, then adds one to a static Counter
 * shared by all instances. Dispose takes one away. Each construction must be paired with exactly
 * one Dispose, as a using block does, or the shared level drifts.
 */
using System;
using System.Diagnostics;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions.Diagnostic
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Correctness", "EnsureLocalDisposalRule")]
    public class CallWatcher : IDisposable
    {
        /// <summary>
        /// Static, so every watcher moves the same count: it goes up once per construction and down
        /// once per Dispose.
        /// </summary>
        private static Counter Level { get; }

        static CallWatcher()
        {
            Level = new Counter();
        }

        private readonly string? callersName = string.Empty;
        private readonly string userInfo;
        private readonly string className;
        private readonly bool printSuffix;

        public CallWatcher(string userInfo = "", int frameIndex = 1, bool printSuffix = false)
        {
            this.printSuffix = printSuffix;
            this.userInfo = userInfo;
            StackTrace? callstack = new StackTrace(true);
            // Frame 1 is the method that created the watcher. If the stack is shallower than
            // `frameIndex`, className stays null and callersName stays empty, but the level is
            // still raised.
            if (callstack.FrameCount > frameIndex)
            {
                StackFrame? caller = callstack.GetFrame(frameIndex);
                this.className = caller.GetMethod()!.DeclaringType!.Name;
                this.callersName = caller.GetMethod()?.Name;
            }
            Level.AddCount();
        }

        public void Dispose()
        {
            Level.ReleaseCount();
        }
    }
}
