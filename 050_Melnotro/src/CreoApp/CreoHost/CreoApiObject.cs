using System;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Base of the managed wrappers over handles of the host library: holds the native handle and
    /// the native function that releases it. Dispose (or the finalizer) calls that function once.
    /// </summary>
    public class CreoApiObject : IDisposable
    {
        /// <summary>
        /// Native release routine of a handle (the wrappers' *_Free / *_delete entry points).
        /// </summary>
        public delegate void FreeHandleDelegate(IntPtr handle);

        private readonly FreeHandleDelegate freeHandle;
        private bool disposed;

        protected CreoApiObject(IntPtr handle, FreeHandleDelegate freeHandle)
        {
            Handle = handle;
            this.freeHandle = freeHandle;
        }

        ~CreoApiObject()
        {
            Dispose(false);
        }

        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            disposed = true;
            // A zero handle was never allocated, so there is nothing to release.
            if (Handle != IntPtr.Zero && freeHandle != null)
            {
                freeHandle(Handle);
            }
            Handle = IntPtr.Zero;
        }
    }
}
