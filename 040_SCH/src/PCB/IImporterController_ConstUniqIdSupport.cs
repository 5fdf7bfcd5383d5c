/*
 * A separate dispatch interface, not derived from IImporterController, with one SetBaseFolder
 * member that takes a folder path string.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterController_ConstUniqIdSupport
    {
        [DispId(529207)]
        void SetBaseFolder(
            string argFolderPath);

    }
}
