using System.Windows.Forms;

namespace DXP
{
    /// <summary>
    /// Base of the framework's host-embedded forms (FormWithHelp, and through it ServerViewForm,
    /// ServerPanelForm, ServerEditorForm, ServerDialog). ExternalForm and the server views hold a
    /// BaseForm and use only the WinForms members of Form; no file declared it.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
