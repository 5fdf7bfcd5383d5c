/*
 * Extends the read-only repository with asynchronous create, update, patch and delete operations,
 * each with a single and a batch form and an optional cancellation token. Create and CreateMany
 * hand items back, while update, patch and delete complete with no result. Patch and delete work
 * from keys, whereas create and update take whole items.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface
        IRepository<TKey, TItem> : IReadOnlyRepository<TKey, TItem>
    {
        Task<TItem> Create(
            TItem item,
            CancellationToken cancellationToken = default(CancellationToken));

        Task<IEnumerable<TItem>> CreateMany(
            IEnumerable<TItem> items,
            CancellationToken cancellationToken = default(CancellationToken));

        Task Update(
            TItem item,
            CancellationToken cancellationToken = default(CancellationToken));

        Task UpdateMany(
            IEnumerable<TItem> items,
            CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The patcher returns nothing, so any change it makes has to be made on the item it
        /// receives.
        /// </summary>
        Task Patch(
            TKey key,
            System.Action<TItem> patcher,
            CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Here the patcher also receives the key, so one delegate can treat each item of the batch
        /// according to its key.
        /// </summary>
        Task PatchMany(
            IEnumerable<TKey> keys,
            System.Action<TKey, TItem> patcher,
            CancellationToken cancellationToken = default(CancellationToken));

        Task Delete(
            TKey key,
            CancellationToken cancellationToken = default(CancellationToken));

        Task DeleteMany(
            IEnumerable<TKey> keys,
            CancellationToken cancellationToken = default(CancellationToken));
    }
}
