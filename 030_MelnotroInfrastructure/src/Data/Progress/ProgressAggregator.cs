/*
 * Combines several progress stages into one target. Each AddStage call hands out a child
 * IProgress<double>. A report on any child stores that child's value and then reports the plain
 * mean of all children's latest values to the target. A stage added later counts as zero, so
 * adding one lowers the mean.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Data.Progress
{
	public class ProgressAggregator
	{
		public ProgressAggregator(IProgress<double> target)
		{
			this.Target = target;
		}

		private readonly object publicLock = new object();

		private IProgress<double> Target { get; }
		private List<InnerProgress> InnerProgresses { get; } = new List<InnerProgress>();

		public IProgress<double> AddStage()
		{
			lock (publicLock)
			{
				var innerProgress = new InnerProgress(this);
				InnerProgresses.Add(innerProgress);
				return innerProgress;
			}
		}

		private void Update()
		{
			lock (publicLock)
			{
				// Count is never zero here, because only a child's report reaches Update. Example:
				// stages at 100 and 50 report 75; adding a third stage that then reports 0 gives
				// 50.
				Target.Report(InnerProgresses.Sum(x => x.Value) / InnerProgresses.Count);
			}
		}

		private class InnerProgress : IProgress<double>
		{
			public InnerProgress(ProgressAggregator aggregator)
			{
				this.Aggregator = aggregator;
			}

			private ProgressAggregator Aggregator { get; }

			public double Value { get; private set; } = 0;

			public void Report(double value)
			{
				this.Value = value;
				Aggregator.Update();
			}
		}
	}
}
