/*
 * Supplies the entity-specific pieces that ClientRepositoryBase uses to query, create and read the
 * history of records in the OData client's Entities set. Records are keyed by their Guid Id. The
 * key extractors for the client type and the data contract type, the filters and the by-key lookup
 * must all read that same property. History is enabled, and the revision and history reads are
 * handed to the single-item query passed in.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Operations;
using Microsoft.OData.Client;
using Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries;
using DC = Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.Client.Repositories
{
	internal class EntitiesRepository : ClientRepositoryBase<Guid, EntityDto, DC.EntityDto>
	{
		public EntitiesRepository(LibraryUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName { get {return "Entity"; } }

		protected override Guid GetDataKey(EntityDto data)
		{
			return data.Id;
		}

		protected override Guid GetDtoKey(DC.EntityDto dto)
		{
			return dto.Id;
		}

		protected override Expression<Func<EntityDto, bool>> FilterByKey(Guid key)
		{
			// This is returned as an expression tree rather than a delegate, so the query provider
			// can translate the comparison into the service query instead of running it locally.
			return data => data.Id == key;
		}

		protected override IQueryable<EntityDto> FilterByKeys(IQueryable<EntityDto> source, Guid[] keys)
		{
			return source.WherePropertyIn(keys, x => x.Id);
		}

		protected override DataServiceQuery<EntityDto> GetDataSet(Default.Container client)
		{
			return client.Entities;
		}

		protected override DataServiceQuerySingle<EntityDto> GetSingle(DataServiceQuery<EntityDto> dataSet, Guid key)
		{
			return dataSet.ByKey(key);
		}

		protected override Task<EntityDto> CreateCore(IOperationScope<OperationContext> operationScope, EntityDto data)
		{
			operationScope.OperationContext.ODataClient.AddToEntities(data);
			// The entity is queued on the client context, and the same instance is handed back in
			// an already completed task.
			return Task.FromResult(data);
		}

		protected override bool IsHistorySupported
		{
			get { return true; }
		}

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<EntityDto> singleItem, int revision, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<EntityDto> singleItem, int? sinceRevision, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<EntityDto> singleItem, DateTime? sinceDate, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetHistoryByDate(sinceDate, includes).GetAllPagesAsync();
		}
	}
}
