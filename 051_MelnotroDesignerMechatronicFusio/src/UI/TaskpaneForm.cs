/*
 * Task pane window; registers itself as Fusion360Application.PullWindow until disposed.
 */
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI
{
    public partial class TaskpaneForm : Form
    {
        public TaskpaneForm()
        {
            InitializeComponent();
        }
    }
}
