using System.Windows;

namespace Melnotro.Galvaria.UI.Views
{
    /// <summary>The panel's views (PanelViews.xaml), merged into MainView's resources.</summary>
    public partial class PanelViews : ResourceDictionary
    {
        public PanelViews()
        {
            InitializeComponent();
        }
    }
}
