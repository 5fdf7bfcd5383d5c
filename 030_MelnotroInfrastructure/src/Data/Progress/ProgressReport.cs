/*
 * Tracks one task's percent and status, and can hold a tree of weighted child stages built through
 * AddStage. Report clamps the task's own percent, while InterpolatedProgress folds the stages'
 * values into a weighted mean, recursing through nested stages. SetStatus and the helpers that
 * call it record the status time and the first start time. Every change raises ProgressChanged
 * here and then on each ancestor through the parent link. Cancel only forwards to the cancel
 * action given to the constructor, and CanCancel gates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Data.Progress
{
    /// <summary>
    /// Progress of one task or stage. The task reports into it through <see cref="IProgress"/>,
    /// the owner moves its status, and readers see it as <see cref="IProgressReport"/>.
    /// </summary>
    public class ProgressReport : IProgress, IProgressReport
    {
        /// <summary>
        /// Guards writes of Progress, Status, StatusTime and StartTime; the stages list is locked
        /// on itself instead, matching what readers of Stages lock on.
        /// </summary>
        private readonly object publicLock = new object();
        private readonly List<ProgressReport> stages = new List<ProgressReport>();
        private readonly Action<object> cancelAction;
        private readonly Func<object, bool> canCancelFunc;
        /// <summary>
        /// Set only by AddStage on the stage it creates, so a root report has no parent and stops
        /// the upward notification.
        /// </summary>
        private ProgressReport parent;

        public ProgressReport(string name, bool updateProgressByStages = true, double weight = 100, Action<object> cancelAction = null, Func<object, bool> canCancelFunc = null)
        {
            Name = name;
            UpdateProgressByStages = updateProgressByStages;
            Weight = weight;
            this.cancelAction = cancelAction;
            this.canCancelFunc = canCancelFunc;
            StatusTime = DateTime.UtcNow;
        }

        public string Name { get; private set; }

        public double Progress { get; private set; }

        public double InterpolatedProgress
        {
            get
            {
                lock (stages)
                {
                    if (!UpdateProgressByStages || stages.Count == 0)
                        return Progress;

                    // Example: two stages with weights 1 and 3 at 100 and 0 give 100*1/4 + 0*3/4 =
                    // 25; a zero total weight falls back to this report's own Progress.
                    var totalWeight = stages.Sum(x => x.Weight);
                    return totalWeight > 0 ? stages.Sum(x => x.InterpolatedProgress * x.Weight / totalWeight) : Progress;
                }
            }
        }

        public double Weight { get; }

        public DateTime? StartTime { get; private set; }

        public ProgressStatus Status { get; private set; }

        public DateTime StatusTime { get; private set; }

        public Exception Error { get; private set; }

        public bool UpdateProgressByStages { get; }

        public IReadOnlyCollection<IProgressReport> Stages => stages;

        /// <summary>
        /// A report without a cancel action cannot be canceled; with one, the optional predicate
        /// (given this report) decides.
        /// </summary>
        public bool CanCancel => cancelAction != null && (canCancelFunc == null || canCancelFunc(this));

        public event EventHandler ProgressChanged;

        public void Cancel()
        {
            if (!CanCancel)
                throw new InvalidOperationException($"Progress '{Name}' can not be canceled");

            cancelAction(this);
        }

        public void Report(double value)
        {
            lock (publicLock)
            {
                // Out-of-range input is clamped rather than rejected, e.g. 120 becomes 100 and -5
                // becomes 0.
                Progress = Math.Max(0, Math.Min(100, value));
            }

            OnProgressChanged();
        }

        public IProgress AddStage(string name, double weight = 1)
        {
            // The parent link is set in the initializer before SetStatus runs, so the parent is
            // already notified of the stage's first status; stages get no cancel action and thus
            // can't be canceled.
            var stage = new ProgressReport(name, true, weight) { parent = this };
            stage.SetStatus(Status == ProgressStatus.Running ? ProgressStatus.Running : ProgressStatus.WaitingToRun, DateTime.UtcNow);
            lock (stages)
            {
                stages.Add(stage);
            }

            OnProgressChanged();
            return stage;
        }

        public void SetName(string name)
        {
            Name = name;
            OnProgressChanged();
        }

        public void SetStatus(ProgressStatus status, DateTime statusTime)
        {
            lock (publicLock)
            {
                Status = status;
                StatusTime = statusTime;
                // Only the first switch to Running sets StartTime; a later Running keeps the
                // original start.
                if (status == ProgressStatus.Running && StartTime == null)
                {
                    StartTime = statusTime;
                }
            }

            OnProgressChanged();
        }

        public void SetRunning()
        {
            SetStatus(ProgressStatus.Running, DateTime.UtcNow);
        }

        public void SetCompleted()
        {
            lock (publicLock)
            {
                // Progress is set before the status change so that handlers fired by SetStatus
                // already see 100.
                Progress = 100;
            }

            SetStatus(ProgressStatus.RanToCompletion, DateTime.UtcNow);
        }

        public void SetCanceled()
        {
            SetStatus(ProgressStatus.Canceled, DateTime.UtcNow);
        }

        public void SetFaulted(Exception error)
        {
            // Stored before the status change so that handlers reacting to Faulted can read Error.
            Error = error;
            SetStatus(ProgressStatus.Faulted, DateTime.UtcNow);
        }

        protected void OnProgressChanged()
        {
            // Own handlers run first, then the parent's, up to the root.
            ProgressChanged?.Invoke(this, EventArgs.Empty);
            // A stage change is a change of the whole report.
            parent?.OnProgressChanged();
        }
    }
}
