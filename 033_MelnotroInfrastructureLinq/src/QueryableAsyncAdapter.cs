/*
 * Wraps a pair of delegates, one that executes a query expression and one that enumerates it,
 * behind IQueryable, IQueryProvider and the async provider interface. A root adapter is its own
 * Source, and its expression is a constant node holding itself. Every query composed from it
 * through CreateQuery is a new generic adapter that keeps the same root Source, the same two
 * delegates and the query context, but carries the longer expression. Execution and enumeration
 * pass the root, the expression, the wanted type and the context to the delegates, so the delegate
 * owner decides how the expression runs. QueryableAsyncHelper runs an expression against any
 * provider asynchronously, choosing by reflection between the async interface, re-invoking static
 * async operator calls, and plain synchronous execution.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Linq
{
    #region Adaptors

    /// <summary>
    /// Adapts any pair of query and enumeration functions and exposes them in IQueryable interface.
    /// </summary>
    public abstract class QueryableAsyncAdapter : IQueryable, IQueryProvider, IAsyncQueryProvider, IQueryWithContext
    {
        /// <summary>
        /// Kept as a set so that repeated names passed to Include collapse into one entry.
        /// </summary>
        private readonly HashSet<string> includes = new HashSet<string>();

        /// <summary>
        /// Root constructor: Source is this adapter and the expression is a constant wrapping it,
        /// so any expression composed on this query starts from a constant node that is the same
        /// object the delegates receive as expressionSource.
        /// </summary>
        protected QueryableAsyncAdapter(
            ExecuteQueryDelegate executeQueryHandler,
            GetEnumeratorDelegate getEnumeratorHandler,
            Type elementType)
        {
            Source = this;
            ExecuteQueryHandler = executeQueryHandler;
            GetEnumeratorHandler = getEnumeratorHandler;
            ElementType = elementType;
            Expression = Expression.Constant(this);
        }

        /// <summary>
        /// The chained root constructor first sets Source and Expression to this new instance; both
        /// are then overwritten with the given root and the composed expression, so queries built
        /// by CreateQuery keep the first adapter of the chain as Source.
        /// </summary>
        protected QueryableAsyncAdapter(
            QueryableAsyncAdapter source,
            ExecuteQueryDelegate queryHandler,
            GetEnumeratorDelegate enumeratorHandler,
            Type elementType,
            Expression expression)
            : this(queryHandler, enumeratorHandler, elementType)
        {
            Source = source;
            Expression = expression;
        }

        protected QueryableAsyncAdapter Source { get; }
        protected ExecuteQueryDelegate ExecuteQueryHandler { get; }
        protected GetEnumeratorDelegate GetEnumeratorHandler { get; }

        public Type ElementType { get; }
        public Expression Expression { get; }
        public IQueryProvider Provider => this;
        /// <summary>
        /// Opaque value set through IQueryWithContext, copied into each query that CreateQuery
        /// builds and passed unchanged to both delegates; it is null until set.
        /// </summary>
        protected object QueryContext { get; private set; }

        void IQueryWithContext.SetQueryContext(object context)
        {
            QueryContext = context;
        }

        /// <summary>
        /// Gets the set of includes to use when querying.
        /// </summary>
        public IEnumerable<string> Includes => includes;

        /// <summary>
        /// Apply includes.
        /// </summary>
        public QueryableAsyncAdapter Include(params string[] includes)
        {
            // The cast selects the IEnumerable overload instead of recursing into this one.
            return Include((IEnumerable<string>) includes);
        }

        /// <summary>
        /// Apply includes.
        /// </summary>
        public QueryableAsyncAdapter Include(IEnumerable<string> includes)
        {
            // Adds to this instance rather than returning a copy. Names are trimmed, names that
            // are empty after trimming are dropped, and a name already present is ignored, so
            // Include(" a ", "a", "") leaves the single entry "a".
            this.includes.UnionWith(includes.Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)));
            return this;
        }

        /// <summary>
        /// Non-generic entry for element types known only at run time. The reflective construction
        /// targets the internal four-argument constructor of the generic class, hence the NonPublic
        /// flag, and the context is copied afterwards because that constructor does not take it.
        /// </summary>
        public IQueryable CreateQuery(Expression expression)
        {
            // Get the element type of the expression.
            var elementType = expression.Type.FindQueryableElementType();
            if (elementType == null)
                throw new ArgumentException("Invalid expression", nameof(expression));

            // Create and initialize the new type.
            var query = (QueryableAsyncAdapter)Activator.CreateInstance(typeof(QueryableAsyncAdapter<>).MakeGenericType(elementType),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null,
                new object[] { Source, ExecuteQueryHandler, GetEnumeratorHandler, expression },
                null);
            query.QueryContext = QueryContext;
            return query;
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            var elementType = expression.Type.FindQueryableElementType();
            // Rejects expressions that have no element type or whose element type is not
            // assignable to TElement; a more derived element type passes, for example TElement
            // object over an IQueryable<string> expression.
            if (!(elementType != null && typeof(TElement).IsAssignableFrom(elementType)))
                throw new ArgumentException("Invalid expression", nameof(expression));

            var query = new QueryableAsyncAdapter<TElement>(Source, ExecuteQueryHandler, GetEnumeratorHandler, expression);
            query.QueryContext = QueryContext;
            return query;
        }

        object IQueryProvider.Execute(Expression expression)
        {
            // Blocks on the delegate's task, using the expression's own static type as the result
            // type, with no cancellation; Task.Result surfaces a failure wrapped in
            // AggregateException.
            return ExecuteQueryHandler(Source, expression, expression.Type, QueryContext, CancellationToken.None).Result;
        }

        TResult IQueryProvider.Execute<TResult>(Expression expression)
        {
            // Casts or unboxes the object result, so a mismatch with TResult throws
            // InvalidCastException here rather than in the delegate.
            return (TResult) ExecuteQueryHandler(Source, expression, typeof (TResult), QueryContext, CancellationToken.None).Result;
        }

        async Task<TResult> IAsyncQueryProvider.ExecuteAsync<TResult>(Expression expression, CancellationToken cancellationToken)
        {
            // Awaiting rethrows a delegate failure unwrapped, unlike the two synchronous Execute
            // members.
            return (TResult) await ExecuteQueryHandler(Source, expression, typeof (TResult), QueryContext, cancellationToken);
        }

        protected IEnumerator GetEnumerator(Type elementType)
        {
            // Always enumerates this query's own Expression; elementType only tells the delegate
            // what kind of items to produce.
            return GetEnumeratorHandler(Source, Expression, elementType, QueryContext);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator(ElementType);
        }

        /// <summary>
        /// Execution delegate: expressionSource is the root adapter, resultType is what the caller
        /// expects back, and context is the QueryContext, which may be null.
        /// </summary>
        public delegate Task<object> ExecuteQueryDelegate(
                IQueryable expressionSource,
                Expression expression,
                Type resultType,
                object context,
                CancellationToken cancellationToken);

        /// <summary>
        /// Enumeration delegate, called with the same root, this query's expression and the element
        /// type, but with no cancellation token.
        /// </summary>
        public delegate IEnumerator GetEnumeratorDelegate(
                IQueryable expressionSource,
                Expression expression,
                Type elementType,
                object context);
    }

    /// <summary>
    /// Strongly typed inheritable implementaiton for <see cref="QueryableAsyncAdapter" />
    /// </summary>
    public class QueryableAsyncAdapter<T> : QueryableAsyncAdapter, IOrderedQueryable<T>
    {
        /// <summary>
        /// Creates a root query whose element type is T.
        /// </summary>
        public QueryableAsyncAdapter(ExecuteQueryDelegate queryHandler, GetEnumeratorDelegate enumeratorHandler) 
            : base(queryHandler, enumeratorHandler, typeof(T))
        {
        }

        internal QueryableAsyncAdapter(
            QueryableAsyncAdapter source,
            ExecuteQueryDelegate queryHandler,
            GetEnumeratorDelegate enumeratorHandler,
            Expression expression)
            : base(source, queryHandler, enumeratorHandler, typeof(T), expression)
        {
        }

        /// <summary>
        /// Initialize the query with additional includes to use when querying.
        /// </summary>
        public new QueryableAsyncAdapter<T> Include(params string[] includes)
        {
            // The cast holds because the base Include returns this same instance.
            return (QueryableAsyncAdapter<T>) base.Include(includes);
        }

        /// <summary>
        /// Initialize the query with additional includes to use when querying.
        /// </summary>
        public new QueryableAsyncAdapter<T> Include(IEnumerable<string> includes)
        {
            return (QueryableAsyncAdapter<T>)base.Include(includes);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            // The delegate must return an enumerator that also implements IEnumerator<T>;
            // otherwise this cast throws InvalidCastException.
            return (IEnumerator<T>) GetEnumerator(typeof (T));
        }
    }

    #endregion

    #region Custom async helper

    public static class QueryableAsyncHelper
    {
        public static async Task<object> ExecuteAsync(
            IQueryProvider queryProvider,
            Expression expression,
            Type resultType,
            CancellationToken cancellationToken)
        {
            // Preferred path: the provider's own ExecuteAsync, closed over resultType, is invoked
            // by reflection, its non-generic Task is awaited, and its Result is read back.
            if (queryProvider is IAsyncQueryProvider)
            {
                MethodInfo executeMethod =
                    typeof(IAsyncQueryProvider)
                        .MakeGenericMethod(nameof(IAsyncQueryProvider.ExecuteAsync),
                            new[] {typeof(Expression), typeof(CancellationToken)}, resultType);
                var task = (Task) executeMethod.Invoke(queryProvider, new object[] {expression, cancellationToken});
                await task;
                return task.GetPropertyValue("Result");
            }

            // Taken when the provider has no async support and the expression itself yields a
            // Task<> that is not assignable to resultType, for example a call returning Task<int>
            // while resultType is int.
            if (!resultType.IsAssignableFrom(expression.Type) 
                && expression.Type.IsGenericType && expression.Type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                var methodCall = expression as MethodCallExpression;

                // A static operator from QueryableAsync is re-invoked directly. Its first argument
                // becomes a live queryable from this provider, through CreateQuery closed over the
                // method's first generic argument, so the operator runs against that queryable.
                if (methodCall != null && methodCall.Method.DeclaringType == typeof(QueryableAsync))
                {
                    var createQueryMethod = typeof(IQueryProvider)
                        .MakeGenericMethod(nameof(IQueryProvider.CreateQuery),
                            new[] { typeof(Expression) }, methodCall.Method.GetGenericArguments()[0]);
                    var queryable = createQueryMethod.Invoke(queryProvider, new object[] { methodCall.Arguments[0] });

                    var parameters = methodCall.Method.GetParameters()
                        .Select(p => Expression.Parameter(p.ParameterType, p.Name))
                        .ToArray();
                    // Expression.Call with a MethodInfo and no instance targets a static method.
                    // Compiling a lambda with one parameter per method parameter gives a delegate
                    // that DynamicInvoke can call with the array built below.
                    Delegate invoker = Expression.Lambda(Expression.Call(methodCall.Method, parameters), parameters).Compile();

                    // Arguments are matched by position. Index 0 gets the queryable, and any
                    // CancellationToken parameter gets the caller's token whatever the expression
                    // held; the remaining arguments follow the rule in the comment below.
                    var callArguments = methodCall.Method.GetParameters()
                        .Select((p, i) =>
                        {
                            if (i == 0)
                                return queryable;
                            if (p.ParameterType == typeof(CancellationToken))
                                return cancellationToken;
                            var constAssignment = methodCall.Arguments[i] as ConstantExpression;
                            // Constants are passed by value and quoted lambdas as the lambda; any
                            // other argument is passed as the expression node itself, which only
                            // suits parameters typed as expressions.
                            if (methodCall.Arguments[i].NodeType == ExpressionType.Quote)
                                return ((UnaryExpression)methodCall.Arguments[i]).Operand;
                            return constAssignment != null ? constAssignment.Value : methodCall.Arguments[i];
                        }).ToArray();

                    // DynamicInvoke returns the operator's Task<> as object. It is awaited as a
                    // plain Task and its Result is read back, so a value-type result comes back
                    // boxed.
                    var task = (Task)invoker.DynamicInvoke(callArguments);
                    await task;
                    return task.GetPropertyValue("Result");
                }

                {
                    // The same re-invocation, for static operators declared on
                    // AsyncQueryableAsync.
                    var methodCall2 = expression as MethodCallExpression;

                    if (methodCall2 != null && methodCall2.Method.DeclaringType == typeof(AsyncQueryableAsync))
                    {
                        var createQueryMethod = typeof(IQueryProvider)
                            .MakeGenericMethod(nameof(IQueryProvider.CreateQuery),
                                new[] { typeof(Expression) }, methodCall2.Method.GetGenericArguments()[0]);
                        var queryable = createQueryMethod.Invoke(queryProvider, new object[] { methodCall2.Arguments[0] });

                        var parameters = methodCall2.Method.GetParameters()
                            .Select(p => Expression.Parameter(p.ParameterType, p.Name))
                            .ToArray();
                        Delegate invoker = Expression.Lambda(Expression.Call(methodCall2.Method, parameters), parameters).Compile();

                        var callArguments = methodCall2.Method.GetParameters()
                            .Select((p, i) =>
                            {
                                if (i == 0)
                                    return queryable;
                                if (p.ParameterType == typeof(CancellationToken))
                                    return cancellationToken;
                                var constAssignment = methodCall2.Arguments[i] as ConstantExpression;
                                if (methodCall2.Arguments[i].NodeType == ExpressionType.Quote)
                                    return ((UnaryExpression)methodCall2.Arguments[i]).Operand;
                                return constAssignment != null ? constAssignment.Value : methodCall2.Arguments[i];
                            }).ToArray();

                        var task = (Task)invoker.DynamicInvoke(callArguments);
                        await task;
                        return task.GetPropertyValue("Result");
                    }
                }
                {
                    // Any other Task<>-typed expression is executed through the synchronous
                    // Execute closed over Task of resultType, and the returned task is then
                    // awaited.
                    MethodInfo executeMethod =
                        typeof (IQueryProvider)
                            .MakeGenericMethod(nameof (IQueryProvider.Execute), new[] {typeof (Expression)},
                                typeof (Task<>).MakeGenericType(resultType));
                    var task = (Task) executeMethod.Invoke(queryProvider, new object[] {expression});
                    await task;
                    return task.GetPropertyValue("Result");
                }
            }

            {
                // Remaining case: the expression is not Task-typed, or its type is already
                // assignable to resultType. The provider's synchronous Execute runs on the calling
                // thread, and its value is returned through this method's task.
                MethodInfo executeMethod =
                    typeof(IQueryProvider)
                        .MakeGenericMethod(nameof(IQueryProvider.Execute), new[] { typeof(Expression) }, resultType);
                return executeMethod.Invoke(queryProvider, new object[] { expression });
            }
        }

        /// <summary>
        /// Overload that starts from a queryable. When targetSource is given, ConstRewriter.Rewrite
        /// is applied with both sources and the query runs on the target's provider; otherwise the
        /// expression runs unchanged on the provider of source.
        /// </summary>
        public static Task<object> ExecuteAsync(
            IQueryable source,
            Expression expression,
            Type resultType,
            CancellationToken cancellationToken,
            IQueryable targetSource = null)
        {
            if (targetSource != null)
            {
                expression = ConstRewriter.Rewrite(expression, source, targetSource);
                source = targetSource;
            }

            return ExecuteAsync(source.Provider, expression, resultType, cancellationToken);
        }
    }

    #endregion
}
