/*
 * Describes a collection of values, each reachable by a key that KeyGetter derives from the value.
 * It offers key lookup, add-or-replace, removal by key, and a read-only dictionary view of the
 * same contents.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Collections
{
  public interface IHashedCollection<TKey, TValue> : ICollection<TValue>
  {
    Func<TValue, TKey> KeyGetter { get; }

    bool ContainsKey(TKey key);

    TValue GetByKey(TKey key);
    bool TryGetByKey(TKey key, out TValue item);

    bool AddOrReplace(TValue item);

    bool RemoveByKey(TKey key);

    IReadOnlyDictionary<TKey, TValue> Dictionary { get; }
  }
}
