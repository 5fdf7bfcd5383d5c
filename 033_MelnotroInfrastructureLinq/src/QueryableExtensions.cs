/*
 * Runs an expression synchronously against a queryable's provider by calling that provider's
 * generic Execute, closed over a run-time result type. When targetSource is given, the expression
 * first passes through ConstRewriter.Rewrite and then runs on the target's provider.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Linq
{
    public static class QueryableExtensions
    {
        public static object Execute<T>(this IQueryable<T> source, Expression expression, Type resultType, IQueryable<T> targetSource = null)
        {
            if (targetSource != null)
            {
                expression = ConstRewriter.Rewrite(expression, source, targetSource, typeof (IQueryable<T>));
                source = targetSource;
            }

            return typeof (IQueryProvider)
                .MakeGenericMethod(nameof(IQueryProvider.Execute), 1, resultType)
                .Invoke(source.Provider, new object[] { expression });
        }
    }
}
