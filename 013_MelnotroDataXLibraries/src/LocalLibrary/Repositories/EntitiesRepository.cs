/*
 * Repository for entities over the Entities collection of the operation's data model. Both the
 * data object and its DTO are keyed by their Guid Id, and all create, delete and query logic is
 * inherited from RepositoryBase.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class EntitiesRepository : RepositoryBase<Guid, Entity, EntityDto>
    {
        public EntitiesRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "Entity";

        protected override Guid GetDataKey(Entity data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(EntityDto dto)
        {
            return dto.Id;
        }

        /// <summary>
        /// The collection is read from the scope on every call, so each operation works on its own
        /// context's data model.
        /// </summary>
        protected override IHashedCollection<Guid, Entity> GetDataCollection(
            IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.Entities;
        }
    }
}
