/*
 * Gives typed access to a PCB library's components, board and helper objects. Components cross as
 * object and results are narrowed with as, so an unexpected type comes back as null. The iterator
 * and loader-saver come from Create methods and are released through the matching Destroy methods,
 * which take the variable by ref and write back whatever the library leaves in it.
 */
using PCB;

namespace PCB
{
    public static class IPCB_LibraryHelper
    {
        public static IPCB_LibComponent GetState_CurrentComponent(this IPCB_Library pcb_libraryIntf)
        {
            return pcb_libraryIntf.Internal_GetState_CurrentComponent() as IPCB_LibComponent;
        }

        public static void SetState_CurrentComponent(this IPCB_Library pcb_libraryIntf, IPCB_LibComponent argComponent)
        {
            object argComponentAsIntf = (object)argComponent;
            pcb_libraryIntf.SetState_CurrentComponent(argComponentAsIntf);
        }

        public static IPCB_Board GetState_Board(this IPCB_Library pcb_libraryIntf)
        {
            return pcb_libraryIntf.Internal_GetState_Board() as IPCB_Board;
        }

        /// <summary>
        /// The bool from the library is returned as is; this helper does no duplicate or membership
        /// check of its own.
        /// </summary>
        public static bool RegisterComponent(this IPCB_Library pcb_libraryIntf, IPCB_LibComponent argComponent)
        {
            object argComponentAsIntf = (object)argComponent;
            return pcb_libraryIntf.RegisterComponent(argComponentAsIntf);
        }
        public static bool DeRegisterComponent(this IPCB_Library pcb_libraryIntf, IPCB_LibComponent argComponent)
        {
            object argComponentAsIntf = (object)argComponent;
            return pcb_libraryIntf.DeRegisterComponent(argComponentAsIntf);
        }
        public static IPCB_LibComponent CreateNewComponent(this IPCB_Library pcb_libraryIntf)
        {
            return pcb_libraryIntf.Internal_CreateNewComponent() as IPCB_LibComponent;
        }
        /// <summary>
        /// The name string is passed unchanged; a result that is not an IPCB_LibComponent,
        /// including null, becomes null.
        /// </summary>
        public static IPCB_LibComponent GetComponentByName(this IPCB_Library pcb_libraryIntf, string argCompName)
        {
            return pcb_libraryIntf.Internal_GetComponentByName(argCompName) as IPCB_LibComponent;
        }
        public static IPCB_LibraryIterator LibraryIterator_Create(this IPCB_Library pcb_libraryIntf)
        {
            return pcb_libraryIntf.Internal_LibraryIterator_Create() as IPCB_LibraryIterator;
        }
        public static IPCB_LibraryLoaderSaver LibraryLoaderSaver_Create(this IPCB_Library pcb_libraryIntf)
        {
            return pcb_libraryIntf.Internal_LibraryLoaderSaver_Create() as IPCB_LibraryLoaderSaver;
        }
        /// <summary>
        /// argI reaches the library unchecked, so valid index bounds are decided by the library.
        /// </summary>
        public static IPCB_LibComponent GetComponent(this IPCB_Library pcb_libraryIntf, int argI)
        {
            return pcb_libraryIntf.Internal_GetComponent(argI) as IPCB_LibComponent;
        }
        /// <summary>
        /// Unlike CreateNewComponent, this variant supplies a name up front.
        /// </summary>
        public static IPCB_LibComponent AddComponent(this IPCB_Library pcb_libraryIntf, string argName)
        {
            return pcb_libraryIntf.Internal_AddComponent(argName) as IPCB_LibComponent;
        }
        /// <summary>
        /// Passes the component by ref so the library can replace or clear the reference.
        /// </summary>
        public static void RemoveComponent(this IPCB_Library pcb_libraryIntf, ref IPCB_LibComponent argComponent)
        {
            object argComponentAsIntf = (object)argComponent;
            pcb_libraryIntf.RemoveComponent(ref argComponentAsIntf);
            // Writes back the possibly changed reference: if the library sets it to null, the
            // caller's variable becomes null, and a value that is not an IPCB_LibComponent also
            // becomes null.
            argComponent = argComponentAsIntf as IPCB_LibComponent;
        }
        /// <summary>
        /// Call with the iterator obtained from LibraryIterator_Create; the same ref write-back
        /// applies as in RemoveComponent.
        /// </summary>
        public static void LibraryIterator_Destroy(this IPCB_Library pcb_libraryIntf, ref IPCB_LibraryIterator argIterator)
        {
            object argIteratorAsIntf = (object)argIterator;
            pcb_libraryIntf.LibraryIterator_Destroy(ref argIteratorAsIntf);
            argIterator = argIteratorAsIntf as IPCB_LibraryIterator;
        }
        /// <summary>
        /// Releases a loader-saver obtained from LibraryLoaderSaver_Create, with the same ref
        /// write-back.
        /// </summary>
        public static void LibraryLoaderSaver_Destroy(this IPCB_Library pcb_libraryIntf, ref IPCB_LibraryLoaderSaver argLoaderSaver)
        {
            object argLoaderSaverAsIntf = (object)argLoaderSaver;
            pcb_libraryIntf.LibraryLoaderSaver_Destroy(ref argLoaderSaverAsIntf);
            argLoaderSaver = argLoaderSaverAsIntf as IPCB_LibraryLoaderSaver;
        }
    }
}
