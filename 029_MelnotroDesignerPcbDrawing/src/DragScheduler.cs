using System;
using System.Diagnostics;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Starts a drag once the left button has been held long enough: the drag action runs at the first
    /// pointer move after the hold time, beyond the system's drag distance from the press point. A
    /// release before that leaves the press a plain click (the caller stops the scheduler).
    /// </summary>
    internal class DragScheduler
    {
        private static readonly TimeSpan HoldTime = TimeSpan.FromMilliseconds(300);

        private readonly Point startPoint;
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();
        private Action action;

        public DragScheduler(Point startPoint, Action action)
        {
            this.startPoint = startPoint;
            this.action = action;
        }

        /// <summary>
        /// Runs the action when the hold time is over and the pointer left the press point; true when it ran.
        /// </summary>
        public bool TryExecute(Point currentPoint)
        {
            if (action == null || stopwatch.Elapsed < HoldTime)
            {
                return false;
            }

            if (Math.Abs(currentPoint.X - startPoint.X) < SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(currentPoint.Y - startPoint.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return false;
            }

            var run = action;
            action = null;
            run();
            return true;
        }

        public void Stop()
        {
            action = null;
            stopwatch.Stop();
        }
    }
}
