using System.Windows;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI
{
    /// <summary>The collaboration pane's views (PaneViews.xaml), merged into the pane's resources by UiFactory.</summary>
    public partial class PaneViews : ResourceDictionary
    {
        public PaneViews()
        {
            InitializeComponent();
        }
    }
}
