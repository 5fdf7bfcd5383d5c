/*
 * Repository for types, keyed by Guid Id and backed by the Types collection of the operation's
 * data model. All storage behaviour is inherited from RepositoryBase.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class TypesRepository : RepositoryBase<Guid, Data.Type, TypeDto>
    {
        public TypesRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "Type";

        /// <summary>
        /// RepositoryBase calls this both to filter queries by key and to choose the entry
        /// RemoveByKey drops on delete.
        /// </summary>
        protected override Guid GetDataKey(Data.Type data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(TypeDto dto)
        {
            return dto.Id;
        }

        protected override IHashedCollection<Guid, Data.Type> GetDataCollection(IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.Types;
        }
    }
}
