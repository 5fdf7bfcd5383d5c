/*
 * Holds one lazily created instance per type T, made with new T() on first read of Instance under
 * double-checked locking. Clear disposes it when it implements IDisposable and resets it, so the
 * next read creates a fresh one.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class Singleton<T> where T : class, new()
    {
        static readonly object sync = new object();

        static T result = null;

        public static T Instance
        {
            get
            {
                if (result == null)
                {
                    lock (sync)
                    {
                        if (result == null)
                        {
                            result = new T();
                        }
                    }
                }

                return result;
            }
        }
        public static void Clear()
        {
            if (result != null)
            {
                lock (sync)
                {
                    if (result != null)
                    {
                        if (result is IDisposable)
                        {
                            (result as IDisposable).Dispose();
                        }
                        result = default(T);
                    }
                }
            }
        }
    }
}
