/*
 * Holds MoreButtonWidth as a const, so assemblies using it compile its value in and need
 * rebuilding if it changes.
 */
namespace Melnotro.Controls.Wpf.Resources
{
    public class Constants
    {
        public const double MoreButtonWidth = 32;
    }
}
