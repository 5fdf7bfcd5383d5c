/*
 * A callback interface whose one StageCreated member hands the listener a tool id, stage name,
 * full file path and report extensions, all as strings.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IStageCreatedListener
    {
        [DispId(508637)]
        void StageCreated(
            string argToolId,
            string argStageName,
            string argStageFileFullPath,
            string argReportExts);
    }
    
}
