/*
 * Loads a PCB library from a file or saves one to a file through IPCB_LibraryLoaderSaver. The
 * library is passed as an object together with the file name, and the loader-saver's bool result
 * is returned unchanged. A loader-saver comes from IPCB_Library.LibraryLoaderSaver_Create.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_LibraryLoaderSaverHelper
    {
      public static bool LoadFromFile(this IPCB_LibraryLoaderSaver pcb_libraryloadersaverIntf, IPCB_Library argPCBLibrary, string argFilename)
      {
        var argi1 = (object) argPCBLibrary;
        bool retval_0 = pcb_libraryloadersaverIntf.LoadFromFile(argi1, argFilename);
        return retval_0;
      }

      public static bool SaveToFile(this IPCB_LibraryLoaderSaver pcb_libraryloadersaverIntf, IPCB_Library argPCBLibrary, string argFilename)
      {
        var argi1 = (object) argPCBLibrary;
        bool retval_0 = pcb_libraryloadersaverIntf.SaveToFile(argi1, argFilename);
        return retval_0;
      }

    }
}
