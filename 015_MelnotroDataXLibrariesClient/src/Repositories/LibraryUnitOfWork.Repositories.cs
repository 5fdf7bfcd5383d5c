/*
 * EnumTypesRepository gives the library unit of work access to the EnumTypes set of the OData
 * Container, keyed by Guid Id and mapped to the DataContracts EnumTypeDto. Items can be created,
 * and their revisions and history can be read. Each history call starts from the single-item query
 * that ByKey produces.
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
	internal class EnumTypesRepository
		: ClientRepositoryBase<Guid, EnumTypeDto, global::Melnotro.Data.XLibraries.DataContracts.EnumTypeDto>
	{
		public EnumTypesRepository(LibraryUnitOfWork unitOfWork)
			: base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName
		{
			get { return "EnumType"; }
		}

		protected override Guid GetDataKey(EnumTypeDto data)
		{
			return data.Id;
		}

		/// <summary>
		/// The global:: prefix is needed because, inside this namespace, a bare Melnotro would bind
		/// to the nested Client.Melnotro namespace rather than the root one.
		/// </summary>
		protected override Guid GetDtoKey(global::Melnotro.Data.XLibraries.DataContracts.EnumTypeDto dto)
		{
			return dto.Id;
		}

		protected override Expression<Func<EnumTypeDto, bool>> FilterByKey(Guid key)
		{
			return (data) => data.Id == key;
		}

		protected override IQueryable<EnumTypeDto> FilterByKeys(IQueryable<EnumTypeDto> source, Guid[] keys)
		{
			return source.WherePropertyIn(keys, x => x.Id);
		}

		protected override DataServiceQuery<EnumTypeDto> GetDataSet(
			Container client)
		{
			return client.EnumTypes;
		}

		protected override DataServiceQuerySingle<EnumTypeDto> GetSingle(
			DataServiceQuery<EnumTypeDto> dataSet, Guid key)
		{
			return dataSet.ByKey(key);
		}

		protected override Task<EnumTypeDto> CreateCore(IOperationScope<OperationContext> operationScope, EnumTypeDto data)
		{
			// The returned Task is already complete and holds the same object that was just added
			// to the scope's OData client.
			operationScope.OperationContext.ODataClient.AddToEnumTypes(data);
			return Task.FromResult(data);
		}

		protected override bool IsHistorySupported
		{
			get { return true; }
		}

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<EnumTypeDto> singleItem, int revision, ICollection<string> includes)
		{
			// The revision number and includes go into the GetRevision query, which GetValueAsync
			// executes. The entity is returned as object.
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<EnumTypeDto> singleItem, int? sinceRevision, ICollection<string> includes)
		{
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<EnumTypeDto> singleItem, DateTime? sinceDate, ICollection<string> includes)
		{
			// History bounded by date, collected through GetAllPagesAsync in the same way as
			// GetHistoryCore.
			return await singleItem.GetHistoryByDate( sinceDate , includes).GetAllPagesAsync();
		}
	}
}
