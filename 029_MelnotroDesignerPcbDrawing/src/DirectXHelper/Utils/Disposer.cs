/*
 * Disposes a resource and sets the caller's variable to null through ref; a null resource is
 * ignored.
 */
using System;

namespace DirectXHelper.Utils
{
    public static class Disposer
    {
        public static void RemoveAndDispose<T>(ref T resource) where T : class, IDisposable
        {
            if (resource == null) return;
            resource.Dispose();
            resource = null;
        }
    }
}
