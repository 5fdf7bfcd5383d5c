using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tools
{
    /// <summary>
    /// Converts a bitmap to the OLE picture (IPictureDisp) the host's button definitions take as icons,
    /// through the WinForms ActiveX host's protected converter.
    /// </summary>
    internal sealed class PictureDispConverter : AxHost
    {
        private PictureDispConverter() : base(string.Empty)
        {
        }

        public static object ToIPictureDisp(Image image)
        {
            return GetIPictureDispFromPicture(image);
        }
    }
}
