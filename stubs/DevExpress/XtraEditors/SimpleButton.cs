// Plain stand-in for the DevExpress control library (DevExpress.XtraEditors.SimpleButton), which no
// registry serves. A WinForms button with an image; only the members the parts call.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public DevExpress.Utils.DefaultBoolean ShowFocusRectangle { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
    }
}
