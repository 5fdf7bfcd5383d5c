using System.Windows.Forms;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// The layers grid of the stack editor. Written for this build: StackEditorUI uses only members
    /// of DataGridView on it (and sets DoubleBuffered through reflection).
    /// </summary>
    internal class StackDataGridView : DataGridView
    {
    }
}
