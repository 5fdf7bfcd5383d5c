// Plain stand-in for the DevExpress control library (DevExpress.XtraEditors.XtraForm), which no
// registry serves. The skinned form is a plain WinForms form here; only the members the parts call.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        /// <summary>
        /// The form's appearance settings (which of them the form uses, e.g. its font).
        /// </summary>
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
