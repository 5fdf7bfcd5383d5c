/*
 * Returns the Value attribute of the current UI theme's ImageSubFolder element from the host
 * client. Returns "Dark" when there is no theme manager, theme or attribute.
 */
using DXP;
using NLog;

namespace Melnotro.CollaborationPanel.Business.UI
{
    public static class UiThemeHelper
    {
        public static string GetCurrentUiThemeFolderName()
        {
            IUITheme currentTheme = (GlobalVars.Client as IUIThemeManager)?.CurrentUITheme();

            if (currentTheme != null)
            {
                if (currentTheme.GetElementAttribute("ImageSubFolder", string.Empty, "Value", out var imageSubFolder))
                {
                    return imageSubFolder;
                }
            }

            return "Dark";
        }
    }
}
