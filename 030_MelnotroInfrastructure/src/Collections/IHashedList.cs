/*
 * Adds list order to a keyed collection, so a key can also give its position.
 */
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Collections
{
  public interface IHashedList<TKey, TValue> : IList<TValue>, IHashedCollection<TKey, TValue>
  {
    int IndexByKey(TKey key);
  }
}
