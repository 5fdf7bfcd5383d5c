/*
 * Chart control that takes the application's current DevExpress theme name when it is constructed.
 */
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Core;

namespace Melnotro.Controls.Wpf.Chart
{
    public class Chart : ChartControl
    {
        public Chart()
        {
            ThemeManager.SetThemeName(this, ApplicationThemeHelper.ApplicationThemeName);
        }
    }
}
