using System;

namespace Melnotro.Infrastructure.Data.Progress
{
    /// <summary>
    /// Maps 0..100 reported by a part of the work onto the range [from, to] of the target
    /// progress, e.g. the first half of a copy onto 0..50.
    /// </summary>
    public class ProgressScaler : IProgress<double>
    {
        private readonly IProgress<double> target;
        private readonly double from;
        private readonly double to;

        public ProgressScaler(IProgress<double> target, double from, double to)
        {
            this.target = target;
            this.from = from;
            this.to = to;
        }

        public void Report(double value)
        {
            target?.Report(from + (to - from) * value / 100);
        }
    }
}
