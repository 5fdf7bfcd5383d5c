/*
 * Base control for default-value editors, with an empty overridable hook.
 */
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing
{
    public class PrimitiveDefaultsUiBase : UserControl
    {
        public virtual void UiInitialized()
        {
        }
    }
}
