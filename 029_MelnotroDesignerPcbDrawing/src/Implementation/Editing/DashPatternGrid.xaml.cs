/*
 * Code-behind for a WPF user control; InitializeComponent loads its XAML markup.
 */
using System.Windows.Controls;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing;

public partial class DashPatternGrid : UserControl
{
    public DashPatternGrid()
    {
        InitializeComponent();
    }
}
