/*
 * Supplies ClientRepositoryBase with what it needs to handle saved company details over the OData
 * client. These are integer Id keys, the SavedCompanyDetails entity set, lookup by key, and
 * creation by adding to the client context. The class defines no operations of its own beyond
 * these overrides, so reading, filtering and saving all follow the base class's flow.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Operations;
using Microsoft.OData.Client;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Melnotro.ActiveManufacturing.Client.Default;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using AmfSavedCompanyDetailsDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDto;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    internal class SavedCompanyDetailsRepository : ClientRepositoryBase<int, AmfSavedCompanyDetailsDto, Contracts.Dto.AmfSavedCompanyDetailsDto>,
        IAmfServiceSavedCompanyDetailsRepository
    {
        public SavedCompanyDetailsRepository(RemoteUnitOfWork unitOfWork)
            : base(unitOfWork)
        {}



        protected override string ItemTypeDisplayName
        {
            get { return "SavedCompanyDetails"; }
        }

        /// <summary>
        /// Both accessors return Id, so the OData entity and the contract DTO share the same int
        /// key.
        /// </summary>
        protected override int GetDataKey(AmfSavedCompanyDetailsDto data)
        {
            return data.Id;
        }

        protected override int GetDtoKey(Contracts.Dto.AmfSavedCompanyDetailsDto dto)
        {
            return dto.Id;
        }

        protected override Expression<Func<AmfSavedCompanyDetailsDto, bool>> FilterByKey(int key)
        {
            return data => data.Id == key;
        }

        /// <summary>
        /// Restricts the query to records whose Id is contained in keys, using WherePropertyIn.
        /// </summary>
        protected override IQueryable<AmfSavedCompanyDetailsDto> FilterByKeys(IQueryable<AmfSavedCompanyDetailsDto> source, int[] keys)
        {
            return source.WherePropertyIn(keys, x => x.Id);
        }

        protected override DataServiceQuery<AmfSavedCompanyDetailsDto> GetDataSet(Container client)
        {
            return client.SavedCompanyDetails;
        }

        protected override DataServiceQuerySingle<AmfSavedCompanyDetailsDto> GetSingle(DataServiceQuery<AmfSavedCompanyDetailsDto> dataSet, int key)
        {
            return dataSet.ByKey(key);
        }

        /// <summary>
        /// AddToSavedCompanyDetails registers the entity with the OData client context for
        /// insertion. This method sends no request and returns the same instance in an
        /// already-completed task.
        /// </summary>
        protected override Task<AmfSavedCompanyDetailsDto> CreateCore(IOperationScope<OperationContext> operationScope, AmfSavedCompanyDetailsDto data)
        {
            operationScope.OperationContext.ODataClient.AddToSavedCompanyDetails(data);
            return Task.FromResult(data);
        }
    }
}
