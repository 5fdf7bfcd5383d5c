using System;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// A reference that can give the entity it points to.
    /// </summary>
    public interface IEntityReference
    {
        Guid Id { get; }

        Guid? LibraryId { get; }

        string Name { get; }

        IEntity Entity { get; }
    }

    /// <summary>
    /// A reference typed by the interface of the entity it points to.
    /// </summary>
    public interface IEntityReference<out TEntity> : IEntityReference
        where TEntity : IEntity
    {
        new TEntity Entity { get; }
    }
}
