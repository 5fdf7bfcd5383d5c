/*
 * Loads a library from, or saves it to, a named file through a loader-saver obtained from the
 * library; the library crosses as object, the filename string is passed unchanged, and the
 * interface's bool result is returned as is.
 */
namespace PCB
{
    public static class IPCB_LibraryLoaderSaverHelper
    {

        public static bool LoadFromFile(this IPCB_LibraryLoaderSaver pcb_libraryloadersaverIntf, IPCB_Library argPCBLibrary, string argFilename)
        {
            object argPCBLibraryAsIntf = (object)argPCBLibrary;
            return pcb_libraryloadersaverIntf.LoadFromFile(argPCBLibraryAsIntf, argFilename);
        }

        public static bool SaveToFile(this IPCB_LibraryLoaderSaver pcb_libraryloadersaverIntf, IPCB_Library argPCBLibrary, string argFilename)
        {
            object argPCBLibraryAsIntf = (object)argPCBLibrary;
            return pcb_libraryloadersaverIntf.SaveToFile(argPCBLibraryAsIntf, argFilename);
        }
    }
}
