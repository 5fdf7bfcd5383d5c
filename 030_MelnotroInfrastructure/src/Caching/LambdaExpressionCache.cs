namespace Melnotro.Infrastructure.Caching
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Process-wide cache of compiled lambdas. Entries stored under a cacheKey are never removed, so every distinct
    /// cacheKey stays alive for the life of the AppDomain; entries keyed by expression live as long as the expression.
    /// </summary>
    public static class LambdaExpressionCache
    {
        private static readonly Dictionary<object, System.Delegate> delegateCache = new Dictionary<object, System.Delegate>();

        private static readonly ConditionalWeakTable<LambdaExpression, System.Delegate> expressionCache = new ConditionalWeakTable<LambdaExpression, System.Delegate>();

        public static System.Func<TParameter, TResult> GetDelegate<TParameter, TResult>(
            System.Linq.Expressions.Expression<System.Func<TParameter, TResult>> expression)
        {
            return (System.Func<TParameter, TResult>)GetDelegate(expression, null);
        }

        public static System.Delegate GetDelegate(System.Linq.Expressions.LambdaExpression expression, object cacheKey = null)
        {
            // Key is expression by default which might not behave as one would expect, so use cacheKey if provided.
            if (cacheKey == null)
            {
                return expressionCache.GetValue(expression, e => e.Compile());
            }

            System.Delegate result;

            // The lock is released before compiling, so two threads missing the same key may both
            // compile; the last write wins and both results work.
            lock (delegateCache)
            {
                delegateCache.TryGetValue(cacheKey, out result);
            }

            if (result != null)
            {
                return result;
            }

            // Compiling outside the lock keeps slow compilation from blocking other lookups.
            result = expression.Compile();

            lock (delegateCache)
            {
                delegateCache[cacheKey] = result;
            }

            return result;
        }
    }
}
