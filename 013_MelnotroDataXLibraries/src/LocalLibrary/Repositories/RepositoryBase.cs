/*
 * Implements repository storage over in-memory hashed collections held in each operation's data
 * model. A subclass supplies only the collection and the key. Queries read that collection as an
 * IQueryable, creates add to it, deletes remove by key, and key filters are built from the
 * subclass's GetDataKey. Operation contexts come from the UnitOfWork passed in, whose operation
 * manager also goes to the base class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading.Tasks;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    /// <summary>
    /// Base clas for all repositories.
    /// </summary>
    internal abstract class RepositoryBase<TKey, TData, TDto> : XLibRepositoryBase<TKey, TData, TDto, OperationContext>
        where TData : class
        where TDto : class
    {
        /// <summary>
        /// Returns the collection holding TData inside the given scope's context; every read and
        /// write in this class fetches it anew through this call.
        /// </summary>
        protected abstract IHashedCollection<TKey, TData> GetDataCollection(IOperationScope<OperationContext> operationScope);

        /// <summary>
        /// Initializes a new instance of the <see cref="RepositoryBase{TKey, TData, TDto}"/> class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        public RepositoryBase(UnitOfWork unitOfWork)
            : base(unitOfWork.OperationManager)
        {
            // Kept so CreateOperationContext can delegate to the same unit of work whose operation
            // manager went to the base constructor.
            UnitOfWork = unitOfWork;
        }

        /// <summary>
        /// Gets the unit of work.
        /// </summary>
        protected UnitOfWork UnitOfWork { get; }

        /// <summary>
        /// Gets the operation manager.
        /// </summary>
        protected new IDataAccessOperationManager<OperationContext> OperationManager => (IDataAccessOperationManager<OperationContext>)base.OperationManager;

        /// <inheritdoc/>
        protected override IQueryable<TData> GetQuerySource(IOperationScope<OperationContext> operationScope)
        {
            var dataCollection = GetDataCollection(operationScope);
            // Queries read the same collection that CreateCore and DeleteCore modify.
            return dataCollection.AsQueryable();
        }

        /// <inheritdoc/>
        protected override Task<OperationContext> CreateOperationContext(string operationName, bool isReadOnly, IncludeHierarchy dataIncludeHierarchy)
        {
            return UnitOfWork.CreateOperationContext(operationName, isReadOnly, dataIncludeHierarchy);
        }

        /// <inheritdoc/>
        protected override Task<TData> CreateCore(IOperationScope<OperationContext> operationScope, TData data)
        {
            var dataCollection = GetDataCollection(operationScope);
            // The instance itself is added and returned unchanged, so the caller's object becomes
            // the stored item.
            dataCollection.Add(data);
            return Task.FromResult(data);
        }

        /// <inheritdoc/>
        protected override Task DeleteCore(IOperationScope<OperationContext> operationScope, TData data)
        {
            var dataCollection = GetDataCollection(operationScope);
            // Only the key matters: whatever instance is passed, the entry whose key equals
            // GetDataKey(data) is removed.
            dataCollection.RemoveByKey(GetDataKey(data));
            return TasksConstants.CompletedTask;
        }

        /// <inheritdoc/>
        protected override IMapper DataToDtoMapper => Mapping.Mappers.DataToDtoMapper;

        /// <inheritdoc/>
        protected override IMapper DtoToDataMapper => Mapping.Mappers.DtoToDataMapper;

        /// <inheritdoc/>
        protected override IExpressionMapper CreateDtoToDataExpressionMapper()
        {
            return Mapping.Mappers.DtoToTDataExpressionMapper;
        }

        /// <inheritdoc/>
        protected override Expression<Func<TData, bool>> FilterByKey(TKey key)
        {
            // Builds data => object.Equals((object)GetDataKey(data), (object)key). The static
            // Equals compares boxed Guids by value, so a Category with Id G matches key G.
            // GetDataKey is found by reflection and invoked on this instance, so the subclass
            // override runs; if the lookup fails, an exception is thrown.
            var data = Expression.Parameter(typeof(TData), "data");
            return Expression.Lambda<Func<TData, bool>>(
                Expression.Call(null,
                    // ReSharper disable once PossibleNullReferenceException
                    typeof(object).GetMethod(nameof(object.Equals), new []{typeof(object), typeof(object)}) ?? throw new Exception(),
                    Expression.Convert(Expression.Call(Expression.Constant(this), typeof (RepositoryBase<TKey, TData, TDto>).GetMethod("GetDataKey", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new []{typeof(TData)}, null) ?? throw new Exception(), data), typeof(object)),
                    Expression.Convert(Expression.Constant(key), typeof (object))),
                data);
        }

        /// <inheritdoc/>
        protected override IQueryable<TData> FilterByKeys(IQueryable<TData> source, TKey[] keys)
        {
            // Keys go into a HashSet, so duplicates collapse and each lookup is constant time; an
            // empty array matches nothing.
            var keysSet = new HashSet<TKey>(keys);
            return source.Where(x => keysSet.Contains(GetDataKey(x)));
        }

        /// <inheritdoc/>
        protected override Task<IEnumerable<object>> GetDirectDataChildren(IOperationScope<OperationContext> operationScope, IEnumerable<object> datas, IncludeHierarchy dataIncludeHierarchy, bool loadIfNotPresent)
        {
            var context = operationScope.OperationContext;
            var children = new List<object>();
            // Only objects whose runtime type is ParentType or derives from it contribute
            // children; all others are dropped.
            datas = datas.Where(x => dataIncludeHierarchy.ParentType.IsAssignableFrom(x.GetType()));
            // Grouping by runtime type only changes the order: children come out type by type, in
            // order of each type's first appearance.
            var datasByType = datas.GroupBy(x => x.GetType());
            foreach (var datasOfType in datasByType)
            {
                foreach (var data in datasOfType)
                {
                    // Reads the property named by the hierarchy from each parent; a null value
                    // yields no children.
                    var childrenCollection = data.GetPropertyValue(dataIncludeHierarchy.Name);
                    if (childrenCollection != null)
                    {
                        // A value that is itself an ElementType counts as one child. Otherwise, an
                        // enumerable value contributes each of its elements, and any other value
                        // is ignored.
                        if (dataIncludeHierarchy.ElementType.IsAssignableFrom(childrenCollection.GetType()))
                        {
                            children.Add(childrenCollection);
                        }
                        else
                        {
                            if (childrenCollection is System.Collections.IEnumerable enumerable)
                            {
                                foreach (var childCollection in enumerable.Cast<object>().ToList())
                                {
                                    children.Add(childCollection);
                                }
                            }

                        }
                    }
                }
            }

            // All of the work is synchronous, so the list is wrapped in a completed task.
            return Task.FromResult<IEnumerable<object>>(children);
        }
    }
}
