/*
 * Repository for enum types, keyed by Guid Id and backed by the EnumTypes collection of the
 * operation's data model. All storage behaviour is inherited from RepositoryBase.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class EnumTypesRepository : RepositoryBase<Guid, EnumType, EnumTypeDto>
    {
        public EnumTypesRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "EnumType";

        /// <summary>
        /// RepositoryBase calls this both to filter queries by key and to choose the entry
        /// RemoveByKey drops on delete.
        /// </summary>
        protected override Guid GetDataKey(EnumType data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(EnumTypeDto dto)
        {
            return dto.Id;
        }

        protected override IHashedCollection<Guid, EnumType> GetDataCollection(
            IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.EnumTypes;
        }
    }
}
