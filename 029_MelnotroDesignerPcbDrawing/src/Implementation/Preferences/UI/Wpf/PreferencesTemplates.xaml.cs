/*
 * Provides the WPF view that is hosted in the templates options page, loading its XAML layout on
 * construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences.UI.Wpf
{
    /// <summary>
    /// Interaction logic for PreferencesTemplates.xaml
    /// </summary>
    public partial class PreferencesTemplates : UserControl
    {
        public PreferencesTemplates()
        {
            InitializeComponent();
        }
    }
}
