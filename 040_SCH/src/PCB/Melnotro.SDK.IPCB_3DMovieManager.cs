using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_3DMovieManager interface represents a 3D PCB movie manager.
    ///
    /// </summary>
    public static class IPCB_3DMovieManagerHelper
    {
        /// <summary>
        /// Returns an IPCB_3DMovieIterator iterator.
        /// </summary>
        public static IPCB_3DMovieIterator Get3DMovieIterator(this IPCB_3DMovieManager pcb_3dmoviemanagerIntf)
        {
            // A result that is not an IPCB_3DMovieIterator comes back as null.
            return pcb_3dmoviemanagerIntf.Internal_Get3DMovieIterator() as IPCB_3DMovieIterator;
        }

        /// <summary>
        /// Returns the IPCB_3DMovie object specified by the argId number. argId must be a number in the range of  1 to (count of 3D movies) .
        /// </summary>
        public static IPCB_3DMovie GetState_3DMovieById(this IPCB_3DMovieManager pcb_3dmoviemanagerIntf, System.Int32 argId)
        {
            // argId is 1-based and must not exceed the movie count; it is passed on unchecked.
            return pcb_3dmoviemanagerIntf.Internal_GetState_3DMovieById(argId) as IPCB_3DMovie;
        }

        /// <summary>
        /// Returns the IPCB_3DMovie object specified by the argName string.
        /// </summary>
        public static IPCB_3DMovie GetState_3DMovieByName(this IPCB_3DMovieManager pcb_3dmoviemanagerIntf, string argName)
        {
            // Null if no movie matches the name or the result is not an IPCB_3DMovie.
            return pcb_3dmoviemanagerIntf.Internal_GetState_3DMovieByName(argName) as IPCB_3DMovie;
        }
    }
}
