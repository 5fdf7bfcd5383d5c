using System.Windows;

namespace Melnotro.Controls.Wpf.Delphi
{
    /// <summary>
    /// The check-box and pick-list cell templates (TreeListTemplates.xaml), merged into each TreeList's resources.
    /// </summary>
    public partial class TreeListTemplates : ResourceDictionary
    {
        public TreeListTemplates()
        {
            InitializeComponent();
        }
    }
}
