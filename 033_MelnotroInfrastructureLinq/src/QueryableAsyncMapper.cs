/*
 * Exposes a queryable over outer objects whose queries actually run against an inner queryable of
 * another element type. All IQueryable and provider members forward to a private
 * QueryableAsyncAdapter whose two delegates are this class's ExecuteQuery and GetEnumerator. Each
 * execution or enumeration creates a context through the factory, obtains the inner source for it,
 * maps the outer expression onto the inner source's expression, and runs it. The inner result may
 * then be post-processed, its items are mapped back with the object mapper, the outer result may
 * be post-processed, and the context is destroyed. The one exception is an async enumerable
 * result, whose wrapper destroys the context when enumeration ends.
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
    /// <summary>
    /// Intercepts the queries to provide support for:
    /// 1) mapping to/from external objects and source queryable objects
    /// 2) multiple separate sources to query from
    /// </summary>
    /// <typeparam name="TInner">
    /// Inner/source object type
    /// </typeparam>
    /// <typeparam name="TOuter">
    /// Outer/target object type
    /// </typeparam>
    /// <typeparam name="TContext">
    /// Type of the context, which is required to define the source and to map objects
    /// </typeparam>
    public class QueryableAsyncMapper<TInner, TOuter, TContext> : IOrderedQueryable<TOuter>, IQueryProvider, IAsyncQueryProvider, IQueryWithContext
    {
        /// <summary>
        /// Context argument can be null across all of the handlers below
        /// </summary>
        public delegate Task<TContext> ContextFactoryDelegate(
            IQueryable expressionSource,
            Expression expression,
            object queryContext,
            CancellationToken cancellationToken);

        /// <summary>
        /// Invoked from finally blocks, so it also runs after a failed query.
        /// </summary>
        public delegate void ContextDestroyDelegate(TContext context);

        public delegate IQueryable<TInner> InnerSourceFactoryDelegate(TContext context);

        /// <summary>
        /// Maps either one inner item or a whole single result to mapToType. It receives null when
        /// a terminal operator returns null and the inner and outer result types differ.
        /// </summary>
        public delegate object ObjectMapperDelegate(TContext context, object innerObject, Type mapToType);
        public delegate Task<object> OuterPostProcessorDelegate(TContext context, object outerResult, CancellationToken cancellationToken);
        /// <summary>
        /// Both post-processors may replace the result entirely; on the synchronous enumeration
        /// path, what they return must be IEnumerable.
        /// </summary>
        public delegate Task<object> InnerPostProcessorDelegate(TContext context, object innerResult, CancellationToken cancellationToken);

        private readonly ContextFactoryDelegate contextFactory;
        private readonly ContextDestroyDelegate contextDestroy;
        private readonly InnerSourceFactoryDelegate innerSourceFactory;
        private readonly ObjectMapperDelegate innerToOuterObjectMapper;
        private readonly IExpressionMapper outerToInnerExpressionMapper;
        private readonly InnerPostProcessorDelegate innerPostProcessor;
        private readonly OuterPostProcessorDelegate outerPostProcessor;
        /// <summary>
        /// Every IQueryable and provider member below forwards to this adapter, so queries composed
        /// on the mapper are adapters rooted at this field, and that adapter, not the mapper,
        /// arrives as expressionSource.
        /// </summary>
        private readonly QueryableAsyncAdapter<TOuter> queryableAdapter;

        public QueryableAsyncMapper(
            ContextFactoryDelegate contextFactory,
            ContextDestroyDelegate contextDestroy,
            InnerSourceFactoryDelegate innerSourceFactory,
            ObjectMapperDelegate innerToOuterObjectMapper,
            InnerPostProcessorDelegate innerPostProcessor = null,
            OuterPostProcessorDelegate outerPostProcessor = null,
            IExpressionMapper outerToInnerExpressionMapper = null)
        {
            this.contextFactory = contextFactory;
            this.contextDestroy = contextDestroy;
            this.innerSourceFactory = innerSourceFactory;
            this.innerToOuterObjectMapper = innerToOuterObjectMapper;
            // The default expression mapper is configured with a single TOuter-to-TInner map.
            this.outerToInnerExpressionMapper = outerToInnerExpressionMapper
                                               ?? new ExpressionMapper(config => { config.CreateMap<TOuter, TInner>(); });
            this.innerPostProcessor = innerPostProcessor;
            this.outerPostProcessor = outerPostProcessor;
            
            // The handlers are instance methods, so every query composed from this mapper reaches
            // back into the delegates and fields above.
            queryableAdapter = new QueryableAsyncAdapter<TOuter>(ExecuteQuery, GetEnumerator);
        }

        private async Task<object> ExecuteQuery(
            IQueryable expressionSource,
            Expression expression,
            Type resultType,
            Object context,
            CancellationToken cancellationToken)
        {
            // The factory receives the root adapter, the full expression and the adapter's query
            // context, but always CancellationToken.None rather than the caller's token.
            TContext executionContext = await contextFactory(expressionSource, expression, context, CancellationToken.None);
            // Set only after the async enumerable wrapper exists, so a failure before that point
            // still destroys the context in finally.
            bool contextHandedOver = false;
            try
            {
                // A fresh inner source is requested for each execution, and the created context is
                // passed on if its provider accepts one.
                var innerSource = innerSourceFactory(executionContext);
                (innerSource.Provider as IQueryWithContext)?.SetQueryContext(executionContext);

                // The outer expression is rewritten using the root adapter and the inner source's
                // expression; the type of the result chooses between the terminal path and the
                // sequence path.
                var innerExpression = outerToInnerExpressionMapper.MapExpression(expression, expressionSource, innerSource.Expression);

                // A terminal operator (ToListAsync, CountAsync, FirstOrDefaultAsync, First...) is no
                // sequence query: it runs on the inner provider, and its list items or its single
                // item are mapped to the outer type; a value of a type both sides share is kept.
                if (!typeof(IQueryable).IsAssignableFrom(innerExpression.Type))
                {
                    // Runs through QueryableAsyncHelper with the caller's token, so inner
                    // providers both with and without async support are handled.
                    var innerResultType = outerToInnerExpressionMapper.MapType(resultType);
                    object innerValue = await QueryableAsyncHelper.ExecuteAsync(innerSource.Provider, innerExpression, innerResultType, cancellationToken);
                    if (innerPostProcessor != null)
                        innerValue = await innerPostProcessor(executionContext, innerValue, CancellationToken.None);

                    object outerValue = innerValue;
                    var outerElementType = resultType.FindEnumerableElementType(true);
                    // Example: if MapType turns List<TOuter> into List<TInner>, the types differ
                    // and the outer element type is TOuter, so each inner item is mapped into a
                    // new List<TOuter>. A List<> is built in this branch whatever collection type
                    // resultType named.
                    if (innerResultType != resultType && outerElementType != null && innerValue is IEnumerable innerItems)
                    {
                        var outerList = (IList) Activator.CreateInstance(typeof(List<>).MakeGenericType(outerElementType));
                        foreach (object innerItem in innerItems)
                            outerList.Add(innerToOuterObjectMapper(executionContext, innerItem, outerElementType));
                        outerValue = outerList;
                    }
                    else if (innerResultType != resultType)
                    {
                        outerValue = innerToOuterObjectMapper(executionContext, innerValue, resultType);
                    }

                    if (outerPostProcessor != null)
                        outerValue = await outerPostProcessor(executionContext, outerValue, CancellationToken.None);
                    return outerValue;
                }

                // For a sequence query, resultType is either an async enumerable, whose element
                // type is taken, or the element type itself; either is then mapped to the inner
                // type.
                var innerElementType = outerToInnerExpressionMapper.MapType(FindAsyncEnumerableElementType(resultType) ?? resultType);

                // after expression conversions we can finally query the inner source
                object innerResult = typeof(IQueryProvider)
                    .MakeGenericMethod(nameof(innerSource.Provider.CreateQuery), new[] {typeof(Expression)}, innerElementType)
                    .Invoke(innerSource.Provider, new object[] {innerExpression});

                if (innerPostProcessor != null)
                    innerResult = await innerPostProcessor(executionContext, innerResult, CancellationToken.None);

                // Async enumerable results of object-kind element types are wrapped lazily;
                // primitive element types such as int return null here and take the list path.
                // The wrapper takes over the context and destroys it when enumeration ends.
                if (FindAsyncEnumerableElementType(resultType, true) != null)
                {
                    // MapAsyncEnumerable is generic in both element types, so it is closed by
                    // reflection. The Invoke requires the inner query object to implement
                    // IAsyncEnumerable of the inner element type.
                    object outerSequence = typeof(QueryableAsyncMapper<TInner, TOuter, TContext>)
                        .GetMethod(nameof(MapAsyncEnumerable), BindingFlags.Instance | BindingFlags.NonPublic)
                        .MakeGenericMethod(innerElementType, FindAsyncEnumerableElementType(resultType))
                        .Invoke(this, new object[] { innerResult, executionContext });
                    contextHandedOver = true;
                    return outerSequence;
                }

                // The non-async path treats resultType as the element type and maps every item
                // now, because the context is destroyed as soon as this method returns.
                var innerResultList = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(resultType));

                foreach (object innerItem in (IEnumerable) innerResult)
                {
                    object outerItem = innerToOuterObjectMapper(executionContext, innerItem, resultType);
                    innerResultList.Add(outerItem);
                }
                innerResult = innerResultList;

                if (outerPostProcessor != null)
                    innerResult = await outerPostProcessor(executionContext, innerResult, CancellationToken.None);

                return innerResult;
            }
            finally
            {
                // The async enumerable path leaves the context to its wrapper, which the caller
                // enumerates after this returns.
                if (!contextHandedOver) contextDestroy(executionContext);
            }
        }

        /// <summary>
        /// Private and looked up by name through reflection in ExecuteQuery, so renaming it or
        /// changing its generic parameters breaks that lookup.
        /// </summary>
        private IAsyncEnumerable<TOut> MapAsyncEnumerable<TIn, TOut>(
            IAsyncEnumerable<TIn> result,
            TContext executionContext)
        {
            // Mapping happens per item as the caller enumerates, using the context captured here;
            // the context is destroyed when the caller disposes the enumerator.
            return new AsyncEnumerableMapperAdapter<TIn, TOut>(result,
                item => (TOut) innerToOuterObjectMapper(executionContext, item, typeof (TOut)),
                () => contextDestroy(executionContext));
        }

        /// <summary>
        /// Synchronous enumeration: it blocks on the context factory and on both post-processors
        /// via Result.
        /// </summary>
        private IEnumerator GetEnumerator(
            IQueryable expressionSource,
            Expression expression,
            Type elementType,
            object context)
        {
            TContext executionContext = contextFactory(expressionSource, expression, context, CancellationToken.None).Result;
            try
            {
                var innerSource = innerSourceFactory(executionContext);
                (innerSource.Provider as IQueryWithContext)?.SetQueryContext(executionContext);

                var innerExpression = outerToInnerExpressionMapper.MapExpression(expression, expressionSource, innerSource.Expression);

                var innerElementType = outerToInnerExpressionMapper.MapType(elementType);

                // after expression conversions we can finally query the inner source
                IEnumerable innerResult = (IEnumerable)typeof(IQueryProvider)
                    .MakeGenericMethod(nameof(innerSource.Provider.CreateQuery), new[] { typeof(Expression) }, innerElementType)
                    .Invoke(innerSource.Provider, new object[] { innerExpression });

                if (innerPostProcessor != null)
                    innerResult = (IEnumerable) innerPostProcessor(executionContext, innerResult, CancellationToken.None).Result;

                var innerResultList = (IList) Activator.CreateInstance(typeof (List<>).MakeGenericType(elementType));

                // Every inner item is read and mapped here, so the inner query is fully enumerated
                // before the context is destroyed in finally.
                foreach (object innerItem in innerResult)
                {
                    object outerItem = innerToOuterObjectMapper(executionContext, innerItem, elementType);
                    innerResultList.Add(outerItem);
                }
                IEnumerable outerResult = innerResultList;

                if (outerPostProcessor != null)
                    outerResult = (IEnumerable) outerPostProcessor(executionContext, outerResult, CancellationToken.None).Result;
                
                // The enumerator is obtained through IEnumerable<elementType>.GetEnumerator so
                // that the adapter's cast to IEnumerator<T> succeeds; a post-processor result that
                // does not implement that interface makes Invoke throw.
                return (IEnumerator) typeof (IEnumerable<>).MakeGenericType(elementType).GetMethod(nameof(System.Collections.Generic.IEnumerable<int>.GetEnumerator)).Invoke(outerResult, new object[] {});
            }
            finally
            {
                contextDestroy(executionContext);
            }
        }

        Expression IQueryable.Expression => ((IQueryable) queryableAdapter).Expression;
        Type IQueryable.ElementType => ((IQueryable) queryableAdapter).ElementType;
        IQueryProvider IQueryable.Provider => ((IQueryable) queryableAdapter).Provider;
        IQueryable IQueryProvider.CreateQuery(Expression expression) => ((IQueryProvider) queryableAdapter).CreateQuery(expression);
        IQueryable<TElement> IQueryProvider.CreateQuery<TElement>(Expression expression) => ((IQueryProvider) queryableAdapter).CreateQuery<TElement>(expression);
        object IQueryProvider.Execute(Expression expression) => ((IQueryProvider) queryableAdapter).Execute(expression);
        TResult IQueryProvider.Execute<TResult>(Expression expression) => ((IQueryProvider) queryableAdapter).Execute<TResult>(expression);
        Task<TResult> IAsyncQueryProvider.ExecuteAsync<TResult>(Expression expression, CancellationToken cancellationToken) => ((IAsyncQueryProvider) queryableAdapter).ExecuteAsync<TResult>(expression, cancellationToken);
        void IQueryWithContext.SetQueryContext(object context) => ((IQueryWithContext) queryableAdapter).SetQueryContext(context);
        IEnumerator<TOuter> IEnumerable<TOuter>.GetEnumerator() => ((IEnumerable<TOuter>) queryableAdapter).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable) queryableAdapter).GetEnumerator();

        /// <summary>
        /// Returns the T of an IAsyncEnumerable&lt;T&gt; that FindGenericType locates in type, or
        /// null. With onlyObject set, element types whose TypeCode is not Object give null, so
        /// IAsyncEnumerable&lt;int&gt; and also IAsyncEnumerable&lt;string&gt;, whose TypeCode is
        /// String, take the list path.
        /// </summary>
        private Type FindAsyncEnumerableElementType(Type type, bool onlyObject = false)
        {
            Type configurableType = type.FindGenericType(typeof (IAsyncEnumerable<>));
            if (configurableType == null) return null;
            Type enumerableType = configurableType.GetGenericArguments()[0];
            return onlyObject && Type.GetTypeCode(enumerableType) != TypeCode.Object ? null : enumerableType;
        }
    }

    /// <summary>
    /// Context-free variant: TContext is object, the factory returns a completed null context and
    /// destroy does nothing, so every delegate receives null as its context.
    /// </summary>
    public class QueryableAsyncMapper<TInner, TOuter> : QueryableAsyncMapper<TInner, TOuter, object>
    {
        public QueryableAsyncMapper(
            InnerSourceFactoryDelegate innerSourceFactory,
            ObjectMapperDelegate innerToOuterObjectMapper, 
            InnerPostProcessorDelegate innerPostProcessor = null,
            OuterPostProcessorDelegate outerPostProcessor = null,
            IExpressionMapper outerToInnerExpressionMapper = null) :
            base((expressionSource, expression, queryCtx, ct) => Task.FromResult<object>(null),
                ctx => { },
                innerSourceFactory, innerToOuterObjectMapper, innerPostProcessor, outerPostProcessor,
                outerToInnerExpressionMapper)
        {
        }
    }
}
