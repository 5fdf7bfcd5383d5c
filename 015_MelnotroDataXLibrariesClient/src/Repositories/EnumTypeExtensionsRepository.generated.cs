/*
 * Supplies the enum-type-extension details that ClientRepositoryBase needs to query, create and
 * read the history of records in the OData EnumTypeExtensions set. Each record is keyed by its
 * Guid Id, read the same way from the client type and the data contract type. The single-key
 * filter, multi-key filter and by-key lookup all compare against that key. Creation only queues
 * the object on the client context, and history support is enabled with revision, revision-range
 * and date-range reads.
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
	internal class EnumTypeExtensionsRepository : ClientRepositoryBase<Guid, EnumTypeExtensionDto, DC.EnumTypeExtensionDto>
	{
		public EnumTypeExtensionsRepository(LibraryUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		protected override string ItemTypeDisplayName { get {return "EnumTypeExtension"; } }

		protected override Guid GetDataKey(EnumTypeExtensionDto data)
		{
			return data.Id;
		}

		protected override Guid GetDtoKey(DC.EnumTypeExtensionDto dto)
		{
			return dto.Id;
		}

		protected override Expression<Func<EnumTypeExtensionDto, bool>> FilterByKey(Guid key)
		{
			return data => data.Id == key;
		}

		protected override IQueryable<EnumTypeExtensionDto> FilterByKeys(IQueryable<EnumTypeExtensionDto> source, Guid[] keys)
		{
			return source.WherePropertyIn(keys, x => x.Id);
		}

		protected override DataServiceQuery<EnumTypeExtensionDto> GetDataSet(Default.Container client)
		{
			return client.EnumTypeExtensions;
		}

		protected override DataServiceQuerySingle<EnumTypeExtensionDto> GetSingle(DataServiceQuery<EnumTypeExtensionDto> dataSet, Guid key)
		{
			// ByKey only builds a query that addresses one record. No request is made until that
			// query is executed.
			return dataSet.ByKey(key);
		}

		protected override Task<EnumTypeExtensionDto> CreateCore(IOperationScope<OperationContext> operationScope, EnumTypeExtensionDto data)
		{
			// The object is queued rather than sent. The returned task is already complete and
			// holds the same instance.
			operationScope.OperationContext.ODataClient.AddToEnumTypeExtensions(data);
			return Task.FromResult(data);
		}

		protected override bool IsHistorySupported
		{
			get { return true; }
		}

		protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<EnumTypeExtensionDto> singleItem, int revision, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetRevision(revision, includes).GetValueAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<EnumTypeExtensionDto> singleItem, int? sinceRevision, System.Collections.Generic.ICollection<string> includes)
		{
			return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync();
		}

		protected override async Task<System.Collections.Generic.IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<EnumTypeExtensionDto> singleItem, DateTime? sinceDate, System.Collections.Generic.ICollection<string> includes)
		{
			// A null sinceDate is passed through unchanged, and all pages of the result are
			// gathered before the task completes.
			return await singleItem.GetHistoryByDate(sinceDate, includes).GetAllPagesAsync();
		}
	}
}
