using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Linq
{
    /// <summary>
    /// Presents an async sequence of inner items as a sequence of outer items; each item is mapped
    /// when the caller moves to it.
    /// </summary>
    public class AsyncEnumerableMapperAdapter<TIn, TOut> : IAsyncEnumerable<TOut>
    {
        private readonly IAsyncEnumerable<TIn> source;
        private readonly Func<TIn, TOut> mapper;

        public AsyncEnumerableMapperAdapter(IAsyncEnumerable<TIn> source, Func<TIn, TOut> mapper)
        {
            this.source = source;
            this.mapper = mapper;
        }

        public IAsyncEnumerator<TOut> GetAsyncEnumerator(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The cancellation token goes straight to the source enumerator; this adapter never
            // checks it itself.
            return new Enumerator(source.GetAsyncEnumerator(cancellationToken), mapper);
        }

        private class Enumerator : IAsyncEnumerator<TOut>
        {
            private readonly IAsyncEnumerator<TIn> inner;
            private readonly Func<TIn, TOut> mapper;

            public Enumerator(IAsyncEnumerator<TIn> inner, Func<TIn, TOut> mapper)
            {
                this.inner = inner;
                this.mapper = mapper;
            }

            public TOut Current { get; private set; }

            public async ValueTask<bool> MoveNextAsync()
            {
                if (!await inner.MoveNextAsync())
                {
                    // Once the source is exhausted, Current goes back to default so the last
                    // mapped item is not left visible.
                    Current = default(TOut);
                    return false;
                }
                // The mapper runs once per move, not on each read of Current. An exception from
                // the mapper comes out of MoveNextAsync.
                Current = mapper(inner.Current);
                return true;
            }

            public ValueTask DisposeAsync()
            {
                // Disposing this enumerator disposes the source enumerator.
                return inner.DisposeAsync();
            }
        }
    }
}
