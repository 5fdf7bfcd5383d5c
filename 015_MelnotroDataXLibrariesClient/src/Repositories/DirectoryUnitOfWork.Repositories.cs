/*
 * Two repositories for the directory unit of work read the Libraries and LibraryKinds sets of the
 * OData Container, each keyed by the Guid Id of its entity. Each class fills the same
 * ClientRepositoryBase hooks: which entity set to query, how to address one item with ByKey, how
 * to take the key from both the client DTO and the DataContracts DTO, and how to filter by one key
 * or by many. Only library kinds can be created. No hook here offers revisions or history.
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
	/// Repository over the Libraries set, mapping the client LibraryInfoDto to the DataContracts
	/// LibraryInfoDto. It is read-only, because CreateCore and every history hook throw.
	/// </summary>
	internal class LibrariesRepository
		: ClientRepositoryBase<Guid, LibraryInfoDto, DataContracts.LibraryInfoDto>
	{
		public LibrariesRepository(DirectoryUnitOfWork unitOfWork)
			: base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName
		{
			get { return "LibraryInfo"; }
		}

		protected override Guid GetDataKey(LibraryInfoDto data)
		{
			return data.Id;
		}

		protected override Guid GetDtoKey(DataContracts.LibraryInfoDto dto)
		{
			return dto.Id;
		}

		/// <summary>
		/// The filter is returned as an expression tree rather than a delegate, so the OData client
		/// can translate the Id comparison into a query on the service instead of filtering in
		/// memory.
		/// </summary>
		protected override Expression<Func<LibraryInfoDto, bool>> FilterByKey(Guid key)
		{
			return (data) => data.Id == key;
		}

		protected override IQueryable<LibraryInfoDto> FilterByKeys(IQueryable<LibraryInfoDto> source, Guid[] keys)
		{
			// Hands the key array and the Id selector to WherePropertyIn. An empty array, or one
			// with duplicate keys, is passed on exactly as given.
			return source.WherePropertyIn(keys, x => x.Id);
		}

		protected override DataServiceQuery<LibraryInfoDto> GetDataSet(
			Container client)
		{
			return client.Libraries;
		}

		protected override DataServiceQuerySingle<LibraryInfoDto> GetSingle(
			DataServiceQuery<LibraryInfoDto> dataSet, Guid key)
		{
			// ByKey only builds a query that addresses one entity by its key. Nothing is fetched
			// until the returned single-item query is executed.
			return dataSet.ByKey(key);
		}

		protected override Task<LibraryInfoDto> CreateCore(IOperationScope<OperationContext> operationScope, LibraryInfoDto data)
		{
			// Library infos cannot be created through this client, so callers get
			// NotSupportedException instead of a queued insert.
			throw new NotSupportedException();
		}

		protected override Task<object> GetRevisionCore(DataServiceQuerySingle<LibraryInfoDto> singleItem, int revision, ICollection<string> includes)
		{
			throw new NotSupportedException();
		}

		protected override Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<LibraryInfoDto> singleItem, int? sinceRevision, ICollection<string> includes)
		{
			throw new NotSupportedException();
		}

		protected override Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<LibraryInfoDto> singleItem, DateTime? sinceDate, ICollection<string> includes)
		{
			throw new NotSupportedException();
		}
	}

	internal class LibraryKindsRepository
		: ClientRepositoryBase<Guid, LibraryKindDto, DataContracts.LibraryKindDto>
	{
		public LibraryKindsRepository(DirectoryUnitOfWork unitOfWork)
			: base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName
		{
			get { return "LibraryKind"; }
		}

		protected override Guid GetDataKey(LibraryKindDto data)
		{
			return data.Id;
		}

		protected override Guid GetDtoKey(DataContracts.LibraryKindDto dto)
		{
			return dto.Id;
		}

		protected override Expression<Func<LibraryKindDto, bool>> FilterByKey(Guid key)
		{
			return (data) => data.Id == key;
		}

		protected override IQueryable<LibraryKindDto> FilterByKeys(IQueryable<LibraryKindDto> source, Guid[] keys)
		{
			return source.WherePropertyIn(keys, x => x.Id);
		}

		protected override DataServiceQuery<LibraryKindDto> GetDataSet(
			Container client)
		{
			return client.LibraryKinds;
		}

		protected override DataServiceQuerySingle<LibraryKindDto> GetSingle(
			DataServiceQuery<LibraryKindDto> dataSet, Guid key)
		{
			return dataSet.ByKey(key);
		}

		protected override Task<LibraryKindDto> CreateCore(IOperationScope<OperationContext> operationScope, LibraryKindDto data)
		{
			// Registers the new kind with the OData client of the current operation scope. The
			// Task is already complete and holds the very instance the caller passed in.
			operationScope.OperationContext.ODataClient.AddToLibraryKinds(data);
			return Task.FromResult(data);
		}

		protected override Task<object> GetRevisionCore(DataServiceQuerySingle<LibraryKindDto> singleItem, int revision, ICollection<string> includes)
		{
			throw new NotSupportedException();
		}

		protected override Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<LibraryKindDto> singleItem, int? sinceRevision, ICollection<string> includes)
		{
			throw new NotSupportedException();
		}

		protected override Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<LibraryKindDto> singleItem, DateTime? sinceDate, ICollection<string> includes)
		{
			throw new NotSupportedException();
		}
	}
}
