using System.Windows.Input;

namespace Melnotro.Infrastructure.Wpf.Commands
{
    /// <summary>
    /// Routed commands of the dialog buttons, so content can enable or handle them.
    /// </summary>
    public static class DialogCommands
    {
        public static RoutedUICommand Ok { get; } = new RoutedUICommand("OK", nameof(Ok), typeof(DialogCommands));

        public static RoutedUICommand Cancel { get; } = new RoutedUICommand("Cancel", nameof(Cancel), typeof(DialogCommands));
    }
}
