/*
 * Every member takes the project and the device as untyped object arguments, so a wrong argument
 * type surfaces only at run time inside the implementation. All four members are hidden from
 * IntelliSense by EditorBrowsable(Never) but stay callable through dispatch.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMemoryDownloader
    {
        [DispId(508794)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool DownloadProgramMemory(
            object argEmbeddedProject,
            object argNexusDevice);


        [DispId(508795)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool SetupProgramMemory(
            object argEmbeddedProject,
            object argNexusDevice);


        /// <summary>
        /// The date comes back as a double rather than a DateTime, so the caller must convert it.
        /// </summary>
        [DispId(508796)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        double GetNewestFileDateTime(
            object argEmbeddedProject);


        [DispId(508797)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool VerifyProgramMemory(
            object argEmbeddedProject,
            object argNexusDevice);

    }
}
