/*
 * Declares read access to items keyed by TKey: a queryable Items view, single and batch lookups,
 * and a History view of past revisions.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IReadOnlyRepository<TKey, TItem>
    {
        IRepositoryQuery<TItem> Items { get; }

        Task<TItem> Get(
            TKey key,
            CancellationToken cancellationToken = default(CancellationToken),
            params Expression<System.Func<TItem, object>>[] includes);

        Task<IReadOnlyDictionary<TKey, TItem>> GetMany(
            TKey[] keys,
            CancellationToken cancellationToken = default(CancellationToken),
            params Expression<System.Func<TItem, object>>[] includes);

        /// <summary>
        /// Has the same array-of-expressions shape as the includes that Get and GetMany take, so it
        /// can be passed straight to them.
        /// </summary>
        Expression<System.Func<TItem, object>>[] AllDependants { get; }

        IRepositoryHistory<TKey, TItem> History { get; }
    }
}
