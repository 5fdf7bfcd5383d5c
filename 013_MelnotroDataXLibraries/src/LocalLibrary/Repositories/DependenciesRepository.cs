/*
 * Gives library dependencies the shared repository behaviour. They are stored in the Dependencies
 * collection of the current operation's data model.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class DependenciesRepository : RepositoryBase<Guid, LibraryDependency, LibraryDependencyDto>
    {
        public DependenciesRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "Dependency";

        /// <summary>
        /// The key is the referenced library's id rather than an id of the dependency itself.
        /// Deletes and key filters therefore select a dependency by the library it points to, and
        /// GetDtoKey below reads the same field.
        /// </summary>
        protected override Guid GetDataKey(LibraryDependency data)
        {
            return data.RefLibraryId;
        }

        protected override Guid GetDtoKey(LibraryDependencyDto dto)
        {
            return dto.RefLibraryId;
        }

        protected override IHashedCollection<Guid, LibraryDependency> GetDataCollection(IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.Dependencies;
        }
    }
}
