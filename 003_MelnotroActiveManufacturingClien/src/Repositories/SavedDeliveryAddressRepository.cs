/*
 * Supplies ClientRepositoryBase with the pieces needed to manage saved delivery addresses through
 * the OData client. These are int Id keys, the SavedDeliveryAddresses entity set, single lookup by
 * key, and creation by queuing the entity on the client context. No extra operations are added, so
 * all reads, filters and writes go through the base class using these overrides.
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
using AmfSavedDeliveryAddressDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDto;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    internal class SavedDeliveryAddressRepository : ClientRepositoryBase<int, AmfSavedDeliveryAddressDto, Contracts.Dto.AmfSavedDeliveryAddressDto>,
        IAmfServiceSavedDeliveryAddressRepository
    {
        public SavedDeliveryAddressRepository(RemoteUnitOfWork unitOfWork)
            : base(unitOfWork)
        {}



        protected override string ItemTypeDisplayName
        {
            get { return "SavedDeliveryAddress"; }
        }

        /// <summary>
        /// Both key accessors read Id, so an OData record and its contract copy map to the same
        /// int.
        /// </summary>
        protected override int GetDataKey(AmfSavedDeliveryAddressDto data)
        {
            return data.Id;
        }

        protected override int GetDtoKey(Contracts.Dto.AmfSavedDeliveryAddressDto dto)
        {
            return dto.Id;
        }

        protected override Expression<Func<AmfSavedDeliveryAddressDto, bool>> FilterByKey(int key)
        {
            return data => data.Id == key;
        }

        /// <summary>
        /// WherePropertyIn keeps only records whose Id is one of keys.
        /// </summary>
        protected override IQueryable<AmfSavedDeliveryAddressDto> FilterByKeys(IQueryable<AmfSavedDeliveryAddressDto> source, int[] keys)
        {
            return source.WherePropertyIn(keys, x => x.Id);
        }

        protected override DataServiceQuery<AmfSavedDeliveryAddressDto> GetDataSet(Container client)
        {
            return client.SavedDeliveryAddresses;
        }

        protected override DataServiceQuerySingle<AmfSavedDeliveryAddressDto> GetSingle(DataServiceQuery<AmfSavedDeliveryAddressDto> dataSet, int key)
        {
            return dataSet.ByKey(key);
        }

        /// <summary>
        /// AddToSavedDeliveryAddresses only registers the entity with the OData client context for
        /// insertion, and no request is made here. The caller gets back the very instance it passed
        /// in, wrapped in a completed task.
        /// </summary>
        protected override Task<AmfSavedDeliveryAddressDto> CreateCore(IOperationScope<OperationContext> operationScope, AmfSavedDeliveryAddressDto data)
        {
            operationScope.OperationContext.ODataClient.AddToSavedDeliveryAddresses(data);
            return Task.FromResult(data);
        }
    }
}
