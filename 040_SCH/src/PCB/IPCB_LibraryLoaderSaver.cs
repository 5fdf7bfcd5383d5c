using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    // Generic IDispatch Interface - Base ID 506156
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LibraryLoaderSaver
    {
        /// <summary>
        ///  Loads library contents from file.
        /// </summary>
        [DispId(506156)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool LoadFromFile(
            object argPCBLibrary,
            string argFilename);

        /// <summary>
        ///  Saves library contents to file.
        /// </summary>
        [DispId(506157)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool SaveToFile(
            object argPCBLibrary,
            string argFilename);
    }
}
