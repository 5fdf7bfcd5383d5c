/*
 * Lets LINQ queries be composed against this object and run only when executed, by passing the
 * executor a callback that receives the real IQueryable<T>. Composed operators go through the
 * generic CreateQuery, which wraps each new expression in a child query whose provider is still
 * this manager, so every execution, synchronous or async, ends in ExecuteAsync. There, the
 * optional before-execute action runs, the expression is rewritten against the supplied source,
 * and it is either handed to that source's async provider or replayed as its outermost operator on
 * the ordinary provider. Synchronous entry points block on the task's Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Extensions;


namespace Melnotro.Infrastructure.Linq
{
    public class QueryableSourceAccessManager<T> : IQueryable<T>, IQueryProvider, IAsyncQueryProvider
    {
        /// <summary>
        /// The executor must invoke the callback it is given with the real source; ExecuteAsync
        /// awaits the executor and returns what the callback stored, so if the callback is never
        /// invoked the caller gets default(TResult).
        /// </summary>
        private readonly Func<Func<IQueryable<T>, Task>, Task> executor;
        private readonly Action beforeExecuteAction;

        public QueryableSourceAccessManager(Func<Func<IQueryable<T>, Task>, Task> executor, Action beforeExecuteAction = null)
        {
            this.executor = executor;
            this.beforeExecuteAction = beforeExecuteAction;
            // The root expression is a constant holding this manager, and this manager is also the
            // value passed to ConstRewriter.Rewrite at execution alongside the real source.
            Expression = Expression.Constant(this);
        }

        public Expression Expression { get; }

        public Type ElementType => typeof(T);

        public IQueryProvider Provider => this;

        IQueryProvider IQueryable.Provider => this;

        public IEnumerator<T> GetEnumerator()
        {
            return ExecuteAsync<IEnumerable<T>>(Expression, CancellationToken.None).Result.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        IQueryable IQueryProvider.CreateQuery(Expression expression)
        {
            throw new NotSupportedException();
        }

        object IQueryProvider.Execute(Expression expression)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Every composed operator reaches this method through IQueryable.Provider, including
        /// operators applied to child queries, so the whole chain keeps this manager as its
        /// provider and only the expression grows.
        /// </summary>
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new QueryableSourceAccessManagerChildQuery<TElement>(this, expression);
        }

        /// <summary>
        /// Implementing IOrderedQueryable lets OrderBy and ThenBy return this class as their
        /// ordered result.
        /// </summary>
        private class QueryableSourceAccessManagerChildQuery<TResult> : IQueryable<TResult>, IOrderedQueryable<TResult>
        {
            private readonly QueryableSourceAccessManager<T> accessManager;

            public QueryableSourceAccessManagerChildQuery(QueryableSourceAccessManager<T> accessManager,
                Expression expression)
            {
                this.accessManager = accessManager;
                Expression = expression;
            }

            public Expression Expression { get; }
            public Type ElementType => typeof (TResult);

            public IAsyncQueryProvider Provider => accessManager;

            IQueryProvider IQueryable.Provider => accessManager;

            public IEnumerator<TResult> GetEnumerator()
            {
                return Provider.ExecuteAsync<IEnumerable<TResult>>(Expression, CancellationToken.None).Result.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        TResult IQueryProvider.Execute<TResult>(Expression expression)
        {
            return ExecuteAsync<TResult>(expression, CancellationToken.None).Result;
        }

        public async Task<TResult> ExecuteAsync<TResult>(Expression expression, CancellationToken cancellationToken)
        {
            // Runs once per execution, before the executor is entered.
            beforeExecuteAction?.Invoke();

            TResult result = default(TResult);

            await executor(async source =>
            {
                var queryExpression = ConstRewriter.Rewrite(expression, this, source,typeof(IQueryable<T>));
                // A source whose provider is itself async receives the whole rewritten expression
                // in one call.
                var asyncQuery = source.Provider as IAsyncQueryProvider;
                if (asyncQuery != null)
                {
                    result = await asyncQuery.ExecuteAsync<TResult>(queryExpression, cancellationToken);
                }
                else
                {
                    // Otherwise an outermost operator call, such as Queryable.Count over a Where
                    // chain, is invoked again directly, so that operators returning a Task can be
                    // awaited here.
                    var methodCall = queryExpression as MethodCallExpression;
                    if (methodCall != null)
                    {
                        var method = methodCall.Method;
                        // Builds CreateQuery for the operator's first generic argument and applies
                        // it to argument 0, producing a queryable of the inner chain from the
                        // source's own provider; for Count<int>(q.Where(...)) this is
                        // CreateQuery<int> over the Where call.
                        var gm = typeof(IQueryProvider).MakeGenericMethod( nameof(IQueryProvider.CreateQuery),1, method.GetGenericArguments()[0]);
                        var queryable = gm.Invoke(source.Provider, new object[] {methodCall.Arguments[0]});

                        // Argument 0 becomes the rebuilt queryable; quoted lambdas are passed as
                        // their lambda and every other argument must be a ConstantExpression.
                        var args = methodCall.Arguments.Select(
                            (x, i) => i == 0 ? queryable
                                : x.NodeType == ExpressionType.Quote ? ((UnaryExpression) x).Operand
                                : ((ConstantExpression) x).Value).ToArray();
                        // The operator is invoked as a static method, so the target is null.
                        var ret = method.Invoke(null, args);
                        var task = ret as Task;
                        if (task != null)
                        {
                            await task;
                            // The task's generic type is not known statically, so its Result is
                            // read through GetPropertyValue by property name.
                            result = (TResult)task.GetPropertyValue(nameof(Task<object>.Result));
                        }
                        else
                        {
                            result = Materialize((TResult)ret);
                        }
                    }
                    else
                    {
                        // A rewritten expression that is not a method call, such as the bare root
                        // when this manager itself is enumerated, is executed directly.
                        result = Materialize(source.Provider.Execute<TResult>(queryExpression));
                    }
                }
            });
           
            return result;
        }

        /// <summary>
        /// Only a TResult that is exactly IEnumerable&lt;X&gt; is copied into a List&lt;X&gt;, so
        /// the sequence is enumerated while still inside the executor callback;
        /// IEnumerable&lt;int&gt; becomes List&lt;int&gt;, while int, List&lt;int&gt;,
        /// IQueryable&lt;int&gt; and null pass through unchanged.
        /// </summary>
        private static TResult Materialize<TResult>(TResult value)
        {
            var type = typeof(TResult);
            if (value == null || !type.IsGenericType || type.GetGenericTypeDefinition() != typeof(IEnumerable<>))
            {
                return value;
            }
            var toList = typeof(Enumerable).GetMethod(nameof(Enumerable.ToList))
                .MakeGenericMethod(type.GetGenericArguments()[0]);
            return (TResult)toList.Invoke(null, new object[] { value });
        }
    }
}
