using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Linq
{
    /// <summary>
    /// Added for 013 (XLib serializers): runs a query through its provider's async execution
    /// (<see cref="QueryableAsync.ToListAsync{TSource}(IQueryable{TSource}, CancellationToken)"/>) and
    /// hands the results out as an async sequence, and walks an async sequence with a plain action.
    /// </summary>
    public static class AsyncEnumerableExtensions
    {
        public static async IAsyncEnumerable<TSource> ToAsyncEnumerableAsync<TSource>(this IQueryable<TSource> source)
        {
            var items = await source.ToListAsync();
            foreach (var item in items)
            {
                yield return item;
            }
        }

        public static async Task ForEachAsync<TSource>(this IAsyncEnumerable<TSource> source, Action<TSource> action,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var enumerator = source.GetAsyncEnumerator(cancellationToken);
            try
            {
                while (await enumerator.MoveNextAsync())
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    action(enumerator.Current);
                }
            }
            finally
            {
                await enumerator.DisposeAsync();
            }
        }
    }
}
