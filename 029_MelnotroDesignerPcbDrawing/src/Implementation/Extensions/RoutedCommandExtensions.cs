/*
 * Reports whether an input event matches any input gesture of a routed command; a null command or
 * gesture collection gives false, and OfType skips entries that are not InputGesture.
 */
using System.Linq;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class RoutedCommandExtensions
    {
        public static bool MatchesGesture(this RoutedCommand command, InputEventArgs e, object targetElement)
        {
            return command?.InputGestures != null && command.InputGestures.OfType<InputGesture>().Any(g => g.Matches(targetElement, e)); 
        }
    }
}
