/*
 * Extends IEntityProvider with a strong-type provider and a library provider, and converts entity
 * DTO sequences into new lists of entities.
 */
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.DataSource
{
    public interface IStrongTypeLibrary : IEntityProvider
    {
        IStrongTypeProvider StrongTypeProvider { get; }
        IXLibraryProvider Library { get; }
        List<IEntity> ConvertToStrongTyped(IEnumerable<EntityDto> entities, bool skipUnknownType = false);
        /// <summary>
        /// Generic overload whose constraint requires TEntity to implement IEntity.
        /// </summary>
        List<TEntity> ConvertToStrongTyped<TEntity>(IEnumerable<EntityDto> entities, bool skipUnknownType = false) where TEntity : IEntity;
    }
}
