/*
 * Category repository over the remote service's OData Categories set, keyed by the Guid Id. It
 * supplies the key accessors, key filters, entity set and single-item lookup that
 * ClientRepositoryBase builds its queries from. New categories are added to the client's change
 * tracking, and revision and history lookups are forwarded to the service. All of it goes through
 * the unit of work's one OData client.
 */
#region using...

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.Client.Default;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Operations;
using Microsoft.OData.Client;

#endregion

namespace Melnotro.Data.XLibraries.Client.Repositories
{
	/// <summary>
	/// Repository for categories over the remote data service, keyed by Guid, with revision and
	/// change-history lookups.
	/// </summary>
	internal class CategoriesRepository
		: ClientRepositoryBase<Guid, CategoryDto, DataContracts.CategoryDto>
	{
		public CategoriesRepository(LibraryUnitOfWork unitOfWork)
			: base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName => "Category";

		protected override Guid GetDataKey(CategoryDto data) => data.Id;

		protected override Guid GetDtoKey(DataContracts.CategoryDto dto) => dto.Id;

		protected override Expression<Func<CategoryDto, bool>> FilterByKey(Guid key) => (data) => data.Id == key;

		/// <summary>
		/// Multi-key reads narrow the query by Id against the given keys rather than issuing one
		/// ByKey lookup per key.
		/// </summary>
		protected override IQueryable<CategoryDto> FilterByKeys(IQueryable<CategoryDto> source, Guid[] keys) => source.WherePropertyIn(keys, x => x.Id);

		protected override DataServiceQuery<CategoryDto> GetDataSet(Container client) => client.Categories;

		protected override DataServiceQuerySingle<CategoryDto> GetSingle(DataServiceQuery<CategoryDto> dataSet, Guid key) => dataSet.ByKey(key);

		protected override Task<CategoryDto> CreateCore(IOperationScope<OperationContext> operationScope, CategoryDto data)
		{
			// AddToCategories only marks the entity as added in the client context; nothing is
			// sent until the context's changes are saved. The same instance is returned, so the
			// caller keeps the object whose Id is the key.
			operationScope.OperationContext.ODataClient.AddToCategories(data);
			return Task.FromResult(data);
		}

		/// <summary>
		/// Returning true lets the base use the revision and history overrides below.
		/// </summary>
		protected override bool IsHistorySupported => true;

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<CategoryDto> singleItem, int revision, ICollection<string> includes)
		{
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<CategoryDto> singleItem, int? sinceRevision, ICollection<string> includes)
		{
			// The history query is read to completion through GetAllPagesAsync and returned
			// untyped, as objects, to match the base signature.
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<CategoryDto> singleItem, DateTime? sinceDate, ICollection<string> includes)
		{
			return await singleItem.GetHistoryByDate(sinceDate, includes).GetAllPagesAsync();
		}
	}
}
