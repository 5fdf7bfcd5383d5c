/*
 * Two repositories for the library unit of work cover the TypeExtensions and Types sets of the
 * OData Container. They are keyed by Guid Id and map client DTOs to their DataContracts
 * counterparts. Besides the key, set and filter hooks, both can create items by registering them
 * with the operation scope's OData client. Both also mark history as supported and implement it.
 * Revision and history calls start from the single-item query that ByKey builds, so each request
 * is scoped to one entity.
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
	/// Repository for type extensions. It matches TypesRepository member for member and differs
	/// only in its entity set, its AddTo call and its display name.
	/// </summary>
	internal class TypeExtensionsRepository
		: ClientRepositoryBase<Guid, TypeExtensionDto, DataContracts.TypeExtensionDto>
	{
		public TypeExtensionsRepository(LibraryUnitOfWork unitOfWork)
			: base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName
		{
			get { return "TypeExtension"; }
		}

		protected override Guid GetDataKey(TypeExtensionDto data)
		{
			return data.Id;
		}

		protected override Guid GetDtoKey(DataContracts.TypeExtensionDto dto)
		{
			return dto.Id;
		}

		protected override Expression<Func<TypeExtensionDto, bool>> FilterByKey(Guid key)
		{
			// Because the key is captured in an expression tree, the OData client can translate
			// the comparison into a filter on the service.
			return (data) => data.Id == key;
		}

		protected override IQueryable<TypeExtensionDto> FilterByKeys(IQueryable<TypeExtensionDto> source, Guid[] keys)
		{
			return source.WherePropertyIn(keys, x => x.Id);
		}

		protected override DataServiceQuery<TypeExtensionDto> GetDataSet(Container client)
		{
			return client.TypeExtensions;
		}

		protected override DataServiceQuerySingle<TypeExtensionDto> GetSingle(DataServiceQuery<TypeExtensionDto> dataSet,
			Guid key)
		{
			return dataSet.ByKey(key);
		}

		protected override Task<TypeExtensionDto> CreateCore(IOperationScope<OperationContext> operationScope, TypeExtensionDto data)
		{
			// The AddToTypeExtensions call runs synchronously, so the completed Task simply
			// carries back the same instance the caller supplied.
			operationScope.OperationContext.ODataClient.AddToTypeExtensions(data);
			return Task.FromResult(data);
		}

		protected override bool IsHistorySupported
		{
			// Marks this type as having revisions, which the three hooks below then serve.
			get { return true; }
		}

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<TypeExtensionDto> singleItem, int revision, ICollection<string> includes)
		{
			// GetRevision narrows the single-item query to the given revision number and requested
			// includes. GetValueAsync runs that query, and the entity comes back typed as object.
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<TypeExtensionDto> singleItem, int? sinceRevision, ICollection<string> includes)
		{
			// sinceRevision is passed through unchanged, including null. GetAllPagesAsync gathers
			// the whole result before it is returned.
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<TypeExtensionDto> singleItem, DateTime? sinceDate, ICollection<string> includes)
		{
			// Works like GetHistoryCore but is bounded by a date instead of a revision number.
			return await singleItem.GetHistoryByDate(sinceDate , includes).GetAllPagesAsync();
		}
	}

	/// <summary>
	/// Repository for types, with the same keying, creation and history behaviour as
	/// TypeExtensionsRepository but over the Types set.
	/// </summary>
	internal class TypesRepository
		: ClientRepositoryBase<Guid, TypeDto, DataContracts.TypeDto>
	{
		public TypesRepository(LibraryUnitOfWork unitOfWork)
			: base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName
		{
			get { return "Type"; }
		}

		protected override Guid GetDataKey(TypeDto data)
		{
			return data.Id;
		}

		protected override Guid GetDtoKey(DataContracts.TypeDto dto)
		{
			return dto.Id;
		}

		protected override Expression<Func<TypeDto, bool>> FilterByKey(Guid key)
		{
			return (data) => data.Id == key;
		}

		protected override IQueryable<TypeDto> FilterByKeys(IQueryable<TypeDto> source, Guid[] keys)
		{
			return source.WherePropertyIn(keys, x => x.Id);
		}

		protected override DataServiceQuery<TypeDto> GetDataSet(Container client)
		{
			return client.Types;
		}

		protected override DataServiceQuerySingle<TypeDto> GetSingle(DataServiceQuery<TypeDto> dataSet,
			Guid key)
		{
			return dataSet.ByKey(key);
		}

		protected override Task<TypeDto> CreateCore(IOperationScope<OperationContext> operationScope, TypeDto data)
		{
			operationScope.OperationContext.ODataClient.AddToTypes(data);
			return Task.FromResult(data);
		}

		protected override bool IsHistorySupported
		{
			get { return true; }
		}

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<TypeDto> singleItem, int revision, ICollection<string> includes)
		{
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<TypeDto> singleItem, int? sinceRevision, ICollection<string> includes)
		{
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<TypeDto> singleItem, DateTime? sinceDate, ICollection<string> includes)
		{
			return await singleItem.GetHistoryByDate(sinceDate , includes).GetAllPagesAsync();
		}
	}
}
