/*
 * Supplies the library-dependency details that ClientRepositoryBase needs to read, create and
 * fetch the history of dependency records through the OData client. Each record is identified by
 * its RefLibraryId. The key extractors, the single-key and multi-key filters and the by-key lookup
 * all read that one property, so they must change together. Creation only queues the object on the
 * client's Dependencies set. History reads work on a single-item query such as the one GetSingle
 * builds.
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
	internal class DependenciesRepository : ClientRepositoryBase<Guid, LibraryDependencyDto, DC.LibraryDependencyDto>
	{
		public DependenciesRepository(LibraryUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName { get {return "LibraryDependency"; } }

		protected override Guid GetDataKey(LibraryDependencyDto data)
		{
			// The key is the referenced library's id rather than a separate record id. GetDtoKey,
			// FilterByKey, FilterByKeys and GetSingle use the same property, which keeps lookups
			// on both the client type and the data contract type consistent.
			return data.RefLibraryId;
		}

		protected override Guid GetDtoKey(DC.LibraryDependencyDto dto)
		{
			return dto.RefLibraryId;
		}

		protected override Expression<Func<LibraryDependencyDto, bool>> FilterByKey(Guid key)
		{
			return data => data.RefLibraryId == key;
		}

		protected override IQueryable<LibraryDependencyDto> FilterByKeys(IQueryable<LibraryDependencyDto> source, Guid[] keys)
		{
			return source.WherePropertyIn(keys, x => x.RefLibraryId);
		}

		protected override DataServiceQuery<LibraryDependencyDto> GetDataSet(Default.Container client)
		{
			return client.Dependencies;
		}

		protected override DataServiceQuerySingle<LibraryDependencyDto> GetSingle(DataServiceQuery<LibraryDependencyDto> dataSet, Guid key)
		{
			return dataSet.ByKey(key);
		}

		protected override Task<LibraryDependencyDto> CreateCore(IOperationScope<OperationContext> operationScope, LibraryDependencyDto data)
		{
			// This only adds the object to the client context's Dependencies set. The same
			// instance comes back in an already completed task, so nothing here waits on the
			// service.
			operationScope.OperationContext.ODataClient.AddToDependencies(data);
			return Task.FromResult(data);
		}

		protected override bool IsHistorySupported
		{
			get { return true; }
		}

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<LibraryDependencyDto> singleItem, int revision, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<LibraryDependencyDto> singleItem, int? sinceRevision, System.Collections.Generic.ICollection<string> includes)
		{
			// sinceRevision may be null and is passed through unchanged. Every page of the history
			// query is gathered before the task completes.
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<LibraryDependencyDto> singleItem, DateTime? sinceDate, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetHistoryByDate(sinceDate, includes).GetAllPagesAsync();
		}
	}
}
