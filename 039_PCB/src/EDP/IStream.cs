/*
 * Declares a dispatch form of the COM stream calls on top of ISequentialStream. The ids here are
 * written in decimal, and results such as a clone, a new seek position and the read and written
 * counts come back through out parameters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace EDP
{
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IStream : ISequentialStream
    {
        [DispId(501722)]
        int
            Commit(int arggrfCommitFlags);

        [DispId(501723)]
        int
            Revert();

        [DispId(501724)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            Clone(out IStream argstm);

        /// <summary>
        /// Offsets and sizes use long, so positions beyond the 32-bit range can be expressed. Seek
        /// returns the new position through its out parameter, separately from its int return
        /// value.
        /// </summary>
        [DispId(508536)]
        int
            Seek(long argdlibMove, int argdwOrigin, out long arglibNewPosition);

        [DispId(508537)]
        int
            SetSize(long arglibNewSize);

        [DispId(508538)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            CopyTo(object argstm, long argcb, out long argcbRead, out long argcbWritten);

        [DispId(508539)]
        int
            LockRegion(long arglibOffset, long argcb, int argdwLockType);

        [DispId(508540)]
        int
            UnlockRegion(long arglibOffset, long argcb, int argdwLockType);
    }
}
