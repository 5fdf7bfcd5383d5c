using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Linq
{
	/// <summary>
	/// Extensions for <see cref="IQueryable{T}"/> targeting Core or legacy LINQ providers
	/// without existing async extensions.  The extension methods in this class
	/// provide async versions of the standard synchronous LINQ methods that execute queries.
	/// They use an <see cref="IQueryable{T}.Provider"/> that also implements
	/// <see cref="IAsyncQueryProvider" /> when available. If it isn't, then the query
	/// is enumerated on a thread-pool task.
	/// </summary>
	public static class QueryableAsync
	{
        /// <summary>
        /// Asynchronously creates a <see cref="List{T}" /> from an <see cref="IQueryable{T}" />
        /// by enumerating it asynchronously.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of <paramref name="source" />.</typeparam>
        /// <param name="source">An <see cref="T:System.Linq.IQueryable`1" /> to create a list from.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        /// A task that represents the asynchronous operation.
        /// The task result contains a <see cref="List{T}" /> that contains elements from the input sequence.
        /// </returns>
        public static Task<List<TSource>> ToListAsync<TSource>(
			this IQueryable<TSource> source, CancellationToken cancellationToken = default(CancellationToken)) {

            // The provider's own async execution is used when present; otherwise the query is
            // enumerated synchronously on a thread-pool task.
            var asyncProvider = source.Provider as IAsyncQueryProvider;
 
            if (asyncProvider != null)
            {
                // The lambda is never invoked; it only names the IEnumerable overload so its
                // MethodInfo can be placed in a call expression the provider can recognise and
                // translate.
                Expression<Action> lambda = () => ToListAsync((IEnumerable<TSource>)source, cancellationToken);
                var method = lambda.GetMethodInfoFromLambda();

                // The call passes the query's expression tree as the source argument, so the
                // provider sees the whole query rather than an already materialised sequence.
                return
                    asyncProvider.ExecuteAsync<List<TSource>>(
                        Expression.Call(null, method, source.Expression, Expression.Constant(cancellationToken)), 
                        cancellationToken);
            }
 
			// The cast selects the IEnumerable overload; without it the call would resolve to this
			// method and recurse forever.
			return ToListAsync((IEnumerable<TSource>)source, cancellationToken);
        }

        /// <summary>
        /// Asynchronously creates a <see cref="List{T}" /> from an <see cref="IEnumerable{T}" />
        /// by enumerating it asynchronously.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of <paramref name="source" />.</typeparam>
        /// <param name="source">An <see cref="T:System.Linq.IEnumerable`1" /> to create a list from.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        /// A task that represents the asynchronous operation.
        /// The task result contains a <see cref="List{T}" /> that contains elements from the input sequence.
        /// </returns>
        public static Task<List<TSource>> ToListAsync<TSource>(
			this IEnumerable<TSource> source, CancellationToken cancellationToken = default(CancellationToken)) {
			// The token only stops the task from starting; once ToList runs, enumeration is not
			// cancelled. Exceptions from enumeration surface through the returned task.
			return Task.Run(() => source.ToList(), cancellationToken);
		}

        /// <summary> 
        /// Asynchronously creates a <see cref="Dictionary{TKey,TValue}" /> from an <see cref="IQueryable{T}" />
        /// according to specified key selector and element selector functions
        /// by enumerating it asynchronously.
        /// </summary> 
        /// <returns>
        /// A task that represents the asynchronous operation.
        /// The task result contains a Dictionary{TKey,TElement} that contains selected values mapped to their keys from input sequence.
        /// </returns>
        public static Task<Dictionary<TKey, TElement>> ToDictionaryAsync<TSource, TKey, TElement>(
			this IQueryable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector, CancellationToken cancellationToken = default(CancellationToken)) {

            var asyncProvider = source.Provider as IAsyncQueryProvider;
 
            if (asyncProvider != null)
            {
                // The selectors are delegates, so they go into the call as constants; a provider
                // that translates to a remote query generally cannot translate them and must run
                // them locally.
                Expression<Action> lambda = () => ToDictionaryAsync((IEnumerable<TSource>)source, keySelector, elementSelector, cancellationToken);
                var method = lambda.GetMethodInfoFromLambda();

                return
                    asyncProvider.ExecuteAsync<Dictionary<TKey, TElement>>(
                        Expression.Call(
                            null, 
                            method, 
                            source.Expression, 
                            Expression.Constant(keySelector), 
                            Expression.Constant(elementSelector), 
                            Expression.Constant(cancellationToken)), 
                        cancellationToken);
            }
 
			// Cast is required to reach the IEnumerable overload rather than recursing into this
			// one.
			return ToDictionaryAsync((IEnumerable<TSource>)source, keySelector, elementSelector, cancellationToken);
        }

        /// <summary> 
        /// Asynchronously creates a <see cref="Dictionary{TKey,TValue}" /> from an <see cref="IEnumerable{T}" />
        /// according to specified key selector and element selector functions 
        /// by enumerating it asynchronously.
        /// </summary> 
        /// <returns>
        /// A task that represents the asynchronous operation.
        /// The task result contains a Dictionary{TKey,TElement} that contains selected values mapped to their keys from input sequence.
        /// </returns>
        public static Task<Dictionary<TKey, TElement>> ToDictionaryAsync<TSource, TKey, TElement>(
			this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector, CancellationToken cancellationToken = default(CancellationToken)) {
			// Duplicate keys or a null key make ToDictionary throw, and the exception is carried
			// by the returned task. The token is only observed before the task starts.
			return Task.Run(() => source.ToDictionary(keySelector,elementSelector), cancellationToken);
		}

        /// <summary>
        ///     Asynchronously returns the first element of a sequence.
        /// </summary>
        /// <typeparam name="TSource">
        ///     The type of the elements of <paramref name="source" />.
        /// </typeparam>
        /// <param name="source">The <see cref="T:System.Linq.IQueryable`1" /> to return the first element of.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        ///     A task that represents the asynchronous operation.
        ///     The task result contains first element of the input sequence.
        /// </returns>
        public static Task<TSource> FirstAsync<TSource>(
            this IQueryable<TSource> source, CancellationToken cancellationToken = default(CancellationToken))
        {
            var asyncProvider = source.Provider as IAsyncQueryProvider;

            if (asyncProvider != null)
            {
                // Used only to obtain the MethodInfo of the IEnumerable overload for the
                // provider's call expression.
                Expression<Action> lambda = () => FirstAsync((IEnumerable<TSource>)source, cancellationToken);
                var method = lambda.GetMethodInfoFromLambda();

                return
                    asyncProvider.ExecuteAsync<TSource>(
                        Expression.Call(null, method, source.Expression, Expression.Constant(cancellationToken)), cancellationToken);
            }

            // Without the cast this call would bind to this same method and never terminate.
            return FirstAsync((IEnumerable<TSource>)source, cancellationToken);
        }

        /// <summary>
        ///     Asynchronously returns the first element of a sequence.
        /// </summary>
        /// <typeparam name="TSource">
        ///     The type of the elements of <paramref name="source" />.
        /// </typeparam>
        /// <param name="source">The <see cref="T:System.Collections.Generic.IEnumerable`1" /> to return the first element of.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        ///     A task that represents the asynchronous operation.
        ///     The task result contains first element of the input sequence.
        /// </returns>
        public static Task<TSource> FirstAsync<TSource>(
            this IEnumerable<TSource> source, CancellationToken cancellationToken = default(CancellationToken))
        {
            // An empty sequence makes First throw InvalidOperationException, which is delivered
            // through the faulted task rather than thrown here.
            return Task.Run(() => source.First(), cancellationToken);
        }
        
        /// <summary>
        ///     Asynchronously returns the first element of a sequence.
        /// </summary>
        /// <typeparam name="TSource">
        ///     The type of the elements of <paramref name="source" />.
        /// </typeparam>
        /// <param name="source">The <see cref="T:System.Linq.IQueryable`1" /> to return the first element of.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        ///     A task that represents the asynchronous operation.
        ///     The task result contains default value of <typeparamref name="TSource"/> when the sequence contains no elements; otherwise, first element of the input sequence.
        /// </returns>
        public static Task<TSource> FirstOrDefaultAsync<TSource>(
            this IQueryable<TSource> source, CancellationToken cancellationToken = default(CancellationToken))
        {
            var asyncProvider = source.Provider as IAsyncQueryProvider;

            if (asyncProvider != null)
            {
                // Used only to obtain the MethodInfo of the IEnumerable overload; the lambda
                // itself is not run.
                Expression<Action> lambda = () => FirstOrDefaultAsync((IEnumerable<TSource>)source, cancellationToken);
                var method = lambda.GetMethodInfoFromLambda();

                return
                    asyncProvider.ExecuteAsync<TSource>(
                        Expression.Call(null, method, source.Expression, Expression.Constant(cancellationToken)), cancellationToken);
            }

            // Cast forces the IEnumerable overload; without it the call recurses.
            return FirstOrDefaultAsync((IEnumerable<TSource>)source, cancellationToken);
        }

        /// <summary>
        ///     Asynchronously returns the first element of a sequence.
        /// </summary>
        /// <typeparam name="TSource">
        ///     The type of the elements of <paramref name="source" />.
        /// </typeparam>
        /// <param name="source">The <see cref="T:System.Collections.Generic.IEnumerable`1" /> to return the first element of.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        ///     A task that represents the asynchronous operation.
        ///     The task result contains default value of <typeparamref name="TSource"/> when the sequence contains no elements; otherwise, first element of the input sequence.
        /// </returns>
        public static Task<TSource> FirstOrDefaultAsync<TSource>(
            this IEnumerable<TSource> source, CancellationToken cancellationToken = default(CancellationToken))
        {
            // An empty sequence gives default(TSource), e.g. null for reference types or 0 for
            // int.
            return Task.Run(() => source.FirstOrDefault(), cancellationToken);
        }
        
        /// <summary>
        ///     Asynchronously returns the number of elements in a sequence.
        /// </summary>
        /// <typeparam name="TSource">
        ///     The type of the elements of <paramref name="source" />.
        /// </typeparam>
        /// <param name="source">The <see cref="T:System.Linq.IQueryable`1" /> to be counted.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        ///     A task that represents the asynchronous operation.
        ///     The task result contains the number of elements in the input sequence.
        /// </returns>
        public static Task<int> CountAsync<TSource>(
            this IQueryable<TSource> source, CancellationToken cancellationToken = default(CancellationToken))
        {
            var asyncProvider = source.Provider as IAsyncQueryProvider;

            if (asyncProvider != null)
            {
                // Used only to obtain the MethodInfo of the IEnumerable overload; the lambda
                // itself is not run.
                Expression<Action> lambda = () => CountAsync((IEnumerable<TSource>)source, cancellationToken);
                var method = lambda.GetMethodInfoFromLambda();

                return
                    asyncProvider.ExecuteAsync<int>(
                        Expression.Call(null, method, source.Expression, Expression.Constant(cancellationToken)), cancellationToken);
            }

            // Cast forces the IEnumerable overload; without it the call recurses.
            return CountAsync((IEnumerable<TSource>)source, cancellationToken);
            
        }
        
        /// <summary>
        ///     Asynchronously returns the number of elements in a sequence.
        /// </summary>
        /// <typeparam name="TSource">
        ///     The type of the elements of <paramref name="source" />.
        /// </typeparam>
        /// <param name="source">The <see cref="T:System.Collections.Generic.IEnumerable`1" /> to be counted.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" /> to observe while waiting for the task to complete.</param>
        /// <returns>
        ///     A task that represents the asynchronous operation.
        ///     The task result contains the number of elements in the input sequence.
        /// </returns>
        public static Task<int> CountAsync<TSource>(
            this IEnumerable<TSource> source, CancellationToken cancellationToken = default(CancellationToken))
        {
			// Count can overflow past int.MaxValue and throw OverflowException, which surfaces
			// through the task. The token only prevents the task from starting.
			return Task.Run(() => source.Count(), cancellationToken);
        }
	}
}
