using System;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// An entity reference typed by the entity interface. It either holds the entity it was made
    /// from, or resolves it on first use through the entity provider and makes it strong typed.
    /// </summary>
    public class EntityReference<TEntity> : DataContracts.EntityReference, IEntityReference<TEntity>
        where TEntity : IEntity
    {
        private readonly Lazy<TEntity> entity;

        public EntityReference(TEntity entity)
            : base(entity.Id, entity.LibraryId == Guid.Empty ? (Guid?)null : entity.LibraryId, entity.DisplayName)
        {
            this.entity = new Lazy<TEntity>(() => entity);
        }

        public EntityReference(DataContracts.EntityReference entityReference, IEntityProvider entityProvider, IStrongTypeProvider strongTypeProvider)
            : base(entityReference.Id, entityReference.LibraryId, entityReference.Name)
        {
            this.entity = new Lazy<TEntity>(() =>
            {
                var found = entityProvider?.GetEntity(entityReference.Id);
                if (found == null)
                    return default(TEntity);
                if (!(found is TEntity) && strongTypeProvider != null)
                    found = strongTypeProvider.GetEntity(found);
                return found is TEntity typed ? typed : default(TEntity);
            });
        }

        public TEntity Entity => entity.Value;

        IEntity IEntityReference.Entity => Entity;
    }
}
