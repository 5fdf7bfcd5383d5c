/*
 * A callback over late-bound COM dispatch that receives strings for a tool id, stage name, full
 * stage file path and report extensions when a stage is created. It returns nothing.
 */
namespace Embedded
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IStageCreatedListener
    {
        [System.Runtime.InteropServices.DispIdAttribute(508637)]
        void StageCreated(string argToolId, string argStageName, string argStageFileFullPath, string argReportExts);
    }
}
