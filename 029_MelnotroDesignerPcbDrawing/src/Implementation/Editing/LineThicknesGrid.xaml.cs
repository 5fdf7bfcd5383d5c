/*
 * WPF user control with no logic beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing
{
    public partial class LineThicknesGrid : UserControl
    {
        public LineThicknesGrid()
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}
