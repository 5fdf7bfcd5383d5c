// The add-in's task pane as the test automation reaches it (044's RemoteActions switches it to the signed-in view
// after its own sign-in); no part held the pane. It keeps the pane's MainViewModel, which registers itself when it is
// made, and forwards to it.
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.WPFTaskPane
{
    public static class MainWPFTaskPane
    {
        /// <summary>The view model of the task pane last made; null before one is made.</summary>
        public static MainViewModel MainViewModel { get; set; }

        /// <summary>Shows the signed-in view for the user; nothing happens without a task pane.</summary>
        public static void SwitchToLogged(UserData userData)
        {
            MainViewModel?.SwitchToLogged(userData);
        }
    }
}
