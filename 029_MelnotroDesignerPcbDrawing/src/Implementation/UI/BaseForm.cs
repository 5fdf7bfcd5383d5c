using DevExpress.XtraEditors;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    /// <summary>
    /// Base of the plug-in's skinned WinForms dialogs (the layer information dialog of the layer
    /// stack legend). The control library that held it is not in the project; ApplyStyle gives the
    /// dialog the designer's look through <see cref="Style"/>: the current skin and simple editor borders.
    /// </summary>
    public class BaseForm : XtraForm
    {
        protected void ApplyStyle()
        {
            Style.ApplySkin(this);
            Style.ApplyToControls(this);
        }
    }
}
