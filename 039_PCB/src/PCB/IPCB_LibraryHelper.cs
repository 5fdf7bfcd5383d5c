/*
 * Typed extension methods over IPCB_Library. They get and set the current component, reach the
 * library board, register, create, find, add and remove components, and create and destroy
 * iterators and loader-savers. Objects from the library are cast back with as, giving null on a
 * type mismatch. Create and Destroy methods come in pairs: the iterator or loader-saver from
 * LibraryIterator_Create or LibraryLoaderSaver_Create is handed back to the matching Destroy
 * method by ref.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_LibraryHelper
    {
        /// <summary>
        /// The currently active library component.
        /// </summary>
        /// <param name="pcb_libraryIntf"></param>
        /// <returns></returns>
        public static IPCB_LibComponent GetState_CurrentComponent(this IPCB_Library pcb_libraryIntf)
        {
            var impl = pcb_libraryIntf.Internal_GetState_CurrentComponent();
            // The current component is cast with as, so a non-IPCB_LibComponent object becomes
            // null.
            return impl as IPCB_LibComponent;
        }

        /// <summary>
        /// The currently active library component.
        /// </summary>
        /// <param name="pcb_libraryIntf"></param>
        /// <param name="argComponent"></param>
        public static void SetState_CurrentComponent(this IPCB_Library pcb_libraryIntf, IPCB_LibComponent argComponent)
        {
            var argi1 = (object) argComponent;
            // The component is passed as a plain object to become the library's current one.
            pcb_libraryIntf.SetState_CurrentComponent(argi1);
        }

        /// <summary>
        /// The main PCB of the library
        /// </summary>
        /// <param name="pcb_libraryIntf"></param>
        /// <returns></returns>
        public static IPCB_Board GetState_Board(this IPCB_Library pcb_libraryIntf)
        {
            var impl = pcb_libraryIntf.Internal_GetState_Board();
            // The library's board comes back as IPCB_Board, or null on a type mismatch.
            return impl as IPCB_Board;
        }

        /// <summary>
        /// Registers an new component on the library
        /// </summary>
        /// <param name="pcb_libraryIntf"></param>
        /// <param name="argComponent"></param>
        /// <returns></returns>
        public static bool RegisterComponent(this IPCB_Library pcb_libraryIntf, IPCB_LibComponent argComponent)
        {
            var argi1 = (object) argComponent;
            // The library's bool result is returned unchanged.
            bool retval_0 = pcb_libraryIntf.RegisterComponent(argi1);
            return retval_0;
        }

        /// <summary>
        /// Removes a component from the library
        /// </summary>
        /// <param name="pcb_libraryIntf"></param>
        /// <param name="argComponent"></param>
        /// <returns></returns>
        public static bool DeRegisterComponent(this IPCB_Library pcb_libraryIntf, IPCB_LibComponent argComponent)
        {
            var argi1 = (object) argComponent;
            // Like RegisterComponent, the component crosses as an object and the bool is passed
            // straight back.
            bool retval_0 = pcb_libraryIntf.DeRegisterComponent(argi1);
            return retval_0;
        }

        public static IPCB_LibComponent CreateNewComponent(this IPCB_Library pcb_libraryIntf)
        {
            // This method makes no RegisterComponent call of its own; it only returns what
            // Internal_CreateNewComponent gives.
            var impl = pcb_libraryIntf.Internal_CreateNewComponent();
            return impl as IPCB_LibComponent;
        }
        public static IPCB_LibComponent GetComponentByName(this IPCB_Library pcb_libraryIntf, string argCompName)
        {
            // The name is passed unchanged; the as cast yields null if the object is not an
            // IPCB_LibComponent.
            var impl = pcb_libraryIntf.Internal_GetComponentByName(argCompName);
            return impl as IPCB_LibComponent;
        }

        public static IPCB_LibraryIterator LibraryIterator_Create(this IPCB_Library pcb_libraryIntf)
        {
            // Pair this with LibraryIterator_Destroy once the iterator is no longer needed.
            var impl = pcb_libraryIntf.Internal_LibraryIterator_Create();
            return impl as IPCB_LibraryIterator;
        }

        public static IPCB_LibraryLoaderSaver LibraryLoaderSaver_Create(this IPCB_Library pcb_libraryIntf)
        {
            // Pair this with LibraryLoaderSaver_Destroy; the result is used by
            // IPCB_LibraryLoaderSaver's load and save methods.
            var impl = pcb_libraryIntf.Internal_LibraryLoaderSaver_Create();
            return impl as IPCB_LibraryLoaderSaver;
        }

        public static IPCB_LibComponent GetComponent(this IPCB_Library pcb_libraryIntf,  int argI)
        {
          // argI is passed unchanged as the index; this method adds no range check of its own.
          var impl = pcb_libraryIntf.Internal_GetComponent(argI);
          return impl as IPCB_LibComponent;
        }

        public static IPCB_LibComponent AddComponent(this IPCB_Library pcb_libraryIntf, string argName)
        {
          // The new component's name is forwarded as given, and the result is cast to
          // IPCB_LibComponent.
          var impl = pcb_libraryIntf.Internal_AddComponent(argName);
          return impl as IPCB_LibComponent;
        }

        public static void RemoveComponent(this IPCB_Library pcb_libraryIntf, ref IPCB_LibComponent argComponent)
        {
          // The reference is boxed into an object local, passed by ref, then copied back with as.
          // If the library replaces or clears it, the caller's variable sees the change; an object
          // of another type becomes null.
          var argi1 = (object) argComponent;
          pcb_libraryIntf.RemoveComponent(ref argi1);
          argComponent = argi1 as IPCB_LibComponent;
        }

        public static void LibraryIterator_Destroy(this IPCB_Library pcb_libraryIntf, ref IPCB_LibraryIterator argIterator)
        {
          // Same ref round trip as RemoveComponent, for an iterator from LibraryIterator_Create.
          var argi1 = (object) argIterator;
          pcb_libraryIntf.LibraryIterator_Destroy(ref argi1);
          argIterator = argi1 as IPCB_LibraryIterator;
        }

        public static void LibraryLoaderSaver_Destroy(this IPCB_Library pcb_libraryIntf, ref IPCB_LibraryLoaderSaver argLoaderSaver)
        {
          // Same ref round trip, for a loader-saver from LibraryLoaderSaver_Create.
          var argi1 = (object) argLoaderSaver;
          pcb_libraryIntf.LibraryLoaderSaver_Destroy(ref argi1);
          argLoaderSaver = argi1 as IPCB_LibraryLoaderSaver;
        }

        public static IPCB_ComponentUpdateOptions GlobalComponentUpdateOptions(this IPCB_Library pcb_libraryIntf)
        {
          // Returns the library's global update options as IPCB_ComponentUpdateOptions, or null on
          // a type mismatch.
          var impl = pcb_libraryIntf.Internal_GlobalComponentUpdateOptions();
          return impl as IPCB_ComponentUpdateOptions;
        }
    }
}
