/*
 * Declares access to an item's past revisions by key: one revision at a given change-set id, or a
 * sequence of revisions limited by an optional starting change-set id or date. Each query comes in
 * two overloads that differ only in how includes are given, either as lambda expressions or as
 * strings. Both kinds of limit default to null, so callers can leave them out.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IRepositoryHistory<TKey, TItem>
    {
        Task<Revision<TItem>> GetRevision(
            TKey key,
            int changeSetId,
            CancellationToken cancellationToken = default(CancellationToken),
            params Expression<Func<TItem, object>>[] includes);

        /// <summary>
        /// Because a params array must come last, the string-include overloads put includes before
        /// the optional parameters instead of after the cancellation token.
        /// </summary>
        Task<Revision<TItem>> GetRevision(
            TKey key,
            int changeSetId,
            IEnumerable<string> includes,
            CancellationToken cancellationToken = default(CancellationToken));

        Task<IEnumerable<Revision<TItem>>> GetHistory(
            TKey key,
            int? sinceChangeSetId = null,
            CancellationToken cancellationToken = default(CancellationToken),
            params Expression<Func<TItem, object>>[] includes);

        Task<IEnumerable<Revision<TItem>>> GetHistory(
            TKey key,
            IEnumerable<string> includes,
            int? sinceChangeSetId = null,
            CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a date rather than a change-set id as the starting point; a null sinceDate leaves
        /// the range unlimited.
        /// </summary>
        Task<IEnumerable<Revision<TItem>>> GetHistoryByDate(
            TKey key,
            DateTime? sinceDate = null,
            CancellationToken cancellationToken = default(CancellationToken),
            params Expression<Func<TItem, object>>[] includes);

        Task<IEnumerable<Revision<TItem>>> GetHistoryByDate(
            TKey key,
            IEnumerable<string> includes,
            DateTime? sinceDate = null,
            CancellationToken cancellationToken = default(CancellationToken));
    }
}
