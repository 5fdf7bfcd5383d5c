using System.Linq;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_3DMovieIterator interface represents a 3D movie iterator for
    /// the 3DPCBMovieManager object.
    ///
    /// </summary>
    public static class IPCB_3DMovieIteratorHelper
    {
        /// <summary>
        /// Gets the current IPCB_3DMovie object from the movie iterator.
        /// </summary>
        public static IPCB_3DMovie GetCurrent(this IPCB_3DMovieIterator pcb_3dmovieiteratorIntf)
        {
            // Null if the current item is not an IPCB_3DMovie.
            return pcb_3dmovieiteratorIntf.Internal_GetCurrent() as IPCB_3DMovie;
        }
    }
}
