/*
 * Returns the movie at a movie iterator's current position, or null when the underlying object is
 * not an IPCB_3DMovie.
 */
namespace PCB {
    public static class IPCB_3DMovieIteratorHelper {
        public static PCB.IPCB_3DMovie GetCurrent(this PCB.IPCB_3DMovieIterator pcb_3dmovieiteratorIntf) {
            object vCurrent = pcb_3dmovieiteratorIntf.Internal_GetCurrent();
            return vCurrent as PCB.IPCB_3DMovie;
        }
    } // IPCB_3DMovieIteratorHelper
} // namespace
