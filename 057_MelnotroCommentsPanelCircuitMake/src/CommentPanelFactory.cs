/*
 * Creates the comment panel and the settings panel, returning them typed only as their contract
 * interfaces.
 */
using Melnotro.CommentsPanel.Contracts.UI;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public static class CommentPanelFactory {
        public static ICommentPanel CreateCommentPanel() {
            return new CommentPanel();
        }

        public static ISettingsPanel CreateSettingsPanel() {
            return new SettingsPanel();
        }
    }
}
