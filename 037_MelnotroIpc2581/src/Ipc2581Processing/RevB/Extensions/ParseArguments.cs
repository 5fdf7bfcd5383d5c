/*
 * Carries the shared state of one parse run: the output document being built, a flag passed in at
 * construction, a polyline counter and caches kept per owner.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System;
    using System.Collections.Generic;
    using Data;

    public class ParseArguments
    {
        private int polylineIndex;
        private readonly Dictionary<object, object> caches = new Dictionary<object, object>();

        public ParseArguments(IPC2581Type ipc2581Type, bool isWiseSupport)
        {
            IPC2581Type = ipc2581Type;
            polylineIndex = 0;
            IsWiseSupport = isWiseSupport;
        }

        public IPC2581Type IPC2581Type { get; private set; }

        /// <summary>
        /// Each cache is keyed by its owner and created on first request. An owner must always be
        /// asked with the same type arguments, because the as cast returns null for a dictionary of
        /// other types.
        /// </summary>
        public Dictionary<TKey, TValue> GetCache<TKey, TValue>(object owner)
        {
            if(!caches.TryGetValue(owner, out object cache))
            {
                Type dictionaryGenericType = typeof(Dictionary<,>);
                Type dictionaryCurrentType = dictionaryGenericType.MakeGenericType(typeof(TKey), typeof(TValue));
                cache = Activator.CreateInstance(dictionaryCurrentType);
                caches.Add(owner, cache);
            }

            return cache as Dictionary<TKey, TValue>;
        }

        /// <summary>
        /// Pre-increment makes the first call return 1, the next return 2, and so on.
        /// </summary>
        public int GetIncrementedPolylineIndex()
        {
            return ++polylineIndex;
        }

        public bool IsWiseSupport { get; private set; }
    }
}
