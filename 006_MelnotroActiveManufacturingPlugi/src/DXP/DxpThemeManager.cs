// Written for this part: the host theme's colours that AmfServerPanelForm takes for its background (a host
// SDK class of the DXP namespace no part declared). The colour comes from the host's current UI theme; a host
// without a theme gives the system's control colour.
namespace DXP
{
    using System.Drawing;

    public static class DxpThemeManager
    {
        public static Color ColorPanelBody => GetThemeColor("PanelBody", SystemColors.Control);

        private static Color GetThemeColor(string name, Color defaultColor)
        {
            var theme = (GlobalVars.Client as IUIThemeManager)?.Internal_CurrentUITheme() as IUITheme;
            // The host gives colours as Delphi TColor values (0x00BBGGRR).
            return theme != null && theme.GetThemeColor(name, out var color) ? ColorTranslator.FromWin32(color) : defaultColor;
        }
    }
}
