/*
 * Wraps an async sequence so that each enumeration opens its own enumerator over the source,
 * passing the caller's cancellation token through. Each MoveNextAsync pulls one source item and
 * maps it then, so the mapper never runs ahead of the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Linq
{
    /// <summary>
    /// Presents an async sequence of inner items as a sequence of outer items; each item is mapped
    /// when the caller moves to it, and onDispose runs when the caller disposes the enumerator.
    /// </summary>
    public class AsyncEnumerableMapperAdapter<TIn, TOut> : IAsyncEnumerable<TOut>
    {
        private readonly IAsyncEnumerable<TIn> source;
        private readonly Func<TIn, TOut> mapper;
        /// <summary>
        /// May be null; disposing then only disposes the source enumerator.
        /// </summary>
        private readonly Action onDispose;

        public AsyncEnumerableMapperAdapter(IAsyncEnumerable<TIn> source, Func<TIn, TOut> mapper, Action onDispose = null)
        {
            this.source = source;
            this.mapper = mapper;
            this.onDispose = onDispose;
        }

        public IAsyncEnumerator<TOut> GetAsyncEnumerator(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Each call opens a new source enumerator, so enumerating twice reads the source twice
            // and fires onDispose for each.
            return new Enumerator(source.GetAsyncEnumerator(cancellationToken), mapper, onDispose);
        }

        private class Enumerator : IAsyncEnumerator<TOut>
        {
            private readonly IAsyncEnumerator<TIn> inner;
            private readonly Func<TIn, TOut> mapper;
            private readonly Action onDispose;

            public Enumerator(IAsyncEnumerator<TIn> inner, Func<TIn, TOut> mapper, Action onDispose)
            {
                this.inner = inner;
                this.mapper = mapper;
                this.onDispose = onDispose;
            }

            public TOut Current { get; private set; }

            public async ValueTask<bool> MoveNextAsync()
            {
                if (!await inner.MoveNextAsync())
                {
                    // Reset to default at the end, so no stale mapped item stays visible after
                    // false.
                    Current = default(TOut);
                    return false;
                }
                // An exception from mapper leaves MoveNextAsync and keeps Current at the previous
                // item.
                Current = mapper(inner.Current);
                return true;
            }

            public async ValueTask DisposeAsync()
            {
                try
                {
                    await inner.DisposeAsync();
                }
                finally
                {
                    // Runs even when disposing the source enumerator throws.
                    onDispose?.Invoke();
                }
            }
        }
    }
}
