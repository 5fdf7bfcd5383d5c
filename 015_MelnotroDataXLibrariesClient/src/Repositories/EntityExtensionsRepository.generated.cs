/*
 * Supplies the entity-extension details that ClientRepositoryBase uses against the OData
 * EntityExtensions set, where a record is identified by the pair of EntityId and TypeExtensionId.
 * Both parts are wrapped into an EntityExtensionId for key extraction and compared in the
 * single-key filter, while the by-key lookup names them explicitly. Multi-key lookups are split:
 * the service is queried by EntityId, and the match is finished in memory.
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
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.Client.Repositories
{
	internal class EntityExtensionsRepository : ClientRepositoryBase<DC.EntityExtensionId, EntityExtensionDto, DC.EntityExtensionDto>
	{
		public EntityExtensionsRepository(LibraryUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName { get {return "EntityExtension"; } }

		protected override DC.EntityExtensionId GetDataKey(EntityExtensionDto data)
		{
			return new DC.EntityExtensionId(data.EntityId, data.TypeExtensionId);
		}

		protected override DC.EntityExtensionId GetDtoKey(DC.EntityExtensionDto dto)
		{
			return new DC.EntityExtensionId(dto.EntityId, dto.TypeExtensionId);
		}

		protected override Expression<Func<EntityExtensionDto, bool>> FilterByKey(DC.EntityExtensionId key)
		{
			return data => data.EntityId == key.EntityId && data.TypeExtensionId == key.TypeExtensionId;
		}

		protected override IQueryable<EntityExtensionDto> FilterByKeys(IQueryable<EntityExtensionDto> source, DC.EntityExtensionId[] keys) 
		{
			// Only EntityId goes to the service. For keys (E1,T1), (E1,T2) and (E2,T1), the filter
			// sends E1, E1 and E2 and gets back every extension of E1 and E2, including, say,
			// (E1,T3).
			Guid[] keyGroups = keys.Select(x => x.EntityId).ToArray();
			// ToList runs the service query here, so the rest of the method works on materialized
			// records.
			List<EntityExtensionDto> data = source.WherePropertyIn(keyGroups, x => x.EntityId).ToList();
			var keysHashSet = new HashSet<DC.EntityExtensionId>(keys);
			// This drops records whose full pair was not requested, such as (E1,T3), and it relies
			// on EntityExtensionId equality and hash code. The result is an in-memory queryable,
			// so any further operators run locally.
			return data.Where(x => keysHashSet.Contains(new DC.EntityExtensionId(x.EntityId, x.TypeExtensionId))).ToList().AsQueryable();
		}

		protected override DataServiceQuery<EntityExtensionDto> GetDataSet(Default.Container client)
		{
			return client.EntityExtensions;
		}

		protected override DataServiceQuerySingle<EntityExtensionDto> GetSingle(DataServiceQuery<EntityExtensionDto> dataSet, DC.EntityExtensionId key)
		{
			// These names must match the service's key property names for the composite key to
			// resolve.
			var keyDictionary = new Dictionary<string, object>
			{
				{ "EntityId", key.EntityId },
				{ "TypeExtensionId", key.TypeExtensionId }
			};
			return dataSet.ByKey(keyDictionary);
		}

		protected override Task<EntityExtensionDto> CreateCore(IOperationScope<OperationContext> operationScope, EntityExtensionDto data)
		{
			operationScope.OperationContext.ODataClient.AddToEntityExtensions(data);
			return Task.FromResult(data);
		}

		protected override bool IsHistorySupported
		{
			get { return true; }
		}

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<EntityExtensionDto> singleItem, int revision, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<EntityExtensionDto> singleItem, int? sinceRevision, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<EntityExtensionDto> singleItem, DateTime? sinceDate, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetHistoryByDate(sinceDate, includes).GetAllPagesAsync();
		}
	}
}
