/*
 * Subclass of TreeListView that adds no members of its own.
 */
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf
{
    public class GridTreeView : TreeListView
    {
    }
}
