/*
 * Forwards each count, index and key lookup to the wrapped hashed list and returns items as their
 * base type TExternal, so every conversion is an upcast that cannot fail. Its Dictionary view is a
 * generalized dictionary adapter over the list's Dictionary, and both views read the same live
 * data.
 */
using System.Collections;
using System.Collections.Generic;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Read-only view of a hashed list that exposes the items as their base type TExternal. Nothing is copied.
    /// </summary>
    internal class GeneralizedReadOnlyHashedListAdapter<TKey, TInternal, TExternal> : IReadOnlyHashedList<TKey, TExternal> where TInternal : TExternal
    {
        private readonly IReadOnlyHashedList<TKey, TInternal> hashedList;

        private readonly IReadOnlyDictionary<TKey, TExternal> dictionaryAdapter;

        public GeneralizedReadOnlyHashedListAdapter(IReadOnlyHashedList<TKey, TInternal> hashedList)
        {
            this.hashedList = hashedList;
            // Created once, so Dictionary returns the same instance each time while still showing
            // later changes to the list.
            this.dictionaryAdapter = hashedList.Dictionary.AsGeneralizedReadOnlyDictionary<TKey, TInternal, TExternal>();
        }

        public int Count => hashedList.Count;

        public TExternal this[int index] => hashedList[index];

        public int IndexByKey(TKey key) => hashedList.IndexByKey(key);

        public bool ContainsKey(TKey key) => hashedList.ContainsKey(key);

        public TExternal GetByKey(TKey key) => hashedList.GetByKey(key);

        public bool TryGetByKey(TKey key, out TExternal value)
        {
            var result = hashedList.TryGetByKey(key, out var item);
            // On a miss no conversion is done and the caller gets default(TExternal).
            value = result ? (TExternal)(object)item : default(TExternal);
            return result;
        }

        public IReadOnlyDictionary<TKey, TExternal> Dictionary => dictionaryAdapter;

        public IEnumerator<TExternal> GetEnumerator()
        {
            // The cast goes through object but, since TInternal derives from TExternal, it always
            // succeeds.
            foreach (var item in hashedList)
                yield return (TExternal)(object)item;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
