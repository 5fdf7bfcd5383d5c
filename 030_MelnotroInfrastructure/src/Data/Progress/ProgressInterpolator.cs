/*
 * Smooths progress from an IProgressReport for display. Each ProgressChanged event, and each timer
 * tick while the report is Running or Canceling, recomputes a value. That value is the report's
 * Progress, or a weighted mix of stage progress when the report updates by stages, or, once an
 * estimated time to complete is set, a linear projection from the moment it was set.
 * InterpolatedProgress is held at or above its previous value, capped at 100 and rounded, and
 * InterpolatedProgressChanged is raised after each recompute unless it is already being raised.
 */
using System;
using System.Linq;
using System.Threading;

namespace Melnotro.Infrastructure.Data.Progress
{
	public class ProgressInterpolator : IDisposable
	{
		public event EventHandler InterpolatedProgressChanged;

		public const int DefaultInterpolationInterval = 100;

		private readonly IProgressReport progressReport;
		private readonly int interpolationInterval;
		private Timer interpolationTimer;

		public ProgressInterpolator(IProgressReport progressReport, int interpolationInterval = DefaultInterpolationInterval)
		{
			this.progressReport = progressReport;
			this.interpolationInterval = interpolationInterval;

			progressReport.ProgressChanged += (s, e) => UpdateProgress();
		}

		public void Dispose()
		{
			if (interpolationTimer != null)
			{
				interpolationTimer.Dispose();
				interpolationTimer = null;
			}
		}

		public TimeSpan? ElapsedTime
		{
			get
			{
				var now = DateTime.UtcNow;
				return (now - this.progressReport.StartTime);
			}
		}

		public TimeSpan? EstimatedTimeToComplete { get; private set; }

		public double InterpolatedProgress { get; private set; }

		protected DateTime? EstimatedTimeOrigin { get; private set; }
		protected double? EstimatedProgressOrigin { get; private set; }

		public void SetEstimatedTimeToComplete(TimeSpan? value)
		{
			this.EstimatedTimeOrigin = DateTime.UtcNow;
			// The origin is the report's own interpolated progress, not this object's.
			this.EstimatedProgressOrigin = progressReport.InterpolatedProgress;
			this.EstimatedTimeToComplete = value;
			UpdateProgress();
		}

		private void UpdateProgress()
		{
			var newValue = progressReport.Progress;

			lock (progressReport.Stages)
			{
				if (this.progressReport.UpdateProgressByStages && this.progressReport.Stages.Any())
				{
					var totalWeight = this.progressReport.Stages.Sum(x => x.Weight);
					// Weights are normalised: stages weighted 1 and 3 at 100 and 0 give 100·1/4 +
					// 0·3/4 = 25.
					newValue = this.progressReport.Stages.Sum(x => x.InterpolatedProgress * x.Weight / totalWeight);
				}
			}

			if (this.interpolationInterval > 0
				&& (progressReport.Status == ProgressStatus.Running || progressReport.Status == ProgressStatus.Canceling))
			{
				if (this.interpolationTimer == null)
				{
					// Due time 0 fires at once, then every interval milliseconds on a pool thread;
					// each tick recomputes, and the branch below disposes the timer once the
					// status leaves Running and Canceling.
					this.interpolationTimer = new Timer(_ => UpdateProgress(), null, 0, interpolationInterval);
				}
			}
			else
			{
				if (progressReport.Status == ProgressStatus.RanToCompletion
					|| progressReport.Status == ProgressStatus.Canceled
					|| progressReport.Status == ProgressStatus.Faulted)
				{
					// Finished states drop the estimate, so later values follow the report again.
					EstimatedTimeToComplete = null;

					EstimatedTimeOrigin = null;
					EstimatedProgressOrigin = null;
				}

				if (this.interpolationTimer != null)
				{
					this.interpolationTimer.Dispose();
					this.interpolationTimer = null;
				}
			}

			var progressCalculation = newValue;

			// Calculate interpolation
			if (this.EstimatedTimeToComplete != null
				&& this.EstimatedTimeOrigin != null
				&& this.EstimatedProgressOrigin != null)
			{
				var baseProgress = this.EstimatedProgressOrigin.Value;
				var remainingProgress = 100 - this.EstimatedProgressOrigin.Value;

				var elapsed = DateTime.UtcNow - this.EstimatedTimeOrigin.Value;
				var remainingTime = this.EstimatedTimeToComplete.Value;

				// Example: set at 20 with 10 s estimated, after 5 s this gives 20 + 80 × 0.5 = 60;
				// past the estimate it exceeds 100 and is capped below. While an estimate is set,
				// the reported progress is ignored.
				progressCalculation = baseProgress + remainingProgress * (elapsed.TotalSeconds / remainingTime.TotalSeconds);
			}

			this.InterpolatedProgress = Math.Max(this.InterpolatedProgress, Math.Min(100, progressCalculation));

			// Round skipped interpolation ticks off for display to UX
			this.InterpolatedProgress = (int)Math.Round(InterpolatedProgress);

			OnInterpolatedProgressChanged();
		}

		private bool processingNotification;

		protected void OnInterpolatedProgressChanged()
		{
			// A handler that triggers another update on the same call path gets no nested
			// notification.
			if (processingNotification)
				return;

			processingNotification = true;

			try
			{
				InterpolatedProgressChanged?.Invoke(this, EventArgs.Empty);
			}
			finally
			{
				processingNotification = false;
			}
		}
	}
}
