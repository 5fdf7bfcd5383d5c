using System.Windows.Forms;

namespace DXP
{
    /// <summary>
    /// UpdateStatusBarImpl does nothing unless a derived class overrides it.
    /// </summary>
    public class ServerEditorForm : ServerViewForm
    {
        //  Overridable methods to be implemented in the derived classes
        //

        //  update the status bar
        public virtual void UpdateStatusBarImpl()
        {
        }
    }
}
