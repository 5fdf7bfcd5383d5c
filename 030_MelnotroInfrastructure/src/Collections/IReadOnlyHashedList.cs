using System.Collections.Generic;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Read-only view of an ordered collection whose items are also reachable by key.
    /// </summary>
    public interface IReadOnlyHashedList<TKey, TValue> : IReadOnlyHashedCollection<TKey, TValue>, IReadOnlyList<TValue>
    {
        int IndexByKey(TKey key);
    }
}
