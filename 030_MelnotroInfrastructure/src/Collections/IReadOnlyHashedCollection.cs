/*
 * Read-only form of the keyed collection. It keeps the key lookups and the dictionary view but has
 * no KeyGetter, adding or removal.
 */
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Collections
{
  public interface IReadOnlyHashedCollection<TKey, TValue> : IReadOnlyCollection<TValue>
  {
    bool ContainsKey(TKey key);

    TValue GetByKey(TKey key);
    bool TryGetByKey(TKey key, out TValue item);

    IReadOnlyDictionary<TKey, TValue> Dictionary { get; }
  }
}
