using System;

namespace Melnotro.Designer.Mechatronic.ChangeIndication
{
    /// <summary>
    /// Drives a change preview from a start state to a finish state. The animation parameter runs
    /// from 0 upwards (the indication service adds the elapsed time to it); 0 gives Start, 1 and
    /// above give Finish.
    /// </summary>
    public abstract class IndicationController<T>
    {
        protected IndicationController(T start, T finish)
        {
            Start = start;
            Finish = finish;
        }

        public T Start { get; }

        public T Finish { get; }

        /// <summary>
        /// State at the given animation parameter; isFinal is set once the finish state is reached.
        /// </summary>
        public T GetPlacement(double animationParameter, out bool isFinal)
        {
            isFinal = animationParameter >= 1.0;
            if (isFinal)
                return Finish;
            if (animationParameter <= 0.0)
                return Start;
            return Interpolate(animationParameter);
        }

        /// <summary>
        /// State between Start and Finish for 0 &lt; t &lt; 1.
        /// </summary>
        protected abstract T Interpolate(double t);
    }
}
