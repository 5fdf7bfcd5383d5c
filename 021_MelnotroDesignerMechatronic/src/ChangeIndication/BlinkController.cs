namespace Melnotro.Designer.Mechatronic.Core
{
    /// <summary>
    /// Visibility of a blinking preview at an animation parameter: shown for the first half of each
    /// period, hidden for the second half (the indication service adds about 0.5 per second).
    /// </summary>
    public class BlinkController
    {
        public const double Period = 0.5;

        public bool GetVisiblity(double animationParameter)
        {
            if (animationParameter <= 0)
                return true;
            var phase = animationParameter % Period;
            return phase < Period / 2;
        }
    }
}
