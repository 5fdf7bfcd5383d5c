/*
 * Extends IImporterController with ImportFileQuietly, which takes a file and a target folder and
 * returns a string, where ImportFile returns nothing.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterController_OrcadCIS : IImporterController
    {
        [DispId(507067)]
        string ImportFileQuietly(
            string argFilePath,
            string argTargetFolder);

    }
}
