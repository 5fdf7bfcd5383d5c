/*
 * Gives typed access to a 3D movie manager: an iterator over its movies, and lookup of one movie
 * by integer id or by name.
 */
namespace PCB {
    public static class IPCB_3DMovieManagerHelper {
        public static PCB.IPCB_3DMovieIterator Get3DMovieIterator(this PCB.IPCB_3DMovieManager pcb_3dmoviemanagerIntf) {
            object v3DMovieIterator = pcb_3dmoviemanagerIntf.Internal_Get3DMovieIterator();
            return v3DMovieIterator as PCB.IPCB_3DMovieIterator;
        }
        public static PCB.IPCB_3DMovie GetState_3DMovieById(this PCB.IPCB_3DMovieManager pcb_3dmoviemanagerIntf, int argId) {
            object v3DMovieById = pcb_3dmoviemanagerIntf.Internal_GetState_3DMovieById(argId);
            return v3DMovieById as PCB.IPCB_3DMovie;
        }
        /// <summary>
        /// The name goes to the manager unchanged. Any returned object that is not an IPCB_3DMovie,
        /// or null, comes back as null.
        /// </summary>
        public static PCB.IPCB_3DMovie GetState_3DMovieByName(this PCB.IPCB_3DMovieManager pcb_3dmoviemanagerIntf, string argName) {
            object v3DMovieByName = pcb_3dmoviemanagerIntf.Internal_GetState_3DMovieByName(argName);
            return v3DMovieByName as PCB.IPCB_3DMovie;
        }
    } // IPCB_3DMovieManagerHelper
} // namespace
